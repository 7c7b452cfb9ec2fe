/*
 * Describes how one source palette affects a target palette: which color groups change, whether
 * the target should take the source's name or color order, and the text that sums up those
 * changes. The generator fills ColorGroups and the two flags first, then writes GroupsDescription
 * from the groups. Equality compares the source palette, the flags, GroupsDescription and the
 * groups, but not Description.
 */
using System.Collections.Generic;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Utility;

namespace PrilaRo.Core.ZenviraLive
{
	public class AffectedPaletteEntryDetail
	{
		private string _description;
		private IList<AffectedPaletteColorGroup> _colorGroups;

		public AffectedPaletteEntryDetail(IPalette sourcePalette)
		{
			SourcePalette = sourcePalette;
		}

		public IPalette SourcePalette { get; private set; }
		public bool ShouldRenamePaletteFromSourcePalette { get; set; }
		public bool ShouldReorderColorsFromSourcePalette { get; set; }

		public string Description
		{
			// With no description set, the source palette's name is shown, so SourcePalette must
			// be non-null whenever Description is read without being set.
			get { return _description ?? SourcePalette.Name; }
			set { _description = value; }
		}

		public override string ToString()
		{
			return Description;
		}

		public string GroupsDescription { get; set; }

		public IList<AffectedPaletteColorGroup> ColorGroups
		{
			// The list is created on first read, so callers can Add groups without a null check.
			get { return _colorGroups ?? (_colorGroups = new List<AffectedPaletteColorGroup>()); }
			set { _colorGroups = value; }
		}

		public bool HasColorGroups
		{
			// Reads the field rather than the property, so asking whether groups exist never
			// creates an empty list.
			get { return _colorGroups != null && _colorGroups.Count > 0; }
		}

		#region Equality

		public bool Equals(AffectedPaletteEntryDetail other)
		{
			if (other == null)
				return false;
			if (ReferenceEquals(this, other))
				return true;
			// Description is left out, so two details that differ only in a custom description
			// compare equal.
			return Equals(other.SourcePalette, SourcePalette) &&
				   Equals(other.ShouldRenamePaletteFromSourcePalette, ShouldRenamePaletteFromSourcePalette) &&
				   Equals(other.ShouldReorderColorsFromSourcePalette, ShouldReorderColorsFromSourcePalette) &&
				   Equals(other.GroupsDescription, GroupsDescription) &&
				   _colorGroups.EqualsEnumerable(other._colorGroups);
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			if (ReferenceEquals(this, obj))
				return true;
			if (obj.GetType() != typeof (AffectedPaletteEntryDetail))
				return false;
			return Equals((AffectedPaletteEntryDetail) obj);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				var result = (_colorGroups != null ? _colorGroups.GetHashCode() : 0);
				result = (result*397) ^ (SourcePalette != null ? SourcePalette.GetHashCode() : 0);
				result = (result*397) ^ ShouldRenamePaletteFromSourcePalette.GetHashCode();
				result = (result*397) ^ ShouldReorderColorsFromSourcePalette.GetHashCode();
				result = (result*397) ^ (GroupsDescription != null ? GroupsDescription.GetHashCode() : 0);
				return result;
			}
		}

		#endregion
	}
}
