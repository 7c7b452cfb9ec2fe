using System;
using System.Collections;

using AlraLio.Utility;

namespace ATSIICore.Inks
{
    /// <summary>
    /// Interface for defining how all the ink wells will be
    /// </summary>
    [Serializable]
    public class InkWellsInterface : ICloneable, IInkWellsInterfaceTurnedOn
    {
        /// <summary>
        /// The well array is always allocated at this size, whatever number of wells the
        /// constructor is given, so every well index from 0 to 15 stays valid.
        /// </summary>
        public const int MAXNUMBEROFINKWELL = 16;

        /// <summary>
        /// arrInkWell - 1 based array of the ink wells List of inks which are on
        /// </summary>
        protected InkWell[] m_arrInkWell;

        /// <summary>
        /// Public well numbers are offset by this value. With a start of 11, well number 11 maps to
        /// array index 0 and well number 26 maps to index 15.
        /// </summary>
        protected int m_iStartLocation = 1;

        /// <summary>
        /// This limits only the status and "up to number" methods. Other lookups still accept all
        /// 16 array slots.
        /// </summary>
        private readonly int m_iNumberOfInkWell;

        /// <summary>
        /// The default covers wells numbered 1 to 16.
        /// </summary>
        public InkWellsInterface()
            : this(1, MAXNUMBEROFINKWELL) { }

        /// <summary>
        /// Standard constructor
        /// </summary>
        /// <param name="iStartLocation"></param>
        /// <param name="iNumberOfInkWell"></param>
        public InkWellsInterface(int iStartLocation, int iNumberOfInkWell)
        {
            m_iStartLocation = iStartLocation;
            m_iNumberOfInkWell = iNumberOfInkWell;
            // Every slot gets an empty InkWell here, so the other methods can read m_arrInkWell[i]
            // without a null check.
            InitializeInkWells();
        }

        #region ICloneable Members

        public object Clone()
        {
            // MemberwiseClone would share the well array with the source. A new array of cloned
            // wells is built so that changes to the copy never reach the original.
            var clone = (InkWellsInterface)MemberwiseClone();
            var clonedWells = new InkWell[m_arrInkWell.Length];
            for (int i = 0; i < m_arrInkWell.Length; i++)
            {
                // Slots are never null after InitializeInkWells. This guard only matters for an
                // array built some other way.
                if (m_arrInkWell[i] == null) continue;
                    clonedWells[i] = (InkWell)m_arrInkWell[i].Clone();
            }
            clone.m_arrInkWell = clonedWells;
            return clone;
        }

        #endregion
        /// <summary>
        /// Gets the location of the first inkWell. This can be any number, whatever the testChart code decides.
        /// </summary>
        public virtual int StartLocation
        {
            get { return m_iStartLocation; }
        }
        /// <summary>
        /// Gets the total number of inkWells. 
        /// </summary>
        public virtual int NumberOfInkWellUsed
        {
            get { return m_iNumberOfInkWell; }
        }

        /// <summary>
        /// equals
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // The cast throws when obj is null or of another type. Equality compares only the
            // wells, not the start location or the well count.
            var inkWell = (InkWellsInterface) obj;
            return Compare.ArrayOneDimension(m_arrInkWell, inkWell.m_arrInkWell);
        }

        /// <summary>
        /// The hash is reference based while Equals compares by value, so two equal instances can
        /// hash differently in a Hashtable.
        /// </summary>
        public override int GetHashCode() { return base.GetHashCode(); }

        /// <summary>
        /// Return all the inks which are defined for the ink well
        /// returned list will not be in any order although the order 
        /// might actually be of the ink wells.
        /// </summary>
        /// <returns></returns>
        public virtual Ink[] GetAllUsedInks()
        {
            var arrInks = new ArrayList();
            // Empty wells are skipped, so a result position does not map back to a well index.
            foreach (InkWell well in m_arrInkWell)
            {
                if (well.ink != null)
                {
                    arrInks.Add(well.ink);
                }
            }
            return (Ink[]) arrInks.ToArray(typeof (Ink));
        }

