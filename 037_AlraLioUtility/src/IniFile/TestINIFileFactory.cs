using System.IO;
using System.Text;
using NUnit.Framework;

namespace AlraLio.Utility.IniFile
{
    /// <summary>
    /// An INI file written through INIFileFactory reads back with the same values.
    /// </summary>
    [TestFixture]
    public class TestINIFileFactory
    {
        [Test]
        public void test_WriteAndReread()
        {
            string directory = Path.Combine(Path.GetTempPath(), "TestINIFileFactory");
            if (Directory.Exists(directory))
            {
                Directory.Delete(directory, true);
            }

            IFormattedINIFile written = INIFileFactory.CreateSpecifiedDirectoryINIFile(directory, "Test.ini");
            written.SetValue("capricorninstrument", "instrumentname", "127.0.0.1");
            written.SetValue("capricorninstrument", "port", 5001);
            written.SetValue("ui", "scale", 1.25);
            written.SetValue("ui", "fullscreen", true);
            written.SetValue("capricorninstrument", "port", 5002);

            IINIFile reread = new INIFileFactory(null).CreateLoadedINIFile(directory, "Test.ini", Encoding.UTF8);
            Assert.AreEqual("127.0.0.1", reread.GetString("capricorninstrument", "instrumentname", ""));
            Assert.AreEqual(5002, reread.GetInt("capricorninstrument", "port", 0));
            Assert.AreEqual(1.25, reread.GetDouble("ui", "scale", 0));
            Assert.IsTrue(reread.GetBool("ui", "fullscreen", false));
            Assert.AreEqual("none", reread.GetString("ui", "missing", "none"));

            Directory.Delete(directory, true);
        }

        [Test]
        public void test_SetValueOfIndentedKey()
        {
            string directory = Path.Combine(Path.GetTempPath(), "TestINIFileFactory");
            Directory.CreateDirectory(directory);
            File.WriteAllLines(Path.Combine(directory, "Indented.ini"), new[] { "[ui]", "  scale=1.25" });

            INIFileFactory.CreateSpecifiedDirectoryINIFile(directory, "Indented.ini").SetValue("ui", "scale", "2");

            IINIFile reread = new INIFileFactory(null).CreateLoadedINIFile(directory, "Indented.ini", Encoding.UTF8);
            Assert.AreEqual("2", reread.GetString("ui", "scale", "none"));
            Directory.Delete(directory, true);
        }

        [Test]
        public void test_WriteAndRereadWithEncoding()
        {
            string directory = Path.Combine(Path.GetTempPath(), "TestINIFileFactory");
            Encoding latin1 = Encoding.GetEncoding("iso-8859-1");

            INIFileFactory.CreateSpecifiedDirectoryINIFile(directory, "Latin1.ini", latin1).SetValue("user", "name", "M\u00fcller");

            IINIFile reread = new INIFileFactory(null).CreateLoadedINIFile(directory, "Latin1.ini", latin1);
            Assert.AreEqual("M\u00fcller", reread.GetString("user", "name", ""));
            Directory.Delete(directory, true);
        }
    }
}
