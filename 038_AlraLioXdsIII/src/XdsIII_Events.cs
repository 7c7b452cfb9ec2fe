/*
 * Event holds the header fields that EventManager copies from each native event. EventByteData
 * adds a byte payload and UserEvent derives from it.
 */
using System;
using System.Resources;
using System.ComponentModel;

namespace AlraLio.XdsIII
{
	[Serializable()]
	public class Event: System.ICloneable
	{
		protected uint m_uiVersion = 0;
		protected long m_lConnection = 0;
		protected uint m_uiType = 0;
		protected uint m_uiId = 0;
		protected uint m_uiSubClass = 0;
		protected uint m_uiTimeStampSec = 0;
		protected uint m_uiTimeStampMicroSec = 0;
		protected string m_strDesc = null;
		protected string m_strModuleName = null;
		protected uint m_uiModuleLineNumber = 0;

		#region Properties

		public uint Version
		{
			get { return m_uiVersion; }
			set { m_uiVersion = value; }
		}

		public long Connection
		{
			get { return m_lConnection; }
			set { m_lConnection = value; }
		}

		/// <summary>
		/// Adds the microseconds as a fraction of a second: 10 s and 250000 µs give 10.25.
		/// </summary>
		public double TimeStampTotal
		{
			get { return m_uiTimeStampSec + ((double) m_uiTimeStampMicroSec/1e6); }
		}

		public uint TimeStampSec
		{
			get { return m_uiTimeStampSec; }
			set { m_uiTimeStampSec = value; }
		}

		public uint TimeStampMicroSec
		{
			get { return m_uiTimeStampMicroSec; }
			set { m_uiTimeStampMicroSec = value; }
		}

		public uint Id
		{
			get { return m_uiId; }
			set { m_uiId = value; }
		}

		public uint SubClass
		{
			get { return m_uiSubClass; }
			set { m_uiSubClass = value; }
		}

		public string Description
		{
			get { return m_strDesc; }
			set { m_strDesc = value; }
		}

		public string ModuleName
		{
			get { return m_strModuleName; }
			set { m_strModuleName = value; }
		}

		public uint ModuleLineNumber
		{
			get { return m_uiModuleLineNumber; }
			set { m_uiModuleLineNumber = value; }
		}

		#endregion Properties

		public override string ToString()
		{
			// Id and SubClass are appended as text with no separator, so connection 5, Id 12 and
			// SubClass 3 give "UserEvent 5:123".
			return GetType().Name + " " + m_lConnection + ":" + m_uiId + m_uiSubClass;
		}

		/// <summary>
		/// MemberwiseClone is shallow, so a cloned EventByteData shares its Data array with the
		/// original.
		/// </summary>
		public Object Clone()
		{
			return(this.MemberwiseClone());
		}
	}

	[Serializable()]
	public class EventByteData: Event
	{
		private byte[] m_byData = null;

		public byte[] Data
		{
			get { return m_byData; }
			set { m_byData = value; }
		}
	}

	[Serializable()]
	public sealed class UserEvent: EventByteData
	{
	}
}
