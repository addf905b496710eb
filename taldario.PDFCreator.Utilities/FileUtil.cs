using System.IO;
using System.Linq;

namespace taldario.PDFCreator.Utilities
{
    /// <summary>Makes texts usable as file and folder names by replacing the characters that are not allowed.</summary>
    public static class FileUtil
    {
        /// <summary>The characters a file name may not hold, Windows' own among them.</summary>
        public static readonly char[] InvalidFileNameChars =
            Path.GetInvalidFileNameChars().Concat(new[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' }).ToArray();

        public static string MakeValidFileName(string name)
        {
            return Replace(name, InvalidFileNameChars);
        }

        /// <summary>Keeps the folder separators (and a drive's colon) and replaces the other invalid characters.</summary>
        public static string MakeValidFolderName(string name)
        {
            if (string.IsNullOrEmpty(name))
                return name;
            var invalid = Path.GetInvalidPathChars().Concat(new[] { '*', '?', '"', '<', '>', '|' }).ToArray();
            var drive = name.Length >= 2 && name[1] == ':' ? name.Substring(0, 2) : "";
            return drive + Replace(name.Substring(drive.Length).Replace(':', '_'), invalid);
        }

        private static string Replace(string name, char[] invalid)
        {
            if (string.IsNullOrEmpty(name))
                return name;
            var chars = name.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
                if (invalid.Contains(chars[i]))
                    chars[i] = '_';
            return new string(chars);
        }
    }
}
