// Stand-in for the maker's taldario.DataStorage library: reads and writes a Data as an INI file,
// one [section] per data section and key=value lines, in the encoding given. A value's backslashes
// and line breaks are written as \\, \r and \n, so that a value of several lines stays whole.
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace taldario.DataStorage.Storage
{
    public interface IStorage
    {
        void ReadData(Data data, string fileName);
        void WriteData(Data data, string fileName);
    }

    public class IniStorage : IStorage
    {
        private readonly Encoding _encoding;

        public IniStorage() : this(Encoding.UTF8) { }

        public IniStorage(Encoding encoding)
        {
            _encoding = encoding;
        }

        /// <summary>Adds the file's values to data; a missing file adds nothing.</summary>
        public void ReadData(Data data, string fileName)
        {
            if (!File.Exists(fileName))
                return;
            string section = "";
            foreach (var raw in File.ReadAllLines(fileName, _encoding))
            {
                var line = raw.Trim();
                if (line.Length == 0 || line.StartsWith(";"))
                    continue;
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    section = line.Substring(1, line.Length - 2);
                    continue;
                }
                int eq = line.IndexOf('=');
                if (eq <= 0)
                    continue;
                var key = line.Substring(0, eq).Trim();
                data.SetValue(section.Length == 0 ? key : section + "\\" + key, Unescape(line.Substring(eq + 1)));
            }
        }

        public void WriteData(Data data, string fileName)
        {
            var dir = Path.GetDirectoryName(Path.GetFullPath(fileName));
            if (!string.IsNullOrEmpty(dir))
                Directory.CreateDirectory(dir);
            var text = new StringBuilder();
            foreach (var section in data.GetSections())
            {
                text.Append('[').Append(section).Append("]\r\n");
                foreach (var pair in data.GetValues(section))
                    text.Append(pair.Key).Append('=').Append(Escape(pair.Value)).Append("\r\n");
                text.Append("\r\n");
            }
            File.WriteAllText(fileName, text.ToString(), _encoding);
        }

        private static string Escape(string value)
        {
            return value.Replace("\\", "\\\\").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        private static string Unescape(string value)
        {
            return Regex.Replace(value, @"\\[\\nr]", m => m.Value[1] == 'n' ? "\n" : m.Value[1] == 'r' ? "\r" : "\\");
        }
    }
}
