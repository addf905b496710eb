/*
 * Adds or removes the HotFolder entry in the current user's Run key through the injected
 * IRegistry, so HotFolder.exe from the assembly directory starts at logon with -autoStart.
 */
using System.IO;
using System.Reflection;
using taldario.PDFCreator.Utilities;
using SystemInterface.Microsoft.Win32;
using SystemWrapper.Microsoft.Win32;

namespace taldario.HotFolder.Utils.SettingsUtil
{
    public class WindowsStartup : IWindowsStartup
    {
        private readonly IAssemblyHelper _assemblyHelper;
        private readonly IRegistry _registry;

        public WindowsStartup()
            : this(new RegistryWrap(), new AssemblyHelper(Assembly.GetExecutingAssembly()))
        {

        }

        public WindowsStartup(IRegistry registry, IAssemblyHelper assemblyHelper)
        {
            _registry = registry;
            _assemblyHelper = assemblyHelper;
        }

        public void Remove()
        {
            using var autoStartRecord = _registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
            // A missing key gives null and nothing happens, and false keeps an absent value from
            // throwing.
            autoStartRecord?.DeleteValue("HotFolder", false);
        }

        public void Add()
        {
            var assemblyLocation = Path.Combine(_assemblyHelper.GetAssemblyDirectory(), "HotFolder.exe");
            using var autoStartRecord = _registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
            // Overwrites any existing HotFolder value, so repeated calls leave one entry.
            autoStartRecord?.SetValue("HotFolder", assemblyLocation + " -autoStart");
        }
    }
}
