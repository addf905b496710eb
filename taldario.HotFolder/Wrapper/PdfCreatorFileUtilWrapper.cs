using System;
using System.IO;
using System.Linq;
using taldario.PDFCreator.Utilities;

namespace taldario.HotFolder.Wrapper
{
    /// <summary>
    /// Path and file name checks against part 009's invalid file-name characters (FileUtil), and
    /// the file association lookup through FileAssoc.
    /// </summary>
    public class PdfCreatorFileUtilWrapper : IPdfCreatorFileUtil
    {
        private static readonly char[] InvalidPathChars = PDFCreator.Utilities.FileUtil.InvalidFileNameChars.Except(":\\/").ToArray();

        private readonly IFileAssoc _fileAssoc = new FileAssoc();

        public bool FileAssocHasOpen(string fileAssoc)
        {
            return _fileAssoc.HasOpen(fileAssoc);
        }

        /// <summary>
        /// A colon is allowed only after a drive letter; the path must be rooted and resolvable.
        /// </summary>
        public bool IsValidRootedPath(string path)
        {
            if (string.IsNullOrWhiteSpace(path) || path.IndexOfAny(InvalidPathChars) >= 0 || path.LastIndexOf(':') > 1)
                return false;

            try
            {
                if (!Path.IsPathRooted(path))
                    return false;
                Path.GetFullPath(path);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        public bool IsValidFileName(string fileName)
        {
            return !string.IsNullOrWhiteSpace(fileName) && fileName.IndexOfAny(PDFCreator.Utilities.FileUtil.InvalidFileNameChars) < 0;
        }
    }
}
