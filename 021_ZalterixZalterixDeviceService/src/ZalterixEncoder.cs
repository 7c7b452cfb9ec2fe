/*
 * Writes a ZalterixMessage as UTF-8 bytes in the BEGIN_MESSAGE to END_MESSAGE text frame that
 * ZalterixFramer cuts out and ZalterixDecoder reads; any other object gives null.
 */
using System;
using System.Text;


namespace Zalterix.ZalterixDeviceService
{
	public interface IEncoder
	{
		byte[] encode(Object o);
	}


	public class ZalterixEncoder : IEncoder
	{
		public byte[] encode(Object o)
		{
			if(o is ZalterixMessage)
			{
				ZalterixMessage msg = o as ZalterixMessage;
				string buffer;
				// Frame layout read by ZalterixDecoder: upper-case TYPE:/NAME: lines, then the
				// data between BEGIN_DATA and END_DATA.
				buffer = "BEGIN_MESSAGE" + Environment.NewLine;
				buffer += "TYPE: " + msg.MessageType + Environment.NewLine;
				buffer += "NAME: " + msg.MessageName + Environment.NewLine;
				buffer += "BEGIN_DATA" + Environment.NewLine;
				// Empty data adds no line, so the decoder reads back an empty string.
				if(msg.Data.Length > 0)
				{
					buffer += msg.Data.Trim() + Environment.NewLine; 
				}
				buffer += "END_DATA" + Environment.NewLine;
				buffer += "END_MESSAGE" + Environment.NewLine;
				return Encoding.UTF8.GetBytes(buffer);
			}
			return null;
		}
	}
}
