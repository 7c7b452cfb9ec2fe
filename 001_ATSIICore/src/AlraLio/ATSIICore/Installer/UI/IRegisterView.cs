using System.Windows.Forms;

using AlraLio.Utility;

namespace AlraLio.ATSIICore.Installer.UI
{
	/// <summary>
	/// RegisterView is the view to the RegisterModel. It uses the IRegisterView.
	/// </summary>
	public interface IRegisterView
	{
		// The string to be displayed in the AUI Number box
		string AUINumber
		{
			// Write-only: the view shows the value, and the model keeps the real one.
			set;
		}

		// The string to be displayed in the Registration Code box
		string RegistrationCode
		{
			set;
		}

		/// <summary>
		/// This is the control to be printed when the print command is called for.
		/// </summary>
		Control PrintableControl
		{
			get;
		}

		/// <summary>
		/// The string in the license key box
		/// </summary>
		string LicenseKey
		{
			// Read-only: the view supplies the user's entry, and the model checks it when
			// LicenseKeyEnteredEvent is raised.
			get;
		}

		// Closes the window.
		void Close();

		// Events handled by this view
		event GenericEventHandler LicenseKeyEnteredEvent;
		event GenericEventHandler PrintEvent;
		event GenericEventHandler RegisterOnlineEvent;
	}
}
