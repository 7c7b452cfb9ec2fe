using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Zalterix.ZalterixDeviceService
{
	public interface IFramer
	{
		byte[] nextToken(Stream input);
		string nextToken(ref string input);
	}

	/// <summary>
	/// Cut the next token out of an Stream object using BEGIN_MESSAGE and END_MESSAGE as delimiter. 
	/// </summary>
	public class ZalterixFramer : IFramer
	{
		/// <summary>
		/// Cut the next token out of an Stream object using BEGIN_MESSAGE and END_MESSAGE as delimiter. 
		/// </summary>
		/// <param name="input">Stream object holding the unframed data.</param>
		/// <returns>Next token as byte[] array.</returns>
		public byte[] nextToken(Stream input)
		{
			return nextTokenDelimiter(input);
		}

		/// <summary>
		/// Cut the next token from the unframed data stream. 
		/// </summary>
		/// <param name="input">A string containing the unframed data.</param>
		/// <returns>The next token as string.</returns>
		public string nextToken(ref string input)
		{
			byte[] str = Encoding.UTF8.GetBytes(input);
			MemoryStream mem = new MemoryStream(str);
			byte[] token = nextTokenDelimiter(mem);
			// Whatever follows the consumed token stays in the caller's string. On no match the
			// position is reset to 0, so the whole string is kept for a later call.
			input = Encoding.UTF8.GetString(str, (int)mem.Position, str.Length - (int)mem.Position).TrimStart();
			if(token == null)
			{
				return "";
			}
			return Encoding.UTF8.GetString(token);
		}

		/// <summary>
		/// Cut the next token from the unframed data stream. 
		/// </summary>
		/// <param name="input">A stream containing the complete unframed data.</param>
		/// <returns>Token between the BEGIN_MESSAGE and the END_MESSAGE.</returns>
		public static byte[] nextTokenDelimiter(Stream input)
		{
			string pattern = "BEGIN_MESSAGE.*?END_MESSAGE";
		
			// Reads one byte to tell an exhausted stream from one with data, then steps back so
			// that byte is not lost.
			if(input.ReadByte() == -1)
				return null;
			if(input.Position > 0)
				input.Position = input.Position - 1;
	
			// Singleline lets '.' cross line breaks, and the lazy '*?' stops at the first
			// END_MESSAGE. Two messages in one buffer therefore come out as two tokens.
			Regex m = new Regex(pattern, RegexOptions.Singleline);      
			// Reads from the current position, but the array is sized by the full length. Match
			// indices therefore count from that position, not from the start of the stream.
			long start = input.Position;
			byte[] b = new Byte[input.Length];
			input.Read(b, 0, (int)input.Length);
			string s = Encoding.UTF8.GetString(b);
			Match m1 = m.Match(s);
			if(m1.Success)
			{
				int idx = Encoding.UTF8.GetByteCount(s.Substring(0, m1.Index));
				int len = Encoding.UTF8.GetByteCount(m1.Value);
				byte[] pack = new Byte[len];
				Array.Copy(b, idx, pack, 0, len);
				input.Position = start + idx + len;
				return pack;
			}
			// No complete frame yet, so the stream is rewound and the partial data waits for more
			// bytes.
			input.Position = start;
			return null;
		}
	}
}
