// Stand-in for the SystemWrapper library's file system watcher wrapper (not served by any
// registry): the called members only, each passing straight to System.IO.FileSystemWatcher.
using System.IO;

namespace SystemInterface.IO
{
    public interface IFileSystemWatcher
    {
        string Path { get; set; }
        NotifyFilters NotifyFilter { get; set; }
        bool IncludeSubdirectories { get; set; }
        bool EnableRaisingEvents { get; set; }
        event FileSystemEventHandler Created;
        event FileSystemEventHandler Changed;
    }
}

namespace SystemWrapper.IO
{
    using SystemInterface.IO;

    public class FileSystemWatcherWrap : IFileSystemWatcher
    {
        public FileSystemWatcherWrap() : this(new FileSystemWatcher()) { }

        public FileSystemWatcherWrap(FileSystemWatcher watcher)
        {
            FileSystemWatcherInstance = watcher;
        }

        private FileSystemWatcher FileSystemWatcherInstance { get; }

        public string Path { get => FileSystemWatcherInstance.Path; set => FileSystemWatcherInstance.Path = value; }
        public NotifyFilters NotifyFilter { get => FileSystemWatcherInstance.NotifyFilter; set => FileSystemWatcherInstance.NotifyFilter = value; }
        public bool IncludeSubdirectories { get => FileSystemWatcherInstance.IncludeSubdirectories; set => FileSystemWatcherInstance.IncludeSubdirectories = value; }
        public bool EnableRaisingEvents { get => FileSystemWatcherInstance.EnableRaisingEvents; set => FileSystemWatcherInstance.EnableRaisingEvents = value; }

        public event FileSystemEventHandler Created
        {
            add => FileSystemWatcherInstance.Created += value;
            remove => FileSystemWatcherInstance.Created -= value;
        }

        public event FileSystemEventHandler Changed
        {
            add => FileSystemWatcherInstance.Changed += value;
            remove => FileSystemWatcherInstance.Changed -= value;
        }
    }
}
