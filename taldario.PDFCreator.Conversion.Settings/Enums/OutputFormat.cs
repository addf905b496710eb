/*
 * ConversionProfile.OutputFormat's choices; Pdf, value zero, is a new profile's format.
 */
namespace taldario.PDFCreator.Conversion.Settings.Enums
{
    public enum OutputFormat
    {
        Pdf,
        PdfA,
        PdfX,
        Jpeg,
        Png,
        Tif,
    }
}
