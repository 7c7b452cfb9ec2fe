using System;

namespace ATSIICore
{
    [Serializable]
    public class InkWellKeyStatusTracker : IInkWellKeyStatus, ICloneable
    {
        /// <summary>
        /// Indexed [well - 1][key - 1]. It is always 16 wells deep once the public constructor has
        /// run.
        /// </summary>
        private EPatchManagedStatus[][] m_arrInkKeyStatus = null;
        private readonly int m_iNumberOfKeys;
        private readonly ATSIICore.Inks.InkWellsInterface m_inkWellsInterface;

        public InkWellKeyStatusTracker(int iNumberOfKeys, ATSIICore.Inks.InkWellsInterface inkWellsInterface)
        {
            m_iNumberOfKeys = iNumberOfKeys;
            m_inkWellsInterface = inkWellsInterface;
            InitializeArray(iNumberOfKeys);
        }

        /// <summary>
        /// Leaves the status array null. Subclasses using this constructor must set up state before
        /// any member reads the array.
        /// </summary>
        protected InkWellKeyStatusTracker()
        {}

        public virtual int GetNumberOfKeys()
        {
            return m_iNumberOfKeys;
        }

        #region IInkWellKeyStatus Members
        /// <summary>
        /// Sets the key status for all ink wells
        /// </summary>
        /// <param name="barrInkKeyStatus">Key Status</param>
        /// <returns>
        /// Whether success or not.
        /// </returns>
        public virtual bool SetInkKeyStatus(EPatchManagedStatus[][] barrInkKeyStatus)
        {
            //Check to see that there are 16 for the length, then check the key status length is equal to key length
            if (!ValidateArraysAreSameSize(barrInkKeyStatus))
              return false;

            // Copies both levels. The outer Clone alone would share the inner arrays with the
            // caller, and later edits by the caller would change this tracker.
            m_arrInkKeyStatus = (EPatchManagedStatus[][])barrInkKeyStatus.Clone();
            //now one more level deep.
            for (int a = 0; a < barrInkKeyStatus.Length; a++)
            {
                m_arrInkKeyStatus[a] = (EPatchManagedStatus[])barrInkKeyStatus[a].Clone();
            }

            return true;
        }

        /// <summary>
        /// Returns a jagged array of the inkwell key status.  This is the opposite direction as the request. m_arrInkKeyStatus[iInkPosition - 1][iKeyPosition - 1];
        /// </summary>
        /// <returns>Multicell array of EPatchManagedStatus values.</returns>
        public virtual EPatchManagedStatus[][] GetInkKeyStatus()
        {
            // Deep copy, so callers cannot change the tracker's state through the returned arrays.
            EPatchManagedStatus[][] arrayToReturn = (EPatchManagedStatus[][])m_arrInkKeyStatus.Clone();

            for (int a = 0; a < m_arrInkKeyStatus.Length; a++)
            { 
                arrayToReturn[a] = (EPatchManagedStatus[])m_arrInkKeyStatus[a].Clone();
            }
            return arrayToReturn;
        }
        #endregion

