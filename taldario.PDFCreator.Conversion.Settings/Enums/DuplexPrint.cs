/*
 * Three duplex printing choices, Disabled being the zero value.
 */
namespace taldario.PDFCreator.Conversion.Settings.Enums
{
    public enum DuplexPrint
    {
        Disabled,
        DuplexEnabled,
        DuplexEnabledWithTumbling
    }
}
