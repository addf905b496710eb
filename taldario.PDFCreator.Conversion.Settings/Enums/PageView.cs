/*
 * PdfSettings.PageView's choices; OneColumn, value zero, is the default, read case-insensitively.
 */
namespace taldario.PDFCreator.Conversion.Settings.Enums
{
    public enum PageView
    {
        OneColumn,
        TwoColumnsOddLeft,
        TwoColumnsOddRight,
        OnePage,
        TwoPagesOddLeft,
        TwoPagesOddRight,
    }
}
