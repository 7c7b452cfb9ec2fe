using System;
using System.Collections.Generic;
using AlraLio.Collections;

namespace ATSIICore.Jobs
{
    /// <summary>
    /// This class computes the valid print contrast (75% or 80%) for a particular job side. This class assumes that a job side cannot
    /// mix up 75%/80% patches.
    /// </summary>
    public class JobSideValidPrintContrast : IValidPrintContrast
    {
        private ColorBar.ColorBarDefinition[] m_cbds;
        private int m_iValidPrintContrast;

        public JobSideValidPrintContrast(ColorBar.ColorBarDefinition[] cbds)
        {
            SetColorBarDefinitions(cbds);
        }


        protected JobSideValidPrintContrast()
        {
        }

        #region IValidPrintContrast Members

        /// <summary>
        /// Please make sure the color bar definitions does not contain mixed 75%/80% patches.
        /// </summary>
        /// <param name="uiIndex"></param>
        /// <param name="cbd"></param>
        public virtual void SetColorBarDefinition(uint uiIndex, ColorBar.ColorBarDefinition cbd)
        {
            // The index is not range-checked here, and the array is the one the caller passed in,
            // so the caller's array is changed as well.
            m_cbds[uiIndex] = cbd;
            UpdateValues();
        }

        /// <summary>
        /// All color bar definitions in an array. Please make sure the array does not contain mixed 75%/80% patches.
        /// </summary>
        /// <param name="cbds"></param>
        public virtual void SetColorBarDefinitions(ColorBar.ColorBarDefinition[] cbds)
        {
            // A null array is rejected, while null entries inside it are allowed and skipped when
            // the value is recomputed.
            if (cbds == null)
                throw new ArgumentNullException("cbds");
            m_cbds = cbds;
            UpdateValues();
        }

        private void UpdateValues()
        {
            // Tint signatures from every non-null bar are merged into one set, so a signature
            // shared by several bars is counted once.
            AlraLio.Collections.Set allTPatchSigSet = new Set();
            for (int i = 0; i < m_cbds.Length; ++i)
            {
                if (m_cbds[i] != null)
                    allTPatchSigSet |= m_cbds[i].GetTPatchSignaturesSet();
            }

            System.Collections.IEnumerator setIter = allTPatchSigSet.GetEnumerator();
            // Defaults to 75 when there is no 75% or 80% tint patch at all, including an empty
            // array or one holding only nulls.
            m_iValidPrintContrast = 75;
            while (setIter.MoveNext())
            {
                ColorBar.TPatchSignature sig = (ColorBar.TPatchSignature)setIter.Current;
                if (sig.PatchType == ColorBar.EPatchType.TINT)
                {
                    // A 75% tint wins over 80%: the first 75 ends the scan, so a side that mixes
                    // both reports 75 whatever order the set yields.
                    if (sig.ITintPercent1 == 75)
                    {
                        m_iValidPrintContrast = 75;
                        return;
                    }
                    else if (sig.ITintPercent1 == 80)
                        m_iValidPrintContrast = 80;
                }
            }//end while
        }//end UpdateValues()

        /// <summary>
        /// Gets the valid print contrast of this job side.
        /// </summary>
        /// <returns></returns>
        public virtual int GetValidPrintContrast()
        {
            return m_iValidPrintContrast;
        }

        /// <summary>
        /// Is the patch within this job side valid print contrast?
        /// </summary>
        /// <param name="iTint"></param>
        /// <returns></returns>
        public bool IsValidPrintContrast(int iTint)
        {
            // Matches exactly, so only a tint of exactly 75 or exactly 80 can ever return true.
            return GetValidPrintContrast() == iTint;
        }
        #endregion
    }
}
