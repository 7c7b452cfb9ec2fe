/*
 * Converts a ColorData value into a System.Drawing.Color for display.
 */
using System.Drawing;

using ATSIICore;

namespace Util
{
	/// <summary>
	/// IColorUtility
	/// </summary>
	public interface IColorUtility
	{	
		Color GetDisplayColor( ColorData colorData );		
	}
}
