// Stand-in for the SystemWrapper library's file system wrappers (not served by any registry):
// the called members only, each passing straight to System.IO.
using System.IO;

namespace SystemInterface.IO
{
    public interface IDirectoryInfo
    {
    }

    public interface IFileStream : System.IDisposable
    {
    }

    public interface IDirectory
    {
        bool Exists(string path);
        string GetDirectoryRoot(string path);
        IDirectoryInfo GetParent(string path);
        string[] GetDirectories(string path);
        string[] GetFiles(string path);
    }

    public interface IFile
    {
        bool Exists(string path);
        IFileStream Open(string path, FileMode mode, FileAccess access, FileShare share);
        FileAttributes GetAttributes(string path);
        void SetAttributes(string path, FileAttributes fileAttributes);
        void Delete(string path);
        void WriteAllLines(string path, string[] contents);
    }

    public interface IPath
    {
        string GetFullPath(string path);
    }
}

namespace SystemWrapper.IO
{
    using SystemInterface.IO;

    public class DirectoryInfoWrap : IDirectoryInfo
    {
        public DirectoryInfoWrap(DirectoryInfo directoryInfo)
        {
            DirectoryInfoInstance = directoryInfo;
        }

        private DirectoryInfo DirectoryInfoInstance { get; }

        public override string ToString() => DirectoryInfoInstance.ToString();
    }

    public class FileStreamWrap : IFileStream
    {
        public FileStreamWrap(FileStream fileStream)
        {
            FileStreamInstance = fileStream;
        }

        private FileStream FileStreamInstance { get; }

        public void Dispose() => FileStreamInstance.Dispose();
    }

    public class DirectoryWrap : IDirectory
    {
        public bool Exists(string path) => Directory.Exists(path);
        public string GetDirectoryRoot(string path) => Directory.GetDirectoryRoot(path);

        public IDirectoryInfo GetParent(string path)
        {
            var parent = Directory.GetParent(path);
            return parent == null ? null : new DirectoryInfoWrap(parent);
        }

        public string[] GetDirectories(string path) => Directory.GetDirectories(path);
        public string[] GetFiles(string path) => Directory.GetFiles(path);
    }

    public class FileWrap : IFile
    {
        public bool Exists(string path) => File.Exists(path);

        public IFileStream Open(string path, FileMode mode, FileAccess access, FileShare share)
            => new FileStreamWrap(File.Open(path, mode, access, share));

        public FileAttributes GetAttributes(string path) => File.GetAttributes(path);
        public void SetAttributes(string path, FileAttributes fileAttributes) => File.SetAttributes(path, fileAttributes);
        public void Delete(string path) => File.Delete(path);
        public void WriteAllLines(string path, string[] contents) => File.WriteAllLines(path, contents);
    }

    public class PathWrap : IPath
    {
        public string GetFullPath(string path) => Path.GetFullPath(path);
    }
}
