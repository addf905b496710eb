/*
 * Declares file processing that returns success, unprintable or skipped. It also declares a
 * processability check and a write-only print-completed handler.
 */
using System;
using HotFolder.Settings;

namespace taldario.HotFolder.FileProcessors
{
    public interface IFileProcessor
    {
        EventHandler<PrintCompletedEventArgs> PrintCompletedHandler { set; }

        ProcessingResult ProcessFile(string path);

        bool IsFileProcessable(string fullFilePath);
    }

    public enum ProcessingResult
    {
        Success,
        Unprintable,
        Skipped
    }
}
