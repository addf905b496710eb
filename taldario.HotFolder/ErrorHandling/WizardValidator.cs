/*
 * Checks the paths entered in the wizard and returns a translated error message, or an empty
 * string when the path passes. GetPathError runs the shared checks in order: blank, then not a
 * valid rooted path, then the C: root. Each public check calls it first and returns its first
 * message. File system and path access go through injected interfaces. The parameterless
 * constructor fills them with real wrappers and the shared translation instance.
 */
using HotFolder.Settings;
using taldario.HotFolder.Utils;
using taldario.HotFolder.Wrapper;
using System;
using System.Collections.Generic;
using SystemInterface.IO;
using SystemWrapper.IO;

namespace taldario.HotFolder.ErrorHandling
{
    public class WizardValidator
    {
        private readonly IDirectory _directory;

        private readonly ITranslationUtil _translationUtil;

        private readonly IPdfCreatorFileUtil _pdfCreatorFileUtil;

        private readonly IPath _path;

        public WizardValidator(IPdfCreatorFileUtil pdfCreatorFileUtil, IPath path, IDirectory directory, ITranslationUtil translationUtil)
        {
            _pdfCreatorFileUtil = pdfCreatorFileUtil;
            _path = path;
            _directory = directory;
            _translationUtil = translationUtil;
        }

        public WizardValidator() : this(new PdfCreatorFileUtilWrapper(), new PathWrap(), new DirectoryWrap(), Utils.TranslationUtil.Instance)
        {
        }

        /// <summary>
        /// Checks run in this order: path format, then existence on disk, then overlap with a
        /// folder that is already watched.
        /// </summary>
        public string GetHotFolderPathError(string hotFolderPath, IEnumerable<HotFolderConfig> existingConfigs)
        {
            var pathError = GetPathError(hotFolderPath);
            if (!pathError.Equals(""))
                return pathError;

            if (!_directory.Exists(hotFolderPath))
                return _translationUtil.GetTranslation("WizardValidator", "DoesNotExist", "The selected folder does not exist.");

            if (PathUsedInExistingConfig(hotFolderPath, existingConfigs))
                return _translationUtil.GetTranslation("WizardValidator", "FolderAlreadyWatched", "The selected folder is being watch already.");
            return "";
        }

        public string GetOutputPathError(string outputPath, string hotFolderPath)
        {
            var fileutil = new FileUtil();
            // Tokens are removed first so that only the literal path is checked. FileUtil is
            // created here directly, not injected like the other helpers.
            var outputPathWithouTokens = fileutil.GetPathWithoutTokens(outputPath);
            return GetFilePathError(outputPathWithouTokens, hotFolderPath);
        }

        /// <summary>
        /// Both paths get a trailing backslash before the prefix test. So with existing D:\In, a
        /// new D:\In\Sub becomes D:\In\Sub\, starts with D:\In\ and counts as used. D:\Inbox\ does
        /// not start with D:\In\, so it passes.
        /// </summary>
        private bool PathUsedInExistingConfig(string hotFolderPath, IEnumerable<HotFolderConfig> existingConfigs)
        {
            if (!hotFolderPath.EndsWith("\\"))
                hotFolderPath += "\\";
            foreach (var hotFolderConfig in existingConfigs)
            {
                var existingPath = hotFolderConfig.HotFolderPath;
                if (!existingPath.EndsWith("\\"))
                    existingPath += "\\";
                // An existing entry whose own path fails GetPathError is skipped, so GetFullPath
                // only sees paths that passed validation. The prefix test ignores case.
                if (GetPathError(existingPath).Equals("") && _path.GetFullPath(hotFolderPath).StartsWith(_path.GetFullPath(existingPath), StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Only a path that resolves to the hot folder itself is rejected; a subfolder of the hot
        /// folder passes.
        /// </summary>
        public string GetFilePathError(string path, string hotFolderPath)
        {
            var pathError = GetPathError(path);
            if (!pathError.Equals(""))
                return pathError;

            // Trailing backslashes are trimmed on both sides, so "D:\In\" and "D:\in" compare as
            // equal. Casing is ignored, as on Windows.
            var hotFolderPathToCompare = _path.GetFullPath(hotFolderPath).TrimEnd('\\');
            var specifiedPath = _path.GetFullPath(path).TrimEnd('\\');

            if (hotFolderPathToCompare.Equals(specifiedPath, StringComparison.OrdinalIgnoreCase))
                return _translationUtil.GetTranslation("WizardValidator", "EqualsHotFolder", "The selected path can't be the same as your HotFolder.");
            return "";
        }

        private string GetPathError(string path)
        {
            if (string.IsNullOrWhiteSpace(path))
                return _translationUtil.GetTranslation("WizardValidator", "NotEmpty", "The selected path can't be empty.");

            if (!_pdfCreatorFileUtil.IsValidRootedPath(path))
                return _translationUtil.GetTranslation("WizardValidator", "HasToBeValid", "Please enter a valid path.");

            // Full paths are compared with an exact ordinal match, so only a path that resolves to
            // the drive root is rejected. A subfolder such as C:\Data passes.
            if (_path.GetFullPath(@"C:\").Equals(_path.GetFullPath(path)))
                return _translationUtil.GetTranslation("WizardValidator", "CantBeC", @"The selected path can't be your C: drive.");

            return "";
        }
    }
}
