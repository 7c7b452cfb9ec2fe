namespace AlraLio.Localization
{
    /// <summary>
    /// Resource bundle for this localization library.
    /// </summary>
    public class ResourceBundleAlraLioLocalization : ResourceBundle
    {
        #region Constants

        /// <summary>
        /// Must match the embedded resource base name in this assembly, or every lookup fails with
        /// MissingManifestResourceException.
        /// </summary>
        private const string RESX_LOCATION = "AlraLio.Localization.LocalizedStrings";

        #endregion

        #region Private Members

        private static ResourceBundleAlraLioLocalization m_resourceBundle = null;

        #endregion

        #region Constructors

        /// <summary>
        /// Private so the only instance comes from GetResourceBundleAlraLioLocalization.
        /// </summary>
        private ResourceBundleAlraLioLocalization() { }

        #endregion

        #region Overriden inherited functions

        /// <summary>
        /// Should the resource bundle throw an exception if the key is not found in the bundle.
        /// </summary>
        /// <returns>Returns true if the resource bundle should throw and exception.</returns>
        protected override bool ShouldThrowIfKeyNotFound()
        {
            // Always true, so a missing key in this bundle throws and never recurses into building
            // another placeholder.
            return true;
        }

        internal static ResourceBundle GetResourceBundleAlraLioLocalization()
        {
            // Lazy creation without a lock; concurrent first calls may create more than one
            // instance, and the last one assigned wins.
            if (m_resourceBundle == null)
            {
                m_resourceBundle = new ResourceBundleAlraLioLocalization();
            }

            return m_resourceBundle;
        }

        /// <summary>
        /// Specifies where the keys and the values are stored.
        /// This would mostly be a resx file in a .NET environment.
        /// </summary>
        /// <returns>string that represents the location of the resource file containing the keys and values.</returns>
        protected override string GetResXStringLocation()
        {
            return RESX_LOCATION;
        }

        #endregion
    } // end class
} // end namespace
