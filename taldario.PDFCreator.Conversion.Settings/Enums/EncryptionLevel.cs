/*
 * Two alias names share the values of Medium128Bit and High128BitAes.
 */
namespace taldario.PDFCreator.Conversion.Settings.Enums
{
    public enum EncryptionLevel
    {
        Low40Bit,
        Medium128Bit,
        High128BitAes,
        Encrypted128Bit = Medium128Bit,
        Encrypted256Bit = High128BitAes,
    }
}
