/*
 * Base for handheld measuring devices. It stores the port and owns a helper that keeps the
 * measurement listeners. A subclass supplies CreateEvent and calls BroadcastEvents, which builds
 * the event and passes it to the helper; any exception from either step is logged, not thrown.
 * Measurement-start notification and calibration are off by default: their properties return false
 * and their methods throw NotImplementedException. A subclass that supports them overrides the
 * property along with the methods.
 */
using System;

using AlraLio.ColorEnumerations;
using AlraLio.Utility;
using AlraLio.Utility.Logging;

namespace Handheld
{
	public abstract class HandheldDeviceBase :  IHandheldDevice, IDisposable
	{
		string m_strPort;
		HandheldDeviceHelper m_helper;

        public abstract ECalSpaceType GetDeviceCalSpaceType();
		protected abstract EventHandheld CreateEvent();
		public abstract void Disconnect();
		public abstract void Dispose();

		protected HandheldDeviceBase(string strPort)
		{
			m_strPort = strPort;
			m_helper = new HandheldDeviceHelper();
		}
		public virtual string GetPort()
		{
			return m_strPort;
		}

        /// <summary>
        /// Does nothing here; only a subclass override acts on the bytes.
        /// </summary>
        public virtual void BroadcastBytes(byte[] reflBytes, byte[] polarizedReflBytes, ECalSpaceType calSpaceType)
		{
		}
		public virtual void AddHandheldListener(HandheldDelegate del){m_helper.AddHandheldListener(del);}
		public virtual void RemoveHandheldListener(HandheldDelegate del){m_helper.RemoveHandheldListener(del);}
		public virtual void RemoveAllListeners(){m_helper.RemoveAllListeners();}
		/// <summary>
		/// Catches every exception so the calling device code keeps running; a failure in event
		/// creation or in the listeners is only logged.
		/// </summary>
		protected void BroadcastEvents()
		{
			try
			{
				EventHandheld eventHandheld = CreateEvent();
				m_helper.BroadcastEvents(eventHandheld);
			}
			catch(Exception e)
			{
				ATSIIScanLogger.LogException(e);
			}
		}
		// Indicates if this handheld device supports subscriptions to the "measurement start" event.
		// It stays false here until devices are implemented to support this notification.
		public virtual bool HandheldMeasurementStartNotificationSupported
		{
			get { return false; }
		}
		/// <summary>
		/// This and the three methods below throw unless a subclass overrides them together with
		/// HandheldMeasurementStartNotificationSupported.
		/// </summary>
		public virtual void AddHandheldMeasurementStartListener(GenericEventHandler handler)
		{
			throw new NotImplementedException("Use IsHandheldMeasurementStartNotificationSupported to check before calling.");
		}
		public virtual void RemoveHandheldMeasurementStartListener(GenericEventHandler handler)
		{
			throw new NotImplementedException("Use IsHandheldMeasurementStartNotificationSupported to check before calling.");
		}

		public virtual void RemoveAllHandheldMeasurementStartListeners()
		{
			throw new NotImplementedException("Use IsHandheldMeasurementStartNotificationSupported to check before calling.");
		}

		public virtual void BroadcastHandheldMeasurementStart()
		{
			throw new NotImplementedException("Use IsHandheldMeasurementStartNotificationSupported to check before calling.");
		}

		/// <summary>
		/// Accepts the handler and ignores it unless a subclass overrides this.
		/// </summary>
		public virtual void AddErrorEventReceivedHandler(ErrorEventHandler handler)
		{
			
		}

		public virtual bool CalibrationSupported
		{
			get { return false; }
		}

		public virtual void Calibrate()
		{
			throw new NotImplementedException("Use CalibrationSupported to check before calling.");
		}
	}
}
