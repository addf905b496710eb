/*
 * Declares spooler queries for a list of printer names and the default printer name.
 */
using System.Collections.Generic;

namespace taldario.HotFolder.Utils.PdfCreatorUtil
{
    public interface IWindowsSpooler
    {
        IList<string> GetPdfCreatorPrinters();
        string GetDefaultPrinter();
    }
}
