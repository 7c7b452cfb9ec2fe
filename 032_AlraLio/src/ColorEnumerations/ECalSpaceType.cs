namespace AlraLio.ColorEnumerations
{
    /// <summary>
    /// The values are stored codes, so renumbering a member changes its meaning when read back.
    /// </summary>
    public enum ECalSpaceType
    {
        UNKNOWN = -1, // Otherwise 0 (ALRALIO08) might be considered invalid due to lack of initialization
        /// <summary>
        /// For Capricorn, it must be the '08 space
        /// For Spectroeye, it could be anything
        /// </summary>
        ALRALIO08 = 0,

        /// <summary>
        /// For Spectroeye only
        /// </summary>
        FORMER_XR = 1,

        FORMER_GT = 2,


        // This was derived from the CCalSpaceType class - the name would be conflict so "REFERENCE"
        // is much more acceptable
        REFERENCE = 3
    };
}
