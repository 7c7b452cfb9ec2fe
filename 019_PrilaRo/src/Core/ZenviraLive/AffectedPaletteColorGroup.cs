/*
 * Holds one kind of change (Action) for a set of palette colors: the colors currently in a target
 * palette and, where the change brings new data, the updated colors that go with them. Equality
 * compares the action and both color lists element by element through EqualsEnumerable.
 */
using System.Collections.Generic;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Utility;

namespace PrilaRo.Core.ZenviraLive
{
	public class AffectedPaletteColorGroup
	{
		public AffectedPaletteColorGroupActions Action { get; set; }

		public override string ToString()
		{
			return Action.ToString();
		}

		public IList<IColor> CurrentColors { get; set; }
		public IList<IColor> UpdatedColors { get; set; }

		#region Equality

		public bool Equals(AffectedPaletteColorGroup other)
		{
			if (other == null)
				return false;
			if (ReferenceEquals(this, other))
				return true;
			return Equals(other.Action, Action) &&
				   UpdatedColors.EqualsEnumerable(other.UpdatedColors) &&
				   CurrentColors.EqualsEnumerable(other.CurrentColors);
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			if (ReferenceEquals(this, obj))
				return true;
			if (obj.GetType() != typeof (AffectedPaletteColorGroup))
				return false;
			return Equals((AffectedPaletteColorGroup) obj);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				// Multiplying by 397 before each XOR makes the order of the fields count, and
				// unchecked lets the product wrap instead of throwing on overflow.
				int result = Action.GetHashCode();
				result = (result*397) ^ (UpdatedColors != null ? UpdatedColors.GetHashCode() : 0);
				result = (result*397) ^ (CurrentColors != null ? CurrentColors.GetHashCode() : 0);
				return result;
			}
		}

		#endregion
	}
}
