using System;
using AlraLio.Localization;

namespace ATSIICore
{
    /// <summary>
    /// Access to methods in ResourceBundel.
    /// This class is a singlation pattern for getting text 
    /// from Hungarian tables in ColorManager(CMP Project).
    /// </summary>
    public class ResourceBundleATSIICore : ResourceBundle, IResourceBundle
    {
        /// <summary>Set the RESX ( resouce Hungarian ) location.</summary>
        private const string RESX_LOCATION = "ATSIICore.ATSIICoreStrings";

        /// <summary>Single ResourceBundel </summary>
        private static ResourceBundleATSIICore m_resourceBundle = null;

        /// <summary>
        /// Get the resouceBundle.
        /// </summary>
        /// <returns>The present system resouce bundle</returns>
        internal static ResourceBundle GetResourceBundle()
        {
            // The instance is created lazily with no lock, so two threads calling at the same
            // moment could each create one.
            if (m_resourceBundle == null)
            {
                m_resourceBundle = new ResourceBundleATSIICore();
            }
            return m_resourceBundle;
        }

        /// <summary>
        /// Get the path for the ATSII resouce.
        /// </summary>
        /// <returns>The path to the resouce</returns>
        protected override String GetResXStringLocation()
        {
            return RESX_LOCATION;
        }

        /// <summary>
        /// Get the string associated with the supplied key.
        /// Our ResxBundler currently implements this function,
        /// so we wrap it here.
        /// </summary>
        /// <param name="key">The key to use when looking for the string.</param>
        /// <returns>The translated text.</returns>
        public string GetTranslatedString(string key)
        {
            // Always goes through the shared instance, not this one, so every instance returns the
            // same strings.
            return GetResourceBundle().GetString(key);
        }
    }
}
