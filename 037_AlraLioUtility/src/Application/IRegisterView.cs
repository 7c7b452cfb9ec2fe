using System;

namespace AlraLio.Utility.Application
{
    /// <summary>
    /// Delegate Definition for the Register button Click event
    /// </summary>
    public delegate void RegisterEvent(string strLicenseKey);
}
