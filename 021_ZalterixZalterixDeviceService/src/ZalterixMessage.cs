/*
 * Holds a device message's type, name and data; the connection builds one before encoding, and the
 * decoder fills one after parsing.
 */
namespace Zalterix.ZalterixDeviceService
{
	public class ZalterixMessage
	{
		private string m_messageType;
		private string m_messageName;
		private string m_data;

		/// <summary>
		/// Fields stay null until set; the decoder assigns all three through the properties.
		/// </summary>
		public ZalterixMessage()
		{
		}
		public ZalterixMessage(string type, string name)
		{
			this.m_messageType = type;
			this.m_messageName = name;
		}
		public ZalterixMessage(string type, string name, string data)
		{
			this.m_messageType = type;
			this.m_messageName = name;
			this.m_data = data;
		}

		public string MessageType
		{
			get
			{
				return this.m_messageType;
			}
			set
			{
				this.m_messageType = value;
			}
		}

		public string MessageName
		{
			get
			{
				return this.m_messageName;
			}
			set
			{
				this.m_messageName = value;
			}
		}

		public string Data
		{
			get
			{
				return this.m_data;
			}
			set
			{
				this.m_data = value;
			}
		}
	}
}
