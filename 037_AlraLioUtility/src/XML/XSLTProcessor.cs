using System;
using System.IO;
using System.Text;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Diagnostics.CodeAnalysis;


namespace AlraLio.Utility.XML
{
	/// <summary>
	/// XSLTProcessor is a class that allows for the easier transformation between different xml types
	/// via XSLT tre. The main method of the class will handle the details in how this is done and output
	/// the transformation to a file.
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly", Justification = "Unokay, but too dangerous to change now.")]
	public class XSLTProcessor
	{

		#region --------------------------------- Class Members ---------------------------------

		private XslCompiledTransform m_xslt;
		
		// All instances of "__TEMP_SRC_TEMP__" in the transformed output are replaced with the
		// expected value of "src".  It's a calculated risk, because this could cause a false
		// positive when testing, but this Transform is only intended for manually debugging
		// XRCs when we're already deep in an error condition.

		private const string SRC_REPLACEMENT = "__TEMP_SRC_TEMP__";
	

		#endregion
		#region ------------------------------- Creation/Destruction ----------------------------

		/// <summary>
		///
		/// Constructor.
		///
		/// </summary>
		public XSLTProcessor()
		{
			// XslTransform is deprecated, so we're using XslCompiledTransform now
			m_xslt = new XslCompiledTransform();
		}

		#endregion
		#region --------------------------------- Public Methods --------------------------------

		/// <summary>
		///
		/// Transform()
		///
		/// Take the provided XPathDocument, apply the xslt stylesheet to it, and dump the
		/// result to the file strOutputFile, in the supplied encoding.
		///
		/// </summary>
		public virtual void Transform(XPathNavigator xsl, IXPathNavigable doc, string strOutputFileName, Encoding enc)
		{
			Transform(xsl, doc, strOutputFileName, FileMode.Create,enc);
		}

		/// <summary>
		///
		/// Transform()
		///
		/// Take the provided XPathDocument, apply the xslt stylesheet to it, and dump the
		/// result to the file strOutputFile, opened with the given file mode, in the supplied encoding.
		///
		/// </summary>
		public virtual void Transform(XPathNavigator xsl, IXPathNavigable doc, string strOutputFileName, FileMode fileMode, Encoding enc)
		{
			if (strOutputFileName == null)
			{
				throw new ArgumentNullException("strOutputFileName");
			}

			// The stream is opened write-only, so with FileMode.Append or OpenOrCreate the output
			// is written into whatever the file already holds; the default overload uses Create to
			// truncate it.
			using (FileStream fs = new FileStream(strOutputFileName, fileMode, FileAccess.Write))
			{
				// The writer is not disposed here; the inner Transform flushes it before the using
				// block closes the underlying stream.
				StreamWriter sw = new StreamWriter(fs, enc);
				Transform(xsl, doc, sw);
			}
		}

		/// <summary>
		///
		/// Transform()
		///
		/// Take the provided XPathDocument, apply the xslt stylesheet to it, and dump the
		/// result to the supplied TextWriter.
		///
		/// </summary>
		public virtual void Transform(XPathNavigator xsl, IXPathNavigable doc, TextWriter writer)
		{
			if (xsl == null)
			{
				throw new ArgumentNullException("xsl");
			}

			if (doc == null)
			{
				throw new ArgumentNullException("doc");
			}

			if (writer == null)
			{
				throw new ArgumentNullException("writer");
			}
			// The stylesheet is reloaded on every call, so one instance holds only the most
			// recently loaded transform and should not be shared across threads.
			m_xslt.Load(xsl);

			// Output goes through a temp file so the placeholder can be replaced over the whole
			// text before anything reaches the caller's writer.
			string tmpFile = Path.GetTempFileName();
			using (StreamWriter sw = new StreamWriter(tmpFile, false, writer.Encoding))
			{
				m_xslt.Transform(doc, null, sw);
			}

			// The temp file is read back in the writer's encoding, the same one it was written in,
			// so characters survive the round trip.
			string transformedSrc = File.ReadAllText(tmpFile, writer.Encoding);
			File.Delete(tmpFile);
			// Every occurrence of the placeholder becomes "src", including any that were literally
			// present in the input document.
			writer.Write(transformedSrc.Replace(SRC_REPLACEMENT, "src"));
			writer.Flush();

		}

	#endregion
	}
}
