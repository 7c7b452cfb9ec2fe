/*
 * Turns one framed message's UTF-8 bytes back into a ZalterixMessage, pulling the TYPE: and NAME:
 * lines and the text between BEGIN_DATA and END_DATA out with regular expressions; the Stream
 * overload reads the whole stream and passes the bytes on.
 */
using System;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;


namespace Zalterix.ZalterixDeviceService
{
	public interface IDecoder
	{
		object decode(Stream source);
		object decode(byte[] packet);
	}

	public class ZalterixDecoder : IDecoder
	{
		public object decode(Stream source)
		{
			byte[] buffer = new byte[source.Length];
			source.Read(buffer, 0, (int)source.Length);
			return this.decode(buffer);
		}
		
		public object decode(byte[] package)
		{
			string buffer = Encoding.UTF8.GetString(package);

			Regex regexType = new Regex("TYPE: .*");
			Regex regexName = new Regex("NAME: .*");
			Regex regexData = new Regex("BEGIN_DATA.*?END_DATA", RegexOptions.Singleline);

			Match typeMatch = regexType.Match(buffer);
			Match nameMatch = regexName.Match(buffer);
			Match dataMatch = regexData.Match(buffer);

			if(typeMatch.Success && nameMatch.Success && dataMatch.Success)
			{
				ZalterixMessage msg = new ZalterixMessage();
				// Without Singleline the match stops at the line end, so "TYPE: GetValues\r" trims
				// to "GetValues".
				msg.MessageType = typeMatch.Value.Replace("TYPE:", "").Trim();
				msg.MessageName = nameMatch.Value.Replace("NAME:", "").Trim();
				msg.Data = dataMatch.Value.Replace("BEGIN_DATA", "").Replace("END_DATA", "").Trim();
				return msg;
			}
			// Any missing part yields null, which the connection skips.
			return null;
		}
	}
}
