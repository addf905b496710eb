using System.Linq;
using taldario.PDFCreator.Utilities;

namespace taldario.PDFCreator.Core.Actions
{
    /// <summary>The FTP upload's rules for the target directory.</summary>
    public class FtpAction
    {
        /// <summary>
        /// A directory path as the FTP server takes it: forward slashes, no empty or blank parts,
        /// and no characters that a file name may not hold, e.g. "\a\\b :c\" gives "a/b c".
        /// </summary>
        public static string MakeValidPath(string path)
        {
            var invalid = FileUtil.InvalidFileNameChars;
            var parts = (path ?? "").Split('\\', '/')
                .Select(part => new string(part.Where(c => !invalid.Contains(c)).ToArray()).Trim())
                .Where(part => part.Length > 0);
            return string.Join("/", parts);
        }
    }
}
