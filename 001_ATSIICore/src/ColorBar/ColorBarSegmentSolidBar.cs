using System;
using System.Collections;

namespace ColorBar
{
	/// <summary>
	/// A solid bar segment holds one patch definition at index 0, which every other patch copies;
	/// Add and Insert replace the whole list with the given patch.
	/// </summary>
	public class ColorBarSegmentSolidBar : ColorBarSegment
	{

		/// <summary>
		/// Patch 1 keeps the original definition and zones 2..numberZones get clones, so with 5
		/// zones of 30 mm the list holds 5 patches numbered 1 to 5, each 30 mm wide. If numberZones
		/// is 1 or less, only the original is updated.
		/// </summary>
		public void GeneratePatchDefinitionForEveryZone(int numberZones, double zoneWidth)
		{
			// update properties for the original Patch
			this.ThePatchDefinition.ZoneNumber = 1;
			this.ThePatchDefinition.WidthMM    = zoneWidth;
			this.ThePatchDefinition.PatchNumber = 1;

			// create new patchs
			for (int zoneNum = 2; zoneNum <= numberZones; zoneNum++)
			{
				Patch newPatch        = (Patch)this.ThePatchDefinition.Clone();		
				newPatch.ZoneNumber   = zoneNum;	
				newPatch.PatchNumber  = zoneNum;
				newPatch.WidthMM      = zoneWidth;

				// Inserting at zoneNum-1 keeps the list in zone order, because each earlier zone
				// has already been placed.
				this.m_Patches.Insert(zoneNum-1, newPatch);
			}
		}

		public virtual EPatchType PatchType
		{
			get 
			{
				// all patches in this segment have identical inkwells and
				// tints.  So just use the first one.
				return ThePatchDefinition.Type;
			}
		}

		public virtual int[] InkIndices
		{
			get 
			{
				// all patches in this segment have identical inkwells and
				// tints.  So just use the first one.
				return ThePatchDefinition.GetInkwellsForPatch();
			}
		}

		public virtual int[] InkTintPercentages
		{
			get 
			{
				// all patches in this segment have identical inkwells and
				// tints.  So just use the first one.
				return ThePatchDefinition.GetTintsForPatch();
			}
		}

		/// <summary>
		/// Property that indicate the number of ink wells required to print a patch for this type.
		/// </summary>
		public virtual int NumberOfInkWells 
		{
			get 
			{
				return ThePatchDefinition.NumberOfInkWells;
			}
		}

		private Patch ThePatchDefinition
		{
			get 
			{
				// Every property that reads the definition throws here when the list is empty, for
				// example after Remove.
				if( m_Patches.Count < 1 ) 
				{
					throw new ApplicationException("Solid Colorbar Segment does not contain any patches.");
				}
				return m_Patches[0] as Patch;
			}
		}

		#region Override ColorBarSegment methods

		public override ArrayList Patches 
		{
			get 
			{
				return m_Patches;
			}
			set
			{
				m_Patches = value;
			}
		}

		public override void AddRange(ColorBarSegment cbSegment)
		{
			m_Patches.AddRange(cbSegment.Patches);
		}

		/// <summary>
		/// The index is ignored. The list is cleared so the given patch becomes the sole
		/// definition.
		/// </summary>
		public override void Insert(int index, Patch patch)
		{
			m_Patches.Clear();
			m_Patches.Add(patch);
		}

		/// <summary>
		/// This clears all patches, not just the given one.
		/// </summary>
		public override void Remove(Patch patch)
		{
			m_Patches.Clear();
		}

		public override void Add(Patch patch)
		{
			m_Patches.Clear();
			m_Patches.Add(patch);
		}

		#endregion
	}
}
