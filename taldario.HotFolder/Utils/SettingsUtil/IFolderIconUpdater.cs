/*
 * Declares one operation that updates folder icons from both the old and the new settings.
 */
using NLog;
using taldario.HotFolder.Settings;
using SystemInterface.IO;
using SystemWrapper.IO;

namespace taldario.HotFolder.Utils.SettingsUtil
{
    public interface IFolderIconUpdater
    {
        void UpdateFolderIcons(Settings.Settings oldSettings, Settings.Settings newSettings);
    }
}
