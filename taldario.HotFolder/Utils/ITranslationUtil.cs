/*
 * Declares translation services. Text is looked up by section and item with a default value, and
 * can also be formatted with arguments. Translation files are located from settings or from a
 * language name. The interface also covers setting up the translator, with or without an
 * application directory, and listing the available languages. A temporary language can be set from
 * a file name or a Language, with a revert to undo it. Both setters return a bool.
 */
using System.Collections.Generic;
using taldario.DynamicTranslator;
using taldario.HotFolder.Settings;
using taldario.PDFCreator.Utilities;
using SystemInterface.IO;
using SystemWrapper.IO;

namespace taldario.HotFolder.Utils
{
    public interface ITranslationUtil
    {
        ITranslator TranslatorInstance { get; }
        bool IsInitialized { get; }

        string TranslationPath { get; set; }

        string GetTranslation(string section, string item, string defaultValue);

        string GetFormattedTranslation(string section, string item, string defaultValue, params object[] args);

        string GetTranslationFile(Settings.Settings settings);

        string GetTranslationFile(string languageName);

        void InitTranslator(Settings.Settings settings);

        void InitTranslator(string applicationDir, Settings.Settings settings);

        bool SetTemporaryTranslation(string languageFileName);

        bool SetTemporaryTranslation(Language language);

        void RevertTemporaryTranslation();

        IEnumerable<Language> GetAvailableLanguages();
    }
}
