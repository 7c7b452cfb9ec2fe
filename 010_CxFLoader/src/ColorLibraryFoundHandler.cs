namespace CxFLoader
{
    /// <summary>
    /// Called when a color library has been found in the device.
    /// </summary>
    public delegate void ColorLibraryFoundHandler(ColorLibraryInfo colorLibraryInfo, bool firstLibrary);
}
