namespace AlraLio.Utility
{
	/// <summary>
	/// Utility class to raise event with string as an argument.
	/// </summary>
	public class GenericEventWithStringHandlerHelper
	{
		/// <summary>
		/// Method to raise the event. 
		/// </summary>
		/// <param name="eventHandler">The generic delegate GenericErrorEventHandler that has to be initialized 
		/// before passing here.</param>
		/// <param name="str">The string that needs to be passed as an argument.</param>
		public static void FireEvent(GenericEventWithStringHandler eventHandler, string str)
		{
			// Does nothing when no handler is attached.
			GenericEventWithStringHandler l_eventHandler = eventHandler;
			if (l_eventHandler != null)
				l_eventHandler(str);
		}
	}
}
