/*
 * Models one patch of a color bar: its size in millimetres, type, enabled flag, patch and zone
 * numbers, and parallel arrays of ink wells and tint percents. The static Create checks sizes,
 * numbering and ink-well counts per type before calling the constructor, and typed creators such
 * as CreateSolid or CreateGrayTint build the arrays for it. CreatePatch rebuilds a patch from a
 * TPatchSignature or from its separate fields. The DoesPatchCorrespond overloads match enabled
 * patches by type, wells and tints, and the signature methods turn the arrays back into a
 * TPatchSignature whose unused slots hold UNDEFINED_ZONE.
 */
using System;

using AlraLio.Utility;
using AlraLio.UI.SeriesHolder.Data;

using ATSIICore;

namespace ColorBar
{
	/// <summary>
	/// A Patch is the smallest collection of data that associates a spatial location with a type of ink, or combination of inks.
	/// If Type is PAPER, then this patch has no inks associated with it.  
	/// 
	/// For Tints and solids, inkWellNumbers and tintPercents only have 1 element.
	/// For OverPrints and OverPrintTints, inkWellNumbers and tintPercents have exactly 2 elements.
	/// For Gray Tints and Gray solids inkWellNumbers and tintPercents have exactly 3 elements
	/// </summary>
	[Serializable]
public class Patch : ICloneable, IWeightedObject
{
	/// <summary>
	/// Marks a zone that is not yet assigned; the signature code also uses it for empty ink-well
	/// and tint slots.
	/// </summary>
	public const int UNDEFINED_ZONE = -1;
	/// <summary>
	/// Three, the number of ink-well and tint slots that CreateTPatchSignature fills.
	/// </summary>
	public const int MAX_NUM_INKS = 3;
	
	#region Member Variables
	private double m_dWidthMM;
	private double m_dHeightMM;

	private EPatchType m_PatchType;
	/// <summary>
	/// Ink wells and tint percents are parallel arrays, so index i of each describes the same ink;
	/// both are null for paper and not-used patches.
	/// </summary>
	private int[] m_iInkWells;
	private int[] m_iTintPercents;
	private bool m_bEnabled;
	private int m_iPatchNumber;
	private int m_iZoneNumber;

	/// <summary>
	/// Cached signature reused by CreateTPatchSignature; m_bHasTPatchSignature records whether it
	/// has been built.
	/// </summary>
	private TPatchSignature m_tSignature;
	private Boolean m_bHasTPatchSignature;
#endregion
	
	/// <summary>
	/// Leaves every field at its default, for subclasses.
	/// </summary>
	protected Patch()
	{
	}
	
	/// <summary>
	/// Does no validation of its own, since Create performs the checks. For PAPER and NOT_USED the
	/// passed arrays are discarded, and every new patch starts with ZoneNumber set to
	/// UNDEFINED_ZONE.
	/// </summary>
	public Patch (int[] iInkWells, int[] iTintPercents, double dWidthMM, double dHeightMM, EPatchType eType, bool bEnabled,
		int iPatchNumber)
	{
		switch (eType)
		{
			case EPatchType.PAPER:
			case EPatchType.NOT_USED:
				m_iInkWells		= null;
				m_iTintPercents	= null;
				break;
			
			default:
				m_iInkWells		= iInkWells;
				m_iTintPercents	= iTintPercents;	
				break;
		}

		m_dWidthMM		= dWidthMM;
		m_dHeightMM		= dHeightMM;
		m_PatchType		= eType;
		m_bEnabled		= bEnabled;
		PatchNumber		= iPatchNumber;

		ZoneNumber		= UNDEFINED_ZONE;
		m_bHasTPatchSignature = false;	// lazy create
	}

	/// <summary>
	/// The weight used by IWeightedObject is the patch width in millimetres.
	/// </summary>
	public double GetWeight()
	{
		return WidthMM;
	}

	#region Member variable accessors

