using System;

namespace GenericGUI
{
	/// <summary>
	/// Summary description for ILongTaskProcessor.
	/// </summary>
	public interface ILongTaskProcessor
	{
		/// <summary>
		/// Same untyped object as ILongTask.DoTask; both sides must agree on its type.
		/// </summary>
		void ProcessLongTask(Object obj);
	}
}
