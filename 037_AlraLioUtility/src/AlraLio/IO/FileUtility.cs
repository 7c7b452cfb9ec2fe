using System.IO;

namespace AlraLio.IO
{
	public class FileUtility : IFileUtility
	{
		public string GetParentDirectory(string name)
		{
			return Path.GetDirectoryName(name);
		}

		public string GetShortFileName(string name)
		{
			return Path.GetFileName(name);
		}

		/// <summary>
		/// Strips only the text from the last occurrence of the extension onward, so "a.b.txt"
		/// becomes "a.b" and a name without an extension comes back unchanged.
		/// </summary>
		public string RemoveExtension(string name)
		{
			// Get the file extension of our filename.
			string strExtension = Path.GetExtension(name);

			// If we found one...
			if (strExtension.Length > 0)
			{
				// Remove it from the filename.
				name = name.Substring(0, name.LastIndexOf(strExtension));
			}

			// Return our data.
			return name;
		}

		public string CombinePath(string directory, string name)
		{
			// Combine the directory and the file name into a single string.
			return Path.Combine(directory, name);
		}

		#region IFileUtility Members

		public bool DirectoryExists(string name)
		{
			return Directory.Exists(name);
		}

		public void DeleteDirectory(string name, bool recursive)
		{
			Directory.Delete(name, recursive);
		}

		public void CreateDirectory(string name)
		{
			Directory.CreateDirectory(name);
		}

		public void WriteFile(string name, string contents)
		{
			File.WriteAllText(name, contents);
		}

		public void DeleteFile(string name)
		{
			File.Delete(name);
		}

		public string GetFileContentsAsString(string path)
		{
			// Reads the whole file into memory with the reader's default encoding detection; the
			// reader is disposed even if reading throws.
			using (StreamReader reader = new StreamReader(path))
			{
				return reader.ReadToEnd();
			}
		}

		#endregion
	}
}