	public int PatchNumber
	{
		get { return m_iPatchNumber; }
		set { m_iPatchNumber = value;  }
	}

	public int ZoneNumber
	{
		get { return m_iZoneNumber; }
		set { m_iZoneNumber = value; }
	}

	public bool Enabled
	{
		get { return m_bEnabled;	}
		set { m_bEnabled = value;	}
	}
	#endregion
	#region Object overrides
	/// <summary>
	/// The ink-well and tint arrays are copied, so ReplaceInkWell on the clone leaves the original
	/// untouched; MemberwiseClone copies the other fields, including the cached signature, as they
	/// stand.
	/// </summary>
	public virtual object Clone ()
	{
		Patch patch = (Patch)this.MemberwiseClone();
		if (m_iInkWells != null)
		{
			patch.m_iInkWells = (int[])m_iInkWells.Clone();
		}
		if (m_iTintPercents != null)
		{
			patch.m_iTintPercents = (int[])m_iTintPercents.Clone();
		}
		return (patch);
	} // Clone

	/// <summary>
	/// Compares number, zone, size, type, enabled flag and both arrays element by element through
	/// Compare.ArrayOneDimension; the cached signature plays no part in equality.
	/// </summary>
	public override bool Equals (object obj)
	{
		Patch pCompare = obj as Patch;
		if (pCompare == null)
			return (false);

		Boolean bReturn;

		bReturn = ((this.PatchNumber	== pCompare.PatchNumber) 
			 && (this.ZoneNumber		== pCompare.ZoneNumber)
			 && (this.m_dWidthMM		== pCompare.m_dWidthMM)
			 && (this.m_dHeightMM		== pCompare.m_dHeightMM)
			 && (this.m_PatchType		== pCompare.m_PatchType)
			 && (this.Enabled			== pCompare.Enabled)
			 && (Compare.ArrayOneDimension(this.m_iInkWells,    pCompare.m_iInkWells))
			 && (Compare.ArrayOneDimension(this.m_iTintPercents, pCompare.m_iTintPercents)));		 

		return (bReturn);		
	} // Equals
	#endregion Object overrides
		#region Accessors
	/// <summary>
	/// Recomputes the signature from the current type and arrays on every call.
	/// </summary>
	public virtual TPatchSignature GetTPatchSignature ()
	{
		return CreateTPatchSignature ();
	}
	
	protected virtual TPatchSignature CreateTPatchSignature ()
	{
		// The first call builds the signature; later calls reset the same field to undefined slots
		// before refilling it.
		if (m_bHasTPatchSignature == false)
		{
			m_tSignature = new TPatchSignature (Type, UNDEFINED_ZONE, UNDEFINED_ZONE, UNDEFINED_ZONE, UNDEFINED_ZONE, UNDEFINED_ZONE, UNDEFINED_ZONE);
			m_bHasTPatchSignature = true;
		}
		else
		{
			m_tSignature.PatchType		= this.Type;
			m_tSignature.IInkWell1		= UNDEFINED_ZONE;
			m_tSignature.IInkWell2		= UNDEFINED_ZONE;
			m_tSignature.IInkWell3		= UNDEFINED_ZONE;
			m_tSignature.ITintPercent1	= UNDEFINED_ZONE;
			m_tSignature.ITintPercent2	= UNDEFINED_ZONE;
			m_tSignature.ITintPercent3	= UNDEFINED_ZONE;
		}

		// Wells come through GetInkwellsForPatch, which a subclass may override, and tints through
		// GetTintsForPatch. Example: an overprint of wells 2 and 5 fills slots 1 and 2 with 2/100
		// and 5/100 and leaves slot 3 at UNDEFINED_ZONE.
		int[] aIWs = GetInkwellsForPatch ();
		// Patches without wells, such as paper, keep only the type in their signature.
		if (aIWs == null || aIWs.Length == 0)
			return m_tSignature;

		if (aIWs.Length >= 1)
		{
			m_tSignature.IInkWell1		= aIWs[0];			
			m_tSignature.ITintPercent1	= GetTintsForPatch ()[0];
		}
		if (aIWs.Length >= 2)
		{
			m_tSignature.IInkWell2		= aIWs[1];			
			m_tSignature.ITintPercent2	= GetTintsForPatch ()[1];			
		}
		if (aIWs.Length >= 3)
		{
			m_tSignature.IInkWell3		= aIWs[2];
			m_tSignature.ITintPercent3	= GetTintsForPatch ()[2];
		}
	
		return m_tSignature;
	} // CreateTPatchSignature

	 
	/// <summary>
	/// Virtual, so a subclass can change the width and with it the weight from GetWeight.
	/// </summary>
	public virtual double WidthMM
	{
		get { return m_dWidthMM; }
		set { m_dWidthMM = value;	}
	}

