/*
 * Groups the file-system queries that hot folders need behind IDirectory and IFile, so tests can
 * inject fakes while the parameterless constructor uses the real wrappers. It provides a recursive
 * file listing that skips "$RECYCLE.BIN" folders, checks for whether a file exists, is hidden or
 * can be opened exclusively, and cuts the token part off a target path.
 */
using NLog;
using taldario.PDFCreator.Utilities.Tokens;
using SystemInterface.IO;
using SystemWrapper.IO;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace taldario.HotFolder
{
    public class FileUtil : IFileUtil
    {
        private readonly Logger _logger = LogManager.GetCurrentClassLogger();

        public FileUtil(IDirectory directory, IFile file)
        {
            Directory = directory;
            File = file;
        }

        public FileUtil() : this(new DirectoryWrap(), new FileWrap())
        {
        }

        private IDirectory Directory { get; set; }
        private IFile File { get; set; }

        /// <summary>
        /// Recurses depth-first, adding the files of each subdirectory before the files of dir
        /// itself. Errors are logged at Info level and only that part is skipped, so an unreadable
        /// folder yields a partial list instead of an exception.
        /// </summary>
        public IList<string> GetListOfAllFilesInDirectory(string dir)
        {
            var fileList = new List<string>();

            try
            {
                foreach (var subDir in Directory.GetDirectories(dir))
                {
                    // Compares the folder name itself, case-sensitively, against "$RECYCLE.BIN".
                    if (IsWeirdRecycleBinDirectory(subDir))
                        continue;

                    fileList.AddRange(GetListOfAllFilesInDirectory(subDir));
                }
            }
            catch (System.Exception ex)
            {
                _logger.Info(string.Format("Error when accessing subdirs in dir {0}: {1}", dir, ex));
            }

            try
            {
                fileList.AddRange(Directory.GetFiles(dir));
            }
            catch (System.Exception ex)
            {
                _logger.Info(string.Format("Error when finding files in dir {0}: {1}", dir, ex));
            }

            return fileList;
        }

        /// <summary>
        ///     Filter out system directory
        /// </summary>
        /// <param name="directory">directory info</param>
        /// <returns>true if directory is system directory, otherwise false</returns>
        private bool IsWeirdRecycleBinDirectory(string directory)
        {
            return new DirectoryInfo(directory).Name.Equals("$RECYCLE.BIN");
        }

        public bool FileExists(string fullPath)
        {
            return File.Exists(fullPath);
        }

        /// <summary>
        /// Readable means it can be opened for read and write with FileShare.None. The open fails
        /// while another process still has the file open, so for example a file still being copied
        /// in counts as not readable.
        /// </summary>
        public bool FileIsReadable(string fullPath)
        {
            try
            {
                using (File.Open(fullPath, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                }
            }
            catch (System.Exception)
            {
                _logger.Debug("Was not able to open the file {0}", fullPath);
                return false;
            }
            return true;
        }

        public bool FileIsHidden(string fullPath)
        {
            return (File.GetAttributes(fullPath) & FileAttributes.Hidden) == FileAttributes.Hidden;
        }

        /// <summary>
        /// Returns the folder part in front of the first '&lt;'. "C:\Out\&lt;Date&gt;\x" cuts to
        /// "C:\Out\", which ends in a backslash and is returned. "C:\Out\Doc&lt;Date&gt;" cuts to
        /// "C:\Out\Doc", and GetDirectoryName turns that into "C:\Out". A path without '&lt;' is
        /// returned unchanged.
        /// </summary>
        public string GetPathWithoutTokens(string originalPath)
        {
            if (!originalPath.Contains('<'))
                return originalPath;

            var tokenStart = originalPath.IndexOf('<');
            var pathWithoutTokens = originalPath.Substring(0, tokenStart);

            if (pathWithoutTokens.EndsWith("\\"))
                return pathWithoutTokens;

            return Path.GetDirectoryName(pathWithoutTokens);
        }
    }
}
