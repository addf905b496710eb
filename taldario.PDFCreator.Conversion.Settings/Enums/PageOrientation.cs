/*
 * PdfSettings.PageOrientation's choices; Automatic, value zero, is the default.
 */
namespace taldario.PDFCreator.Conversion.Settings.Enums
{
    public enum PageOrientation
    {
        Automatic,
        Portrait,
        Landscape,
    }
}
