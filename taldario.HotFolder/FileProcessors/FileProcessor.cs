using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using HotFolder.Settings;
using taldario.HotFolder.FileMovers;
using taldario.PDFCreator.Utilities;

namespace taldario.HotFolder.FileProcessors
{
    /// <summary>
    /// Checks a file against its config, prints it and then hands it to the source file mover; a
    /// file that cannot be printed goes to the unprintable file mover instead.
    /// </summary>
    public class FileProcessor : IFileProcessor
    {
        private readonly HotFolderConfig _config;
        private readonly IPdfPrinter _pdfPrinter;
        private readonly IFileUtil _fileUtil;
        private readonly IFileMover _sourceFileMover;
        private readonly IFileMover _unprintableFileMover;
        private readonly IList<string> _ignoredFolders;

        /// <summary>
        /// Files inside the ignored folders (the folders that files are moved or printed to) are
        /// never processed, so nothing the hot folder writes into itself is printed again.
        /// </summary>
        public FileProcessor(HotFolderConfig config, IPdfPrinter pdfPrinter, IFileUtil fileUtil,
            IFileMover sourceFileMover, IFileMover unprintableFileMover, IEnumerable<string> ignoredFolders)
        {
            _config = config;
            _pdfPrinter = pdfPrinter;
            _fileUtil = fileUtil;
            _sourceFileMover = sourceFileMover;
            _unprintableFileMover = unprintableFileMover;
            _ignoredFolders = ignoredFolders.Select(folder => Path.GetFullPath(folder).TrimEnd('\\', '/') + Path.DirectorySeparatorChar).ToList();
        }

        public EventHandler<PrintCompletedEventArgs> PrintCompletedHandler
        {
            set { _pdfPrinter.PrintCompleted += value; }
        }

        public ProcessingResult ProcessFile(string path)
        {
            if (!IsFileProcessable(path))
                return ProcessingResult.Skipped;

            if (!_pdfPrinter.IsFilePrintable(PathSafe.GetExtension(path)))
            {
                _unprintableFileMover.MoveFile(path);
                return ProcessingResult.Unprintable;
            }

            _pdfPrinter.PrintFile(path);
            _sourceFileMover.MoveFile(path);
            return ProcessingResult.Success;
        }

        /// <summary>
        /// A file is processable when it lies outside the ignored folders, exists, is not hidden,
        /// passes the filter and can be opened.
        /// </summary>
        public bool IsFileProcessable(string fullFilePath)
        {
            var fullPath = Path.GetFullPath(fullFilePath);
            if (_ignoredFolders.Any(folder => fullPath.StartsWith(folder, StringComparison.OrdinalIgnoreCase)))
                return false;

            if (!_fileUtil.FileExists(fullFilePath) || _fileUtil.FileIsHidden(fullFilePath))
                return false;

            var extension = PathSafe.GetExtension(fullFilePath);
            if (!PassesFilter(extension))
                return false;

            // An unprintable file that is left in place would be picked up again by every scan.
            if (_config.UnprintableFileMover == Settings.FileMover.None && !_pdfPrinter.IsFilePrintable(extension))
                return false;

            return _fileUtil.FileIsReadable(fullFilePath);
        }

        private bool PassesFilter(string extension)
        {
            var listed = _config.Filter.Any(x => x.Equals(extension, StringComparison.OrdinalIgnoreCase));
            switch (_config.FilterOption)
            {
                case Settings.FilterOption.Exclude:
                    return !listed;
                case Settings.FilterOption.Restrict:
                    return listed;
                default:
                    return true;
            }
        }
    }
}
