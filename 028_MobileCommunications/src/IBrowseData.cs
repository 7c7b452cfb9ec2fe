namespace MobileCommunications
{
    /// <summary>
    /// Identity of one discovered service, used as the key for browse and resolve operations.
    /// </summary>
    public interface IBrowseData
    {
        /// <summary>
        /// Gets or sets the InterfaceIndex.
        /// </summary>
        uint InterfaceIndex { get; set; }
        
        /// <summary>
        /// Gets or sets the Name.
        /// Display name of the device that has appeared.
        /// </summary>
        string Name { get; set;}

        /// <summary>
        /// Gets or sets the Type.
        /// This is the same as what was being browsed for or null
        /// </summary>
        string Type { get; set; }

        /// <summary>
        /// Gets or sets the Domain.
        /// This is the same as what was being browsed in for or null
        /// </summary>
        string Domain { get; set; }
    }
}
