/*
 * JpegSettings.Color's choices; Color24Bit, value zero, is the default.
 */
namespace taldario.PDFCreator.Conversion.Settings.Enums
{
    public enum JpegColor
    {
        Color24Bit,
        Gray8Bit,
    }
}
