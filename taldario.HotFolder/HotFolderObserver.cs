/*
 * Watches one configured hot folder, subfolders included. File-system events and folder scans put
 * paths on a shared queue, and a worker thread takes paths off it and passes them to an
 * IFileProcessor built by the factory. An AutoResetEvent wakes the worker when a path is queued or
 * when watching stops. The watcher and the processor are set up only on the first StartWatching,
 * and the PrintCompletedHandler is copied into the processor at that point. So the handler has to
 * be assigned before that first start.
 */
using NLog;
using taldario.HotFolder.FileProcessors;
using SystemInterface.IO;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading;

namespace taldario.HotFolder
{
    public class HotFolderObserver : IHotFolderObserver
    {
        /// <summary>
        /// Written by watcher event threads and by scans, and read by the worker thread.
        /// </summary>
        private readonly ConcurrentQueue<string> _fileQueue = new ConcurrentQueue<string>();
        private readonly IFileUtil _fileUtil;

        private readonly FileProcessorFactory _fileProcessorFactory;

        private readonly Logger _logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Each Set releases one waiting WaitOne. AddToQueue calls Set so the worker wakes for new
        /// work, and StopWatching calls it so the worker can exit.
        /// </summary>
        private readonly AutoResetEvent _resetEvent = new AutoResetEvent(false);
        private readonly Utils.PdfCreatorUtil.IPdfCreator _pdfCreator;

        private IFileProcessor _fileProcessor;
        private readonly IFileSystemWatcher _fileSystemWatcher;
        /// <summary>
        /// Keeps the Created and Changed handlers from being subscribed twice when watching is
        /// started again.
        /// </summary>
        private bool _isInitialized;
        private bool _isRunning;

        public HotFolderObserver(global::HotFolder.Settings.HotFolderConfig config, IFileSystemWatcher fileSystemWatcher, IFileUtil fileUtil, FileProcessorFactory fileProcessorFactory, Utils.PdfCreatorUtil.IPdfCreator pdfCreator)
        {
            Config = config;
            Name = config.Name;

            _fileSystemWatcher = fileSystemWatcher;
            _fileProcessorFactory = fileProcessorFactory;
            _pdfCreator = pdfCreator;
            _fileUtil = fileUtil;
        }

        public EventHandler<PrintCompletedEventArgs> PrintCompletedHandler { get; set; }

        public global::HotFolder.Settings.HotFolderConfig Config { get; private set; }
        public string Name { get; private set; }
        public int TotalProcessedFiles { get; private set; }

        public ConcurrentQueue<string> FileQueue
        {
            get { return _fileQueue; }
        }

        /// <summary>
        /// Each call starts a new worker thread, and existing files are queued before that thread
        /// starts.
        /// </summary>
        public void StartWatching()
        {
            if (!_isInitialized)
            {
                InitializeFileSystemWatcher();
                InitializeFileProcessor();
            }

            _fileSystemWatcher.EnableRaisingEvents = true;
            _logger.Debug("Starting to watch {0} at {1}", Name, Config.HotFolderPath);

            FindExistingFiles(Config.HotFolderPath);

            _isRunning = true;

            // Process files from queue in a new thread
            var t = new Thread(ProcessFilesFromQueue);
            t.Start();
        }

        public void StopWatching()
        {
            _fileSystemWatcher.EnableRaisingEvents = false;
            // The worker reads this flag at the top of its loops. The Set that follows wakes the
            // worker if it is waiting, so it sees the flag and returns.
            _isRunning = false;
            _resetEvent.Set();

            _logger.Debug("Stopping to watch {0} at {1}", Name, Config.HotFolderPath);
        }

        /// <summary>
        /// Created and Changed often both fire for one file, and scans repeat. The linear check
        /// stops a path from being queued twice while it is still waiting, but a path that has
        /// already been dequeued can be queued again.
        /// </summary>
        public void AddToQueue(string filePath)
        {
            // Only add new files to queue
            if (FileQueue.Any(x => x.Equals(filePath)))
                return;

            FileQueue.Enqueue(filePath);
            _resetEvent.Set();
        }

        private void InitializeFileSystemWatcher()
        {
            _fileSystemWatcher.Path = Config.HotFolderPath;
            // Events fire for file and folder name changes and for writes.
            _fileSystemWatcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.LastWrite;
            _fileSystemWatcher.IncludeSubdirectories = true;
            _fileSystemWatcher.Created += FileEventHandler;
            _fileSystemWatcher.Changed += FileEventHandler;

            _isInitialized = true;

            _logger.Debug("FileSystemWatcher for \"{0}\" initialized.", Name);
        }

        private void InitializeFileProcessor()
        {
            _fileProcessor = _fileProcessorFactory.BuildFileProcessor(Config, _pdfCreator);
            _fileProcessor.PrintCompletedHandler = PrintCompletedHandler;
        }

        private void FindExistingFiles(string directory)
        {
            var foundFiles = _fileUtil.GetListOfAllFilesInDirectory(directory);

            _logger.Trace("{0} files found in {1}", foundFiles.Count, Name);

            foreach (var fileName in foundFiles)
            {
                // Only scanned files go through this filter; paths from watcher events are queued
                // without it.
                if (_fileProcessor.IsFileProcessable(fileName))
                    AddToQueue(fileName);
            }
        }

        /// <summary>
        /// Wired to both Created and Changed, although the log text says "created".
        /// </summary>
        private void FileEventHandler(object sender, FileSystemEventArgs eventArgs)
        {
            _logger.Debug("{0} was created.", eventArgs.Name);

            AddToQueue(eventArgs.FullPath);
        }

        /// <summary>
        /// Empties the queue, rescans the folder, then waits. If the rescan queued anything,
        /// AddToQueue has already signalled the event, so WaitOne returns at once and the loop goes
        /// round again.
        /// </summary>
        private void ProcessFilesFromQueue()
        {
            try
            {
                while (_isRunning)
                {
                    // Process files in queue
                    while (!FileQueue.IsEmpty && _isRunning)
                    {
                        string filePath;
                        var filePicked = FileQueue.TryDequeue(out filePath);

                        if (filePicked)
                        {
                            try
                            {
                                var result = _fileProcessor.ProcessFile(filePath);
                                // Skipped files are not counted in TotalProcessedFiles.
                                if (result != ProcessingResult.Skipped)
                                    TotalProcessedFiles += 1;
                            }
                            catch (Exception ex)
                            {
                                // One file's failure is logged and the loop moves on to the next
                                // path.
                                _logger.Error(string.Format("An exception occured while trying to process the file {0}:\r\n{1}", filePath, ex));
                            }
                        }
                    }

                    if (_isRunning)
                    {
                        FindExistingFiles(Config.HotFolderPath);
                        _resetEvent.WaitOne();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception that reaches here ends the worker thread.
                _logger.Error(string.Format("An exception occured when processing files: {0}", ex));
            }
        }
    }
}
