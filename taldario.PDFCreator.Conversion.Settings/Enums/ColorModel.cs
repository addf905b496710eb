/*
 * PdfSettings.ColorModel's choices; Rgb, the first member, is the default.
 */
namespace taldario.PDFCreator.Conversion.Settings.Enums
{
    public enum ColorModel
    {
        Rgb,
        Cmyk,
        Gray,
    }
}
