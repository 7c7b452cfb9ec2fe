/*
 * Tracks and changes the state (make-ready, production, OK) of the sheets held by an ISheetsModel,
 * together with the job's current mode, which new sheets take on. Each per-sheet change made
 * through SetSheetState writes the state to the model's sheet and raises eSheetStateChanged with a
 * 1-based sheet number. Each mode change made through SetCurrentMode raises
 * eSheetStateModeChanged. A model must be supplied through the public constructor or ReInit before
 * the other methods are called, since they all read it.
 */
using System;
using ATSII.ContinuousMeasurement;
using AlraLio.Localization;

namespace ATSIICore.Sheets
{
	public class SheetStateController : IOKSheetMonitor, ISheetModeState
	{
		public delegate void SheetStateModeChangedDelegate(ESheetState eSheetState);
		public delegate void SheetStateChangedDelegate(int iSheetNumber, ESheetState eSheetState);
		public event SheetStateModeChangedDelegate eSheetStateModeChanged;
		public event SheetStateChangedDelegate eSheetStateChanged;

		public const int NO_OK_SHEET_SET = -2;
	    public const int IMPORTED_OK_SHEET_INDEX = -1;
		private ISheetsModel m_ModelVisitor = null;
		/// <summary>
		/// When true, choosing an OK sheet restates every other sheet by its position; when false,
		/// only the previous OK sheet is moved back to production.
		/// </summary>
		private bool m_bRetargetAllSheets = false;
		protected SheetStateMode m_CurrentMode;

		public SheetStateController( ISheetsModel modelVisitor, bool bRetargetAllSheets, SheetStateMode JobSheetState )
		{
			ReInit( modelVisitor, bRetargetAllSheets, JobSheetState );
		}

		protected SheetStateController()
		{
		}

		public void ReInit( ISheetsModel modelVisitor, bool bRetargetAllSheets, SheetStateMode JobSheetState )
		{
			m_CurrentMode = JobSheetState;
			m_ModelVisitor = modelVisitor;
			m_bRetargetAllSheets = bRetargetAllSheets;
		}

		public void OnNewSheetEvent()
		{
			// The newest sheet is at the last index, count minus one, so with three sheets index 2
			// takes the current mode.
			SetSheetState( m_ModelVisitor.GetNumOfElement() - 1, m_CurrentMode.GetCurrentMode() );
		}

		public virtual bool SetSheetAsOKSheet( int iSheetIndex, bool bSetAllSide )
		{
			// The old OK index is read before anything changes, because GetOKSheetIndex returns
			// the first OK sheet it finds and would see the new one once it is set. Example with
			// five sheets, retargeting on, choosing index 2: indexes 0 and 1 become make-ready, 2
			// becomes the OK sheet, 3 and 4 become production. The first failing SetSheetState
			// returns false, and sheets already changed keep their new state. On success the mode
			// switches to production.
			int iOldOkSheetNumber = GetOKSheetIndex();
			if ( bSetAllSide )
			{
				// Clears the OK state on every element the model returns for each index, not only
				// on the current side's sheet.
				ReplaceAllOkSheetByProduction();
			}
			if ( false == SetSheetState( iSheetIndex, ESheetState.EOKSheet ) )
			{
				return false;
			}
			// Update the corresponding sheet modes.
			for ( int i = 0; i < m_ModelVisitor.GetNumOfElement(); i++ )
			{
				if ( m_bRetargetAllSheets )
				{
					if ( i < iSheetIndex )
					{
						if ( false == SetSheetState( i, ESheetState.EMakeReady ) )
						{
							return false;
						}
					}
					if ( i > iSheetIndex )
					{
						if ( false == SetSheetState( i, ESheetState.EProduction ) )
						{
							return false;
						}
					}
				}
				else if ( i == iOldOkSheetNumber && i != iSheetIndex )
				{
					if ( false == SetSheetState( i, ESheetState.EProduction ) )
					{
						return false;
					}
				}
			}
			SetCurrentMode( ESheetState.EProduction );
			
			return true;
		}

		protected void SetCurrentMode( ESheetState eSheetState )
		{
			m_CurrentMode.SetCurrentMode( eSheetState );
			OnSheetStateModeChanged();
		}

