using System;

namespace AlraLio.Utility
{

	/// <summary>
	/// Utility class to raise event with boolean as an argument.
	/// </summary>
	public class GenericEventWithBoolHandlerHelper
	{
		/// <summary>
		/// Method to raise the event. 
		/// </summary>
		/// <param name="eventHandler">The generic delegate GenericErrorEventHandler that has to be initialized 
		/// before passing here.</param>
		/// <param name="b">The boolean that needs to be passed as an argument.</param>
		public static void FireEvent(GenericEventWithBoolHandler eventHandler, Boolean b)
		{
			// Does nothing when no handler is attached.
			GenericEventWithBoolHandler l_eventHandler = eventHandler;
			if (l_eventHandler != null)
				l_eventHandler(b);
		}
	}
}
