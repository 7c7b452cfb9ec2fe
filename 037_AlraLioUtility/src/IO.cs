using System;
using System.Data;
using System.IO;
using System.Text;
using System.Xml;

namespace AlraLio.Utility
{
	/// <summary>
	/// Provides IO Utilities
	/// </summary>
	public class IO
	{

		/////<summary>
		/// Provide utilties to write dataset to file in unicode format.
		///</summary>
		///<param name="ds">Dataset which needs to write to file.</param>
		///<param name="fName">Name of the file where the dataset needs to be saved.</param>
		public static void WriteDataSetToFileInUnicode(DataSet ds, string fName)
		{
			if (ds == null)
				throw new ArgumentNullException("ds");
			if (fName == null)
				throw new ArgumentNullException("fName");

			// FileMode.Create overwrites an existing file; the stream is closed when the writer is
			// closed.
			System.IO.Stream fStream = new FileStream(fName, FileMode.Create);
			System.Xml.XmlTextWriter writer = null;
			try
			{
				// Encoding.Unicode writes UTF-16 little-endian, and the XML declaration names that
				// encoding.
				writer = new System.Xml.XmlTextWriter(fStream, Encoding.Unicode);
				writer.Formatting = System.Xml.Formatting.Indented;
				ds.WriteXml(writer);
			}
			finally
			{
				if (writer != null)
				{
					writer.Close();
				}
			}
		}
	}
}
