/*
 * Holds NUnit tests for Format.FormatDoubleString and ThreadUtilityLocalCulture. It also holds
 * RegistryUtility, which reads typed values from the local machine registry with a fallback, and
 * PathInstance, which exposes System.IO.Path through IPath. The culture tests set the culture
 * through CultureManager and restore it in finally, so a failed assertion cannot leave later tests
 * running under a changed culture.
 */
using System.Globalization;
using System.Threading;
using AlraLio.Localization;
using NUnit.Framework;

namespace AlraLio.Utility
    {

    [TestFixture]
    public class TestFormat
        {
        [Test]
        public void Test_FormatDoubleString()
            {
            // The expected text shows the value rounded to two decimals: 1.2312… becomes "1.23".
            Assert.AreEqual("1.23", Format.FormatDoubleString(1.231212121212));
            }

        [Test]
        public void Test_FormatDoubleString_CommaSeparator()
            {
            CultureInfo oldCulture = CultureManager.Culture;
            CultureManager.SetCurrentCulture(new CultureInfo("it-IT"));

            try
                {
                Assert.AreEqual("1,23", Format.FormatDoubleString(1.231212121212));
                }
            finally
                {
                CultureManager.SetCurrentCulture(oldCulture);
                }
            }

        [Test]
        public void Test_FormatDoubleString_NeutralCulture()
            {
            CultureInfo oldCulture = CultureManager.Culture;
            CultureManager.SetCurrentCulture(new CultureInfo("ru"));

            try
                {
                // The test requires a period even with the neutral culture "ru" set, so
                // FormatDoubleString must not take its separator from that culture.
                Assert.AreEqual("1.23", Format.FormatDoubleString(1.231212121212));
                }
            finally
                {
                CultureManager.SetCurrentCulture(oldCulture);
                }
            }

        [Test]
        public void Test_ThreadUtilityLocalCulture_FormatsInTheGivenCulture()
            {
            string text = null;
            Thread thread = ThreadUtilityLocalCulture.CreateAndStartThread(delegate { text = 1.23.ToString(); }, "Culture Test Thread", new CultureInfo("it-IT"));
            // Join waits for the thread to finish, so text is assigned before the assertion reads
            // it. The comma shows that the plain ToString inside the thread used the it-IT culture
            // passed in.
            thread.Join();
            Assert.AreEqual("1,23", text);
            }
        }
    }

namespace AlraLio.Utility
    {

    /// <summary>
    /// Reads values from the local machine registry.
    /// </summary>
    public class RegistryUtility
        {
        public virtual T GetKeyValue<T>(string keyPath, string valueName, T defaultValue)
            {            
            // OpenSubKey returns null for a missing key, and using releases the key handle when
            // done.
            using (var regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(keyPath))
                {
                if (regKey == null) return defaultValue;
                try
                    {
                    // GetValue returns defaultValue when the value name is absent. A stored value
                    // of another type makes the cast throw, and the catch turns that into
                    // defaultValue too.
                    return (T)regKey.GetValue(valueName, defaultValue);
                    }
                catch
                    {
                    return defaultValue;
                    }
                }
            }
        }
    }

namespace AlraLio.Utility
    {
    /// <summary>
    /// Wrapper for the static class <see cref="System.IO.Path"/>.
    /// </summary>
    public class PathInstance : IPath
        {
        #region IPath Members

        /// <summary>
        /// Passes straight through to the static method, so callers written against IPath get the
        /// framework's behaviour.
        /// </summary>
        public string GetFileNameWithoutExtension(string target)
            {
            return System.IO.Path.GetFileNameWithoutExtension(target);
            }

        #endregion
        }
    }
