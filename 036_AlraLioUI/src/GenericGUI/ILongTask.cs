using System;
using System.Windows.Forms ;

namespace GenericGUI
{
	/// <summary>
	/// Summary description for ILongTask.
	/// </summary>
	public interface ILongTask
	{
		/// <summary>
		/// The argument is untyped; implementer and caller must agree on its type.
		/// </summary>
		void DoTask(Object obj);
	}
}
