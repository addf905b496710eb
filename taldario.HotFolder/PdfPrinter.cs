/*
 * Prints hot-folder files by starting the PDFCreator executable once per file and waiting for it.
 * Files ending in .ps or .pdf are passed to it directly, and other files go through /PrintFile;
 * both forms name the printer from the config. After the wait, PrintCompleted is raised with the
 * file, the hot-folder name and the local time. IsFilePrintable accepts an extension if a print or
 * printto association exists for it, or if it is one of the direct extensions.
 */
using NLog;
using taldario.HotFolder.Factories;
using taldario.PDFCreator.Utilities;
using SystemInterface.IO;
using SystemInterface.Diagnostics;
using SystemWrapper.IO;
using System;
using System.Diagnostics;
using System.Linq;

namespace taldario.HotFolder
{
    public class PdfPrinter : IPdfPrinter
    {
        public event EventHandler<PrintCompletedEventArgs> PrintCompleted;

        private readonly global::HotFolder.Settings.HotFolderConfig _config;

        private readonly IProcessWrapperFactory _factory;
        private readonly string _pdfCreatorPath;
        private readonly Logger _logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Entries are lower case and include the dot, which is the form of extension they are
        /// compared against.
        /// </summary>
        private readonly string[] _directConversionExtensions = { ".ps", ".pdf" };
        private readonly IFileAssoc _fileAssoc;

        public PdfPrinter(global::HotFolder.Settings.HotFolderConfig config, string pdfCreatorPath)
            : this(config, pdfCreatorPath, new ProcessWrapperFactory(), new FileAssoc())
        {
        }

        public PdfPrinter(global::HotFolder.Settings.HotFolderConfig config, string pdfCreatorPath, IProcessWrapperFactory processFactory, IFileAssoc fileAssoc)
        {
            _config = config;
            _pdfCreatorPath = pdfCreatorPath;

            _factory = processFactory;
            _fileAssoc = fileAssoc;

            _logger.Debug("PdfPrinter initialized with PDFCreator located at {0}", _pdfCreatorPath);
        }

        private bool IsDirectConversionFile(string path)
        {
            return IsDirectConversionExtension(PathSafe.GetExtension(path));
        }

        private bool IsDirectConversionExtension(string extension)
        {
            // Lower-casing makes the match case-insensitive: ".PDF" becomes ".pdf", which matches.
            return _directConversionExtensions.Contains(extension.ToLowerInvariant());
        }

        public void PrintFile(string path)
        {
            if (IsDirectConversionFile(path))
            {
                PrintDirectConversionFile(path);
                return;
            }

            PrintRegularFile(path);
        }

        private void CallPdfCreator(string arguments)
        {
            var startInfo = new ProcessStartInfo(_pdfCreatorPath, arguments);
            var process = _factory.BuildProcessWrapper(startInfo);

            process.Start();
            // Waits at most 120000 ms and then returns whether or not the process has exited. The
            // exit code is not read.
            process.WaitForExit(120000); // 2 minutes
        }

        private void PrintRegularFile(string path)
        {
            // For path C:\in\a.docx and printer P1 this builds /PrintFile="C:\in\a.docx"
            // /PrinterName="P1".
            var arg = "/PrintFile=\"" + path + "\" " + "/PrinterName=\"" + _config.Printer + "\"";
            CallPdfCreator(arg);

            TriggerPrintCompletedEvent(path);
        }

        private void PrintDirectConversionFile(string path)
        {
            // The quoted path comes first, with no switch in front of it: "C:\in\a.ps"
            // /PrinterName="P1".
            var arg = "\"" + path + "\" " + "/PrinterName=\"" + _config.Printer + "\"";
            CallPdfCreator(arg);

            TriggerPrintCompletedEvent(path);
        }

        public bool IsFilePrintable(string fileExtension)
        {
            // Expects the extension with its leading dot, such as ".docx", because the
            // direct-conversion list is stored in that form.
            return _fileAssoc.HasPrint(fileExtension) || _fileAssoc.HasPrintTo(fileExtension) ||
                   IsDirectConversionExtension(fileExtension);
        }


        private void TriggerPrintCompletedEvent(string path)
        {
            // The event is raised only when there are subscribers, but the trace line is logged
            // every time.
            if (PrintCompleted != null)
            {
                var eventArgs = new PrintCompletedEventArgs
                {
                    Filename = path,
                    HotFolderName = _config.Name,
                    PrintTime = DateTime.Now
                };
                PrintCompleted(this, eventArgs);
            }
            _logger.Trace("File {0} printed.", path);
        }
    }

    /// <summary>
    /// Carries the printed path, the hot-folder name and the local time the event was raised.
    /// </summary>
    public class PrintCompletedEventArgs : EventArgs
    {
        public string Filename { get; set; }
        public DateTime PrintTime { get; set; }
        public string HotFolderName { get; set; }
    }
}
