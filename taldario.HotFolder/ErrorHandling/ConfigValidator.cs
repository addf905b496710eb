using HotFolder.Settings;
using taldario.HotFolder.Settings;
using taldario.HotFolder.Wrapper;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SystemInterface.IO;
using SystemWrapper.IO;

namespace taldario.HotFolder.ErrorHandling
{
    /// <summary>
    /// Checks hot folder configs and collects every problem instead of stopping at the first.
    /// </summary>
    public class ConfigValidator : IConfigValidator
    {
        public ConfigValidator() : this(new DirectoryWrap(), new PathWrap(), new PdfCreatorFileUtilWrapper())
        {
        }

        public ConfigValidator(IDirectory directory, IPath path,
            IPdfCreatorFileUtil pdfCreatorFileUtil)
        {
            Path = path;
            PdfCreatorFileUtil = pdfCreatorFileUtil;
            Directory = directory;
        }

        private IPath Path { get; }

        public IPdfCreatorFileUtil PdfCreatorFileUtil { get; set; }

        private IDirectory Directory { get; }

        public void ValidateHotFolderList(IList<HotFolderConfig> hotFolderList)
        {
            var errorsInHotFolders = GetErrorsInHotFolders(hotFolderList);
            if (errorsInHotFolders.Any())
                throw new DirectoryNotFoundException { Data = { { "Errors", errorsInHotFolders } } };
        }

        private IList<Error> GetErrorsInHotFolders(IList<HotFolderConfig> hotFolderList)
        {
            var errorList = new List<Error>();

            // Each config is checked against the whole list, so a clash between two folders
            // reports an error for both.
            foreach (var config in hotFolderList)
            {
                AddHotFolderPathError(config, errorList);
                AddHotFolderAlreadyWatchedError(config, hotFolderList, errorList);
                AddInvalidParentPathError(config, errorList);
                AddSourceFilesPathError(config, errorList);
                AddUnprintablePathError(config, errorList);
                AddFilterError(config, errorList);
            }

            return errorList;
        }

        private void AddSourceFilesPathError(HotFolderConfig config, List<Error> errors)
        {
            // The destination folder only matters when source files are moved.
            if (config.SourceFileMover == Settings.FileMover.Move)
            {
                // The same-folder check runs only on a valid path, since GetFullPath would throw
                // on an invalid one.
                if (HasPathNotValidError(config.SourceFilesPath))
                {
                    errors.Add(Error.CreateSettingsError(ErrorCode.DestinationPathNotValid, config.Name));
                }
                else
                {
                    AddSameFolderError(config, config.SourceFilesPath, errors);
                }
            }
        }

        /// <summary>
        /// Walks up from path through its parents; true if invalidFolder is path itself or an
        /// ancestor of it. Casing is ignored, as on Windows; trailing separators must match.
        /// </summary>
        private bool HasInvalidParent(string path, string invalidFolder)
        {
            // A folder that does not exist cannot be nested, and this also ends the recursion.
            if (!Directory.Exists(path))
                return false;

            //The root folder will never be the subfolder of anything..
            if (string.Equals(path, invalidFolder, StringComparison.OrdinalIgnoreCase))
                return true;

            // Reaching the drive root without a match ends the walk.
            if (Directory.GetDirectoryRoot(path) == path)
                return false;

            return HasInvalidParent(Directory.GetParent(path).ToString(), invalidFolder);
        }

        private void AddInvalidParentPathError(HotFolderConfig config, List<Error> errors)
        {
            if (config.SourceFileMover == Settings.FileMover.Move)
            {
                if (HasInvalidParent(config.SourceFilesPath, config.HotFolderPath))
                    errors.Add(Error.CreateSettingsError(ErrorCode.InvalidParentFolder, config.Name));
            }
        }

        private void AddUnprintablePathError(HotFolderConfig config, List<Error> errors)
        {
            if (config.UnprintableFileMover == Settings.FileMover.Move)
            {
                if (HasPathNotValidError(config.UnprintableFilesPath))
                {
                    errors.Add(Error.CreateSettingsError(ErrorCode.UnprintablePathNotValid, config.Name));
                }
                else
                {
                    AddSameFolderError(config, config.UnprintableFilesPath, errors);
                }
            }
        }

