using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using taldario.DynamicTranslator;
using taldario.HotFolder.Settings;
using taldario.HotFolder.Utils;

namespace taldario.HotFolder.ViewModels.UserControls
{
    /// <summary>
    /// The general settings tab. It shows the values of the Settings it is given and writes them
    /// back only in SaveChangesToSettings; a chosen language is previewed through a temporary
    /// translation until then.
    /// </summary>
    public class GeneralSettingsTabViewModel : SettingsViewModel
    {
        private readonly ITranslationUtil _translationUtil;
        private Language _selectedLanguage;

        public GeneralSettingsTabViewModel(ITranslationUtil translationUtil)
        {
            _translationUtil = translationUtil;
            Languages = translationUtil.GetAvailableLanguages().ToList();
            LoggingLevels = Enum.GetValues(typeof(LoggingLevel)).Cast<LoggingLevel>().ToList();
            SettingsChanged = SettingsChangedHandler;
        }

        public GeneralSettingsTabViewModel() : this(TranslationUtil.Instance)
        {
        }

        public IList<Language> Languages { get; }

        public IList<LoggingLevel> LoggingLevels { get; }

        public Language SelectedLanguage
        {
            get { return _selectedLanguage; }
            set
            {
                _selectedLanguage = value;
                if (value != null)
                    _translationUtil.SetTemporaryTranslation(value);
                RaisePropertyChanged(nameof(SelectedLanguage));
            }
        }

        public LoggingLevel LoggingLevel { get; set; }

        public bool StartWithWindows { get; set; }

        private void SettingsChangedHandler(object sender, EventArgs e)
        {
            // The stored language is shown without a preview, since it is the one in use.
            _selectedLanguage = Languages.FirstOrDefault(l => LanguageName(l).Equals(Settings.GeneralSettings.Language));
            LoggingLevel = Settings.GeneralSettings.LoggingLevel;
            StartWithWindows = Settings.GeneralSettings.StartWithWindows;
            RaisePropertyChanged(nameof(SelectedLanguage));
            RaisePropertyChanged(nameof(LoggingLevel));
            RaisePropertyChanged(nameof(StartWithWindows));
        }

        public void SaveChangesToSettings()
        {
            if (_selectedLanguage != null)
                Settings.GeneralSettings.Language = LanguageName(_selectedLanguage);
            Settings.GeneralSettings.LoggingLevel = LoggingLevel;
            Settings.GeneralSettings.StartWithWindows = StartWithWindows;
        }

        /// <summary>The settings name a language by its file name without ".ini", e.g. "english".</summary>
        private static string LanguageName(Language language) => Path.GetFileNameWithoutExtension(language.FileName);
    }
}