        private bool ValidateArraysAreSameSize(EPatchManagedStatus[][] barrNewOne)
        {
            // Rejects any array whose shape differs from the current one, so the well count and
            // per-well key count never change after construction.
            if (barrNewOne.Length != m_arrInkKeyStatus.Length)
                return false;

            for (int a = 0; a < barrNewOne.Length; a++)
            {
                if (barrNewOne[a].Length != m_arrInkKeyStatus[a].Length)
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Initializes the array so that no values are null.
        /// </summary>
        /// <param name="iNumberOfKeys">Number of keys.</param>
        private void InitializeArray(int iNumberOfKeys)
        {
            // The well count is fixed at 16 whatever inks are loaded. Every key starts Enabled.
            m_arrInkKeyStatus = new EPatchManagedStatus[16][];
            for (int a = 0; a < 16; a++)
            {
                m_arrInkKeyStatus[a] = new EPatchManagedStatus[iNumberOfKeys];
                for (int iKeyCount = 0; iKeyCount < iNumberOfKeys; iKeyCount++)
                {
                    m_arrInkKeyStatus[a][iKeyCount] = EPatchManagedStatus.Enabled;
                }
            }
        }

        private void SetEnabled(int iInkWellNum, int iKey, EPatchManagedStatus status)
        {
            //Change to hold references starting from zero
            int iInk = iInkWellNum - 1;
            // Public numbering is 1-based. Both indexes are shifted before validation.
            int iKeyIndex = iKey - 1;

            if (!ValidateInkAndKeyIndexes(iInk, iKeyIndex))
            {
                // Setters throw on bad indexes, while IsEnabled returns Disabled for the same
                // input.
                throw new System.ArgumentException("Invalid Inkwell or Key");
            }

            m_arrInkKeyStatus[iInk][iKeyIndex] = status;
        }

        /// <summary>
        /// Gets the status of an ink well and key.
        /// </summary>
        /// <param name="iInkWellNum">Inkwell number.</param>
        /// <param name="iKey">Key number.</param>
        /// <returns>status based on EPatchManagedStatus</returns>
        public EPatchManagedStatus GetManagedStatus(int iInkWellNum, int iKey)
        {
            return this.IsEnabled(iInkWellNum, iKey);
        }

        /// <summary>
        /// Gets the status of an ink well and key.
        /// </summary>
        /// <param name="iInkWellNum">Inkwell number.</param>
        /// <param name="iKey">Key number.</param>
        /// <returns>status based on EPatchManagedStatus</returns>
        public virtual EPatchManagedStatus IsEnabled(int iInkWellNum, int iKey)
        {
            //Change to hold references starting from zero
            int iInk = iInkWellNum - 1;
            int iKeyIndex = iKey - 1;

            // An out-of-range well or key reads as Disabled instead of throwing.
            if (!ValidateInkAndKeyIndexes(iInk, iKeyIndex))
                return EPatchManagedStatus.Disabled;

            return m_arrInkKeyStatus[iInk][iKeyIndex];
        }


        /// <summary>
        /// Gets the status of an ink well and key.
        /// </summary>
        /// <param name="iKey">Key number.</param>
        /// <returns>status based on EPatchManagedStatus</returns>
        public EPatchManagedStatus GetManagedStatus(int iKey)
        {
            //Change to hold references starting from zero
            int iKeyIndex = iKey - 1;
            ATSIICore.Inks.Ink[] arrInks = m_inkWellsInterface.GetAllInks();

            // Result when no loaded well is enabled or disabled at this key.
            EPatchManagedStatus managedOutStatus = EPatchManagedStatus.ManagedOut;

            for (int iInk = 0; iInk < m_arrInkKeyStatus.Length; iInk++)
            {
                if (ValidateInkAndKeyIndexes(iInk, iKeyIndex))
                {
                    // Any loaded, enabled well makes the key Enabled at once. Empty wells are
                    // ignored whatever their status.
                    if (m_arrInkKeyStatus[iInk][iKeyIndex] == EPatchManagedStatus.Enabled && arrInks[iInk] != null)
                    {
                        //if one is enabled and the ink well is not null then return enabled as the status for the target patch.
                        return EPatchManagedStatus.Enabled;
                    }
                    else if (m_arrInkKeyStatus[iInk][iKeyIndex] == EPatchManagedStatus.Disabled && arrInks[iInk] != null)
                    {
                        //if an ink well is null its status doesn't matter.  If the ink well is not then it is important
                        //to change the status just in case we need to return disabled.
                        managedOutStatus = EPatchManagedStatus.Disabled;
                    }

                }
            }
            // Disabled if a loaded well was disabled at this key and none were enabled. Otherwise
            // ManagedOut. For example, wells 1 and 2 loaded and disabled with well 3 empty and
            // enabled gives Disabled.
            return managedOutStatus;
        }

        private bool ValidateInkAndKeyIndexes(int iInkWellIndex, int iKeyIndex)
        {
            // Expects zero-based indexes. Callers subtract 1 from the 1-based numbers first.
            if (iInkWellIndex < 0 || iKeyIndex < 0)
                return false;

            if (iInkWellIndex >= m_arrInkKeyStatus.Length || iKeyIndex >= m_arrInkKeyStatus[iInkWellIndex].Length)
                return false;

            return true;
        }

        /// <summary>
        /// Sets the inkkey status for all inks for a specific key position.
        /// </summary>
        /// <param name="iKey">Key position.</param>
        /// <param name="status">Status to set.</param>
        public virtual void SetAllInksEnabled(int iKey, EPatchManagedStatus status)
        {
            for (int iInk = 1; iInk <= m_arrInkKeyStatus.Length; iInk++)
            {
                SetEnabled(iInk, iKey, status);
            }
        }

        public virtual object Clone()
        {
            // The ink wells are cloned too, so the copy does not share ink state with this
            // tracker.
            ATSIICore.Inks.InkWellsInterface wellsInterface =
              (ATSIICore.Inks.InkWellsInterface) m_inkWellsInterface.Clone();
            InkWellKeyStatusTracker clonedStatusTracker =
                new InkWellKeyStatusTracker(m_iNumberOfKeys, wellsInterface);

            // Copies the statuses over the freshly initialized all-Enabled array. Both have the
            // same shape, so the size check passes.
            clonedStatusTracker.SetInkKeyStatus(GetInkKeyStatus());
            return clonedStatusTracker;
        }

    }
}