        private void AddSameFolderError(HotFolderConfig config, string path, List<Error> errors)
        {
            if (HasSameFolderError(config.HotFolderPath, path))
                errors.Add(Error.CreateSettingsError(ErrorCode.SameFolder, config.Name));
        }

        private void AddHotFolderAlreadyWatchedError(HotFolderConfig config, IList<HotFolderConfig> hotFolderList,
            List<Error> errors)
        {
            if (HasFolderAlreadyWatchedError(config.HotFolderPath, hotFolderList))
            {
                errors.Add(Error.CreateSettingsError(ErrorCode.ChosenFolderAlreadyUsed, config.Name));
            }
        }

        /// <summary>
        /// Counts the configs whose folder is this folder or one of its parents. The config itself
        /// always counts once, so more than one means a duplicate or a nesting.
        /// </summary>
        private bool HasFolderAlreadyWatchedError(string hotFolderPath, IList<HotFolderConfig> hotFolderList)
        {
            // An invalid folder gets its own path error; GetFullPath below would throw on it.
            if (HasPathNotValidError(hotFolderPath))
                return false;

            // The trailing separator makes the prefix test match whole folder names only.
            if (!hotFolderPath.EndsWith("\\"))
                hotFolderPath += "\\";

            var count = 0;
            foreach (var config in hotFolderList)
            {
                var configPath = config.HotFolderPath;

                //C:\HotFolder\Hf1 should not be equal to C:\HotFolder\Hf10
                if (!configPath.EndsWith("\\"))
                    configPath += "\\";

                // Invalid entries are skipped so GetFullPath never sees them; they get their own
                // path error anyway.
                if (HasPathNotValidError(configPath))
                    continue;

                // Casing is ignored, as on Windows, so paths that differ only in case are the same
                // folder.
                if (Path.GetFullPath(hotFolderPath).StartsWith(Path.GetFullPath(configPath), StringComparison.OrdinalIgnoreCase))
                    count++;
            }

            return count > 1;
        }

        private void AddHotFolderPathError(HotFolderConfig config, List<Error> errors)
        {
            // Exists is checked first; a missing folder is reported without needing the later path
            // checks.
            if (!Directory.Exists(config.HotFolderPath) || HasPathNotValidError(config.HotFolderPath))
            {
                errors.Add(Error.CreateSettingsError(ErrorCode.HotFolderPathNotValid, config.Name));
            }
        }

        private void AddFilterError(HotFolderConfig config, List<Error> errors)
        {
            // Filter must be non-null here, because Count is read whenever the option is Restrict.
            if (config.FilterOption == Settings.FilterOption.Restrict && config.Filter.Count == 0)
            {
                errors.Add(Error.CreateSettingsError(ErrorCode.FilterRestrictListEmpty, config.Name));
            }
        }

        /// <summary>
        /// True for blank, non-rooted or otherwise invalid paths, and for anything that resolves to
        /// the C: root.
        /// </summary>
        private bool HasPathNotValidError(string path)
        {
            if (string.IsNullOrWhiteSpace(path))
                return true;

            if (!PdfCreatorFileUtil.IsValidRootedPath(path))
                return true;

            //Relative pathes that starts at the current drive get the action in C:/. We want to exclude this.
            if (Path.GetFullPath("C:\\").Equals(Path.GetFullPath(path)))
                return true;

            return false;
        }

        private bool HasSameFolderError(string hotFolderPath, string destinationFolderPath)
        {
            //If the path is "", the string is empty and the destination folder is set to be the hot folder -> no same folder error.
            //Any other invalid hot folder path has its own error, and GetFullPath would throw on it.
            if (HasPathNotValidError(hotFolderPath))
                return false;

            hotFolderPath = Path.GetFullPath(hotFolderPath);
            destinationFolderPath = Path.GetFullPath(destinationFolderPath);

            // Equality after GetFullPath and without regard to case, so "C:\a\..\b" and "C:\B" are
            // treated as the same folder.
            return string.Equals(hotFolderPath, destinationFolderPath, StringComparison.OrdinalIgnoreCase);
        }
    }
}
