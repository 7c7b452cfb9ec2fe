/*
 * Creates ColorLibraryController instances, with or without a patch type; both methods are
 * virtual, so a subclass can override them to return another controller instead.
 */
namespace ColorLibrary.UI
{
	public class ColorLibraryControllerConstructor
	{
		public virtual ColorLibraryController GetColorLibraryController(ColorLibraryUserControl userControl, ColorLibraryModel colorModel, ColorBar.EPatchType patchType)
		{
			return new ColorLibraryController(userControl, colorModel, patchType);
		}

		public virtual ColorLibraryController GetColorLibraryController(ColorLibraryUserControl userControl, ColorLibraryModel colorModel)
		{
			return new ColorLibraryController(userControl, colorModel);
		}
	}
}
