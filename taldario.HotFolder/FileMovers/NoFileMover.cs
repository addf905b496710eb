namespace taldario.HotFolder.FileMovers
{
    /// <summary>
    /// Leaves the file where it is.
    /// </summary>
    public class NoFileMover : IFileMover
    {
        public void MoveFile(string originalFilePath)
        {
        }
    }
}
