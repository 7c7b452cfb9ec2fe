using System;
using AlraLio.Localization;

namespace AlraLio.Utility
{
    /// <summary>
    /// Provides access to all of the text messages for AlraLioUtility project.
    /// This class is a singleton.
    /// </summary>
    public class ResourceBundleAlraLioUtility : ResourceBundle
    {
        // The actual file with the strings expected to be loaded
        private const string RESX_LOCATION =
            "AlraLio.Utility.AlraLioUtility.AlraLioUtilityStrings";

        /// <summary>
        /// The reference to the singleton instance.
        /// </summary>
        private static ResourceBundleAlraLioUtility m_resourceBundle;

        /// <summary>
        /// Private constructor.
        /// </summary>
        private ResourceBundleAlraLioUtility()
        {
        }

        /// <summary>
        /// Lazy singleton access.
        /// </summary>
        /// <returns>The ResourceBundleAlraLioUtility singleton instance.</returns>
        internal static ResourceBundle GetResourceBundle()
        {
            // This lazy creation has no lock, so two threads arriving together could each create
            // an instance. Only one of them is kept.
            if (m_resourceBundle == null)
            {
                m_resourceBundle = new ResourceBundleAlraLioUtility();
            }

            return m_resourceBundle;
        }

        /// <summary>
        /// Returns the full namespace location of the resource file to load.
        /// </summary>
        /// <returns>Namespace/Module name of the resource file.</returns>
        protected override string GetResXStringLocation()
        {
            // This must match the resource file's embedded name, namespace and file included, or
            // the messages cannot be found.
            return RESX_LOCATION;
        }
    }
}
