// Stand-in for the maker's taldario.DataStorage library: a store of string values under paths
// such as "HotFolderConfigs\0\Name". The part before the last backslash is the section, the rest
// the key; section names compare without regard to case.
using System;
using System.Collections.Generic;
using System.Linq;
using taldario.DataStorage.Storage;

namespace taldario.DataStorage
{
    public class Data
    {
        private readonly Dictionary<string, Dictionary<string, string>> _sections =
            new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        protected Data() { }

        public static Data CreateDataStorage()
        {
            return new Data();
        }

        public static Data CreateDataStorage(IStorage storage, string fileName)
        {
            var data = new Data();
            storage.ReadData(data, fileName);
            return data;
        }

        private static void Split(string path, out string section, out string key)
        {
            int i = path.LastIndexOf('\\');
            section = i < 0 ? "" : path.Substring(0, i);
            key = i < 0 ? path : path.Substring(i + 1);
        }

        /// <summary>The stored value, or null when the path holds none.</summary>
        public string GetValue(string path)
        {
            Split(path, out var section, out var key);
            return _sections.TryGetValue(section, out var values) && values.TryGetValue(key, out var value) ? value : null;
        }

        public void SetValue(string path, string value)
        {
            Split(path, out var section, out var key);
            if (!_sections.TryGetValue(section, out var values))
                _sections[section] = values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            values[key] = value ?? "";
        }

        public void RemoveValue(string path)
        {
            Split(path, out var section, out var key);
            if (_sections.TryGetValue(section, out var values))
                values.Remove(key);
        }

        public IEnumerable<string> GetSections()
        {
            return _sections.Keys.ToList();
        }

        public IEnumerable<KeyValuePair<string, string>> GetValues(string section)
        {
            return _sections.TryGetValue(section, out var values) ? values.ToList() : new List<KeyValuePair<string, string>>();
        }
    }
}
