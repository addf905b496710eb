/*
 * Signing.Position's choices; FirstPage, value zero, is the default.
 */
namespace taldario.PDFCreator.Conversion.Settings.Enums
{
    public enum SignaturePosition
    {
        FirstPage,
        LastPage,
        CustomPage,
    }
}
