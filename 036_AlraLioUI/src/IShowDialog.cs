using System.Windows.Forms;

namespace AlraLio.UI
{
	/// <summary>
	/// Summary description for IShowDialog.
	/// </summary>
	public interface IShowDialog
	{
		/// <summary>
		/// These signatures match Form.ShowDialog, so any Form implements this without extra code.
		/// </summary>
		DialogResult ShowDialog(IWin32Window window);
		DialogResult ShowDialog();
	}
}
