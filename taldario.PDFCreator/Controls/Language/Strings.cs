namespace taldario.PDFCreator.Controls.Language.Strings
{
    /// <summary>The controls' language strings that their designer files take.</summary>
    public static class Language
    {
        public static string NoSettingsAvailable => "This action has no settings.";

        public static string ActionSettings => "ActionSettings";
    }
}
