/*
 * Keeps measurement-start listeners in one multicast delegate. Its members mirror the
 * measurement-start members of HandheldDeviceBase and report support as true.
 */
using AlraLio.Utility;

namespace Handheld
{
    public class HandheldDeviceStartHelper
    {
        private GenericEventHandler m_listeners;

        public virtual bool HandheldMeasurementStartNotificationSupported
        {
            get { return true; }
        }

        public virtual void AddHandheldMeasurementStartListener(AlraLio.Utility.GenericEventHandler handler)
        {
            // Combining appends the handler. Removing with -= drops the last matching occurrence,
            // and removing every handler leaves the field null.
            m_listeners += handler;
        }

        public virtual void RemoveHandheldMeasurementStartListener(AlraLio.Utility.GenericEventHandler handler)
        {
            m_listeners -= handler;
        }

        public virtual void RemoveAllHandheldMeasurementStartListeners()
        {
            m_listeners = null;
        }

        public virtual void BroadcastHandheldMeasurementStart()
        {
            GenericEventHandlerHelper.FireEvent(m_listeners);
        }
    }
}
