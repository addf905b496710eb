/*
 * PdfSettings.DocumentView's choices; the first member, value zero, is the default.
 */
namespace taldario.PDFCreator.Conversion.Settings.Enums
{
    public enum DocumentView
    {
        NoOutLineNoThumbnailImages,
        Outline,
        ThumbnailImages,
        FullScreen,
    }
}
