using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Drawing;
using System.Runtime.InteropServices;

using AlraLio.XdsIII;
using AlraLio.ColorEnumerations;

using ATSIICore;
using ATSIICore.Inks;

// Namespace required due to conflict with ATSIICore enumerations
namespace ColorBar
{
	#region Enumerations

	/// <summary>
	/// EColorbarType
	/// </summary>
	public enum EColorbarType
	{
		SolidBar,
		NormalBar,
		/// <summary>
		/// Sentinel marking the end of the valid colorbar types; it is not itself a bar type and
		/// must stay last.
		/// </summary>
		ColorbarTypeMax
	}

	/// <summary>
	/// ValidNumberOfInkWells
	/// </summary>
	public enum EValidNumberOfInkWells
	{
		ONE_INKWELL = 1,
		TWO_INKWELLS = 2,
		THREE_INKWELLS = 3,
		/// <summary>
		/// MAX_INKWELLS is 4, one past THREE_INKWELLS, so valid counts run from 1 to 3 and anything
		/// at or above this value is out of range.
		/// </summary>
		MAX_INKWELLS = 4
	}

	/// <summary>
	/// EAlignment
	/// </summary>
	public enum EAlignment
	{
		LeftAlignment,
		RightAlignment,
		CenterAlignment,
		AutoAlignment,
		/// <summary>
		/// Sentinel counting the alignment modes; keep new modes above it so loops and range checks
		/// bounded by it still cover them.
		/// </summary>
		AlignmentMax
	}

	/// <summary>
	/// EPatchType
	/// </summary>
	[EnumValidationAttribute(typeof(EPatchType), Limit = EPatchType.MAX)]
	public enum EPatchType
	{
		/// <summary>
		/// Values are positional from 0, so inserting a member shifts every later value; append new
		/// types just before MAX, which the validation attribute uses as its limit.
		/// </summary>
		SOLID = 0,
		TINT,
		OVERPRINT,
		GRAYSOLID,
		OVERPRINTTINT,
		PAPER,
		GRAYTINT,
		NOT_USED,
		MAGIC,
		MAX
	}

	#endregion


	#region Interface Definitions

	/// <summary>
	/// IPatchReInitializer
	/// </summary>
	public interface IPatchReInitializer
	{
		void ResetPatchZones();
	}


	public interface IColorBarSegment
	{
		ArrayList Patches { get; set; }
		
		int Count { get; }
	}

	public interface IMeasuredColorBarSegment : ICollection
	{
		void Sort(IComparer comparer);

		bool DoesPatchMeasuredExist(int index);
		PatchMeasured this[int iIndex] {  get;}

		MeasuredColorBarSegment GetMeasuredColorBarSegment(int iFromPatch, int iToPatch);
	}

	public interface IPatchUtility
	{
		ColorData GetPatchColorData(Patch patch, 
									InkWellsInterface inkWells, 
									ColorData paperColor, 
									EIllumObs illObs, 
									EDensityStatus densityStatus,
									ECalSpaceType calSpaceType);
	}

	public interface IManualTrackingPositions
	{
		double X1Position { get; set; }
		double X2Position { get; set; }
		double Y1Position { get; set; }
		double Y2Position { get; set; }
	}

	#endregion


	#region Structures

	/// <summary>
	/// Contains Colorbar layout header information as recorded in ATS files.
	/// Only recorded portions of the structure are included.
	/// </summary>
    [Serializable][StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct TPatchLayoutHeader
	{
		/// <summary>
		/// Size must stay first because the struct is packed sequentially with no padding and field
		/// order decides the recorded byte layout; reordering or inserting fields changes what is
		/// read back.
		/// </summary>
		public int Size;						// MUST ALWAYS BE FIRST FIELD IN STRUCTURE!!!
		public uint NumberPatches;
		public uint OrientationAngle;
		/// <summary>
		/// An enum field here is stored as its underlying int, so the EColorbarType numbering is
		/// part of the recorded layout.
		/// </summary>
		public EColorbarType ColorbarType;
	}

	#endregion
}
