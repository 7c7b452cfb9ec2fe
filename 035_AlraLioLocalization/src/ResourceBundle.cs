using System;
using System.Reflection;
using System.Resources;

namespace AlraLio.Localization
{
    /// <summary>
    /// ResourceBundle provides access to a collection of last resolving combination key-value pairs.
    /// A subclass for each resource should be created.
    /// </summary>
    public abstract class ResourceBundle
    {
        /// <summary>
        /// Created on first lookup rather than in the constructor, because GetResXStringLocation is
        /// abstract and must not be called before the subclass is built.
        /// </summary>
        private ResourceManager _resourceManager = null;

        #region Abstract Methods

        /// <summary>
        /// Specifies where the keys and the values are stored.
        /// This would mostly be a resx file in a .NET environment.
        /// </summary>
        /// <returns>string that represents the location of the resource file containing the keys and values.</returns>
        protected abstract string GetResXStringLocation();

        #endregion

        /// <summary>
        /// Specifies whether to thrown an exception if the key is not found.
        /// </summary>
        /// <returns>bool.</returns>
        protected virtual bool ShouldThrowIfKeyNotFound()
        {
            return false;
        }

        /// <summary>
        /// Retrieves the combination key - value for the specified key.
        /// </summary>
        /// <param name="strKey">key for which value will be retrieved</param>
        /// <returns>value for the specified key</returns>
        public virtual string GetString(string strKey)
        {
            if (strKey == null)
                throw new ArgumentNullException("strKey");

            // The check and assignment are not locked, so two threads may each build a manager;
            // either one serves the same resources.
            if (_resourceManager == null)
                _resourceManager = new ResourceManager(GetResXStringLocation(), GetType().Assembly);

            string strValue;
            try
            {
                strValue = _resourceManager.GetString(strKey);
            }
            catch (MissingManifestResourceException)
            {
                // The placeholder text comes from this library's own bundle, which always throws,
                // so a missing "Invalid.Key" there surfaces as an exception instead of recursing
                // into a placeholder.
                if (this.ShouldThrowIfKeyNotFound())
                {
                    // Rethrow keeps the original MissingManifestResourceException and its stack
                    // trace.
                    throw;
                }
                else
                {
                    // Produces a readable placeholder built from the "Invalid.Key" format with the
                    // key as argument zero.
                    strValue = string.Format(ResourceBundleAlraLioLocalization.GetResourceBundleAlraLioLocalization().GetString("Invalid.Key"), strKey);
                }
            }

            // A null here means the resource table exists but has no such key.
            if (strValue == null)
            {
                // The message is formatted before the check so the same text serves as the
                // placeholder or as the exception message.
                strValue = string.Format(ResourceBundleAlraLioLocalization.GetResourceBundleAlraLioLocalization().GetString("Invalid.Key"), strKey);
                if (ShouldThrowIfKeyNotFound())
                {
                    throw new ApplicationException(strValue);
                }
            }

            return strValue;
        }

        /// <summary>
        /// Determines whether there is a value for the given key.
        /// </summary>
        /// <param name="key">Key to look up.</param>
        /// <returns>True if there is a corresponding value to this key.</returns>
        public bool KeyExists(string key)
        {
            if (_resourceManager == null)
                _resourceManager = new ResourceManager(GetResXStringLocation(), GetType().Assembly);

            try
            {
                // A null key makes ResourceManager throw ArgumentNullException, which is not
                // caught here.
                string value = _resourceManager.GetString(key);
                return value != null;
            }
            catch (MissingManifestResourceException)
            {
                return false;
            }
        }

        /// <summary>
        /// each resource needs a class to retrieve an object from the embedded resources
        /// </summary>
        /// <param name="strResourcePath">path to file inside resources folder</param>
        public virtual System.IO.Stream GetManifestResourceStream(string strResourcePath)
        {
            // Resource names are resolved against the subclass assembly, so each bundle reads only
            // the resources embedded beside it.
            return this.GetType().Assembly.GetManifestResourceStream(strResourcePath);
        }
    } // end class
} // end namespace
