/*
 * Supplies the fixed default extension for saved files. The class is registered under its own
 * interface and also as the general default file extension provider.
 */
using WelroLio.Core.Config;
using WelroLio.Core.ImportExport;

namespace PrilaRo.Core.ImportExport
{
    [InjectedSingleton]
    [ImplementsInjectionInterface(typeof(IDefaultFileExtensionProvider))]
    public class PcmDefaultFileExtensionProvider : IPcmDefaultFileExtensionProvider
    {
        #region Constants

        private const string SaveExtension = ".deck";

        #endregion 

        #region IDefaultFileExtensionProvider Members

        public string DefaultSaveExtension
        {
            get { return SaveExtension; }
        }

        #endregion
    }
}
