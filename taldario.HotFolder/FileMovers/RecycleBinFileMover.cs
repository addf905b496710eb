using Microsoft.VisualBasic.FileIO;

namespace taldario.HotFolder.FileMovers
{
    /// <summary>
    /// Sends the file to the recycle bin (where the system has none, it is deleted).
    /// </summary>
    public class RecycleBinFileMover : IFileMover
    {
        public void MoveFile(string originalFilePath)
        {
            FileSystem.DeleteFile(originalFilePath, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
        }
    }
}
