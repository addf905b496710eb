using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;

namespace taldario.HotFolder.Utils.PdfCreatorUtil
{
    /// <summary>
    /// The spooler's printers as .NET reports them (PrinterSettings.InstalledPrinters; under Mono
    /// these are CUPS' queues). .NET gives names only, so every installed printer counts as one
    /// of PDFCreator's: here each is a queue that PDFCreator's printer helper added.
    /// </summary>
    public class WindowsSpooler : IWindowsSpooler
    {
        public IList<string> GetPdfCreatorPrinters()
        {
            return PrinterSettings.InstalledPrinters.Cast<string>().ToList();
        }

        /// <summary>
        /// A new PrinterSettings starts on the default printer.
        /// </summary>
        public string GetDefaultPrinter()
        {
            return new PrinterSettings().PrinterName;
        }
    }
}
