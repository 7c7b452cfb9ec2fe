/*
 * Event subtype whose payload is a string; ErrorEvent derives from it.
 */
using System;
using System.Resources;

namespace AlraLio.XdsIII
{
	[Serializable()]
	public class EventStringData: Event
	{
		private string m_strData = null;

		public string Data
		{
			get { return m_strData; }
			set { m_strData = value; }
		}
	}
}
