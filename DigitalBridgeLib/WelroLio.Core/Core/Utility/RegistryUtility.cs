using Microsoft.Win32;
using WelroLio.Core.Config;

namespace WelroLio.Core.Utility
{
    public interface IRegistryUtility
    {
        /// <summary>A string value under HKEY_LOCAL_MACHINE, or null.</summary>
        string GetLocalMachineStringValue(string keyPath, string valueName);
        /// <summary>Whether the clock-protection ("time trapper") key of the licence protection can be read.</summary>
        bool CanUserReadTimeTrapperRegistryKey();
    }

    [InjectedSingleton]
    public partial class RegistryUtility : IRegistryUtility
    {
        public string GetLocalMachineStringValue(string keyPath, string valueName)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(keyPath))
            {
                return key == null ? null : key.GetValue(valueName) as string;
            }
        }
    }
}
