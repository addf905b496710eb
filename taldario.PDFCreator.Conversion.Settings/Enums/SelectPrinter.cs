namespace taldario.PDFCreator.Conversion.Settings.Enums
{
    /// <summary>In the order of the print settings' choice list.</summary>
    public enum SelectPrinter
    {
        DefaultPrinter,
        ShowDialog,
        SelectedPrinter
    }
}
