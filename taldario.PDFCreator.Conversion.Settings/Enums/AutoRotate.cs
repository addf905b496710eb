/*
 * PdfSettings.AutoRotate's choices; Off, the zero value, is its default.
 */
namespace taldario.PDFCreator.Conversion.Settings.Enums
{
    public enum AutoRotate
    {
        Off,
        PageByPage,
        All,
    }
}
