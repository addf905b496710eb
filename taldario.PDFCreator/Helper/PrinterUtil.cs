using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;

namespace taldario.PDFCreator.Helper
{
    /// <summary>The PDF printers: the printers installed on the system (from CUPS under Mono).</summary>
    public static class PrinterUtil
    {
        private const string InvalidCharacters = "\\/,#!\"";

        public static List<string> GetPDFCreatorPrinters()
        {
            return PrinterSettings.InstalledPrinters.Cast<string>().ToList();
        }

        /// <summary>True when no installed printer has this name, ignoring case.</summary>
        public static bool IsFreePrinterName(string printerName)
        {
            return !GetPDFCreatorPrinters().Any(p => string.Equals(p, printerName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// A printer name has 1 to 127 characters, none of them white space, a control character
        /// or one of \ / , # ! ".
        /// </summary>
        public static bool IsValidPrinterName(string printerName)
        {
            return !string.IsNullOrEmpty(printerName) && printerName.Length <= 127
                   && printerName.All(c => !char.IsWhiteSpace(c) && !char.IsControl(c) && InvalidCharacters.IndexOf(c) < 0);
        }
    }
}
