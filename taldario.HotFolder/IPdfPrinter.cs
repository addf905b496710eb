/*
 * Declares printing a file by path, a printability check by file extension, and a print-completed
 * event.
 */
using System;

namespace taldario.HotFolder
{
    public interface IPdfPrinter
    {
        event EventHandler<PrintCompletedEventArgs> PrintCompleted;

        void PrintFile(string path);
        bool IsFilePrintable(string fileExtension);
    }
}
