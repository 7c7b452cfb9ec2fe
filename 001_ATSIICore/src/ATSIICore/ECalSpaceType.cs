using System;

namespace ATSIICore
{
    /// <summary>
    /// Enum to represent the type of CalSpace.
    /// </summary>
    public enum ECalSpaceType
    {
        UNKNOWN = -1,
        /// <summary>
        /// Implicitly 0, following UNKNOWN; stored records depend on these values.
        /// </summary>
        ALRALIO08,
        FORMER_XR = 1,
        FORMER_GT = 2,
    };
}
