/*
 * Tracks, per sheet side, whether color is judged against an OK sheet or against numeric targets.
 * The top flag belongs to the front side and the bottom flag to the back, and each member picks
 * its flag through IJobSheetSide.IsSheetFront at call time. A common OK sheet sets both flags and
 * is remembered, so that deleting it clears both.
 */
using System;
using ATSIICore.Sheets;

namespace ATSIICore.TargetTolerance
{
	[Serializable]
	public class OKSheetState
	{
		protected bool					m_bUsingOKSheetTop;
		protected bool					m_bUsingOKSheetBottom;
		protected bool					m_bUsingCommonOKSheet;
		protected IJobSheetSide				m_JobSheetSide;

		protected OKSheetState()
		{

		}

		public				OKSheetState(IJobSheetSide jobSheetSide)
		{
			m_JobSheetSide = jobSheetSide;
			m_bUsingOKSheetTop = false;
			m_bUsingOKSheetBottom = false;
			m_bUsingCommonOKSheet = false;
		}

		public virtual bool	RunningToOKSheet
		{
			get
			{
				if (m_JobSheetSide.IsSheetFront())
					return m_bUsingOKSheetTop;
				return m_bUsingOKSheetBottom;
			}
		}

		public virtual bool	RunningToNumbers
		{
			get
			{
				if (m_JobSheetSide.IsSheetFront())
					return !m_bUsingOKSheetTop;
				return !m_bUsingOKSheetBottom;
			}
		}

		public void			RunToOKSheet()
		{
			if (m_JobSheetSide.IsSheetFront())
				m_bUsingOKSheetTop = true;
			else
				m_bUsingOKSheetBottom = true;
		}

		public void			RunToCommonOKSheet()
		{
			m_bUsingOKSheetTop = true;
			m_bUsingOKSheetBottom = true;
			m_bUsingCommonOKSheet = true;
		}

		public void			OKSheetDeleted()
		{
			// For example, RunToCommonOKSheet followed by OKSheetDeleted clears both flags, while
			// a front-side RunToOKSheet followed by OKSheetDeleted clears only the top flag.
			if (m_bUsingCommonOKSheet)
			{
				m_bUsingOKSheetTop = false;
				m_bUsingOKSheetBottom = false;
				m_bUsingCommonOKSheet = false;
			}
			else
				RunToNumbers();
		}

		public void			RunToNumbers()
		{
			if (m_JobSheetSide.IsSheetFront())
				m_bUsingOKSheetTop = false;
			else
				m_bUsingOKSheetBottom = false;
		}
	}
}
