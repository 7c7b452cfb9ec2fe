namespace AlraLio.Utility
{
	/// <summary>
	/// A template (Generic) method to raise events generically. This class can raise any user 
	/// defined event
	/// </summary>
	public class GenericEventHandlerHelper
	{
		/// <summary>
		/// Method to raise the event. 
		/// </summary>
		/// <param name="eventHandler">The generic delegate GenericEventHandler that has to be initialized 
		/// before passing here.</param>
		public static void FireEvent(GenericEventHandler eventHandler)
		{
			// The local copy keeps the null check and the call on the same delegate.
			GenericEventHandler l_eventHandler = eventHandler;
			if (l_eventHandler != null)
				l_eventHandler();
		}
	}
}
