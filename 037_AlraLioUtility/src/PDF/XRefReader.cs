using System;
using System.Text;
using System.IO;
using System.Collections;
using System.Collections.Generic;

namespace AlraLio.Utility.PDF
{
	public class XRefReader
	{
		public XRefReader()
		{
		}

		/// <summary>
		/// Returns one address per in-use object number, ordered by object number.
		/// </summary>
		public virtual List<long> FindUniqueNonFreeOffsets(Stream stream)
		{
			Hashtable map = new Hashtable();
			HashSet<long> visitedOffsets = new HashSet<long>();
			long offset = GetFirstXRefOffset(stream);

			// each cross-reference section is read once; a /Prev chain that
			// leads back to a section already read ends the walk
			while (offset != 0 && visitedOffsets.Add(offset))
				offset = ProcessXRef(stream, offset, map);

			return GetAddressList(map);
		}

		/// <summary>
		/// Reads backwards from the end of the file, so the matched 'startxref' is the last one in
		/// the file.
		/// </summary>
		private static long GetFirstXRefOffset(Stream stream)
		{
			// seek to the end
			stream.Seek(0, SeekOrigin.End);

			// read sequentially backwards from the end, searching
			// for the word 'startxref'
			char[] buffer = new Char[9]; // circular buffer
			int i=0, count=0;
			// Bytes are read backwards, so the oldest character in the buffer (at i) is the one
			// nearest the end; reading the buffer from i gives the keyword reversed.
			while (! FoundXRef(buffer, i))
			{
				stream.Position -= 1;
				buffer[i] = (char) stream.ReadByte();
				// The position ends one byte before each read, so after the match it rests on the
				// 's' of 'startxref'.
				stream.Position -= 1;
				i = UpdateIndex(buffer.Length, i);
				count++;
			}

			// read the remaining characters to get the entire xref string;
			// note that we don't have random access to the buffer's characters.
			byte[] raw = new byte[count];
			// count is the number of bytes from 's' to the end of the file, so this reads
			// 'startxref', the offset line and anything after it.
			stream.Read(raw, 0, raw.Length);

			// the second line holds the offset number
			string[] tokens = (new System.Text.ASCIIEncoding()).GetString(raw).Split(new char[]{'\r', '\n'}, StringSplitOptions.RemoveEmptyEntries);

			// convert and cast to long
			return int.Parse(tokens[1]);
		}

		private static bool FoundXRef(char[] result, int index)
		{
			// The keyword reversed, matching the order of the circular buffer.
			char[] searchPattern = "ferxtrats".ToCharArray();
			for (int i = 0; i < searchPattern.Length; i++)
			{
				if(result[index] != searchPattern[i]) return false;
				index = UpdateIndex(result.Length, index);
			}
			return true;
		}

		private static int UpdateIndex(int numberInCircle, int index)
		{
			index ++;
			if (index == numberInCircle) index = 0;
			return index;
		}

		struct XRefRow
		{
			public long address;
			public int version;

			public XRefRow(long address, int version)
			{
				this.address = address;
				this.version = version;
			}
		}

		private static long ProcessXRef (Stream stream, long offset, Hashtable map)
		{
			stream.Seek(offset, SeekOrigin.Begin);
			StreamReader reader = new StreamReader(stream);

			string xref = reader.ReadLine();
			if (! "xref".Equals(xref))
			{
				throw new System.ApplicationException ("Not an XRef");
			}

			// read every subsection until the trailer, then look for the Prev reference
			string text = reader.ReadLine();
			// Each subsection header is "first count", followed by count lines of "address version
			// n|f".
			while (! text.Equals("trailer"))
			{
				String[] tokens = text.Split(new char[]{' '});

				int firstObjectNumber = Convert.ToInt32 (tokens[0]);
				int objectCount = Convert.ToInt32 (tokens[1]);

				for (int i = 0; i < objectCount; i++)
				{
					int objectNumber = firstObjectNumber + i;
					tokens = reader.ReadLine().Split(new char[]{' '});

					if ("n".Equals(tokens[2]))
					{
						// n for non-free entry
						long address = Convert.ToInt64 (tokens[0]);
						int  version = Convert.ToInt32 (tokens[1]);

						if (map.ContainsKey(objectNumber))
						{
							// an object also need to have the version number considered
							// in deciding if it is a duplicate, so, if the object number
							// is already mapped, check the versions. Keep only the one with
							// the lowest version number.
							XRefRow p = (XRefRow) map[objectNumber];
							// XRefRow is a struct, so p is a copy and must be stored back into the
							// map.
							if (p.version > version)
							{
								p.version = version;
								p.address = address;
								map[objectNumber] = p;
							}
						}
						else
						{
							map.Add(objectNumber, new XRefRow(address, version));
						}
					}
				}

				text = reader.ReadLine();
			}

			text = reader.ReadLine();
			// Stops at startxref, so a /Prev after this trailer is not picked up.
			while (text != null && text.IndexOf ("/Prev ") < 0 && ! text.StartsWith("startxref"))
			{
				text = reader.ReadLine();
			}
			if (text == null) return 0;

			int pos = text.IndexOf ("/Prev ");
			if (pos < 0) return 0;
			else return int.Parse(ExtractNumber(text, pos+6));
		}

		/// <summary>
		/// Returns the digits starting at start, or an empty string if there are none.
		/// </summary>
		private static string ExtractNumber(string text, int start)
		{
			int end = start;
			while (end < text.Length &&
						text[end] >= '0' &&
						text[end] <= '9')
				end ++;

			return text.Substring(start, end-start);
		}

		private static List<long> GetAddressList(Hashtable objectIdToXRefRowMap)
		{
			// Sort the list of indirect object ids so that we can extract the addresses
			// in the list order.
			ArrayList objectIdList = new ArrayList(objectIdToXRefRowMap.Keys);
			objectIdList.Sort();
			List<long> addressList = new List<long>();
			// The keys are object numbers stored as ints, so the sort is numeric.
			foreach (int objectId in objectIdList)
			{
				XRefRow xrefRow = (XRefRow) objectIdToXRefRowMap[objectId];
				addressList.Add(xrefRow.address);
			}
			return addressList;
		}
	}
}