	public double HeightMM
	{
		get { return m_dHeightMM; }
		set { m_dHeightMM = value; }
	}

	public EPatchType Type
	{
		get { return m_PatchType; }
		set { m_PatchType = value; }
	}
	#endregion

	#region Comparisons

	/// <summary>
	/// True only for an enabled patch whose type, ink wells and tints all match element by element;
	/// any exception during the comparison yields false.
	/// </summary>
	public virtual bool DoesPatchCorrespond (EPatchType attType, int[] iInkWellNumberes, int[] iTintPercents)
	{
		try
		{
			if (Enabled == false)
				return (false);

			if (DoesPatchCorrespond (attType, iInkWellNumberes) == false)
				return (false);

			if (Compare.ArrayOneDimension(iTintPercents, m_iTintPercents) == false)
				return (false);

			return (true);
		}
		catch
		{
			return false;
		}
	} // DoesPatchCorrespond

	/// <summary>
	/// Compares only the first ink well and the first tint, so for multi-ink patches it checks just
	/// the first ink alongside the type.
	/// </summary>
	public virtual bool DoesPatchCorrespond (EPatchType patchType, int iInkWellNumber, int iTintPercent)
	{
		try
		{
			// only compare if this patch is enabled.
			// comparing patches that are dis-enabled is just a waste.
			if (Enabled == false)
				return (false);

			if (Type != patchType)
				return (false);

			// A null array, as on paper or not-used patches, never matches.
			if (this.m_iInkWells == null || iInkWellNumber != m_iInkWells[0])
				return (false);

			if (this.m_iTintPercents == null || iTintPercent != m_iTintPercents[0])
				return (false);

			return (true);
		}
		catch
		{
			return false;
		}
	} // DoesPatchCorrespond

	/// <summary>
	/// Matches ink wells without tints: true for an enabled patch of the given type whose well
	/// array matches through Compare.ArrayOneDimension.
	/// </summary>
	public virtual bool DoesPatchCorrespond (EPatchType attType, int[] iInkWellNumberes)
	{
		try
		{
			if (Enabled == false)
				return (false);

			if (Type != attType)
				return (false);

			if (Compare.ArrayOneDimension(iInkWellNumberes, m_iInkWells) == false)
				return (false);

			return (true);						
		}
		catch
		{
			return false;
		}
	} // DoesPatchCorrespond
	#endregion
	#region Patch Creation Methods
	/// <summary>
	/// Magic patches carry no inks and are created disabled; CreatePatch has no MAGIC case and
	/// throws for it.
	/// </summary>
	public static Patch CreateMagic (double dWidthMM, double dHeightMM, int iPatchNumber)
	{
		return (Create (null, null, dWidthMM, dHeightMM, EPatchType.MAGIC, false, iPatchNumber));
	}
	
