/*
 * CompressColorAndGray.Compression's choices; Automatic, value zero, is the default, stored by
 * name.
 */
namespace taldario.PDFCreator.Conversion.Settings.Enums
{
    public enum CompressionColorAndGray
    {
        Automatic,
        JpegMaximum,
        JpegHigh,
        JpegMedium,
        JpegLow,
        JpegMinimum,
        JpegManual,
        Zip,
    }
}
