using System;
using AlraLio.ColorEnumerations;
using AlraLio.ColorMath;
using AlraLio.Utility;
using AlraLio.XdsIII;
using ATSIICore;

namespace Handheld
{
	/// <summary>
	/// A SpectroEye on a serial port. Each measurement it sends (31 reflectances as text) is
	/// announced to the measurement start listeners, transformed from the SpectroEye's
	/// calibration space into the system's current one and broadcast as an EventHandheld.
	/// </summary>
	public class HandheldDeviceSpectroEye : HandheldDeviceBase
	{
		private readonly HandheldDeviceStartHelper m_startHelper;
		private readonly SpectroEyeDriverConnectionManager m_connectionManager;
		private readonly ILorroRoTransform m_calSpaceTransform;
		private readonly ICurrentSystemCalSpaceType m_currentCalSpaceTypeHolder;
		private readonly MessageReceivedDelegate m_messageReceived;
		private double[] m_lastRefls;

		protected HandheldDeviceSpectroEye() : base(null)
		{
		}

		public HandheldDeviceSpectroEye(HandheldDeviceStartHelper startHelper, SpectroEyeDriverConnectionManager connectionManager,
			string strPort, ILorroRoTransform calSpaceTransform, ICurrentSystemCalSpaceType currentCalSpaceTypeHolder)
			: base(strPort)
		{
			m_startHelper = startHelper;
			m_connectionManager = connectionManager;
			m_calSpaceTransform = calSpaceTransform;
			m_currentCalSpaceTypeHolder = currentCalSpaceTypeHolder;
			m_connectionManager.Connect(strPort);
			m_messageReceived = OnMessageReceived;
			m_connectionManager.AddMessageReceivedListener(m_messageReceived);
		}

		private void OnMessageReceived(MessageReceivedEvent messageReceivedEvent)
		{
			EventByteData byteData = messageReceivedEvent;
			if (byteData == null || byteData.Data == null || byteData.Data.Length <= 2)
			{
				return;
			}
			m_startHelper.BroadcastHandheldMeasurementStart();
			m_lastRefls = InstrumentHandheld5XX.ParseCommandResponse(byteData.Data);
			BroadcastEvents();
		}

		/// <summary>
		/// The SpectroEye measures in the former XR calibration space.
		/// </summary>
		public override ECalSpaceType GetDeviceCalSpaceType()
		{
			return ECalSpaceType.FORMER_XR;
		}

		protected override EventHandheld CreateEvent()
		{
			ECalSpaceType eCalSpaceType = m_currentCalSpaceTypeHolder.CurrentCalSpace;
			double[] refls = m_calSpaceTransform.TransformSpectralData(m_lastRefls, GetDeviceCalSpaceType(), eCalSpaceType, false);
			return new EventHandheld(new HandheldData(refls, null, eCalSpaceType));
		}

		public override bool HandheldMeasurementStartNotificationSupported
		{
			get { return m_startHelper.HandheldMeasurementStartNotificationSupported; }
		}

		public override void AddHandheldMeasurementStartListener(GenericEventHandler handler)
		{
			m_startHelper.AddHandheldMeasurementStartListener(handler);
		}

		public override void RemoveHandheldMeasurementStartListener(GenericEventHandler handler)
		{
			m_startHelper.RemoveHandheldMeasurementStartListener(handler);
		}

		public override void RemoveAllHandheldMeasurementStartListeners()
		{
			m_startHelper.RemoveAllHandheldMeasurementStartListeners();
		}

		public override void BroadcastHandheldMeasurementStart()
		{
			m_startHelper.BroadcastHandheldMeasurementStart();
		}

		public override void Disconnect()
		{
			m_connectionManager.Disconnect();
		}

		public override void Dispose()
		{
			if (m_connectionManager != null)
			{
				m_connectionManager.RemoveMessageReceivedListener(m_messageReceived);
				m_connectionManager.Dispose();
			}
		}
	}
}
