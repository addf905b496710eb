// Stand-in for the maker's taldario.DynamicTranslator library: a translator over one language,
// read from an INI language file ([Section] and Item=Text lines) or handed in as a Data.
using System.IO;
using System.Text;
using taldario.DataStorage;
using taldario.DataStorage.Storage;

namespace taldario.DynamicTranslator
{
    public class BasicTranslator : Translator
    {
        private readonly Data _data;

        public BasicTranslator(string languageFile)
            : this(Path.GetFileNameWithoutExtension(languageFile), Data.CreateDataStorage(new IniStorage(Encoding.UTF8), languageFile))
        {
        }

        /// <param name="languageName">the language's name (kept for the callers)</param>
        public BasicTranslator(string languageName, Data data)
        {
            _data = data;
        }

        public override string GetTranslation(string section, string item)
        {
            return _data.GetValue(section + "\\" + item) ?? "";
        }
    }
}
