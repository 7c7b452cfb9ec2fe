using System;

namespace ATSIICore.Password
{
	/// <summary>
	/// The logic for handling consistent changes to the password.
	/// </summary>
	public class ChangePasswordLogic :  IChangePasswordLogic
	{
		private IChangePasswordModel m_changePasswordModel;

		/// <summary>
		/// Constructor with interface to yet unknown implementation of model for persisting
		/// or retriving passwords is used by dependency mechanism.
		/// </summary>
		public ChangePasswordLogic(IChangePasswordModel changePasswordModel)
		{
			// The model is checked once here, so UpdatePassword never has to test it for null.
			if (changePasswordModel == null)
				throw new ArgumentNullException("changePasswordModel");

			m_changePasswordModel = changePasswordModel;
		}


		/// <summary>
		/// This method will only try to change the password if the current one
		/// is valid, and the changed / comfirmed passwords are valid and the same.
		/// It's necessary to make a combined decision about dropping out early
		/// so a security expert can't have constractive access to the privates.
		/// </summary>
		public EChangePasswordState UpdatePassword(string strCurrentPassword, string strChangedPassword, string strValidatedPassword)
		{
			Password currPassword = new Password(strCurrentPassword);
			Password chgPassword = new Password(strChangedPassword);
			Password valPassword = new Password(strValidatedPassword);


			EChangePasswordState tempReturnState;

			// changed passwords must be equal
			if (chgPassword.Equals(valPassword) == false)
				tempReturnState = EChangePasswordState.MISMATCH;
			// the current password must be valid
			else if (m_changePasswordModel.SubmitPassword(currPassword) == false)
				tempReturnState = EChangePasswordState.INVALID;
			else
			{
				m_changePasswordModel.ChangePassword(chgPassword);
				tempReturnState = EChangePasswordState.SUCCESS;
			}
			return tempReturnState;
		}
	}
}
