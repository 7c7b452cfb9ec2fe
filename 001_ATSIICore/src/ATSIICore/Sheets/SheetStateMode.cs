using System;

namespace ATSIICore.Sheets
{
    /// <summary>
    /// SheetStateMode,
    /// Smart class which controls the sheet state.  Does not allow for a illegal state transitions.
    /// Prevents accidental measurment in MPE of the BC instead of the PB, and lets 
    /// us refactor the MPD state at a later time without affecting client code.
    /// </summary>
    [Serializable]
    public class SheetStateMode
    {
        /// <summary>
        /// Holds a separate mode for the front (top) and back (bottom) of the sheet.
        /// </summary>
        protected IJobSheetSide m_JobSheetSide;
        // these state variables are accessed as bit fields, to keep a record of what mode has been used in the
        // past.  Technically the state for a sheet is ok,numbers, production, so this could all be handled by
        // bitwise flags, but we didn't want to change the interface of things above us and expose it too much.
        protected ESheetState m_CurrentModeTop;
        protected ESheetState m_CurrentModeBottom;

        public SheetStateMode( IJobSheetSide JobSheetSide )
        {
            m_JobSheetSide = JobSheetSide;
        }
        

        /// <summary>
        /// Uses the side currently selected on the job sheet.
        /// </summary>
        public void SetCurrentMode( ESheetState eSheetState)
        {
            SetCurrentMode( eSheetState, m_JobSheetSide.IsSheetFront() );
        }

        public void SetCurrentMode( ESheetState eSheetState, bool bFront)
        {
            if ( bFront )
            {
                 // only set you to production mode if the state to set is OK Sheet.  
                if (eSheetState == ESheetState.EOKSheet)
                {
                    // Asking for the OK sheet mode stores production, so GetCurrentMode never
                    // returns the OK sheet value.
                    m_CurrentModeTop = ESheetState.EProduction;
                }
                else
                {
                    m_CurrentModeTop = eSheetState;
                }
            }
            else
            {
                if (eSheetState == ESheetState.EOKSheet)
                {
                    m_CurrentModeBottom = ESheetState.EProduction;
                }
                else
                {
                    m_CurrentModeBottom = eSheetState;
                }
            }
        }

        public ESheetState GetCurrentMode()
        {
            return GetCurrentMode( m_JobSheetSide.IsSheetFront() );
        }

        /// <summary>
        /// Before anything is set each side holds the enum's zero value.
        /// </summary>
        public ESheetState GetCurrentMode(bool bFront)
        {
            if ( bFront )
            {
                return m_CurrentModeTop;
            }
            else
            {
                return m_CurrentModeBottom;
            }
        }
    }
}
