using System.Collections.Generic;
using WelroLio.Core.ColorObjects;

namespace PrilaRo.Core.Mobile
{
    /// <summary>
    /// A mobile profile generator is able to create mobile display profiles from
    /// an existing generic ICC profiles
    /// </summary>
    public interface IMobileProfileGenerator
    {
        /// <summary>
        /// Results come back through out parameters: the profile bytes and a file name for saving
        /// them.
        /// </summary>
        void GenerateProfile( string deviceName, IList<IColor> measuredColors, 
            out byte[] profileData, out string profileFileName);
    }
}
