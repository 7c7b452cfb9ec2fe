namespace AlraLio.Utility
{
	/// <summary>
	/// A template (Generic) method to raise argumented events generically. This class can raise any
	/// user defined argumented event.
	/// </summary>
	public class GenericEventWithArgumentHandlerHelper
	{
		/// <summary>
		/// Method to raise the event. 
		/// </summary>
		/// <param name="handler">The generic delegate GenericEventHandler that has to be initialized 
		/// before passing here.</param>
		/// <param name="arg">The argument that should be passed to the user method while invoking.
		/// </param>
		public static void FireEvent<T>(GenericEventWithArgumentHandler<T> handler, T arg)
		{
			// Copying the delegate into a local means the null check and the call use the same
			// reference, even if the event is unsubscribed in between.
			GenericEventWithArgumentHandler<T> l_Handler = handler;
			if (l_Handler != null)
				l_Handler(arg);
		}
	}
}