        /// <summary>
        /// Return all the inks up to the number of inks which are defined for the system
        /// </summary>
        /// <returns></returns>
        public virtual Ink[] GetAllUsedInksUpToNumberOfInkWells()
        {
            var arrInks = new ArrayList();
            for (int i = 0; i < m_arrInkWell.Length; i++)
            {
                // Only the first m_iNumberOfInkWell slots are taken. Empty wells stay in as nulls,
                // so position i matches well index i.
                if (i <= m_iNumberOfInkWell - 1)
                {
                    arrInks.Add(m_arrInkWell[i].ink);
                }
            }
            return (Ink[]) arrInks.ToArray(typeof (Ink));
        }

        /// <summary>
        /// Returns all the inks whether it is assigned or not.
        /// Set to null if not assigned.
        /// </summary>
        /// <returns></returns>
        public Ink[] GetAllInks()
        {
            // The result always has 16 entries, one for each slot, with null where a well is
            // empty.
            var arrays = new Ink[m_arrInkWell.Length];
            for (int i = 0; i < m_arrInkWell.Length; i++)
            {
                arrays[i] = m_arrInkWell[i].ink;
            }
            return arrays;
        }

        /// <summary>
        /// Returns an array which represents the ink wells used for make ok on/off
        /// </summary>
        /// <returns></returns>
        public virtual bool[] GetSelectedMakeOKInkStatuses()
        {
            return GetInkStatuses(true);
        }

        /// <summary>
        /// Returns an array which represents the ink wells on/off
        /// </summary>
        /// <returns></returns>
        public virtual bool[] GetTurnedOnInkStatuses()
        {
            return GetInkStatuses(false);
        }

        /// <summary>
        /// Returns the ink statuses
        /// </summary>
        /// <param name="bCheckUsedForMakeOK"></param>
        /// <returns></returns>
        protected virtual bool[] GetInkStatuses(bool bCheckUsedForMakeOK)
        {
            // The array length is m_iNumberOfInkWell. iCounter equals i because indexing starts at
            // 0 with nothing skipped.
            var arrInkStatus = new bool[m_iNumberOfInkWell];
            int iCounter = -1;
            for (int i = 0; i < m_arrInkWell.Length; i++)
            {
                if (i <= m_iNumberOfInkWell - 1)
                {
                    iCounter++;
                    if (bCheckUsedForMakeOK)
                    {
                        arrInkStatus[iCounter] = m_arrInkWell[i].bInkWellUsedForMakeOK;
                    }
                    else
                    {
                        arrInkStatus[iCounter] = m_arrInkWell[i].bInkOn;
                    }
                }
            }
            return arrInkStatus;
        }

        /// <summary>
        /// Set the ink wells which are selected for makeok
        /// </summary>
        /// <param name="selectedForMakeOK"></param>
        public virtual void SetSelectedForMakeOK(bool[] selectedForMakeOK)
        {
            // selectedForMakeOK must hold at least m_iNumberOfInkWell entries, indexed from 0.
            // Entries beyond that are ignored.
            for (int i = 0; i < m_arrInkWell.Length; i++)
            {
                if (i <= m_iNumberOfInkWell - 1)
                {
                    m_arrInkWell[i].bInkWellUsedForMakeOK = selectedForMakeOK[i];
                }
            }
        }

        /// <summary>
        /// Reset the selected for makeok setting
        /// </summary>
        public virtual void ResetSelectedForMakeOK()
        {
            for (int i = 0; i < m_arrInkWell.Length; i++)
            {
                m_arrInkWell[i].bInkWellUsedForMakeOK = false;
            }
        }

        /// <summary>
        /// Retrieve the ink from a specific ink well
        /// </summary>
        /// <param name="iInkWellNumberBaseOne"></param>
        /// <returns></returns>
        public virtual Ink GetInk(int iInkWellNumberBaseOne)
        {
            // The well number is relative to StartLocation. With a start of 1, well 1 is index 0.
            return GetInkFromInkWellIndex(iInkWellNumberBaseOne - m_iStartLocation);
        }

        public virtual Ink GetInkFromInkWellIndex(int iInkWellIndex)
        {
            // An index outside 0 to 15 returns null rather than throwing.
            if (!ValidateInkWellNum(iInkWellIndex))
            {
                return null;
            }
            return m_arrInkWell[iInkWellIndex].ink;
        }

