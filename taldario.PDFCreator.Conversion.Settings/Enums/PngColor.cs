/*
 * PngSettings.Color's choices; Color32BitTransp, value zero, is the default.
 */
namespace taldario.PDFCreator.Conversion.Settings.Enums
{
    public enum PngColor
    {
        Color32BitTransp,
        Color24Bit,
        Color8Bit,
        Color4Bit,
        Gray8Bit,
        BlackWhite,
    }
}
