using System.Text;
using System.Windows.Forms;
using AlraLio.Localization;

namespace AlraLio.Help.UI
{
	public class HelpShower : GenericGUI.Shower
	{
		private readonly bool m_bUse800x600;

		public HelpShower( IWin32Window parent, bool bUse800x600 ) : base( parent)
		{
			m_bUse800x600 = bUse800x600;
		}

		protected HelpShower() : base()
		{
			// Hidden constructor
		}

		/// <summary>
		/// Creates the help dialog (which can take a while as the browser needs to be initialized) and then shows it.
		/// </summary>
		/// <param name="strUrl"></param>
		public virtual void PopupHelpDialog( string strUrl )
		{
			DlgHelp helpDialog = CreateDlgHelp( strUrl );
			// The dialog is modal, so this returns only after the user closes it.
			helpDialog.ShowDialog( m_parent );
		}

		/// <summary>
		/// Creates the help dialog. Since browser initialization takes a while, the creation can be very slow.
		/// </summary>
		/// <param name="strUrl"></param>
		/// <returns></returns>
		private DlgHelp CreateDlgHelp( string strUrl)
		{
			DlgHelp helpDialog = null;
			try
			{
				// The hourglass covers the slow browser setup. The finally clears it even if a
				// dialog constructor throws, and that exception then reaches the caller with
				// nothing shown.
				HourglassVisible = true;

				string	strTitle = ResourceBundleHelp.GetResourceBundle().GetString("HELP");

				// Only the public constructor can set this flag. The protected one leaves it
				// false, so the plain DlgHelp is used.
				if ( m_bUse800x600 == true)
				{
					helpDialog = new DlgHelp800x600( strTitle, strUrl);
				}
				else
				{
					helpDialog = new DlgHelp( strTitle, strUrl);
				}
			}
			finally
			{
				HourglassVisible = false;
			}

			return helpDialog;
		}


		/// <summary>
		/// Creates the help dialog (which can take a while as the browser needs to be initialized) and then shows it.
		/// For pages that take advantage of this flavor of the method the title in the help dialog will be something else
		/// besides 'Help' since there are no URLs for this dialog. And, the previous/next navigation buttons will not
		/// be visible.
		/// </summary>
		public virtual void PopupHelpDialogWithNoNavigation( string strTitle, string strUrl )
		{
			DlgHelp helpDialog = CreateDlgHelp( strUrl);

			// No navigation for this type (just the "X" is available).
			helpDialog.NextVisible = false;
			// These are set after creation and before ShowDialog, so the dialog opens without
			// navigation and with the caller's title instead of the localized HELP string.
			helpDialog.PreviousVisible = false;
			helpDialog.TitleText = strTitle;
			
			helpDialog.ShowDialog( m_parent);
		}
	}
}
