using ATSIICore.Jobs;


namespace ATSIICore
{
    /// <summary>
    /// A facade to encapsulate all status decisions for the OK Sheet/Job relationship.  This replaces some code from
    /// the Job object.
    /// </summary>
    public class OKSheetInkWellState
    {
        private IJobInkWellsTracker m_jobInkWellsTracker;

        public OKSheetInkWellState(IJobInkWellsTracker jobInkWellsTracker)
        {
            m_jobInkWellsTracker = jobInkWellsTracker;
        }

        /// <summary>
        /// Leaves the tracker null, so RunningToOKSheet throws unless a subclass overrides it.
        /// </summary>
        protected OKSheetInkWellState()
        {}

        /// <summary>
        /// Ink well numbers start at 1. With 4 statuses, wells 1 to 4 are looked up, 5 returns
        /// false, and 0 or less throws IndexOutOfRangeException.
        /// </summary>
        public virtual bool RunningToOKSheet(int iInkWellNumber)
        {
            var inkWellsInterface = 
                m_jobInkWellsTracker.GetInkWellsInterface();

            var selectedMakeOKInkStatuses = 
                inkWellsInterface.GetSelectedMakeOKInkStatuses();

            // returns whether or not the inkWell here is a "make OK" 
            // ink/inkwell and its' value has been selected for measurement.
            return iInkWellNumber <= selectedMakeOKInkStatuses.Length &&
                   selectedMakeOKInkStatuses[iInkWellNumber - 1];
        }
    }
}
