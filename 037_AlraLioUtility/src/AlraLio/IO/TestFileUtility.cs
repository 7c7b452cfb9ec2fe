/*
 * NUnit fixture that runs FileUtility's path helpers and its directory and file operations against
 * a real temporary folder. SetUp makes a fresh, randomly named directory under the system temp
 * path, puts one empty file in it and creates a new FileUtility. TearDown removes that directory
 * recursively, so each test starts from the same state and leaves nothing behind. Several
 * assertions expect backslash separators, so these tests assume Windows-style paths.
 */
using System.IO;

using NUnit.Framework;

namespace AlraLio.IO
{
	#region TestFileUtility
	/// <summary>
	/// TestFileUtility tests FileUtilty.
	/// </summary>
	[TestFixture]
	public class TestFileUtility
	{
		#region members
		private FileUtility _target;
		private string _tempDir;
		private string _tempFile;
		#endregion
		
		#region construcion
		public TestFileUtility() {}
		#endregion
		
		#region TestSetup
		///<summary>SetUp() is called by NUnit for each test.</summary>
		[SetUp]
		public void SetUp()
		{
			// Create a directory to use for the tests.
			_tempDir = Path.Combine(Path.GetTempPath(),
				Path.GetRandomFileName());
			// The directory must exist before the file is written, because WriteAllBytes does not
			// create missing parent folders.
			Directory.CreateDirectory(_tempDir);
			
			_tempFile = Path.Combine(_tempDir,Path.GetRandomFileName());
			// An empty byte array gives a zero-length file that exists on disk, so tests have a
			// known child of _tempDir.
			File.WriteAllBytes(_tempFile, new byte[]{});

			_target = new FileUtility();
		}
		#endregion
		
		#region TestTeardown
		[TearDown]
		public void TearDown()
		{
			// Delete tmp directory after the tests.
			if(Directory.Exists(_tempDir))
			{
				// The existence check is needed because test_DeleteDirectory removes _tempDir
				// itself. The recursive delete also clears any files or subfolders a test created.
				Directory.Delete(_tempDir, true);
			}
		}
		#endregion
		
		#region test_GetParentDirectory
		[Test]
		public void test_GetParentDirectory()
		{
			Assert.AreEqual(_tempDir,
				_target.GetParentDirectory(_tempFile));
			
			string tempPath = Path.GetTempPath();
			// GetTempPath returns the temp folder with a trailing separator, and _tempDir sits
			// directly under it. Dropping the last character gives the string GetParentDirectory
			// must return for _tempDir.
			string parent =
				tempPath.Substring(0, tempPath.Length - 1);
			Assert.AreEqual( parent,
				_target.GetParentDirectory(_tempDir));
		}
		#endregion
		
		#region test_GetShortFileName
		[Test]
		public void test_GetShortFileName()
		{
			string expectedFileName = "hello_world.txt";
			string fullPath =
				Path.Combine(_tempDir, expectedFileName);
			File.WriteAllBytes(_tempFile, new byte[]{});

			Assert.AreEqual(expectedFileName,
				_target.GetShortFileName(fullPath));
		}
		#endregion
		
		#region test_RemoveExtension
		[Test]
		public void test_RemoveExtension()
		{
			Assert.AreEqual("test",
				_target.RemoveExtension("test"));
			Assert.AreEqual("test",
				_target.RemoveExtension("test.txt"));
			// Only the last extension is removed, so "test.txt.txt" keeps "test.txt". A name with
			// no dot comes back unchanged.
			Assert.AreEqual("test.txt",
				_target.RemoveExtension("test.txt.txt"));
			Assert.AreEqual(@"c:\test",
				_target.RemoveExtension(@"c:\test.txt"));
		}
		#endregion
		
		#region test_CombinePath
		[Test]
		public void test_CombinePath()
		{
			Assert.AreEqual(
				@"hello\test.txt",
				_target.CombinePath("hello", "test.txt"));
			// A trailing backslash on the first part must not produce a doubled separator in the
			// result.
			Assert.AreEqual(
				@"hello\test.txt",
				_target.CombinePath(@"hello\", "test.txt"));
			Assert.AreEqual(
				@"hello\world\test.txt",
				_target.CombinePath(@"hello\world", "test.txt"));
		}
		#endregion

		#region test_DirectoryExists
		[Test]
		public void test_DirectoryExists()
		{
			Assert.IsTrue(
				_target.DirectoryExists(_tempDir));
			Assert.IsFalse(
				_target.DirectoryExists(Path.Combine(_tempDir,"test")));
		}
		#endregion

		#region test_DeleteDirectory
		[Test]
		public void test_DeleteDirectory()
		{
			// The directory still holds _tempFile from SetUp, so this checks that DeleteDirectory
			// with true removes a non-empty folder.
			Assert.IsTrue(Directory.Exists(_tempDir));
			_target.DeleteDirectory(_tempDir, true);
			Assert.IsFalse(Directory.Exists(_tempDir));
		}
		#endregion

		#region test_CreateDirectory
		[Test]
		public void test_CreateDirectory()
		{
			string tempPath =
				Path.Combine(_tempDir,Path.GetRandomFileName());
			// The random name under a fresh folder guarantees the path does not exist yet, so the
			// later true can only come from CreateDirectory.
			Assert.IsFalse(Directory.Exists(tempPath));
			_target.CreateDirectory(tempPath);
			Assert.IsTrue(Directory.Exists(tempPath));
		}
		#endregion
		
		#region test_WriteFile
		[Test] public void test_WriteFile()
		{
			string text = "hello world";
			string aFilePath =
				Path.Combine(_tempDir, "test_file.txt");

			_target.WriteFile(aFilePath,text);

			// Reading the file back checks that WriteFile created it and stored exactly the given
			// text.
			Assert.AreEqual(text,
				File.ReadAllText(aFilePath));
		}
		#endregion
	}
	#endregion
}
