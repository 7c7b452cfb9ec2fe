/*
 * Sets the culture of the plugin's resource class, so later string lookups through Resources use
 * that culture.
 */
using System.Globalization;

using WelroLio.Core.Config;
using WelroLio.PCM.Plugin.Properties;

namespace WelroLio.PCM.Plugin.Core.Config
{
    [InjectedSingleton]
    public class PcmResourceCultureConfigurator : IPcmResourceCultureConfigurator
    {
        public void Configure(CultureInfo culture)
        {
            Resources.Culture = culture;
        }
    }
}
