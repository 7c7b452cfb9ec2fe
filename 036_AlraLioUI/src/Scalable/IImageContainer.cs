using System.Drawing;

namespace AlraLio.UI.Scalable
{
	/// <summary>
	/// Summary description for IImageContainer.
	/// </summary>
	public interface IImageContainer
	{
		/// <summary>
		/// A single accessor, so a painter can take an image from any object that supplies one.
		/// </summary>
		Image GetImage();
	}
}