        /// <summary>
        /// Get Inks from the iInkWells
        /// </summary>
        /// <param name="iInkWellPrintingUnitsBaseOne"></param>
        /// <returns></returns>
        public Ink[] GetInks(int[] iInkWellPrintingUnitsBaseOne)
        {
            int iLength = iInkWellPrintingUnitsBaseOne.Length;
            var inks = new Ink[iLength];
            for (int i = 0; i < iLength; i++)
            {
                inks[i] = GetInk(iInkWellPrintingUnitsBaseOne[i]);
            }
            return inks;
        }

        /// <summary>
        /// Get all the ink names
        /// </summary>
        /// <returns></returns>
        public string[] GetAllInkNames()
        {
            var inkNames = new ArrayList();
            for (int i = 0; i < m_arrInkWell.Length; i++)
            {
                // Only wells that hold an ink, are marked used and are switched on are listed.
                // That same filter is used by GetAllInkColorGroupNames and
                // GetAllTurnedOnInkWellsAndUniqueNames.
                if (((m_arrInkWell[i].ink != null) && (m_arrInkWell[i].bInkWellUsed) && (m_arrInkWell[i].bInkOn)))
                {
                    inkNames.Add(m_arrInkWell[i].ink.InkUniqueName);
                }
            }
            return (string[]) inkNames.ToArray(typeof (string));
        }

        /// <summary>
        /// Get all the ink color group names
        /// </summary>
        /// <returns></returns>
        public string[] GetAllInkColorGroupNames()
        {
            var colorGroupNames = new ArrayList();
            for (int i = 0; i < m_arrInkWell.Length; i++)
            {
                if (((m_arrInkWell[i].ink != null) && (m_arrInkWell[i].bInkWellUsed) && (m_arrInkWell[i].bInkOn)))
                {
                    colorGroupNames.Add(m_arrInkWell[i].ink.ColorLibraryName);
                }
            }
            return (string[]) colorGroupNames.ToArray(typeof (string));
        }

        /// <summary>
        /// GetFirstFilledInkWellNumber
        /// </summary>
        /// <returns></returns>
        public virtual int GetFirstFilledInkWellNumber()
        {
            int iIndex = GetFirstFilledInkWellIndex();
            // When no well is filled, this returns StartLocation - 1.
            return iIndex + StartLocation;
        }

