/*
 * Keeps custom folder icons in step with the configured hot folders by comparing old and new
 * settings by HotFolderPath. Folders found only in the old settings lose their desktop.ini and the
 * System attribute. Folders found only in the new settings get the System attribute and a hidden
 * desktop.ini whose icon is HotFolder.exe from the executing assembly's directory. Removal runs
 * before addition, and all file access goes through the injected IDirectory, IFile and IAssembly
 * wrappers.
 */
using System.IO;
using System.Linq;
using HotFolder.Settings;
using NLog;
using SystemInterface.IO;
using SystemInterface.Reflection;
using SystemWrapper.IO;
using SystemWrapper.Reflection;
using taldario.HotFolder.Settings;
using taldario.HotFolder.Utils;

namespace taldario.HotFolder.Utils.SettingsUtil
{
    public class FolderIconUpdater : IFolderIconUpdater
    {
        private readonly SystemInterface.Reflection.IAssembly _assembly;
        private readonly ITranslationUtil _translationUtil;
        private readonly IDirectory _directory;
        private readonly IFile _file;
        private readonly Logger _logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Uses the real system wrappers and the shared TranslationUtil instance.
        /// </summary>
        public FolderIconUpdater()
            : this(new DirectoryWrap(), new FileWrap(), new AssemblyWrap(), TranslationUtil.Instance)
        {
        }

        public FolderIconUpdater(IDirectory directory, IFile file, SystemInterface.Reflection.IAssembly assembly, ITranslationUtil translationUtil)
        {
            _directory = directory;
            _file = file;
            _assembly = assembly;
            _translationUtil = translationUtil;
        }

        public void UpdateFolderIcons(Settings.Settings oldSettings, Settings.Settings newSettings)
        {
            RemoveIconsFromOldHotFolders(oldSettings, newSettings);
            AddIconsToNewHotFolders(oldSettings, newSettings);
        }

        private void AddIconsToNewHotFolders(Settings.Settings oldSettings, Settings.Settings newSettings)
        {
            foreach (var hotFolderConfig in newSettings.HotFolderConfigs)
            {
                // Paths present in both settings are skipped, so an unchanged folder is not
                // touched; the comparison is exact string Equals, so it is case-sensitive.
                if (oldSettings.HotFolderConfigs.Any(config => config.HotFolderPath.Equals(hotFolderConfig.HotFolderPath)))
                    continue;

                // A failure on one folder is logged and the loop goes on with the others.
                try
                {
                    CreateDesktopIni(hotFolderConfig.HotFolderPath);
                }
                catch (System.Exception exception)
                {
                    _logger.Error(
                        "Error creating desktop.ini for HotFolder {0} at {1}.\nThe following exception occurred:\n{2}",
                        hotFolderConfig.Name, hotFolderConfig.HotFolderPath, exception);
                }
            }
        }

        private void RemoveIconsFromOldHotFolders(Settings.Settings oldSettings, Settings.Settings newSettings)
        {
            foreach (var hotFolderConfig in oldSettings.HotFolderConfigs)
            {
                if (newSettings.HotFolderConfigs.Any(config => config.HotFolderPath.Equals(hotFolderConfig.HotFolderPath)))
                    continue;
                
                var desktopIniFilePath = Path.Combine(hotFolderConfig.HotFolderPath, "desktop.ini");

                // This method has no try/catch, so an IO exception here leaves UpdateFolderIcons
                // before any icons are added.
                if (_file.Exists(desktopIniFilePath))
                {
                    _file.Delete(desktopIniFilePath);
                }

                // The folder may have been deleted, so it is checked before its attributes are
                // read; the mask clears only System and keeps every other attribute.
                if (_directory.Exists(hotFolderConfig.HotFolderPath))
                {
                    //Reset Folder Attribute as IconFile cannot be deleted from desktop.ini file easily
                    _file.SetAttributes(hotFolderConfig.HotFolderPath, _file.GetAttributes(hotFolderConfig.HotFolderPath) & ~FileAttributes.System);
                }
            }
        }

        private void CreateDesktopIni(string hotFolderPath)
        {
            var desktopIniPath = Path.Combine(hotFolderPath, "desktop.ini");
            // An existing desktop.ini is left as it is, and the folder's attributes are then not
            // changed either.
            if (_file.Exists(desktopIniPath))
                return;

            // from https://msdn.microsoft.com/en-us/library/windows/desktop/cc144102(v=vs.85).aspx
            // Files that are marked for protected OS use and are hidden from default file view.
            _file.SetAttributes(hotFolderPath, _file.GetAttributes(hotFolderPath) | FileAttributes.System);

            // IconIndex=0 below selects the first icon inside this executable.
            var iconFileName = Path.Combine(Path.GetDirectoryName(_assembly.GetExecutingAssembly().Location), "HotFolder.exe");
            var infoTip = _translationUtil.GetTranslation("DesktopIni", "InfoTip", "This is a HotFolder!");

            var lines = new[]
            {
                "[.ShellClassInfo]",
                "IconFile=" + iconFileName,
                "IconIndex=0",
                "InfoTip=" + infoTip,
                "ConfirmFileOp=1"
            };

            _file.WriteAllLines(desktopIniPath, lines);
            // Hidden is added after writing, once the file exists, and the OR keeps the attributes
            // it already has.
            _file.SetAttributes(desktopIniPath, _file.GetAttributes(desktopIniPath) | FileAttributes.Hidden);
        }

    }
}
