/*
 * Declares two startup registration contracts with Add and Remove. Only IRunOnStartup's Remove
 * takes a windowsStart flag.
 */
using Microsoft.Win32;
using NLog;
using SystemInterface;
using SystemInterface.IO;
using SystemWrapper;
using SystemWrapper.IO;

namespace taldario.HotFolder.Utils.SettingsUtil
{
    public interface IRunOnStartup
    {
        void Add();
        void Remove(bool windowsStart);
    }

    public interface IWindowsStartup
    {
        void Add();
        void Remove();
    }
}