        /// <summary>
        /// Get the first filled in inkwell index
        /// </summary>
        /// <returns></returns>        
        private int GetFirstFilledInkWellIndex()
        {
            for (int i = 0; i < m_arrInkWell.Length; i++)
            {
                if (m_arrInkWell[i].ink != null)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Given the background inkwell number (index) given in terms of the number of inks, return the value
        /// taking into consideration the starting location. For example:
        /// 1, is not the ink well number, but if the positions start at 11, then the ink well is actually 11
        /// </summary>
        /// <param name="iNumberUnAdjusted"></param>
        /// <returns></returns>
        public virtual int GetInkWellNumberAdjustedForStartLocation(int iNumberUnAdjusted)
        {
            // This is a one-based count turned into a well number. With a start of 11, 1 becomes
            // 11 and 3 becomes 13.
            return iNumberUnAdjusted + StartLocation - 1;
        }

        /// <summary>
        /// Given an ink well number (which has been adjusted for start location), get the background inkwell index in terms of the number of inks.
        /// For example:
        /// 11, since it's actually ink 11, return 1;
        /// </summary>
        public virtual int GetUnAdjustedInkWellINumberFromAdjustedInkWellNumber(int iNumberAdjusted)
        {
            // This is the inverse of GetInkWellNumberAdjustedForStartLocation. With a start of 11,
            // 11 becomes 1.
            return iNumberAdjusted - StartLocation + 1;
        }

        /// <summary>
        /// GetAllTurnedOnInkWellsAndUniqueNames
        /// </summary>
        /// <returns></returns>
        public SortedList GetAllTurnedOnInkWellsAndUniqueNames()
        {
            var arrHashtable = new SortedList();
            for(int i = 0; i < m_arrInkWell.Length; i++)
            {
                if (((m_arrInkWell[i].ink != null) && (m_arrInkWell[i].bInkWellUsed) && (m_arrInkWell[i].bInkOn)))
                {
                    // The keys are zero-based array indexes, not well numbers adjusted for
                    // StartLocation.
                    arrHashtable.Add(i, m_arrInkWell[i].ink.InkUniqueName);
                }
            }
            return arrHashtable;
        }

        /// <summary>
        /// Inserts an ink into a specific well
        /// </summary>
        /// <param name="ink"></param>
        /// <param name="iInkWellNumber"></param>
        /// <returns></returns>
        public bool FillInk(Ink ink,int iInkWellNumber)
        {
            iInkWellNumber -= m_iStartLocation;
            if (!ValidateInkWellNum(iInkWellNumber))
            {
                return false;
            }

            // Filling a well marks it used and switched on, and clears its make-ready choice.
            m_arrInkWell[iInkWellNumber].ink = ink;
            m_arrInkWell[iInkWellNumber].bInkOn = true;
            m_arrInkWell[iInkWellNumber].bInkWellUsed = true;
            m_arrInkWell[iInkWellNumber].bInkWellUsedForMakeOK = false;
            return true;
        }

        /// <summary>
        /// Remove the ink from the ink well
        /// </summary>
        /// <param name="iInkWellNumber"></param>
        /// <returns></returns>
        public bool RemoveInk(int iInkWellNumber)
        {
            iInkWellNumber -= m_iStartLocation;
            if (!ValidateInkWellNum(iInkWellNumber))
            {
                return false;
            }
            // Removing an ink resets all the flags, so the well reads as empty everywhere.
            m_arrInkWell[iInkWellNumber].ink = null;
            m_arrInkWell[iInkWellNumber].bInkOn = false;
            m_arrInkWell[iInkWellNumber].bInkWellUsed = false;
            m_arrInkWell[iInkWellNumber].bInkWellUsedForMakeOK = false;
            return true;
        }

        /// <summary>
        /// Swap Positions of the inks:
        /// </summary>
        /// <param name="iFrom"></param>
        /// <param name="iTo"></param>
        /// <returns></returns>
        public bool SwapInk(int iFrom, int iTo)
        {
            // No range check is done here, so an out-of-range number throws
            // IndexOutOfRangeException. Only the ink and the on/off state move. The used and
            // make-ready flags stay with their slots.
            iFrom -= m_iStartLocation;
            iTo -= m_iStartLocation;

            SwapOnOffStatus(iFrom,iTo);
            var inkFrom = m_arrInkWell[iFrom].ink;
            m_arrInkWell[iFrom].ink = m_arrInkWell[iTo].ink;
            m_arrInkWell[iTo].ink = inkFrom;
            return true;
        }

        /// <summary>
        /// gets how many ink wells are used
        /// </summary>
        /// <returns></returns>
        public virtual int GetNumberOfUsedInks()
        {
            int iUsedInks= 0 ;
            for (int i = 0; i < m_arrInkWell.Length; i++)
            {
                if (m_arrInkWell[i].bInkWellUsed)
                {
                    iUsedInks++;
                }
            }
            return iUsedInks;
        }

        /// <summary>
        /// Return when [ 1 based ] this particular inkWell is on or off
        /// </summary>
        /// <param name="iInkWellNumber"></param>
        /// <returns></returns>
        public virtual bool IsTurnOn(int iInkWellNumber)
        {
            // An out-of-range number counts as off, so AreAllInkWellsOff treats invalid numbers as
            // off.
            int iInkWellIndex = iInkWellNumber - m_iStartLocation;
            if (!ValidateInkWellNum(iInkWellIndex))
            {
                return false;
            }

            return m_arrInkWell[iInkWellIndex].bInkOn;
        }

        /// <summary>
        /// iInitialize the ink wells
        /// </summary>
        protected void InitializeInkWells()
        {
            m_arrInkWell = new InkWell[MAXNUMBEROFINKWELL];
            for (int i = 0; i < m_arrInkWell.Length; i++)
            {
                m_arrInkWell[i] = new InkWell {ink = null, bInkOn = false, bInkWellUsed = false, bInkWellUsedForMakeOK = false};
            }
        }

        /// <summary>
        /// Toggles the On Off status of the passed ink well index (one based)
        /// </summary>
        /// <param name="iInkWellIndexOneBase"></param>
        public void ToggleTurnOnOff(int iInkWellIndexOneBase)
        {
            iInkWellIndexOneBase -= m_iStartLocation;
            if (!ValidateInkWellNum(iInkWellIndexOneBase))
            {
                // The check here throws, unlike the getters, which return false or null.
                throw new ArgumentException("One (or more) of the InkWell index is invalid.");
            }

            m_arrInkWell[iInkWellIndexOneBase].bInkOn = !m_arrInkWell[iInkWellIndexOneBase].bInkOn;
        }

        /// <summary>
        /// Turn Off the passed ink well index
        /// </summary>
        /// <param name="iInkWellIndexOneBase"></param>
        public void TurnOff(int iInkWellIndexOneBase)
        {
            iInkWellIndexOneBase -= m_iStartLocation;
            if (!ValidateInkWellNum(iInkWellIndexOneBase))
            {
                throw new ArgumentException("One (or more) of the InkWell index is invalid.");
            }
            m_arrInkWell[iInkWellIndexOneBase].bInkOn = false;
        }

        /// <summary>
        /// Return when all ink wells specified are off
        /// </summary>
        /// <param name="iInkWellIndexes"></param>
        /// <returns></returns>
        public bool AreAllInkWellsOff(int[] iInkWellIndexes)
        {
            // A null list reports false, while an empty list reports true.
            if (iInkWellIndexes == null)
            {
                return false;
            }

            foreach (int iInkWellIndex in iInkWellIndexes)
            {
                if (IsTurnOn(iInkWellIndex))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Swap the onOffStatus of from and to
        /// </summary>
        /// <param name="iFrom"></param>
        /// <param name="iTo"></param>
        protected void SwapOnOffStatus(int iFrom, int iTo)
        {
            bool boolStatus = m_arrInkWell[iFrom].bInkOn;
            m_arrInkWell[iFrom].bInkOn = m_arrInkWell[iTo].bInkOn;
            m_arrInkWell[iTo].bInkOn = boolStatus;
        }

        /// <summary>
        /// iValidate that the ink well number between 0 - 15, with 0 and 15 inclusive
        /// </summary>
        /// <param name="iInkWellIndex"></param>
        /// <returns></returns>
        protected bool ValidateInkWellNum(int iInkWellIndex)
        {
            // This checks against the full array size of 16, not m_iNumberOfInkWell.
            return iInkWellIndex >= 0 && iInkWellIndex < InkWellsInterface.MAXNUMBEROFINKWELL;
        }

        public int GetInkWellNumber(string strInkUniqueName)
        {
            if (strInkUniqueName == null)
            {
                return -1;
            }

            for(int i = 0; i < MAXNUMBEROFINKWELL; i++)
            {
                if ((m_arrInkWell[i] != null) 
                    && (m_arrInkWell[i].ink != null) 
                    && (m_arrInkWell[i].ink.InkUniqueName.Equals(strInkUniqueName)))
                {
                    // The match is the first well holding the ink, returned as a well number
                    // adjusted for StartLocation. The result is -1 when there is no match or the
                    // name is null.
                    return i + m_iStartLocation;
                }
            }
            return -1;
        }
        [Serializable]
        protected class InkWell : ICloneable
        {
            public Ink ink;
            public bool bInkOn;
            public bool bInkWellUsed;
            public bool bInkWellUsedForMakeOK;
            public override bool Equals(object obj)
            {
                var inkWell = (InkWell) obj;
                if ((inkWell.ink == null) && (ink == null))
                {
                    // When both wells are empty, the make-ready flag is not compared.
                    return (inkWell.bInkOn == bInkOn) && (inkWell.bInkWellUsed == bInkWellUsed);
                }

                if ((inkWell.ink == null) || (ink == null))
                {
                    return false;
                }

                return (inkWell.ink.Equals(ink) && (inkWell.bInkOn == bInkOn) && (inkWell.bInkWellUsed == bInkWellUsed) && (inkWell.bInkWellUsedForMakeOK == bInkWellUsedForMakeOK));
            }

            public override int GetHashCode() { return base.GetHashCode(); }

            #region ICloneable Members

            public object Clone()
            {
                var clone = (InkWell)MemberwiseClone();
                if (ink == null)
                {
                    clone.ink = null;
                }
                else
                {
                    // The ink is deep-copied so that a cloned well never shares an Ink with its
                    // source.
                    clone.ink = (Ink)ink.Clone();
                }
                return clone;
            }

            #endregion
        }
    }
}
