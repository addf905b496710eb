// Stand-in for the maker's taldario.DynamicTranslator library: the languages of a folder of INI
// language files. Each file names its language in a [Language] section (CommonName, NativeName); a
// missing name is taken from the file name.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using taldario.DataStorage;
using taldario.DataStorage.Storage;

namespace taldario.DynamicTranslator
{
    public class Language
    {
        /// <summary>The file name within the language folder, e.g. "english.ini".</summary>
        public string FileName { get; set; }

        /// <summary>The language code, e.g. "en".</summary>
        public string CommonName { get; set; }

        public string NativeName { get; set; }
    }

    public class LanguageLoader
    {
        private readonly string _translationFolder;

        public LanguageLoader(string translationFolder)
        {
            _translationFolder = translationFolder;
        }

        public IEnumerable<Language> GetAvailableLanguages()
        {
            if (string.IsNullOrEmpty(_translationFolder) || !Directory.Exists(_translationFolder))
                return new List<Language>();

            return Directory.GetFiles(_translationFolder, "*.ini").OrderBy(f => f).Select(ReadLanguage).ToList();
        }

        private static Language ReadLanguage(string file)
        {
            var data = Data.CreateDataStorage(new IniStorage(Encoding.UTF8), file);
            var name = Path.GetFileNameWithoutExtension(file);
            return new Language
            {
                FileName = Path.GetFileName(file),
                CommonName = data.GetValue(@"Language\CommonName") ?? name,
                NativeName = data.GetValue(@"Language\NativeName") ?? name
            };
        }
    }
}
