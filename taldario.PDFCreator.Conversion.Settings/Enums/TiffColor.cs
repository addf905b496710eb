/*
 * TiffSettings.Color's choices; Color24Bit, value zero, is the default.
 */
namespace taldario.PDFCreator.Conversion.Settings.Enums
{
    public enum TiffColor
    {
        Color24Bit,
        Color12Bit,
        Gray8Bit,
        BlackWhite,
    }
}
