using System.Windows.Forms;

namespace AlraLio.UI.Scalable.Form
{
	/// <summary>
	/// Summary description for IKeyCallThrough.
	/// </summary>
	public interface IKeyCallThrough
	{
        /// <summary>
        /// These names match Form.KeyPreview and Control.KeyDown, so a Form implements this as is.
        /// </summary>
        bool KeyPreview { get; set; }
        event KeyEventHandler KeyDown;
	}
}
