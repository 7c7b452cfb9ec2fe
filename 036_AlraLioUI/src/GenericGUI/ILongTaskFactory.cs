/*
 * Wraps an ILongTaskProcessor in an ILongTask that a wait dialog can run.
 */
namespace GenericGUI
{
	public interface ILongTaskFactory
	{
		ILongTask CreateGenericLongTask(ILongTaskProcessor longTask);
	}
}
