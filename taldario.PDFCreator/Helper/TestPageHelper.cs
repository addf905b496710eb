using System;
using System.Drawing;
using System.Drawing.Printing;
using taldario.PDFCreator.Conversion.Settings;

namespace taldario.PDFCreator.Helper
{
    /// <summary>Prints a one-page test document that names the printer and the time.</summary>
    public static class TestPageHelper
    {
        /// <summary>Prints the test page on the primary printer of the settings.</summary>
        public static void CreateAndPrintTestPage(PdfCreatorSettings settings)
        {
            CreateAndPrintTestPage(settings.ApplicationSettings.PrimaryPrinter);
        }

        public static void CreateAndPrintTestPage(string printerName)
        {
            using (var document = new PrintDocument())
            {
                document.PrinterSettings.PrinterName = printerName;
                document.DocumentName = "Test page";
                document.PrintPage += (sender, e) =>
                {
                    using (var font = new Font(FontFamily.GenericSansSerif, 14))
                        e.Graphics.DrawString("Test page\n" + printerName + "\n" + DateTime.Now, font, Brushes.Black, e.MarginBounds.Location);
                };
                document.Print();
            }
        }
    }
}
