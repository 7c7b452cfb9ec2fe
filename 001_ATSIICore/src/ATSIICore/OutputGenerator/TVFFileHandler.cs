/*
 * Writes a TVF value file at most once per sheet side until that side is re-armed. Each side has a
 * flag that starts true. Handle writes only when the flag is set and then clears it. ResetSide,
 * ResetCurrentSide and Reset set the flags again. The file format depends on the start activity
 * and on whether an OK sheet exists.
 */
using ATSIICore.Sheets;

namespace ATSIICore.OutputGenerator
{
	public class TVFFileHandler : ITVFFileHandlerReset
	{
		private ICurrentJobSheetSide m_currentJobSheetSide;
		/// <summary>
		/// Index 0 is the front side and index 1 the back. True means the next Handle call for that
		/// side writes a file.
		/// </summary>
		private bool[] m_arrFileCreation;
		private ITVFFileWriter m_fileWriter;
		private IOKSheetMonitor m_okSheetMonitor;

		// Need to do this for DI.
		protected TVFFileHandler() {}

		public TVFFileHandler(ICurrentJobSheetSide currentJobSheetSide, 
							  ITVFFileWriter fileWriter,
							  IOKSheetMonitor okSheetMonitor)
		{
			m_arrFileCreation = new bool[2];
			// Reset arms both sides. It does not use the OK sheet monitor, so assigning that
			// afterwards is fine.
			Reset(currentJobSheetSide, fileWriter);
			m_okSheetMonitor = okSheetMonitor;
		}

		public virtual bool Handle(ETVFStartActivity tvfStartActivity, bool bFront)
		{
			bool bHandled = false;
			if (GetFileCreation(bFront))
			{
				EValueFileFormat tvfValueFileFormat = GetTVFValueFileFormat(tvfStartActivity);
				bHandled = m_fileWriter.WriteTVFFile(tvfValueFileFormat, bFront);

				// The flag is cleared even when WriteTVFFile returns false, so a failed write is
				// not retried until the side is reset.
				SetFileCreation(bFront, false);
			}
			return bHandled;
		}

		/// <summary>
		/// HasOKSheet is queried for every activity but only affects LoadJob and ChangeTarget. For
		/// example, ChangeTarget gives TVFRetarget2 with an OK sheet and TVFRetarget1 without one.
		/// </summary>
		public EValueFileFormat GetTVFValueFileFormat(ETVFStartActivity tvfStartActivity)
		{
			bool bOkSheet = m_okSheetMonitor.HasOKSheet();
			switch (tvfStartActivity)
			{
				case ETVFStartActivity.LoadJob:
					if (bOkSheet)
					{
						return EValueFileFormat.TVFTarget;
					}
					else
					{
						return EValueFileFormat.TVFSetup;
					}

				case ETVFStartActivity.ChangeTarget:
					if (bOkSheet)
					{
						return EValueFileFormat.TVFRetarget2;
					}
					else
					{
						return EValueFileFormat.TVFRetarget1;
					}

				case ETVFStartActivity.SetOKSheet:
					return EValueFileFormat.TVFTarget;

				case ETVFStartActivity.DeleteOKSheet:
					return EValueFileFormat.TVFRetarget3;
			}

			// Should not go here.
			throw new System.ArgumentException("Unsupported TVF Start Activity.");
		}

		public virtual void ResetSide(bool bFront)
		{
			SetFileCreation(bFront, true);
		}

		private bool GetFileCreation(bool bFront)
		{
			return bFront ? m_arrFileCreation[0] : m_arrFileCreation[1];
		}

		private void SetFileCreation(bool bFront, bool bShouldCreate)
		{
			if (bFront)
			{
				m_arrFileCreation[0] = bShouldCreate;
			}
			else
			{
				m_arrFileCreation[1] = bShouldCreate;
			}
		}

		public void ResetCurrentSide()
		{
			// Re-arms whichever side the job sheet reports as current.
			ResetSide(m_currentJobSheetSide.IsSheetFront());
		}

		/// <summary>
		/// Replaces the side source and writer and arms both sides, so the next Handle on either
		/// side writes.
		/// </summary>
		public void Reset(ICurrentJobSheetSide currentJobSheetSide, ITVFFileWriter fileWriter)
		{
			m_currentJobSheetSide = currentJobSheetSide;
			m_fileWriter = fileWriter;

			ResetSide(true);
			ResetSide(false);
		}
	}
}
