/*
 * Declares adding a printer by name and checking whether it exists.
 */
namespace taldario.HotFolder.Utils.PdfCreatorUtil
{
    public interface IPrinterHelper
    {
        bool AddPrinter(string printerName);

        bool PrinterExists(string printerName);
    }
}
