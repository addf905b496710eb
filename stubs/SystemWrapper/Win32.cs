// Stand-in for the SystemWrapper library's registry wrappers (not served by any registry):
// the called members only, each passing straight to Microsoft.Win32.Registry.
using System;
using Microsoft.Win32;

namespace SystemInterface.Microsoft.Win32
{
    public interface IRegistryKey : IDisposable
    {
        IRegistryKey OpenSubKey(string name, bool writable);
        void SetValue(string name, object value);
        void DeleteValue(string name, bool throwOnMissingValue);
        object GetValue(string name);
    }

    public interface IRegistry
    {
        IRegistryKey CurrentUser { get; }
        IRegistryKey LocalMachine { get; }
    }
}

namespace SystemWrapper.Microsoft.Win32
{
    using SystemInterface.Microsoft.Win32;

    public class RegistryKeyWrap : IRegistryKey
    {
        public RegistryKeyWrap(RegistryKey registryKey)
        {
            RegistryKeyInstance = registryKey;
        }

        private RegistryKey RegistryKeyInstance { get; }

        public IRegistryKey OpenSubKey(string name, bool writable)
        {
            var key = RegistryKeyInstance.OpenSubKey(name, writable);
            return key == null ? null : new RegistryKeyWrap(key);
        }

        public void SetValue(string name, object value) => RegistryKeyInstance.SetValue(name, value);

        public void DeleteValue(string name, bool throwOnMissingValue) => RegistryKeyInstance.DeleteValue(name, throwOnMissingValue);

        public object GetValue(string name) => RegistryKeyInstance.GetValue(name);

        public void Dispose() => RegistryKeyInstance.Dispose();
    }

    public class RegistryWrap : IRegistry
    {
        public IRegistryKey CurrentUser => new RegistryKeyWrap(Registry.CurrentUser);
        public IRegistryKey LocalMachine => new RegistryKeyWrap(Registry.LocalMachine);
    }
}
