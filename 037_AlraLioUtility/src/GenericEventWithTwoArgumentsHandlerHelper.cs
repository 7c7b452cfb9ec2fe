namespace AlraLio.Utility
{
	/// <summary>
	/// A template (Generic) method to raise argumented events generically. This class can raise any
	/// user defined argumented event.
	/// </summary>
	public class GenericEventWithTwoArgumentsHandlerHelper
	{
		/// <summary>
		/// Method to raise the event. 
		/// </summary>
		/// <param name="handler">The generic delegate GenericEventHandler that has to be initialized 
		/// before passing here.</param>
		/// <param name="arg">The argument that should be passed to the user method while invoking.
		/// </param>
		/// <param name="arg2">The second argument that should be passed to the user method while invoking.
		/// </param>
		public static void FireEvent<T,V>(GenericEventWithTwoArgumentsHandler<T,V> handler, T arg, V arg2)
		{
			// The delegate is copied once, so a handler removed on another thread cannot make the
			// call hit null after the check.
			GenericEventWithTwoArgumentsHandler<T,V> l_Handler = handler;
			if (l_Handler != null)
				l_Handler(arg, arg2);
		}
	}
}
