namespace PrilaRo.Views
{
    /// <summary>
    /// Palette warning mode descriptor.
    /// </summary>
    public enum PaletteWarningMode
    {
        /// <summary>
        /// The palette itself is deprecated.
        /// </summary>
        PaletteDeprecated,
        /// <summary>
        /// The palette itself is outdated.
        /// </summary>
        PaletteOutdated,
        /// <summary>
        /// Other palettes are outdated.
        /// </summary>
        OthersOutdated
    }
}
