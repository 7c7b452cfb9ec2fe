/*
 * Stores measured sheets per side (front and back), keeps one OK sheet per side, and turns
 * measurement input into events for listeners. A live measurement calls OnNewMeasurement to append
 * an empty sheet, OnNewZoneEvent for each zone, and then OnMeasurementDoneEvent, which hands the
 * sheet to the ZoneAveragesUpdater and signals the MeasurementCompleteBroadcaster. Load replays a
 * stored sheet through a ZoneBroadcaster, raising the same zone events between load-begin and
 * load-end, and its completion re-syncs the OK slot before the sheet-changed handlers run. Most
 * lookups use the side the IJobSheetSide reports at call time, and sheet index -1 stands for that
 * side's OK sheet.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using ATSII.ContinuousMeasurement;
using AlraLio.ColorEnumerations;

namespace ATSIICore.Sheets
{
	[Serializable]
	public class SheetsModel : ISheetsModel, IModel
	{
		public delegate void SheetsModelSheetLoadingBegin();
		public delegate void SheetsModelBroadcastSheetMode(ESheetState sheetState);
		public delegate void SheetsModelBroadcastLoadSheetDelegate(DateTime timeStamp, ESheetState sheetState, int iCurrentSheetNumber, int iNumberOfSheets);
		public delegate void SheetsModelBroadcastZoneDelegate(int iZoneNumber, ColorBar.MeasuredColorBarSegment[] zone);
		public delegate void SheetsModelSheetLoadingEnd(int iMinPrintedZone, int iMaxPrintedZone, bool bEmptySheet, bool bLastSheet);
		public delegate void SheetsModelBroadcastResetDelegate();
		public delegate void SheetsModelBroadcastSheetAddedDelegate();
		public delegate void SheetsModelBroadcastSheetChangedCompleteDelegate(int iMinPrintedZone, int iMaxPrintedZone);
		public delegate void SheetsModelBroadcastSheetChangedCompletePostDelegate(int iMinPrintedZone, int iMaxPrintedZone);
		public event SheetsModelBroadcastSheetMode eSheetsModelBroadcastSheetMode;
		public event SheetsModelBroadcastZoneDelegate eSheetsModelBroadcastZoneDelegate;
		public event SheetsModelBroadcastResetDelegate eSheetsModelBroadcastResetDelegate;
		public event SheetsModelBroadcastSheetAddedDelegate eSheetsModelBroadcastSheetAddedDelegate;
		public event SheetsModelBroadcastSheetChangedCompleteDelegate eSheetsModelBroadcastSheetChangedCompleteDelegate;
		public event SheetsModelBroadcastSheetChangedCompletePostDelegate eSheetsModelBroadcastSheetChangedCompletePostDelegate;
		public event SheetsModelBroadcastLoadSheetDelegate eSheetsModelBroadcastLoadSheet;
		public event SheetsModelSheetLoadingBegin eSheetLoadBegin;
		public event SheetsModelSheetLoadingEnd eSheetLoadEnd;
		/// <summary>
		/// Both arrays hold one slot per side, 0 for front and 1 for back. An imported OK sheet
		/// lives only here, while a measured one is also kept in _sheets.
		/// </summary>
		private bool[] _isImportedOKSheet;
		private Sheet[] _okSheets;
		private SidedSheetArrayList _sheets;
		readonly IJobSheetSide _jobSheetSide;
		readonly ATSII.ContinuousMeasurement.ICMModeState _cmModeState;
		AverageCalculatedItemHolder _averageCalculatedItemHolder;
		ZoneAveragesUpdater _zoneAveragesUpdater;
		readonly MeasurementCompleteBroadcaster _measurementCompleteBroadcaster;
		
		
		public SheetsModel(IJobSheetSide jobSheetSide, ATSII.ContinuousMeasurement.ICMModeState cmModeState)
		{
			_jobSheetSide = jobSheetSide;
			_cmModeState = cmModeState;
			// The broadcaster has to exist before AddZoneAveragesUpdater, which subscribes to it
			// through the property. RemoveAllSheets builds the empty storage.
			_measurementCompleteBroadcaster = new MeasurementCompleteBroadcaster();
			RemoveAllSheets();
			AddZoneAveragesUpdater();
		}
		
		protected SheetsModel()
		{
		}
		
		private void AddZoneAveragesUpdater()
		{
			_averageCalculatedItemHolder = new AverageCalculatedItemHolder();
			_zoneAveragesUpdater = new ZoneAveragesUpdater(_averageCalculatedItemHolder, new ZoneAveragesBuilder());
			// The updater recomputes zone averages after the broadcaster's post-calculation step,
			// working on the sheet given to it by SetSheet beforehand.
			MeasurementCompleteBroadcaster.eBroadcastMeasurementCompletePostCalculation +=
				new MeasurementCompleteBroadcaster.BroadcastMeasurementCompletePostCalculationDelegate(_zoneAveragesUpdater.UpdateZoneAverages);
		}
		
		public ZoneAveragesUpdater GetZoneAveragesUpdater()
		{
			return _zoneAveragesUpdater;
		}
		
		public void RemoveAllSheets()
		{
			// Discards all sheets, both OK slots and both imported flags; the averages holder and
			// the subscription stay in place.
			_sheets = new SidedSheetArrayList();
			_okSheets = new Sheet[2];
			_isImportedOKSheet = new bool[2];
		}
		
		public MeasurementCompleteBroadcaster MeasurementCompleteBroadcaster
		{
			get
			{
				return _measurementCompleteBroadcaster;
			}
		}
		
		public void SetImported(bool bImported)
		{
			SetImported(bImported,_jobSheetSide.IsSheetFront());
		}
		
		public bool HasImported()
		{
			return _isImportedOKSheet[_jobSheetSide.IsSheetFront()? 0 : 1];
		}
		
		public virtual Sheet GetOKSheet(bool bFront)
		{
			return _okSheets[bFront? 0 : 1];
		}
		
		private void SetOKSheet(Sheet sheet, bool bFront, bool bImported)
		{
			_okSheets[bFront? 0 : 1] = sheet;
			SetImported(bImported,bFront);
		}
		
		public virtual Sheet GetSheet(int iSheetIndex)
		{
			// Index -1 maps to the OK sheet of the current side; other indexes read the current
			// side of the sided list.
			if ( iSheetIndex == -1)
			{
				return GetOKSheet();
			}
			return (Sheet) _sheets.Get(iSheetIndex, _jobSheetSide.IsSheetFront());
		}

		public virtual Sheet GetSheet(int iSheetIndex, bool isFront)
		{
			if ( iSheetIndex == -1)
			{
				return GetOKSheet(isFront);
			}
			return (Sheet) _sheets.Get(iSheetIndex, isFront);
		}

		
        public Sheet GetOKSheet()
        {
            return GetOKSheet(_jobSheetSide.IsSheetFront());
        }

		private void SetImported(bool bIsImported, bool bFront)
		{
			_isImportedOKSheet[bFront? 0 : 1] = bIsImported;
		}
		
		public virtual ArrayList GetSheets(bool isFront)
		{
			return _sheets.GetElementsArray(isFront);
		}
		
		public void SetAveragedCalculationItems(ICollection<AveragedCalculationItem> averagedCalculationItems)
		{
			// The items are copied into a new List, so the holder keeps a list separate from the
			// caller's collection.
			IList<AveragedCalculationItem> averagedCalculationList = new List<AveragedCalculationItem>();
			foreach (AveragedCalculationItem calculationItem in averagedCalculationItems)
			{
				averagedCalculationList.Add(calculationItem);
			}
			_averageCalculatedItemHolder.SetAveragedCalculationItems(averagedCalculationList);
		}
		
		public void OnNewMeasurement()
		{
			// Averages are cleared before the new sheet is added. GetSheetState takes a 1-based
			// number, so passing the element count names the sheet just added: when the add makes
			// three elements, 3 reads index 2. Listeners are reset before the sheet information is
			// sent.
			ResetAverageCalculatedItems();
			AddSheet();
			if ( eSheetsModelBroadcastSheetAddedDelegate != null )
			{
				eSheetsModelBroadcastSheetAddedDelegate();
			}			
			FireSheetsModelBroadcastSheetMode(GetSheetState(_sheets.GetNumberElements()));
			if ( eSheetsModelBroadcastResetDelegate != null )
			{
				eSheetsModelBroadcastResetDelegate();
			}
			BroadcastSheetInformation(_sheets.GetNumberElements(), GetSheet(GetNumOfElement() - 1).CreationTime);			
		}
		
		public void OnNewZoneEvent(int iZoneNumber, ColorBar.MeasuredColorBarSegment[] newZone)
		{
			// Appends to the last sheet of the current side and writes it back. The zone is
			// broadcast only when the write-back succeeds, and nothing happens when there is no
			// current sheet.
			Sheet currentSheet = GetSheet(GetNumOfElement() - 1);
			if(currentSheet == null)
			{
				return;
			}
			
			currentSheet.AppendNewZone(iZoneNumber, newZone);
			
			if(_sheets.ReplaceAt(GetNumOfElement() - 1, _jobSheetSide.IsSheetFront(), currentSheet) == false)
			{
				return;
			}

			if(eSheetsModelBroadcastZoneDelegate != null)
			{
				eSheetsModelBroadcastZoneDelegate(iZoneNumber, newZone);
			}
		}
		
		public void OnMeasurementDoneEvent()
		{
			Sheet currentSheet = GetSheet(GetNumOfElement() - 1);
			// SetSheet must come before OnMeasurementComplete so the averages updater subscribed
			// in the constructor works on this sheet.
			_zoneAveragesUpdater.SetSheet(currentSheet);
			MeasurementCompleteBroadcaster.OnMeasurementComplete(currentSheet.GetMinPrintedZone(),currentSheet.GetMaxPrintedZone());
		}
		
		public void OnUpdateKeysOnOffStatusChange(Sheet currentSheet)
		{
			// Runs the same completion path for a given sheet, so averages are recomputed for it;
			// a null sheet throws ArgumentNullException.
			if(currentSheet == null)
			{
				throw new ArgumentNullException("currentSheet");
			}
			_zoneAveragesUpdater.SetSheet(currentSheet);
			MeasurementCompleteBroadcaster.OnMeasurementComplete(currentSheet.GetMinPrintedZone(),currentSheet.GetMaxPrintedZone());
		}
		
		public void AddImportedOKSheet(Sheet sheet, bool bIsFront)
		{
			// An imported OK sheet only fills the OK slot for the given side and sets its imported
			// flag; it is not added to the list.
			SetOKSheet(sheet, bIsFront, true);
		}
		
		public void AddSheet(Sheet sheet, bool bIsFront, int iSheetNumber)
		{
			// iSheetNumber is 1-based, so sheet 1 is stored at index 0. A sheet already in OK
			// state also fills that side's OK slot, marked as not imported.
			_sheets.Add(sheet, bIsFront, iSheetNumber-1);
			if (sheet.GetState() == ESheetState.EOKSheet)
			{
				SetOKSheet(sheet, bIsFront, false);
			}
		}
		
		public virtual void ResetAverageCalculatedItems()
		{
			_averageCalculatedItemHolder.ResetAverageCalculatedItems();
		}
		
		public virtual int GetNumOfElement()
		{
			return _sheets.GetNumberElements();
		}
		
		public bool Load(int iIndexElement)
		{
			// Returns true in every case; when there is no sheet at the index, only the reset is
			// sent. Mode and sheet information use the 1-based number iIndexElement + 1. The
			// ZoneBroadcaster sends its zones to BroadcastZone and its completion to
			// OnSheetChangedDoneEvent, and both handlers are detached afterwards. Removing them
			// with a new delegate works because delegates to the same method and target compare
			// equal. bLastSheet is true when the index equals the count minus one.
			Sheet sheet = GetSheet(iIndexElement);
			ResetSheetModelListeners();
			if(sheet == null)
			{
				return true;
			}
			BroadcastSheetLoadBegin();
			FireSheetsModelBroadcastSheetMode(GetSheetState(iIndexElement+1));
			BroadcastSheetInformation(iIndexElement+1, sheet.CreationTime);
			ZoneBroadcaster zoneBroadcaster = new ZoneBroadcaster(sheet, iIndexElement);
			zoneBroadcaster.eBroadcastZoneDelegate += new ZoneBroadcaster.BroadcastZoneDelegate(BroadcastZone);
			zoneBroadcaster.eBroadcastMeasurementCompleteDelegate += new ZoneBroadcaster.BroadcastMeasurementCompleteDelegate(OnSheetChangedDoneEvent);
			zoneBroadcaster.Broadcast();
			zoneBroadcaster.eBroadcastZoneDelegate -= new ZoneBroadcaster.BroadcastZoneDelegate(BroadcastZone);
			zoneBroadcaster.eBroadcastMeasurementCompleteDelegate -= new ZoneBroadcaster.BroadcastMeasurementCompleteDelegate(OnSheetChangedDoneEvent);
			BroadcastSheetLoadEnd(sheet.GetMinPrintedZone(), sheet.GetMaxPrintedZone(), sheet.IsEmpty(), IsLastElement(iIndexElement));
			return true;
		}
		
		public void LoadEmptyElement()
		{
			ResetSheetModelListeners();
			// Number 0 reaches GetSheetState as index -1, the current side's OK sheet, so the
			// state sent is that sheet's, or EInvalid when there is none.
			BroadcastSheetInformation(0, DateTime.MinValue);
		}
		
		public void ResetSheetModelListeners()
		{
			if ( eSheetsModelBroadcastResetDelegate != null )
			{
				eSheetsModelBroadcastResetDelegate();
			}
		}
		
		public virtual System.Object GetElement(int iIndexElement)
		{
			return GetSheet(iIndexElement);
		}
		
		public System.Object[] GetElements(int iIndexElement)
		{
			return _sheets.Get(iIndexElement);
		}
		
		public virtual object GetLastNonEmptyElementForCurrentSide()
		{
			// Walks from the highest index down and returns the first non-empty sheet on the
			// current side. It returns null when that side is empty or every sheet on it is empty.
			if(_sheets.IsEmptySide(_jobSheetSide.IsSheetFront()))
			{
				return null;
			}
			
			for ( int i = _sheets.GetNumberElements() - 1; i >= 0; i--)
			{
				if(!((Sheet)_sheets.Get(i, _jobSheetSide.IsSheetFront())).IsEmpty())
				{
					return _sheets.Get(i, _jobSheetSide.IsSheetFront());
				}
			}
			return null;
		}
		
		public bool IsEmpty()
		{
			return _sheets.IsEmptySide(_jobSheetSide.IsSheetFront());
		}
		
		public bool IsAnySideEmpty()
		{
			// Perfecting jobs check both sides; other jobs check only the current side.
			if(_jobSheetSide.IsPerfecting())
			{
				return _sheets.IsEmptyAnySide();
			}
			
			return IsEmpty();
		}
		
		public void DeleteElement(System.Int32 iIndexElement)
		{
			// Index -1 clears the current side's OK slot and its imported flag. An invalid index
			// throws ArgumentException. Deleting a sheet in OK state also clears the OK slot, so
			// the slot does not keep the deleted sheet.
			if (iIndexElement == -1)
			{
				SetOKSheet(null, _jobSheetSide.IsSheetFront(), false);
				return;
			}
			if(!_sheets.IsValidIndex(iIndexElement))
			{
				throw new ArgumentException(string.Format("Sheet could not be deleted. Invalid sheet index: [{0}].", iIndexElement));
			}
			
			Sheet sheet = (Sheet) _sheets.Get(iIndexElement, _jobSheetSide.IsSheetFront());
			if (sheet.GetState() == ESheetState.EOKSheet)
			{
				SetOKSheet(null, _jobSheetSide.IsSheetFront(), false);
			}
			_sheets.Delete(iIndexElement, _jobSheetSide.IsSheetFront());
		}

		
		private bool IsLastElement(int iElementIndex)
		{
			return ((iElementIndex + 1) == GetNumOfElement());
		}
		
		private void BroadcastSheetLoadBegin()
		{
			SheetsModelSheetLoadingBegin sheetLoadBegin = eSheetLoadBegin;
			if (sheetLoadBegin != null)
			{
				sheetLoadBegin();
			}
		}
		
		private void FireSheetsModelBroadcastSheetMode(ESheetState eSheetState)
		{
			SheetsModelBroadcastSheetMode toBroadcastSheetMode = eSheetsModelBroadcastSheetMode;
			if (toBroadcastSheetMode != null)
			{
				toBroadcastSheetMode(eSheetState);
			}
		}
		
		private void BroadcastSheetLoadEnd(int iMinZonePrinted, int iMaxZonePrinted, bool bEmptySheet, bool bLastSheet)
		{
			SheetsModelSheetLoadingEnd sheetLoadEnd = eSheetLoadEnd;
			if (sheetLoadEnd != null)
			{
				sheetLoadEnd(iMinZonePrinted, iMaxZonePrinted, bEmptySheet, bLastSheet);
			}
		}
		
		protected void BroadcastSheetInformation(int iCurrentSheetNumber, DateTime timeStamp)
		{
			// The sheet state is looked up only when a listener is attached, and the total sent is
			// the list's element count.
			if(eSheetsModelBroadcastLoadSheet != null)
			{
				ESheetState eSheetState = GetSheetState(iCurrentSheetNumber);
				eSheetsModelBroadcastLoadSheet(timeStamp, eSheetState, iCurrentSheetNumber, _sheets.GetNumberElements());
			}
		}
		
		private ESheetState GetSheetState(int iCurrentSheetNumber)
		{
			// Takes a 1-based number: 1 reads index 0, and 0 reads the OK sheet at -1. A missing
			// sheet gives EInvalid.
			Sheet currentSheet = GetSheet(iCurrentSheetNumber - 1);
			ESheetState eSheetState = ESheetState.EInvalid;
			if(currentSheet != null)
			{
				eSheetState = currentSheet.GetState();
			}
			return eSheetState;
		}
		
		protected void BroadcastZone(int iZoneNumber, ColorBar.MeasuredColorBarSegment[] zone)
		{
			if (eSheetsModelBroadcastZoneDelegate != null)
			{
				eSheetsModelBroadcastZoneDelegate(iZoneNumber, zone);
			}
		}
		
		protected void AddSheet()
		{
			
			bool frontSide = _jobSheetSide.IsSheetFront();
			// In a perfecting job with continuous measurement on, a new front sheet is added at
			// the position given by the element count, rather than appended, when the front's last
			// entry is not valid but the back's is.
			if (_jobSheetSide.IsPerfecting())
			{
				if (frontSide && _cmModeState.CMModeEnabled && !_sheets.HasValidLastObject(true) && _sheets.HasValidLastObject(false))
				{
					_sheets.Add(new Sheet(), frontSide, _sheets.GetNumberElements());
					return;
				}
			}
			_sheets.Add(new Sheet(), frontSide);
		}		
		
		protected void OnSheetChangedDoneEvent(int iSheetIndex, int iMinPrintedZone, int iMaxPrintedZone)
		{
			Sheet currentSheet = GetSheet(iSheetIndex);

			// For a list sheet (index 0 or more), the OK slot is kept in step. A sheet now in OK
			// state becomes the OK sheet, and the stored OK sheet (compared by reference) clears
			// the slot when it is no longer in OK state. Index -1 is the OK sheet itself and is
			// left alone.
			if (iSheetIndex > -1)
			{
                if(currentSheet.GetState() == ESheetState.EOKSheet)
                {
                    SetOKSheet(currentSheet, _jobSheetSide.IsSheetFront(), false);
                }
                else if (GetOKSheet() == currentSheet)
                {
                    SetOKSheet(null, _jobSheetSide.IsSheetFront(), false);
                }
			}
			// need to notify the listeners that the sheet was changed
			if (eSheetsModelBroadcastSheetChangedCompleteDelegate != null)
			{
				// Each handler is called separately, and its exception is wrapped in an
				// ApplicationException carrying the localized text and the original message. The
				// first failure stops the remaining handlers and the post handlers.
				Delegate[] toInvokeSheetChangedDone = eSheetsModelBroadcastSheetChangedCompleteDelegate.GetInvocationList();
				for(int i=0; i < toInvokeSheetChangedDone.Length; i++)
				{
					SheetsModelBroadcastSheetChangedCompleteDelegate toInvokeSheetDelegate = ((SheetsModelBroadcastSheetChangedCompleteDelegate)toInvokeSheetChangedDone[i]);
					try
					{
						toInvokeSheetDelegate(currentSheet.GetMinPrintedZone(),currentSheet.GetMaxPrintedZone());
					}
					catch(Exception exception)
					{
						throw new System.ApplicationException(
							String.Format(ResourceBundleATSIICore.GetResourceBundle().GetString("Measurement Done Event Failed{0}{1}"),
							"\r\n", exception.Message));
					}
				}
			}
			// Post handlers run only after every completion handler has returned without throwing.
			if ( eSheetsModelBroadcastSheetChangedCompletePostDelegate != null )
			{
				Delegate[] toInvokeSheetChanged = eSheetsModelBroadcastSheetChangedCompletePostDelegate.GetInvocationList();
				for(int i=0; i < toInvokeSheetChanged.Length; i++)
				{
					SheetsModelBroadcastSheetChangedCompletePostDelegate invokeSheetChangedPostDelegate = ((SheetsModelBroadcastSheetChangedCompletePostDelegate)toInvokeSheetChanged[i]);
					try 
					{
						invokeSheetChangedPostDelegate(currentSheet.GetMinPrintedZone(),currentSheet.GetMaxPrintedZone());
					}
					catch( Exception exception )
					{
						throw new System.ApplicationException(
							String.Format(ResourceBundleATSIICore.GetResourceBundle().GetString("Measurement Done Event Failed{0}{1}"),
							"\r\n", exception.Message));
					}
				}
			}
		}
	}
}