	/// <summary>
	/// Not-used patches are always created disabled.
	/// </summary>
	public static Patch CreateNotUsed (double dWidthMM, double dHeightMM, int iPatchNumber)
	{
		return (Create (null, null, dWidthMM, dHeightMM, EPatchType.NOT_USED, false, iPatchNumber));		
	}

	public static Patch CreatePaper (double dWidthMM, double dHeightMM, bool bEnabled, int iPatchNumber)
	{
		return (Create(null, null, dWidthMM, dHeightMM, EPatchType.PAPER, bEnabled, iPatchNumber));		
	}

	/// <summary>
	/// A solid is a single ink at 100 percent tint.
	/// </summary>
	public static Patch CreateSolid (int iInkWellNumber, double dWidthMM, double dHeightMM, bool bEnabled, int iPatchNumber)
	{					
		int[] iinkWells = new int[] {iInkWellNumber};
		int[] iPctTint = new int[] {100};
		
		return (Create(iinkWells, iPctTint, dWidthMM, dHeightMM, EPatchType.SOLID, bEnabled, iPatchNumber));
	}

	public static Patch CreateTint (int iInkWellNumber, int iTintPercent, double dWidthMM, double dHeightMM, bool bEnabled,
		int iPatchNumber)
	{
		int[] iInkWells = new int[] {iInkWellNumber};
		int[] iPctTint = new int[] {iTintPercent};
		
		return (Create(iInkWells, iPctTint, dWidthMM, dHeightMM, EPatchType.TINT, bEnabled, iPatchNumber));
	}

	/// <summary>
	/// Both inks are set to 100 percent; CreateOverPrintTint takes explicit percents instead.
	/// </summary>
	public static Patch CreateOverPrint (int iInkWellNumber1, int iInkWellNumber2, double dWidthMM, double dHeightMM,
		bool bEnabled, int iPatchNumber)
	{		
		int[] iInkWells = new int[] {iInkWellNumber1, iInkWellNumber2};
		int[] iTintPercents = new int[] {	100, 100 };
		
		return (Create(iInkWells, iTintPercents, dWidthMM, dHeightMM, EPatchType.OVERPRINT, bEnabled, iPatchNumber));

	}

	public static Patch CreateOverPrintTint (int iInkWellNumber1, int iInkWellNumber2, int iTintPercent1, int iTintPercent2,
		double dWidthMM, double dHeightMM, bool bEnabled, int iPatchNumber)
	{		
		int[] iInkWells = new int[] {iInkWellNumber1, iInkWellNumber2};
		int[] iTintPercents = new int[] {iTintPercent1, iTintPercent2};
			
		return (Create(iInkWells, iTintPercents, dWidthMM, dHeightMM, EPatchType.OVERPRINTTINT, bEnabled, iPatchNumber));
	}

	/// <summary>
	/// Example: wells 1, 2 and 3 give ink wells {1,2,3} and tints {100,100,100}.
	/// </summary>
	public static Patch CreateGraySolid (int iInkWellNumber1, int iInkWellNumber2, int iInkWellNumber3, double dWidthMM,
		double dHeightMM, bool bEnabled, int iPatchNumber)
	{
		int[] iInkWells		 = new int[] {iInkWellNumber1, iInkWellNumber2, iInkWellNumber3};
		int[] iTintPercents = new int[] {100, 100, 100};

		return (Create(iInkWells, iTintPercents, dWidthMM, dHeightMM, EPatchType.GRAYSOLID, bEnabled, iPatchNumber));
	}

	public static Patch CreateGrayTint (int iInkWellNumber1, int iInkWellNumber2, int iInkWellNumber3, int iTintPercent1,
		int iTintPercent2, int iTintPercent3, double dWidthMM, double dHeightMM, bool bEnabled, int iPatchNumber)
	{
		int[] iInkWells = new int[] {iInkWellNumber1, iInkWellNumber2, iInkWellNumber3};
		int[] iTintPercents = new int[] {iTintPercent1, iTintPercent2, iTintPercent3};

		return (Create(iInkWells, iTintPercents, dWidthMM, dHeightMM, EPatchType.GRAYTINT, bEnabled, iPatchNumber));
	}
	
