using System.IO;

namespace taldario.HotFolder.FileMovers
{
    /// <summary>
    /// Moves the file into a folder, which is created when missing. A file of the same name that
    /// is already there stays; the moved one gets a number, e.g. "a_2.txt".
    /// </summary>
    public class FolderFileMover : IFileMover
    {
        public FolderFileMover(string targetFolder)
        {
            TargetFolder = targetFolder;
        }

        public string TargetFolder { get; }

        public void MoveFile(string originalFilePath)
        {
            Directory.CreateDirectory(TargetFolder);

            var name = Path.GetFileNameWithoutExtension(originalFilePath);
            var extension = Path.GetExtension(originalFilePath);
            var target = Path.Combine(TargetFolder, name + extension);
            for (var i = 2; File.Exists(target); i++)
                target = Path.Combine(TargetFolder, name + "_" + i + extension);

            File.Move(originalFilePath, target);
        }
    }
}
