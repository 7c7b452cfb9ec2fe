namespace ATSIICore.OutputGenerator
{
    /// <summary>
    /// Interface defines ability to Reset()/Initialize data for top and bottom sides.
    /// Side means Sheetside == Contains a colorbar
    /// </summary>
    /// 
    public interface ITVFFileHandlerReset
    {
        /// <summary>
        /// ResetSide picks front or back; ResetCurrentSide uses the active side.
        /// </summary>
        void ResetSide(bool bFront);
        void ResetCurrentSide();
    }
}