	/// <summary>
	/// Null arrays are accepted, but empty arrays and a negative patch number, width or height are
	/// rejected with ArgumentException. Solids and tints must have an ink-well array. Overprint and
	/// gray types have their well count checked only when the array is non-null, and tint arrays
	/// are never checked against the well count.
	/// </summary>
	public static Patch Create (int[] iInkWells, int[] iTintPercents, double dWidthMM, double dHeightMM, EPatchType eType, bool bEnabled,
		int iPatchNumber)
	{
		if(iInkWells != null && iInkWells.Length <= 0)
		{
			throw new ArgumentException (string.Format("InkWell CAN'T be size 0 on patch {0}." ,iPatchNumber));
		}
		
		if(iTintPercents != null && iTintPercents.Length <= 0)
		{
			throw new ArgumentException (string.Format("TintPercents CAN'T be size 0 on patch {0}.", iPatchNumber));
		}

		if(iPatchNumber < 0)
		{
			// This message alone goes through the localized resource bundle; the others are plain
			// format strings.
			throw new ArgumentException ( ResourceBundleATSIICore.GetResourceBundle().GetString(
				"Patch Number can't be negative."));
		}

		if(dWidthMM < 0d)
		{
			throw new ArgumentException ( string.Format("Patch width can't be negative on patch {0}.", iPatchNumber));
		}

		if(dHeightMM < 0d)
		{
			throw new ArgumentException ( string.Format("Patch height can't be negative on patch {0}.", iPatchNumber));		
		}
		
		// A one-element array passes this test without any further element being read.
		if(eType == EPatchType.SOLID || eType == EPatchType.TINT)
		{
			if (iInkWells == null || (iInkWells != null && iInkWells.Length != 1 && iInkWells[1] != Patch.UNDEFINED_ZONE && iInkWells[2] != Patch.UNDEFINED_ZONE))
			{
				throw new ArgumentException ( string.Format("Patch number: {0} is specified as a Solid/Tint, but does not have exactly 1 inkwell.",iPatchNumber));
			}
		}

		if(eType == EPatchType.OVERPRINT)
		{
			if (iInkWells != null && iInkWells.Length != 2)
			{
				throw new ArgumentException ( string.Format("Patch number: {0} is specified as an Overprint, but does not have 2 inkwells.",iPatchNumber));
			}
		}

		if(eType == EPatchType.OVERPRINTTINT)
		{
			if (iInkWells != null && iInkWells.Length != 2)
			{
				throw new ArgumentException ( string.Format("Patch number: {0} is specified as an OverprintTint, but does not have 2 inkwells.",iPatchNumber));
			}
		}

		if(eType == EPatchType.GRAYSOLID || eType == EPatchType.GRAYTINT)
		{
			if (iInkWells != null && iInkWells.Length != 3)
			{
				throw new ArgumentException ( string.Format("Patch number: {0} is specified as a GrayTint/GraySolid, but does not have 3 inkwells.",iPatchNumber));
			}			
		}
		return (new Patch(iInkWells, iTintPercents, dWidthMM, dHeightMM, eType, bEnabled, iPatchNumber));				
		
	} // Create
	
	/// <summary>
	/// Rebuilds a patch from a signature by passing its type and all three well and tint slots;
	/// each typed creator uses only the slots it needs.
	/// </summary>
	public static Patch CreatePatch (TPatchSignature tps, double dWidthMM, double dHeightMM, bool bEnabled, int iPatchNumber)
	{
		return (CreatePatch (tps.PatchType, tps.IInkWell1, tps.IInkWell2, tps.IInkWell3, tps.ITintPercent1, tps.ITintPercent2, tps.ITintPercent3,
			dWidthMM, dHeightMM, bEnabled, iPatchNumber));
	} // CreatePatch

