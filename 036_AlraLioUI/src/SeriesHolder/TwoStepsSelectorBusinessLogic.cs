using System;

namespace AlraLio.UI.SeriesHolder
{
    /// <summary>
    /// A typical select process of two steps :
    /// ==>The user hit 1 number of times for element A
    /// ==>The user hit 1 number of times for element B
    /// ==>The user hit 2 number of times for element C
    /// By hitting 2 times, A becomes Dezelected
    /// </summary>
    public class TwoStepsSelectorBusinessLogic : SelectorBusinessLogic
    {
        /// <summary>
        /// NO_SELECTION leads to ONE_SELECTION, then to TWO_SELECTION, and a further click returns
        /// to ONE_SELECTION.
        /// </summary>
        public enum ESelectorStep
        {
            NO_SELECTION,
            ONE_SELECTION,
            TWO_SELECTION
        }

        protected ESelectorStep m_ESelectorStep;

        public TwoStepsSelectorBusinessLogic( int iNumOfElements ) : base (iNumOfElements)
        {
            Deselect();
        }

        /// <summary>
        /// The Index of the element selected
        /// </summary>
        public override void Select (int iIndexSelected)
        {
            // An out of range index clears the selection before throwing, so callers are left at
            // NO_SELECTION.
            if (iIndexSelected < 0 || iIndexSelected >= NumberOfElements)
            {
                Deselect();
                throw new ArgumentException("iIndexSelected");
            }

            switch (m_ESelectorStep) 
            {
                case ESelectorStep.NO_SELECTION:
                {
                    SetState(iIndexSelected, iIndexSelected, ESelectorStep.ONE_SELECTION);
                    break;
                }
                case ESelectorStep.ONE_SELECTION:
                {
                    // Clicking the same element twice cancels the selection rather than forming a
                    // range of one.
                    if (m_iStartSelection == iIndexSelected)
                    {
                        Deselect();
                    }
                    else
                    {
                        SetState(m_iStartSelection, iIndexSelected, ESelectorStep.TWO_SELECTION);
                    }
                break;
                }
                case ESelectorStep.TWO_SELECTION:
                {
                    // A third click discards the range and starts a new single selection at the
                    // clicked index.
                    SetState(iIndexSelected, iIndexSelected, ESelectorStep.ONE_SELECTION);
                    break;
                }
            }
        }

        /// <summary>
        /// A method used by Select
        /// </summary>
        protected void SetState(int iStartSelection, int iEndSelection, ESelectorStep eNewSelectorStep)
        {
            // Keeps start no greater than end whatever the click order. Selecting 7 then 3 gives
            // start 3 and end 7.
            if (iStartSelection > iEndSelection)
            {
                m_iStartSelection   = iEndSelection;
                m_iEndSelection     = iStartSelection;
            }
            else
            {
                m_iStartSelection   = iStartSelection;
                m_iEndSelection     = iEndSelection;
            }

            m_ESelectorStep     = eNewSelectorStep;
   }

        /// <summary>
        /// Deselect all elements
        /// </summary>
        public override void Deselect()
        {
            base.Deselect();
            m_ESelectorStep = ESelectorStep.NO_SELECTION;
        }

        /// <summary>
        /// returns the selector state
        /// </summary>
        public ESelectorStep GetState()
        {
            return m_ESelectorStep;
        }

    }
}
