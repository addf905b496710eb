using System;
using System.Diagnostics;
using System.Linq;
using NLog;

namespace taldario.HotFolder.Utils.PdfCreatorUtil
{
    /// <summary>
    /// Adds and deletes PDFCreator printers by running PDFCreator's printer helper program with
    /// /AddPrinter="name" or /DeletePrinter="name"; its exit code 0 means done. Whether a printer
    /// exists is asked of the spooler (WindowsSpooler).
    /// </summary>
    public class PrinterHelper : IPrinterHelper
    {
        private readonly string _printerHelperPath;
        private readonly Logger _logger = LogManager.GetCurrentClassLogger();

        public PrinterHelper(string printerHelperPath)
        {
            _printerHelperPath = printerHelperPath;
        }

        public bool AddPrinter(string printerName)
        {
            return RunPrinterHelper("/AddPrinter=\"" + printerName + "\"");
        }

        public bool DeletePrinter(string printerName)
        {
            return RunPrinterHelper("/DeletePrinter=\"" + printerName + "\"");
        }

        /// <summary>
        /// Printer names are compared ignoring case, as the spooler does.
        /// </summary>
        public bool PrinterExists(string printerName)
        {
            return new WindowsSpooler().GetPdfCreatorPrinters().Any(x => x.Equals(printerName, StringComparison.OrdinalIgnoreCase));
        }

        private bool RunPrinterHelper(string arguments)
        {
            try
            {
                var startInfo = new ProcessStartInfo(_printerHelperPath, arguments)
                {
                    UseShellExecute = false,
                    CreateNoWindow = true
                };
                using (var process = Process.Start(startInfo))
                {
                    // The helper is given at most 30 seconds; one still running counts as failed.
                    if (!process.WaitForExit(30000))
                        return false;
                    _logger.Debug("Printer helper {0} exited with {1}", arguments, process.ExitCode);
                    return process.ExitCode == 0;
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "The printer helper {0} could not be run", _printerHelperPath);
                return false;
            }
        }
    }
}
