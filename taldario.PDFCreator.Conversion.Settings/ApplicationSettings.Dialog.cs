using System;
using System.Collections.ObjectModel;
using taldario.PDFCreator.Conversion.Settings.Enums;

namespace taldario.PDFCreator.Conversion.Settings
{
    /// <summary>The application settings that the application settings dialog shows and edits.</summary>
    public partial class ApplicationSettings
    {
        /// <summary>The interface language, the CommonName of its language file (e.g. "en").</summary>
        public string UserLanguage { get; set; } = "en";

        public LoggingLevel LoggingLevel { get; set; } = LoggingLevel.Error;

        public UpdateInterval UpdateInterval { get; set; } = UpdateInterval.Weekly;

        public DateTime LastUpdateCheck { get; set; }

        /// <summary>Whether to ask before the PDF printer becomes the system's default printer.</summary>
        public bool AskSwitchDefaultPrinter { get; set; } = true;

        public string PrimaryPrinter { get; set; } = "";

        /// <summary>Rules applied in order to a document's title.</summary>
        public ObservableCollection<TitleReplacement> TitleReplacement { get; set; } = new ObservableCollection<TitleReplacement>();

        public ObservableCollection<ApiAccess> ApiAccess { get; set; } = new ObservableCollection<ApiAccess>();
    }

    /// <summary>Replaces the text Search in a document's title by Replace.</summary>
    public partial class TitleReplacement : SettingsBase
    {
        public string Search { get; set; } = "";
        public string Replace { get; set; } = "";
    }

    /// <summary>A key for a web service's API, under a name.</summary>
    public partial class ApiAccess : SettingsBase
    {
        public bool Active { get; set; } = true;
        public ApiProvider ApiProvider { get; set; }
        public string ApiKey { get; set; } = "";
        public string Name { get; set; } = "";
    }
}
