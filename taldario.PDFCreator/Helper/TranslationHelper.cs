using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using taldario.DataStorage;
using taldario.DynamicTranslator;

namespace taldario.PDFCreator.Helper
{
    /// <summary>
    /// The dialogs' translator, shared through Instance. It translates into the language of the
    /// application settings (its CommonName, e.g. "en"), read from the language files in the
    /// Languages folder beside the program; a temporary translation previews another language.
    /// </summary>
    public class TranslationHelper
    {
        private static TranslationHelper _instance;
        private Translator _translator;

        public static TranslationHelper Instance => _instance ?? (_instance = new TranslationHelper());

        /// <summary>The folder that holds the language files.</summary>
        public static string TranslationPath { get; set; } =
            Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) ?? "", "Languages");

        public Translator TranslatorInstance
        {
            get { return _translator ?? (_translator = BuildTranslator(SettingsHelper.Settings.ApplicationSettings.UserLanguage)); }
        }

        public static List<Language> FindTranslations()
        {
            return Translator.FindTranslations(TranslationPath);
        }

        public static string GetTranslation(string section, string item, string defaultValue)
        {
            return Instance.TranslatorInstance.GetTranslation(section, item, defaultValue);
        }

        public static void SetLanguage(Language language)
        {
            Instance._translator = new BasicTranslator(Path.Combine(TranslationPath, language.FileName));
        }

        /// <summary>Shows the given language from now on, as the language combo box previews it.</summary>
        public void SetTemporaryTranslation(string languageCode)
        {
            _translator = BuildTranslator(languageCode);
        }

        /// <summary>Translates every open form into the current language.</summary>
        public void TranslateForms()
        {
            foreach (Form form in Application.OpenForms)
                TranslatorInstance.Translate(form);
        }

        private static Translator BuildTranslator(string languageCode)
        {
            var translations = FindTranslations();
            var language = translations.FirstOrDefault(l => string.Equals(l.CommonName, languageCode, StringComparison.OrdinalIgnoreCase))
                           ?? translations.FirstOrDefault(l => string.Equals(l.CommonName, "en", StringComparison.OrdinalIgnoreCase));
            // Without a language file every lookup gives its default text.
            if (language == null)
                return new BasicTranslator("empty", Data.CreateDataStorage());
            return new BasicTranslator(Path.Combine(TranslationPath, language.FileName));
        }
    }
}
