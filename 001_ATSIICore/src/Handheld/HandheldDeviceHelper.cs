using System;
using System.Runtime.Serialization.Formatters.Soap;
using AlraLio.Utility.Logging;
using AlraLio.Utility;


namespace Handheld
{
	public class HandheldDeviceHelper
	{
		#region Broadcasting and listener registration	
		public event GenericEventHandler ListenerChanged;

		/// <summary>
		/// We maintain a list of all objects that want to be informed of events like "Print".
		/// When an event comes in (e.g. PrintKeyPressed), we call this function to notify
		/// those objects of the event.
		/// </summary>
		private HandheldDelegate m_handheldListeners;

		/// <summary>
		/// A multicast delegate turns null once its last handler is removed, so null means nobody
		/// is registered.
		/// </summary>
		public virtual bool HasListeners
		{
			get { return m_handheldListeners != null; }
		}

		public virtual void AddHandheldListener(HandheldDelegate del)
		{
			if (del == null)
			{
				throw new ArgumentNullException("del");
			}

			// Adding the same delegate twice registers it twice, so it gets every event twice
			// until it is removed twice.
			m_handheldListeners += del;
			GenericEventHandlerHelper.FireEvent(ListenerChanged);
		}

		public virtual void RemoveHandheldListener(HandheldDelegate del)
		{
			if (del == null)
			{
				throw new ArgumentNullException("del");
			}

			// Removing a delegate that was never added changes nothing, but ListenerChanged is
			// still raised.
			m_handheldListeners -= del;
			GenericEventHandlerHelper.FireEvent(ListenerChanged);
		}

		public virtual void RemoveAllListeners()
		{
			m_handheldListeners = null;
			GenericEventHandlerHelper.FireEvent(ListenerChanged);
		}

		public virtual void BroadcastEvents(EventHandheld handheldEvent)
		{
			try
			{
				if (m_handheldListeners != null)
				{
					try
					{
						// The invocation list is copied first so that listeners added or removed
						// during the broadcast do not affect this pass.
						Delegate[] listenerList = m_handheldListeners.GetInvocationList();
						foreach (HandheldDelegate listener in listenerList)
						{
							// Call the callback, checking the return value
							// so exceptions thrown on the client are noted.
							try
							{
								// A false return or an exception from one listener is only logged,
								// so the remaining listeners are still called.
								if (!listener(handheldEvent))
								{
									ATSIIScanLogger.LogWarning(String.Format("Handheld delegate at method [{0}] failed", listener.Method.Name));
								} // End of "Handheld delegate failed"
							}
							catch (Exception e)
							{
								ATSIIScanLogger.LogException(e);
							}
						} // End of running through each callback
					} // End of "try"
					catch (InstrumentConnectionException ice)
					{
						ATSIIScanLogger.LogException(ice);
					}
					catch (InstrumentCommandException ice)
					{
						ATSIIScanLogger.LogException(ice);
					}
				}
			}
			catch (Exception e)
			{
				ATSIIScanLogger.LogException(e);
			}
		}
		#endregion
	}
}
