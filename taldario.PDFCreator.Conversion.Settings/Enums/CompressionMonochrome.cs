/*
 * CompressMonochrome.Compression's choices; CcittFaxEncoding, value zero, is the default.
 */
namespace taldario.PDFCreator.Conversion.Settings.Enums
{
    public enum CompressionMonochrome
    {
        CcittFaxEncoding,
        RunLengthEncoding,
        Zip,
    }
}
