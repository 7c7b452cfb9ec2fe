using System.Drawing;

namespace AlraLio.ColorContainer
{
	/// <summary>
	/// Summary description for IColorContainer.
	/// </summary>
	public interface IColorContainer 
	{
		/// <summary>
		/// Group name, own name and Color are read through separate calls.
		/// </summary>
		string	GetColorGroupName();
		string	GetColorName();
		Color	GetColor();
	}
}
