/*
 * BackgroundPage.Repetition's choices; kept by name, NoRepetition being the default.
 */
namespace taldario.PDFCreator.Conversion.Settings.Enums
{
    public enum BackgroundRepeat
    {
        NoRepetition,
        RepeatLastPage,
        RepeatAllPages,
    }
}
