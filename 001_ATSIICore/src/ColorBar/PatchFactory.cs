/*
 * Wraps the static creators on Patch in virtual instance methods, so callers can be given a
 * factory object whose creation methods a subclass can override. Each method passes its arguments
 * on unchanged, with width and height in millimetres, and the Grey spellings call the Gray
 * creators. All validation happens in Patch.Create.
 */
namespace ColorBar
{
	/// <summary>
	/// Factory to help the client construct patches.
	/// </summary>
	public class PatchFactory
	{
		public virtual Patch CreateSolid (int inkWellNumber, double width, double height, bool enabled, int patchNumber)
		{
			return (Patch.CreateSolid(inkWellNumber, width, height, enabled, patchNumber));
		} // CreateSolid

		public virtual Patch CreatePaper (double width, double height, bool enabled, int patchNumber)
		{
			return (Patch.CreatePaper(width, height, enabled, patchNumber));
		} // CreatePaper

		public virtual Patch CreateNotUsed (double width, double height, int patchNumber)
		{
			return (Patch.CreateNotUsed(width, height, patchNumber));
		} // CreateNotUsed

		/// <summary>
		/// percentage becomes the single tint percent, whereas a solid is fixed at 100.
		/// </summary>
		public virtual Patch CreateTint (int inkWellNumber, int percentage, double width, double height, bool enabled, int patchNumber)
		{
			return (Patch.CreateTint(inkWellNumber, percentage, width, height, enabled, patchNumber));
		} // CreateTint

		/// <summary>
		/// Passes on to Patch.CreateOverPrint, which sets both tints to 100.
		/// </summary>
		public virtual Patch CreateOverPrint (int well1, int well2, double width, double height, bool enabled, int patchNumber)
		{
			return (Patch.CreateOverPrint(well1, well2, width, height, enabled, patchNumber));
		} // CreateOverPrint

		public virtual Patch CreateGreySolid (int well1, int well2, int well3, double width, double height, bool enabled, int patchNumber)
		{
			return (Patch.CreateGraySolid(well1, well2, well3, width, height, enabled, patchNumber));
		} // CreateGreySolid

		public virtual Patch CreateGreyTint (int well1, int well2, int well3, int pct1, int pct2, int pct3, double width, double height, bool enabled, int patchNumber)
		{
			return (Patch.CreateGrayTint(well1, well2, well3, pct1, pct2, pct3, width, height, enabled, patchNumber));
		} // CreateGreyTint
	} // PatchFactory
} // ColorBar
