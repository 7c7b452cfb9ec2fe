// Stand-in for the licence protection's clock-protection ("time trapper") registry key: the protection that keeps
// it is not here, so the key is never there to read and the clock counts as unverified. Compiled into WelroLio.Core
// as the other part of its RegistryUtility.
namespace WelroLio.Core.Utility
{
    public partial class RegistryUtility
    {
        /// <summary>
        /// Never readable: false.
        /// </summary>
        public bool CanUserReadTimeTrapperRegistryKey()
        {
            return false;
        }
    }
}
