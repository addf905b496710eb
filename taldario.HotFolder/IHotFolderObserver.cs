/*
 * Declares an observer for one hot folder. It exposes the folder's config, its name, a concurrent
 * queue of file paths, a handler for finished prints and a processed-file count. It also declares
 * starting and stopping the watch and adding a path to the queue.
 */
using HotFolder.Settings;
using System;
using System.Collections.Concurrent;

namespace taldario.HotFolder
{
    public interface IHotFolderObserver
    {
        HotFolderConfig Config { get; }

        string Name { get; }

        ConcurrentQueue<string> FileQueue { get; }

        EventHandler<PrintCompletedEventArgs> PrintCompletedHandler { get; set; }

        int TotalProcessedFiles { get; }

        void StartWatching();

        void StopWatching();

        void AddToQueue(string filePath);
    }
}
