/*
 * Adds a wait dialog that runs an ILongTask with an argument to the error-showing contract.
 */
using System;

namespace GenericGUI
{
	public interface IShowerWait : IErrorShower
	{
		void ShowWaitDialog(ILongTask longTask, Object obj, String strTitle);
	}
}