	/// <summary>
	/// Dispatches on type and ignores the slots that type does not use; MAGIC and any other type
	/// not listed throw ArgumentException.
	/// </summary>
	public static Patch CreatePatch (EPatchType patchType, int iInkWellNumber1, int iInkWellNumber2, int iInkWellNumber3, int iTintPercent1, int iTintPercent2, int iTintPercent3, double dWidthMM, double dHeightMM, bool bEnabled, int iPatchNumber)
	{
		Patch patch = null;
		switch (patchType)
		{
			case EPatchType.SOLID			:
				patch = CreateSolid (iInkWellNumber1, dWidthMM, dHeightMM, bEnabled, iPatchNumber);
				break;
			case EPatchType.TINT			:
				patch = CreateTint (iInkWellNumber1, iTintPercent1, dWidthMM, dHeightMM, bEnabled, iPatchNumber);
				break;
			case EPatchType.OVERPRINT		:
				patch = CreateOverPrint (iInkWellNumber1, iInkWellNumber2, dWidthMM, dHeightMM, bEnabled, iPatchNumber);
				break;
			case EPatchType.OVERPRINTTINT	:
				patch = CreateOverPrintTint (iInkWellNumber1, iInkWellNumber2, iTintPercent1, iTintPercent2, dWidthMM, dHeightMM, bEnabled, iPatchNumber);
				break;
			case EPatchType.GRAYSOLID		:
				patch = CreateGraySolid (iInkWellNumber1, iInkWellNumber2, iInkWellNumber3, dWidthMM, dHeightMM, bEnabled, iPatchNumber);
				break;
			case EPatchType.GRAYTINT		:
				patch = CreateGrayTint (iInkWellNumber1, iInkWellNumber2, iInkWellNumber3, iTintPercent1, iTintPercent2, iTintPercent3, dWidthMM, dHeightMM, bEnabled, iPatchNumber);
				break;
			case EPatchType.PAPER			:
				patch = CreatePaper (dWidthMM, dHeightMM, bEnabled, iPatchNumber);
				break;
			case EPatchType.NOT_USED		:
				patch = CreateNotUsed (dWidthMM, dHeightMM, iPatchNumber);
				break;
			default	:
				throw new ArgumentException (string.Format("Patch type {0} is not supported.", patchType));
		}
		return (patch);
	} // CreatePatch
#endregion

	/// <summary>
	/// Returns the internal array, not a copy, so a caller's changes alter this patch; a subclass
	/// may override it.
	/// </summary>
	public virtual int[] GetInkwellsForPatch ()
	{
		return (m_iInkWells);
		
	} // GetInkwellsForPatch
	
	/// <summary>
	/// Also returns the internal array, which is null when the patch has no inks.
	/// </summary>
	public int[] GetTintsForPatch ()
	{
		return (m_iTintPercents);		
	}

	/// <summary>
	/// Zero when there are no ink wells, as for paper.
	/// </summary>
	public int NumberOfInkWells
	{
		get
		{
			return (m_iInkWells == null) ? 0 : m_iInkWells.Length;		
		}	
	} // NumberOfInkWells

	/// <summary>
	/// Changes one well in place; a null array or an index at or past the array's length throws
	/// ArgumentException. The signature picks up the change on the next GetTPatchSignature call.
	/// </summary>
	public void ReplaceInkWell (int iInkWellIndexOfPatch, int iNewInkwell)
	{
		if(m_iInkWells != null && iInkWellIndexOfPatch < m_iInkWells.Length)
		{
			m_iInkWells[iInkWellIndexOfPatch] = iNewInkwell;
		}
		else
		{
			throw new ArgumentException ( string.Format("InkWellIndex: {0} is invalid for this patch.", 
				iInkWellIndexOfPatch));
		}
	} // ReplaceInkWell
} // class Patch
} // namespace
