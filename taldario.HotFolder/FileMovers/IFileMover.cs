/*
 * Declares a single operation that moves a file given its original path.
 */
namespace taldario.HotFolder.FileMovers
{
    public interface IFileMover
    {
        void MoveFile(string originalFilePath);
    }
}
