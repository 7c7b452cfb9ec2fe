namespace ATSIICore
{
    internal class ResourceBundleCapAddinErrors : AlraLio.Localization.ResourceBundle
    {
        private const string RESX_LOCATION = "ATSIICore.CapAddinStrings";

        private static ResourceBundleCapAddinErrors m_resourceBundle;

        private ResourceBundleCapAddinErrors()
        {
        }

        internal static AlraLio.Localization.ResourceBundle GetResourceBundleCapAddinErrors()
        {
            if (m_resourceBundle == null)
            {
                m_resourceBundle = new ResourceBundleCapAddinErrors();
            }

            return m_resourceBundle;
        }

        protected override string GetResXStringLocation()
        {
            return RESX_LOCATION;
        }

        protected override bool ShouldThrowIfKeyNotFound()
        {
            return true;
        }
    }
}
