namespace ATSIICore.Inks
{
    /// <summary>
    /// Summary description for IInkDescriptor.
    /// </summary>
    public interface IInkDescriptor
    {
        /// <summary>
        /// Returns a display colour for the ink.
        /// </summary>
        System.Drawing.Color GetColor();
        
        string InkUniqueName { get; }

        string ColorLibraryName { get; }
    }
}
