/*
 * Declares building a printer helper from a given helper path.
 */
namespace taldario.HotFolder.Utils.PdfCreatorUtil
{
    public interface IPrinterHelperFactory
    {
        IPrinterHelper BuildPrinterHelper(string pathToPrinterHelper);
    }
}
