using System;
using ColorBar;

namespace ATSIICore.Jobs
{
	/// <summary>
    /// Object that holds and remembers the last state of a selection of the recognition scan sheet, lock patch, and colorbar alignment information.
	/// This information is used so that the last selected sheet - colorbar - lock patch configuration is remembered and reused when a rescan is performed.
	/// </summary>
	public class RecognitionScanHolder : IRecognitionInformation, ISetRecognitionInformation, ISheetDeletedListener
    {
        /// <summary>
        /// These sentinel values mark fields that are not set. RECOGNITION_SCAN_NOT_SET is
        /// int.MaxValue, so it is never below a real sheet number and the shift in OnSheetDeleted
        /// skips it.
        /// </summary>
        public const double LOCKPATCH_POS_NOT_SET = -1.0;
        public const uint LOCKPATCH_INDEX_NOT_SET = uint.MaxValue;
        public const int RECOGNITION_SCAN_NOT_SET = int.MaxValue;
        public const EAlignment DEFAULT_ALIGNMENT = EAlignment.AutoAlignment;
        /// <summary>
        /// The sheet number of the recognition scan selected.
        /// </summary>
        private int recognitionScanSheetNumber;
        /// <summary>
        /// The x position for the lock patch.
        /// </summary>
        private double lockPatchXPos;
        /// <summary>
        /// The cell index for the sample from the recognition scan of the colorbar in the sheet denoted by the recognitionScanSheetNumber attribute.
        /// </summary>
        private uint lockPatchIndex;
        /// <summary>
        /// The colorbar alignment of the last colorbar analysis.
        /// </summary>
        private EAlignment cbAlignment;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public RecognitionScanHolder()
		{
            // Starts with every field set to its sentinel, so IsRecognitionSet is false until all
            // four values are set.
            ClearColorbarRecognitionInformation();
		}

        /// <summary>
        /// Gets the lock patch index
        /// </summary>
        public virtual uint LockPatchIndex
        {
            get { return lockPatchIndex; }
        }

        /// <summary>
        /// Gets the x-position of the lock patch.
        /// </summary>
        public virtual double LockPatchXPosition
        {
            get { return lockPatchXPos; }
        }

        /// <summary>
        /// Gets the recognition scan sheet number. Returns RECOGNITION_SCAN_NOT_SET if not set.
        /// </summary>
        public virtual int RecognitionScanSheetNumber
        {
            get { return recognitionScanSheetNumber; }
        }

        /// <summary>
        /// Gets the alignment used during this recognition scan. Returns EAlignment.AutoAlignment if not set.
        /// </summary>
        public virtual EAlignment Alignment
        {
            get { return cbAlignment; }
        }

        /// <summary>
        /// Returns whether or not a complete recognition scan configuration has been set.
        /// </summary>
        /// <returns>True if all properties have been set; false otherwise.</returns>
        public bool IsRecognitionSet()
        {
            return IsLockPatchIndexSet() && IsLockPatchXPositionSet() && IsRecognitionScanSheetIDSet() && IsCBAlignmentSet();
        }

        /// <summary>
        /// Set the lock patch index for this job.
        /// </summary>
        /// <param name="patchIndex">index of the new lock patch</param>
        public virtual void SetLockPatchIndex(uint patchIndex)
        {
            lockPatchIndex = patchIndex;
        }

        /// <summary>
        /// Set the x-position of the lock patch.
        /// </summary>
        /// <param name="lockPatchXPosition">the new lock patch x position</param>
        public virtual void SetLockPatchXPosition(double lockPatchXPosition)
        {
            lockPatchXPos = lockPatchXPosition;
        }

        /// <summary>
        /// Set the colorbar alignment used during the recognition scan.
        /// </summary>
        /// <param name="alignment">the colorbar alignment used during the recognition scan.</param>
        public void SetColorbarAlignment(EAlignment alignment)
        {
            cbAlignment = alignment;
        }

        /// <summary>
        /// Sets the recognition scan sheetNumber if it hasn't been set already. Once set, it can't be changed.
        /// </summary>
        /// <param name="sheetNumber">the sheetNumber to set as the recognition scan</param>
        public virtual void OnSheetScanned(int sheetNumber)
        {
            // Only the first scanned sheet is recorded, and later scans are ignored until the
            // information is cleared.
            if (RecognitionScanSheetNumber == RECOGNITION_SCAN_NOT_SET)
            {
                recognitionScanSheetNumber = sheetNumber;
            }
        }

        /// <summary>
        /// Reacts to a sheet being deleted from the job.
        /// </summary>
        public virtual void OnSheetDeleted(int sheetNumber)
        {
            if (sheetNumber == RecognitionScanSheetNumber)
            {
                // we've deleted the sheet selected as recognition scan
                // clear out the information.
                ClearColorbarRecognitionInformation();
            }
            else if(IsRecognitionScanSheetIDSet() && sheetNumber < RecognitionScanSheetNumber)
            {
                // the selected recognition scan sheet is greater than 
                // the sheet deleted, so shuffle it down one.
                --recognitionScanSheetNumber;
            }
        }

        /// <summary>
        /// Returns whether or not the lock patch index has been set.
        /// </summary>
        private bool IsLockPatchIndexSet()
        {
            return LockPatchIndex != LOCKPATCH_INDEX_NOT_SET;
        }

        /// <summary>
        /// Clears out the selected colorbar configuration for the recognition scan sheet.
        /// </summary>
        private void ClearColorbarRecognitionInformation()
        {
            recognitionScanSheetNumber = RECOGNITION_SCAN_NOT_SET;
            SetLockPatchIndex(LOCKPATCH_INDEX_NOT_SET);
            SetLockPatchXPosition(LOCKPATCH_POS_NOT_SET);
            // AutoAlignment doubles as the not set value, so an alignment set explicitly to
            // AutoAlignment counts as not set in IsRecognitionSet.
            SetColorbarAlignment(EAlignment.AutoAlignment);
        }

        /// <summary>
        /// Returns whether or not the recognitionScanSheetNumber has been set.
        /// </summary>
        private bool IsRecognitionScanSheetIDSet()
        {
            return RecognitionScanSheetNumber != RECOGNITION_SCAN_NOT_SET;
        }

        /// <summary>
        /// Returns whether or not the lock patch x-position has been set.
        /// </summary>
        private bool IsLockPatchXPositionSet()
        {
            return LockPatchXPosition != LOCKPATCH_POS_NOT_SET;
        }

        /// <summary>
        /// Returns whether or not the colorbar alignment has been set.
        /// </summary>
        private bool IsCBAlignmentSet()
        {
            return Alignment != EAlignment.AutoAlignment;
        }

	}
}
