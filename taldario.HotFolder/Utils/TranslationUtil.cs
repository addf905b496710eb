/*
 * Provides one shared translator that looks up UI text by section and item and falls back to the
 * caller's English default when a lookup is empty. Language files are .ini files in a directory
 * found next to the executing assembly. InitTranslator tries the settings language, then english,
 * then an empty in-memory translator. A temporary language can be swapped in and later reverted,
 * with the earlier translator kept aside. The lookup methods use the translator directly, so
 * InitTranslator has to run first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using taldario.DataStorage;
using taldario.DynamicTranslator;
using taldario.HotFolder.Settings;

namespace taldario.HotFolder.Utils
{
    public class TranslationUtil : ITranslationUtil
    {
        private static TranslationUtil _instance;
        /// <summary>
        /// Holds the translator that was active before the first temporary switch; non-null means a
        /// temporary language is in use.
        /// </summary>
        private ITranslator _tmpTranslator;

        private string _translationPath;
        private ITranslator _translator;

        /// <summary>
        /// Created on first access, without locking.
        /// </summary>
        public static TranslationUtil Instance => _instance ?? (_instance = new TranslationUtil());

        public ITranslator TranslatorInstance
        {
            get
            {
                if (_translator == null)
                    throw new ArgumentException("Translator has not been initialized and thus cannot be used");
                return _translator;
            }
        }

        public string TranslationPath
        {
            get
            {
                // A path once found or set is cached. A search that finds nothing returns an empty
                // string and caches nothing, so the search runs again on the next access.
                if (_translationPath != null)
                    return _translationPath;

                // Both candidates are relative to the assembly directory; a folder counts only if
                // it holds english.ini, and the first match wins.
                string[] searchPaths = {"Languages", @"..\..\Languages"};

                string executingAssemblyDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                if (executingAssemblyDir == null)
                    return "";
                foreach (var p in searchPaths)
                {
                    string searchPath = Path.Combine(executingAssemblyDir, p);
                    if (Directory.Exists(searchPath) && File.Exists(Path.Combine(searchPath, "english.ini"))) {
                        this._translationPath = searchPath;
                        return this._translationPath;
                    }
                }

                return ""; // path not found
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");
                _translationPath = value;
            }
        }

        public string GetTranslation(string section, string item, string defaultValue)
        {
            var value = _translator.GetTranslation(section, item);

            // Null and empty results both take the default.
            if (string.IsNullOrEmpty(value))
                value = defaultValue;

            return value;
        }

        public string GetFormattedTranslation(string section, string item, string defaultValue, params object[] args)
        {
            var value = _translator.GetFormattedTranslation(section, item, args);

            // The default is formatted with the same args, so its placeholders must match: "{0}
            // files" with args 3 gives "3 files".
            if (string.IsNullOrEmpty(value))
                value = string.Format(defaultValue, args);

            return value;
        }

        public string GetTranslationFile(Settings.Settings settings)
        {
            // Uses english.ini when the configured language file is missing, and returns null if
            // neither file exists.
            return GetTranslationFile(settings.GeneralSettings.Language) ?? GetTranslationFile("english");
        }

        /// <summary>
        ///     Searches for the language file by language name in the translations path
        /// </summary>
        /// <param name="languageName">the given filename (english) without extension (.ini)</param>
        /// <returns>the full qualified filename for the language file</returns>
        public string GetTranslationFile(string languageName)
        {
            var languageFile = Path.Combine(TranslationPath, languageName + ".ini");

            if (File.Exists(languageFile))
                return languageFile;

            return null;
        }

        public void InitTranslator(Settings.Settings settings)
        {
            string applicationDir = "";
            try
            {
                applicationDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            }
            catch (NullReferenceException)
            {
                // ignored; Tests
            }
            InitTranslator(applicationDir, settings);
        }

        public void InitTranslator(string applicationDir, Settings.Settings settings)
        {
            var translationFile = GetTranslationFile(settings);

            _translator = BuildLanguageTranslator(translationFile);
        }

        public bool IsInitialized => _translator != null;

        public bool SetTemporaryTranslation(string languageFileName)
        {
            // languageFileName includes the extension, unlike GetTranslationFile, which adds .ini
            // itself.
            string languageFile = Path.Combine(TranslationPath, languageFileName);

            if (!File.Exists(languageFile))
                return false;

            // Only the first switch saves the original, so after several switches a revert still
            // returns to the translator in use before any of them.
            if (_tmpTranslator == null)
                _tmpTranslator = _translator;

            _translator = new BasicTranslator(languageFile);

            return true;
        }

        public bool SetTemporaryTranslation(Language language)
        {
            return SetTemporaryTranslation(language.FileName);
        }

        public void RevertTemporaryTranslation()
        {
            // Does nothing when no temporary translation is active.
            if (_tmpTranslator != null)
            {
                _translator = _tmpTranslator;
                _tmpTranslator = null;
            }
        }

        public IEnumerable<Language> GetAvailableLanguages()
        {
            return new LanguageLoader(TranslationPath).GetAvailableLanguages();
        }

        private ITranslator BuildLanguageTranslator(string translationFile)
        {
            // A missing file gives a translator named "empty" backed by fresh data storage rather
            // than null, so callers always get a translator object.
            if (translationFile == null || !File.Exists(translationFile))
                return new BasicTranslator("empty", Data.CreateDataStorage());
            return new BasicTranslator(translationFile);
        }
    }
}
