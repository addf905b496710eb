/*
 * Registers or unregisters HotFolder.exe under the Windows Run key so that it starts with
 * -autoStart at logon. Both methods try the machine-wide LocalMachine key first. They use the
 * current user's key only when that attempt throws, for example when write access to LocalMachine
 * is denied.
 */
using System.Reflection;
using taldario.PDFCreator.Utilities;
using SystemInterface.Microsoft.Win32;
using SystemWrapper.Microsoft.Win32;

namespace taldario.HotFolder.Utils.SettingsUtil
{
    public class RunOnStartup : IRunOnStartup
    {
        private readonly IAssemblyHelper _assemblyHelper;
        private readonly IRegistry _registry;

        public RunOnStartup()
            : this(new RegistryWrap(), new AssemblyHelper(Assembly.GetExecutingAssembly()))
        {

        }

        public RunOnStartup(IRegistry registry, IAssemblyHelper assemblyHelper)
        {
            _registry = registry;
            _assemblyHelper = assemblyHelper;
        }

        public void Add()
        {
            // The stored value is the full executable path followed by the switch, e.g.
            // "<dir>\HotFolder.exe -autoStart".
            var assemblyLocation = System.IO.Path.Combine(_assemblyHelper.GetAssemblyDirectory(), "HotFolder.exe");
            string autoStartRecordPath = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run";

            try
            {
                var regKey = Microsoft.Win32.Registry.LocalMachine;
                // If the key does not exist, OpenSubKey returns null and the write is skipped
                // without throwing, so there is no fallback to the current user.
                using (var runKey = regKey.OpenSubKey(autoStartRecordPath, true))
                    runKey?.SetValue("HotFolder", assemblyLocation + " -autoStart");
            }
            catch (System.Exception)
            {
                var regKey = Microsoft.Win32.Registry.CurrentUser;
                using (var runKey = regKey.OpenSubKey(autoStartRecordPath, true))
                    runKey?.SetValue("HotFolder", assemblyLocation + " -autoStart");
            }
        }

        public void Remove(bool windowsStart)
        {
            try
            {
                var regKey = Microsoft.Win32.Registry.LocalMachine;
                using (var runKey = regKey.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true))
                    runKey?.DeleteValue("HotFolder", false);
            }
            catch (System.Exception)
            {
                // When windowsStart is true and the machine key fails, the current user's entry is
                // left in place.
                if (!windowsStart)
                {
                    var regKey = Microsoft.Win32.Registry.CurrentUser;
                    using (var runKey = regKey.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true))
                        runKey?.DeleteValue("HotFolder", false);
                }
            }
        }
    }
}