		protected void ReplaceAllOkSheetByProduction()
		{
			// The scan stops entirely at the first index for which the model returns null, so
			// later indexes are left as they are. States are written directly on the sheets, so no
			// eSheetStateChanged is raised here.
			for ( int i = 0; i < m_ModelVisitor.GetNumOfElement(); i++ )
			{
				Object[] elements = m_ModelVisitor.GetElements( i );
				if ( elements == null )
				{
					return;
				}
				foreach ( ISheetState sheet in elements )
				{
					if ( sheet.GetState() == ESheetState.EOKSheet )
					{
						sheet.SetState( ESheetState.EProduction );
					}
				}
			}
		}

		public void SetCurrentModeAsMakeReady()
		{
			SetCurrentMode( ESheetState.EMakeReady );
		}
		
		public void SetCurrentModeAsProduction()
		{
			SetCurrentMode( ESheetState.EProduction );
		}

		public ESheetState GetCurrentMode()
		{
			return m_CurrentMode.GetCurrentMode();
		}

		public void SetSheetAs( int iSheetIndex, ESheetState eSheetState )
		{
			// A failed change is turned into an ApplicationException whose localized text names
			// the index and the requested state.
			if ( false == SetSheetState( iSheetIndex, eSheetState ) )
			{
				string exceptionMsg = string.Format( 
					ResourceBundleATSIICore.GetResourceBundle().GetString(
					"Could not change the mode of Sheet Number:  {0}  to {1}" ), iSheetIndex, eSheetState.ToString() );
				throw new System.ApplicationException( exceptionMsg ); 
			}
		}

		public bool SetSheetAsMakeReady( int iSheetIndex )
		{
			// An OK sheet is refused with false and left unchanged, so these calls cannot
			// overwrite the OK mark.
			if ( IsOKSheet( iSheetIndex ) )
			{
				return false;
			}
			return SetSheetState( iSheetIndex, ESheetState.EMakeReady );
		}
		
		public bool SetSheetAsProduction( int iSheetIndex )
		{
			if ( IsOKSheet( iSheetIndex ) )
			{
				return false;
			}
			return SetSheetState( iSheetIndex, ESheetState.EProduction );
		}

		public ESheetState GetSheetState( int iSheetIndex )
		{
			ISheetState sheet = m_ModelVisitor.GetSheet( iSheetIndex );
			// When the model has no sheet at the index, the current mode is reported in place of a
			// sheet state.
			if ( sheet == null )
			{
				return m_CurrentMode.GetCurrentMode();
			}
			return sheet.GetState();
		}

		protected void OnSheetStateModeChanged()
		{
			if ( eSheetStateModeChanged != null )
			{
				eSheetStateModeChanged( GetCurrentMode() );
			}
		}

		private void OnSheetStateChanged( int iSheetNumber, ESheetState eSheetState )
		{
			// Copying the delegate first means a handler removed between the null check and the
			// call cannot leave a null to invoke.
			SheetStateChangedDelegate sheetStateChanged = eSheetStateChanged;
			if ( sheetStateChanged != null )
			{
				sheetStateChanged( iSheetNumber, eSheetState );
			}
		}

		protected bool SetSheetState( int iSheetIndex, ESheetState eSheetState )
		{
			try
			{
				// A null sheet from the model surfaces as a NullReferenceException on SetState and
				// becomes false. The event is raised only after the state is written, with
				// iSheetIndex + 1, so index 0 is reported as sheet 1.
				Sheet s = m_ModelVisitor.GetSheet( iSheetIndex );
				s.SetState( eSheetState );
				OnSheetStateChanged( iSheetIndex + 1, eSheetState );
			}
			catch ( System.NullReferenceException )
			{
				return false;
			}
			return true;
		}

		public virtual bool HasOKSheet()
		{
			int iOKSheet = GetOKSheetIndex();
			return ( iOKSheet != NO_OK_SHEET_SET );
		}

		public virtual int GetOKSheetIndex()
		{
			// Returns the first index whose state is OK. If there is none, it returns -1 when the
			// model holds an OK sheet outside the list, and -2 otherwise.
			for ( int i = 0; i < m_ModelVisitor.GetNumOfElement(); i++ )
			{
				if ( IsOKSheet( i ) )
				{
					return i;
				}
			}
			if (m_ModelVisitor.GetOKSheet() != null)
			{
				return IMPORTED_OK_SHEET_INDEX;
			}
			return NO_OK_SHEET_SET;
		}

		protected bool IsOKSheet( int iSheetIndex )
		{
			return ( GetSheetState( iSheetIndex ) == ESheetState.EOKSheet );
		}
	}
}
