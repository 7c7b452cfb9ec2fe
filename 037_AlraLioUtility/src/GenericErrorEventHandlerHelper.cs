using System;

namespace AlraLio.Utility
{
	/// <summary>
	/// Utility class to raise exception event
	/// </summary>
	public class GenericErrorEventHandlerHelper
	{
		/// <summary>
		/// Method to raise the event. 
		/// </summary>
		/// <param name="eventHandler">The generic delegate GenericErrorEventHandler that has to be initialized 
		/// before passing here.</param>
		/// <param name="exception">The exception that needs to be raised</param>
		public static void FireEvent(GenericErrorEventHandler eventHandler, Exception exception)
		{
			// A null handler means no subscribers; the exception is then dropped silently.
			GenericErrorEventHandler l_eventHandler = eventHandler;
			if (l_eventHandler != null)
				l_eventHandler(exception);
		}
	}
}
