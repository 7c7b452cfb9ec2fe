namespace ATSIICore.Inks
{
    public interface IInkWellsInterfaceTurnedOn
    {
        /// <summary>
        /// Reports whether the ink well at the given index is on.
        /// </summary>
        bool IsTurnOn( int iInkWellIndex );
    } // interface IInkWellsInterfaceTurnedOn
} // namespace ATSIICore.Inks
