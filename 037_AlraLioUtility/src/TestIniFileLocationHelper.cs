/*
 * Checks how FileLocationHelper turns the base directory reported by a WindowsHelper, together
 * with three boolean constructor flags, into the directories for INI files, log files, file writer
 * output and profiles. Each test records one expected GetProgramDataDirectory call on a strict
 * mock. It then runs ReplayAndVerify, usually building a helper with its own flag triple, and
 * compares one getter's result with an exact string. In every test, a first flag of false leads to
 * an AlraLio folder and true leads to a Belrero folder, while the other two flags pick the product
 * subfolder. Log and profile paths add LogFiles or Profiles under that folder, and the file writer
 * directory equals the INI directory for the same inputs. Tests named for Vista and Windows7 pass
 * the same flag triples, so they differ only in the base path the mock returns.
 */
using NUnit.Framework;
using Rhino.Mocks;

namespace AlraLio.Utility
{
    /// <summary>
    /// Test cases for <see cref="FileLocationHelper"/> that uses INI file.
    /// </summary>
    [TestFixture]
    public class TestIniFileLocationHelper : AlraLio.Utility.Rhino.MockTestClass
    {
        /// <summary>
        /// The helper under test. The delegate stored in SetupImpl builds it with flags (true,
        /// true, true). Most tests replace it inside their ReplayAndVerify lambda with their own
        /// flag triple. Only TestConstructor and the two NonVistaOrNonWindows7 tests for INI and
        /// log directories keep the stored PDC-LE setup.
        /// </summary>
        private FileLocationHelper _instance;
        /// <summary>
        /// Strict mock standing in for the OS query. GetProgramDataDirectory is the only call any
        /// test records on it, and its return value is the prefix of every expected path.
        /// </summary>
        private WindowsHelper _windowsHelperMock;

        /// <summary>
        /// Create test stub and mock.
        /// </summary>
        protected override void SetupImpl()
        {
            // CreateMock gives a strict Rhino Mocks mock, so a call that was not recorded before
            // replay fails the test. For this reason each test records exactly the one base-path
            // call its getter is expected to make.
            _windowsHelperMock = Mocks.CreateMock<WindowsHelper>();
            // The construction is handed to StoreConstructor as a delegate instead of running
            // here. Its flags (true, true, true) are the PDC-LE combination, which tests that
            // never build their own instance inherit. For example, the NonVista INI test expects
            // C:\ProgramData\Belrero\PDC-LE.
            StoreConstructor(
                delegate { _instance = new FileLocationHelper(_windowsHelperMock, true, true, true); });
        }

        /// <summary>
        /// Test constructor.
        /// </summary>
        [Test]
        public void TestConstructor()
        {
            // With no expectation recorded and an empty body, this test checks only that setting
            // up the helper needs no call on the strict mock, such as an early
            // GetProgramDataDirectory lookup.
            ReplayAndVerify(() => 
            {
            });
        }

        /// <summary>
        /// Verify <see cref="FileLocationHelper.GetIniFileDirectory"/> on non-Vista or non-Windows7 OS.
        /// </summary>
        [Test]
        public void TestGetIniFileDirectoryNonVistaOrNonWindows7()
        {
            // Recorded once before replay. The getter must ask for the base path, and the returned
            // text appears unchanged at the head of the expected result.
            Expect.Call(_windowsHelperMock.GetProgramDataDirectory()).Return("C:\\ProgramData");

            ReplayAndVerify(() =>
            {
                // No new instance is built here, so the stored (true, true, true) helper answers.
                // The result is C:\ProgramData, then Belrero, then PDC-LE, joined by single
                // backslashes with no trailing separator.
                Assert.AreEqual("C:\\ProgramData\\Belrero\\PDC-LE", _instance.GetIniFileDirectory());
            });
        }

        /// <summary>
        /// Verify <see cref="FileLocationHelper.GetIniFileDirectory"/> on IntelliTrax.
        /// </summary>
        [Test]
        public void TestGetIniFileDirectoryVistaIntelliTrax()
        {
            // The base path is the same as in most INI tests, so in this test only the flags
            // decide the outcome.
            Expect.Call(_windowsHelperMock.GetProgramDataDirectory()).Return("C:\\ProgramData");

            ReplayAndVerify(() =>
            {
                // A first flag of false selects the AlraLio parent. With the second flag false and
                // the third true, the product folder is IntelliTrax.
                _instance = new FileLocationHelper(_windowsHelperMock, false, false, true);
                // Trace: C:\ProgramData + \AlraLio + \IntelliTrax gives the asserted string.
                Assert.AreEqual("C:\\ProgramData\\AlraLio\\IntelliTrax", _instance.GetIniFileDirectory());
            });
        }

        /// <summary>
        /// Verify <see cref="FileLocationHelper.GetIniFileDirectory"/> on EasyTrax.
        /// </summary>
        [Test]
        public void TestGetIniFileDirectoryVistaEasyTrax()
        {
            Expect.Call(_windowsHelperMock.GetProgramDataDirectory()).Return("C:\\ProgramData");

            ReplayAndVerify(() =>
            {
                // Flipping only the second flag of the IntelliTrax triple switches the product
                // folder to EasyTrax. The AlraLio parent stays the same.
                _instance = new FileLocationHelper(_windowsHelperMock, false, true, true);
                Assert.AreEqual("C:\\ProgramData\\AlraLio\\EasyTrax", _instance.GetIniFileDirectory());
            });
        }

        /// <summary>
        /// Verify <see cref="FileLocationHelper.GetIniFileDirectory"/> on PDC-SII.
        /// </summary>
        [Test]
        public void TestGetIniFileDirectoryVistaPDCSII()
        {
            Expect.Call(_windowsHelperMock.GetProgramDataDirectory()).Return("C:\\ProgramData");

            ReplayAndVerify(() =>
            {
                // A first flag of true moves to the Belrero parent. With the second and third
                // flags both false, the product folder is PDC-SII.
                _instance = new FileLocationHelper(_windowsHelperMock, true, false, false);
                Assert.AreEqual("C:\\ProgramData\\Belrero\\PDC-SII", _instance.GetIniFileDirectory());
            });
        }

        /// <summary>
        /// Verify <see cref="FileLocationHelper.GetIniFileDirectory"/> on PDC-Lite II. 
        /// </summary>
        [Test]
        public void TestGetIniFileDirectoryVistaPDCLiteII()
        {
            Expect.Call(_windowsHelperMock.GetProgramDataDirectory()).Return("C:\\ProgramData");

            ReplayAndVerify(() =>
            {
                // Compared with the PDC-SII triple, setting the third flag alone yields
                // PDC-LiteII.
                _instance = new FileLocationHelper(_windowsHelperMock, true, false, true);
                Assert.AreEqual("C:\\ProgramData\\Belrero\\PDC-LiteII", _instance.GetIniFileDirectory());
            });
        }

        /// <summary>
        /// Verify <see cref="FileLocationHelper.GetIniFileDirectory"/> on PDC-SE.
        /// </summary>
        [Test]
        public void TestGetIniFileDirectoryVistaPDCSE()
        {
            // The unusual base path C:\ProgrummDuta must reappear in the result. This shows the
            // prefix comes from the mock and not from a fixed ProgramData string.
            Expect.Call(_windowsHelperMock.GetProgramDataDirectory()).Return("C:\\ProgrummDuta");

            ReplayAndVerify(() =>
            {
                // With the second flag set and the third clear, the Belrero product folder is
                // PDC-SE.
                _instance = new FileLocationHelper(_windowsHelperMock, true, true, false);
                // Trace: C:\ProgrummDuta + \Belrero + \PDC-SE.
                Assert.AreEqual("C:\\ProgrummDuta\\Belrero\\PDC-SE", _instance.GetIniFileDirectory());
            });
        }

        /// <summary>
        /// Verify <see cref="FileLocationHelper.GetIniFileDirectory"/> on PDC-LE.
        /// </summary>
        [Test]
        public void TestGetIniFileDirectoryVistaPDCLE()
        {
            Expect.Call(_windowsHelperMock.GetProgramDataDirectory()).Return("C:\\ProgramData");

            ReplayAndVerify(() =>
            {
                // All three flags set give PDC-LE. This is the same triple the stored delegate
                // uses, so the expected path matches the NonVista INI test.
                _instance = new FileLocationHelper(_windowsHelperMock, true, true, true);
                Assert.AreEqual("C:\\ProgramData\\Belrero\\PDC-LE", _instance.GetIniFileDirectory());
            });
        }

        /// <summary>
        /// Verify <see cref="FileLocationHelper.GetIniFileDirectory"/> on Windows7 or IntelliTrax.
        /// </summary>
        [Test]
        public void TestGetIniFileDirectoryWindows7IntelliTrax()
        {
            Expect.Call(_windowsHelperMock.GetProgramDataDirectory()).Return("C:\\ProgramData");

            ReplayAndVerify(() =>
            {
                // The flags and base path repeat the Vista IntelliTrax test, so a change to the
                // flag mapping has to keep both tests passing.
                _instance = new FileLocationHelper(_windowsHelperMock, false, false, true);
                Assert.AreEqual("C:\\ProgramData\\AlraLio\\IntelliTrax", _instance.GetIniFileDirectory());
            });
        }

        /// <summary>
        /// Verify <see cref="FileLocationHelper.GetIniFileDirectory"/> on Windows7 or EasyTrax.
        /// </summary>
        [Test]
        public void TestGetIniFileDirectoryWindows7EasyTrax()
        {
            Expect.Call(_windowsHelperMock.GetProgramDataDirectory()).Return("C:\\ProgramData");

            ReplayAndVerify(() =>
            {
                // The inputs are identical to the Vista EasyTrax test, and the expected result is
                // the same AlraLio\EasyTrax path.
                _instance = new FileLocationHelper(_windowsHelperMock, false, true, true);
                Assert.AreEqual("C:\\ProgramData\\AlraLio\\EasyTrax", _instance.GetIniFileDirectory());
            });
        }

        /// <summary>
        /// Verify <see cref="FileLocationHelper.GetIniFileDirectory"/> on Windows7 or PDC-SII.
        /// </summary>
        [Test]
        public void TestGetIniFileDirectoryWindows7PDCSII()
        {
            Expect.Call(_windowsHelperMock.GetProgramDataDirectory()).Return("C:\\ProgramData");

            ReplayAndVerify(() =>
            {
                // The triple (true, false, false) maps to Belrero\PDC-SII again. No input to the
                // helper refers to the OS named in the test.
                _instance = new FileLocationHelper(_windowsHelperMock, true, false, false);
                Assert.AreEqual("C:\\ProgramData\\Belrero\\PDC-SII", _instance.GetIniFileDirectory());
            });
        }

        /// <summary>
        /// Verify <see cref="FileLocationHelper.GetIniFileDirectory"/> on Windows7 or PDC-Lite II.
        /// </summary>
        [Test]
        public void TestGetIniFileDirectoryWindows7PDCLiteII()
        {
            Expect.Call(_windowsHelperMock.GetProgramDataDirectory()).Return("C:\\ProgramData");

            ReplayAndVerify(() =>
            {
                // In the triple (true, false, true), the third flag is what separates PDC-LiteII
                // from PDC-SII.
                _instance = new FileLocationHelper(_windowsHelperMock, true, false, true);
                Assert.AreEqual("C:\\ProgramData\\Belrero\\PDC-LiteII", _instance.GetIniFileDirectory());
            });
        }

        /// <summary>
        /// Verify <see cref="FileLocationHelper.GetIniFileDirectory"/> on Windows7 or PDC-SE.
        /// </summary>
        [Test]
        public void TestGetIniFileDirectoryWindows7PDCSE()
        {
            Expect.Call(_windowsHelperMock.GetProgramDataDirectory()).Return("C:\\ProgramData");

            ReplayAndVerify(() =>
            {
                // Unlike the Vista PDC-SE test, the mock returns C:\ProgramData here. The base
                // path is the only input that differs between the two tests.
                _instance = new FileLocationHelper(_windowsHelperMock, true, true, false);
                Assert.AreEqual("C:\\ProgramData\\Belrero\\PDC-SE", _instance.GetIniFileDirectory());
            });
        }

        /// <summary>
        /// Verify <see cref="FileLocationHelper.GetIniFileDirectory"/> on Windows7 or PDC-LE.
        /// </summary>
        [Test]
        public void TestGetIniFileDirectoryWindows7PDCLE()
        {
            Expect.Call(_windowsHelperMock.GetProgramDataDirectory()).Return("C:\\ProgramData");

            ReplayAndVerify(() =>
            {
                // This is the PDC-LE case again, now built explicitly instead of relying on the
                // stored delegate.
                _instance = new FileLocationHelper(_windowsHelperMock, true, true, true);
                Assert.AreEqual("C:\\ProgramData\\Belrero\\PDC-LE", _instance.GetIniFileDirectory());
            });
        }

        /// <summary>
        /// Verify <see cref="FileLocationHelper.GetLogFileDirectory"/> on non-Vista or non-Windows7 OS.
        /// </summary>
        [Test]
        public void TestGetLogFileDirectoryNonVistaOrNonWindows7()
        {
            // The strict mock allows only this one recorded call, so the log path has to be built
            // from a single base-path lookup.
            Expect.Call(_windowsHelperMock.GetProgramDataDirectory()).Return("C:\\ProgramData");

            ReplayAndVerify(() => 
            {
                // This uses the stored PDC-LE helper. The log directory is the INI directory for
                // the same flags with LogFiles appended: C:\ProgramData\Belrero\PDC-LE +
                // \LogFiles.
                Assert.AreEqual("C:\\ProgramData\\Belrero\\PDC-LE\\LogFiles", _instance.GetLogFileDirectory());            
            });
        }

        /// <summary>
        /// Verify <see cref="FileLocationHelper.GetLogFileDirectory"/> on Vista or IntelliTrax.
        /// </summary>
        [Test]
        public void TestGetLogFileDirectoryVistaIntelliTrax()
        {
            // The unusual base path checks that LogFiles is appended to the value the mock
            // returns, not to a fixed root.
            Expect.Call(_windowsHelperMock.GetProgramDataDirectory()).Return("C:\\ProgrummDuta");

            ReplayAndVerify(() =>
            {
                _instance = new FileLocationHelper(_windowsHelperMock, false, false, true);
                // Trace: C:\ProgrummDuta + \AlraLio + \IntelliTrax + \LogFiles.
                Assert.AreEqual("C:\\ProgrummDuta\\AlraLio\\IntelliTrax\\LogFiles", _instance.GetLogFileDirectory());
            });
        }

        /// <summary>
        /// Verify <see cref="FileLocationHelper.GetLogFileDirectory"/> on Vista or EasyTrax.
        /// </summary>
        [Test]
        public void TestGetLogFileDirectoryVistaEasyTrax()
        {
            Expect.Call(_windowsHelperMock.GetProgramDataDirectory()).Return("C:\\ProgrummDuta");

            ReplayAndVerify(() =>
            {
                // EasyTrax triple. LogFiles sits under the product folder, one level below the INI
                // directory for the same flags.
                _instance = new FileLocationHelper(_windowsHelperMock, false, true, true);
                Assert.AreEqual("C:\\ProgrummDuta\\AlraLio\\EasyTrax\\LogFiles", _instance.GetLogFileDirectory());
            });
        }

        /// <summary>
        /// Verify <see cref="FileLocationHelper.GetLogFileDirectory"/> on Vista or PDC-SII.
        /// </summary>
        [Test]
        public void TestGetLogFileDirectoryVistaPDCSII()
        {
            Expect.Call(_windowsHelperMock.GetProgramDataDirectory()).Return("C:\\ProgrummDuta");

            ReplayAndVerify(() =>
            {
                // Trace for (true, false, false): C:\ProgrummDuta + \Belrero + \PDC-SII +
                // \LogFiles.
                _instance = new FileLocationHelper(_windowsHelperMock, true, false, false);
                Assert.AreEqual("C:\\ProgrummDuta\\Belrero\\PDC-SII\\LogFiles", _instance.GetLogFileDirectory());
            });
        }

        /// <summary>
        /// Verify <see cref="FileLocationHelper.GetLogFileDirectory"/> on Vista or PDC-Lite II.
        /// </summary>
        [Test]
        public void TestGetLogFileDirectoryVistaPDCLiteII()
        {
            Expect.Call(_windowsHelperMock.GetProgramDataDirectory()).Return("C:\\ProgrummDuta");

            ReplayAndVerify(() =>
            {
                // The LiteII folder has no hyphen between Lite and II. Any change to how the name
                // is built has to keep that exact spelling before LogFiles is added.
                _instance = new FileLocationHelper(_windowsHelperMock, true, false, true);
                Assert.AreEqual("C:\\ProgrummDuta\\Belrero\\PDC-LiteII\\LogFiles", _instance.GetLogFileDirectory());
            });
        }

        /// <summary>
        /// Verify <see cref="FileLocationHelper.GetLogFileDirectory"/> on Vista or PDC-SE.
        /// </summary>
        [Test]
        public void TestGetLogFileDirectoryVistaPDCSE()
        {
            Expect.Call(_windowsHelperMock.GetProgramDataDirectory()).Return("C:\\ProgrummDuta");

            ReplayAndVerify(() =>
            {
                // Trace for (true, true, false): C:\ProgrummDuta + \Belrero + \PDC-SE + \LogFiles.
                _instance = new FileLocationHelper(_windowsHelperMock, true, true, false);
                Assert.AreEqual("C:\\ProgrummDuta\\Belrero\\PDC-SE\\LogFiles", _instance.GetLogFileDirectory());
            });
        }

        /// <summary>
        /// Verify <see cref="FileLocationHelper.GetLogFileDirectory"/> on Vista or PDC-LE.
        /// </summary>
        [Test]
        public void TestGetLogFileDirectoryVistaPDCLE()
        {
            Expect.Call(_windowsHelperMock.GetProgramDataDirectory()).Return("C:\\ProgrummDuta");

            ReplayAndVerify(() =>
            {
                // Same flags as the stored helper, but a new instance is built so that the unusual
                // base path is used, giving C:\ProgrummDuta\Belrero\PDC-LE\LogFiles.
                _instance = new FileLocationHelper(_windowsHelperMock, true, true, true);
                Assert.AreEqual("C:\\ProgrummDuta\\Belrero\\PDC-LE\\LogFiles", _instance.GetLogFileDirectory());
            });
        }

        /// <summary>
        /// Verify <see cref="FileLocationHelper.GetLogFileDirectory"/> on Windows7 or IntelliTrax.
        /// </summary>
        [Test]
        public void TestGetLogFileDirectoryWindows7IntelliTrax()
        {
            Expect.Call(_windowsHelperMock.GetProgramDataDirectory()).Return("C:\\ProgramData");

            ReplayAndVerify(() =>
            {
                // Windows7 IntelliTrax log case. The expected path is
                // C:\ProgramData\AlraLio\IntelliTrax followed by \LogFiles.
                _instance = new FileLocationHelper(_windowsHelperMock, false, false, true);
                Assert.AreEqual("C:\\ProgramData\\AlraLio\\IntelliTrax\\LogFiles", _instance.GetLogFileDirectory());
            });
        }

        /// <summary>
        /// Verify <see cref="FileLocationHelper.GetLogFileDirectory"/> on Windows7 or EasyTrax.
        /// </summary>
        [Test]
        public void TestGetLogFileDirectoryWindows7EasyTrax()
        {
            Expect.Call(_windowsHelperMock.GetProgramDataDirectory()).Return("C:\\ProgramData");

            ReplayAndVerify(() =>
            {
                // Only the second flag differs from the IntelliTrax case, so only the product
                // segment of the log path changes, to EasyTrax.
                _instance = new FileLocationHelper(_windowsHelperMock, false, true, true);
                Assert.AreEqual("C:\\ProgramData\\AlraLio\\EasyTrax\\LogFiles", _instance.GetLogFileDirectory());
            });
        }

        /// <summary>
        /// Verify <see cref="FileLocationHelper.GetLogFileDirectory"/> on Windows7 or PDC-SII.
        /// </summary>
        [Test]
        public void TestGetLogFileDirectoryWindows7PDCSII()
        {
            Expect.Call(_windowsHelperMock.GetProgramDataDirectory()).Return("C:\\ProgramData");

            ReplayAndVerify(() =>
            {
                // Belrero\PDC-SII with the LogFiles suffix, using the ordinary C:\ProgramData
                // base.
                _instance = new FileLocationHelper(_windowsHelperMock, true, false, false);
                Assert.AreEqual("C:\\ProgramData\\Belrero\\PDC-SII\\LogFiles", _instance.GetLogFileDirectory());
            });
        }

        /// <summary>
        /// Verify <see cref="FileLocationHelper.GetLogFileDirectory"/> on Windows7 or PDC-Lite II.
        /// </summary>
        [Test]
        public void TestGetLogFileDirectoryWindows7PDCLiteII()
        {
            Expect.Call(_windowsHelperMock.GetProgramDataDirectory()).Return("C:\\ProgramData");

            ReplayAndVerify(() =>
            {
                // (true, false, true) gives Belrero\PDC-LiteII\LogFiles under C:\ProgramData.
                _instance = new FileLocationHelper(_windowsHelperMock, true, false, true);
                Assert.AreEqual("C:\\ProgramData\\Belrero\\PDC-LiteII\\LogFiles", _instance.GetLogFileDirectory());
            });
        }

        /// <summary>
        /// Verify <see cref="FileLocationHelper.GetLogFileDirectory"/> on Windows7 or PDC-SE.
        /// </summary>
        [Test]
        public void TestGetLogFileDirectoryWindows7PDCSE()
        {
            Expect.Call(_windowsHelperMock.GetProgramDataDirectory()).Return("C:\\ProgramData");

            ReplayAndVerify(() =>
            {
                // (true, true, false) gives Belrero\PDC-SE\LogFiles under C:\ProgramData.
                _instance = new FileLocationHelper(_windowsHelperMock, true, true, false);
                Assert.AreEqual("C:\\ProgramData\\Belrero\\PDC-SE\\LogFiles", _instance.GetLogFileDirectory());
            });
        }

        /// <summary>
        /// Verify <see cref="FileLocationHelper.GetLogFileDirectory"/> on Windows7 or PDC-LE.
        /// </summary>
        [Test]
        public void TestGetLogFileDirectoryWindows7PDCLE()
        {
            Expect.Call(_windowsHelperMock.GetProgramDataDirectory()).Return("C:\\ProgramData");

            ReplayAndVerify(() =>
            {
                // (true, true, true) gives Belrero\PDC-LE\LogFiles. This is the same expected
                // string as the NonVista log test, which relied on the stored helper.
                _instance = new FileLocationHelper(_windowsHelperMock, true, true, true);
                Assert.AreEqual("C:\\ProgramData\\Belrero\\PDC-LE\\LogFiles", _instance.GetLogFileDirectory());
            });
        }

        /// <summary>
        /// Verify <see cref="FileLocationHelper.GetFileWriterDirectory"/> on non-Vista or non-Windows7 OS.
        /// </summary>
        [Test]
        public void TestGetFileWriterDirectoryNonVistaOrNonWindows7()
        {
            // Despite its NonVista name, this test builds an IntelliTrax helper with the same
            // inputs as the Vista file writer test, so both expect the same path.
            Expect.Call(_windowsHelperMock.GetProgramDataDirectory()).Return("C:\\ProgrummDuta");

            ReplayAndVerify(() =>
            {
                _instance = new FileLocationHelper(_windowsHelperMock, false, false, true);
                // The file writer directory has no suffix. It equals the INI directory for this
                // triple: C:\ProgrummDuta\AlraLio\IntelliTrax.
                Assert.AreEqual("C:\\ProgrummDuta\\AlraLio\\IntelliTrax", _instance.GetFileWriterDirectory());
            });
        }

        /// <summary>
        /// Verify <see cref="FileLocationHelper.GetFileWriterDirectory"/> on Vista or IntelliTrax.
        /// </summary>
        [Test]
        public void TestGetFileWriterDirectoryVistaIntelliTrax()
        {
            Expect.Call(_windowsHelperMock.GetProgramDataDirectory()).Return("C:\\ProgrummDuta");

            ReplayAndVerify(() =>
            {
                // Same triple and base path as the previous test, so the expected file writer path
                // is identical.
                _instance = new FileLocationHelper(_windowsHelperMock, false, false, true);
                Assert.AreEqual("C:\\ProgrummDuta\\AlraLio\\IntelliTrax", _instance.GetFileWriterDirectory());
            });
        }

        /// <summary>
        /// Verify <see cref="FileLocationHelper.GetFileWriterDirectory"/> on EasyTrax.
        /// </summary>
        [Test]
        public void TestGetFileWriterDirectoryVistaEasyTrax()
        {
            Expect.Call(_windowsHelperMock.GetProgramDataDirectory()).Return("C:\\ProgrummDuta");

            ReplayAndVerify(() =>
            {
                // EasyTrax triple. The file writer path ends at the product folder, just as the
                // INI path does.
                _instance = new FileLocationHelper(_windowsHelperMock, false, true, true);
                Assert.AreEqual("C:\\ProgrummDuta\\AlraLio\\EasyTrax", _instance.GetFileWriterDirectory());
            });
        }

        /// <summary>
        /// Verify <see cref="FileLocationHelper.GetFileWriterDirectory"/> on Vista or PDC-SII.
        /// </summary>
        [Test]
        public void TestGetFileWriterDirectoryVistaPDCSII()
        {
            Expect.Call(_windowsHelperMock.GetProgramDataDirectory()).Return("C:\\ProgrummDuta");

            ReplayAndVerify(() =>
            {
                // (true, false, false) gives C:\ProgrummDuta\Belrero\PDC-SII with no extra
                // segment.
                _instance = new FileLocationHelper(_windowsHelperMock, true, false, false);
                Assert.AreEqual("C:\\ProgrummDuta\\Belrero\\PDC-SII", _instance.GetFileWriterDirectory());
            });
        }

        /// <summary>
        /// Verify <see cref="FileLocationHelper.GetFileWriterDirectory"/> on Vista or PDC-Lite II.
        /// </summary>
        [Test]
        public void TestGetFileWriterDirectoryVistaPDCLiteII()
        {
            Expect.Call(_windowsHelperMock.GetProgramDataDirectory()).Return("C:\\ProgrummDuta");

            ReplayAndVerify(() =>
            {
                // (true, false, true) gives C:\ProgrummDuta\Belrero\PDC-LiteII.
                _instance = new FileLocationHelper(_windowsHelperMock, true, false, true);
                Assert.AreEqual("C:\\ProgrummDuta\\Belrero\\PDC-LiteII", _instance.GetFileWriterDirectory());
            });
        }

        /// <summary>
        /// Verify <see cref="FileLocationHelper.GetFileWriterDirectory"/> on Vista or PDC-SE.
        /// </summary>
        [Test]
        public void TestGetFileWriterDirectoryVistaPDCSE()
        {
            Expect.Call(_windowsHelperMock.GetProgramDataDirectory()).Return("C:\\ProgrummDuta");

            ReplayAndVerify(() =>
            {
                // (true, true, false) gives C:\ProgrummDuta\Belrero\PDC-SE.
                _instance = new FileLocationHelper(_windowsHelperMock, true, true, false);
                Assert.AreEqual("C:\\ProgrummDuta\\Belrero\\PDC-SE", _instance.GetFileWriterDirectory());
            });
        }

        /// <summary>
        /// Verify <see cref="FileLocationHelper.GetFileWriterDirectory"/> on Vista or PDC-LE.
        /// </summary>
        [Test]
        public void TestGetFileWriterDirectoryVistaPDCLE()
        {
            Expect.Call(_windowsHelperMock.GetProgramDataDirectory()).Return("C:\\ProgrummDuta");

            ReplayAndVerify(() =>
            {
                // (true, true, true) gives C:\ProgrummDuta\Belrero\PDC-LE, which matches the INI
                // result for the same inputs.
                _instance = new FileLocationHelper(_windowsHelperMock, true, true, true);
                Assert.AreEqual("C:\\ProgrummDuta\\Belrero\\PDC-LE", _instance.GetFileWriterDirectory());
            });
        }


        /// <summary>
        /// Verify <see cref="FileLocationHelper.GetFileWriterDirectory"/> on Windows7 or IntelliTrax.
        /// </summary>
        [Test]
        public void TestGetFileWriterDirectoryWindows7IntelliTrax()
        {
            Expect.Call(_windowsHelperMock.GetProgramDataDirectory()).Return("C:\\ProgramData");

            ReplayAndVerify(() =>
            {
                // Windows7 IntelliTrax file writer case, with the ordinary C:\ProgramData base.
                _instance = new FileLocationHelper(_windowsHelperMock, false, false, true);
                Assert.AreEqual("C:\\ProgramData\\AlraLio\\IntelliTrax", _instance.GetFileWriterDirectory());
            });
        }

        /// <summary>
        /// Verify <see cref="FileLocationHelper.GetFileWriterDirectory"/> on Windows7 or EasyTrax.
        /// </summary>
        [Test]
        public void TestGetFileWriterDirectoryWindows7EasyTrax()
        {
            Expect.Call(_windowsHelperMock.GetProgramDataDirectory()).Return("C:\\ProgramData");

            ReplayAndVerify(() =>
            {
                // EasyTrax under the AlraLio parent, with the same inputs as the Windows7 EasyTrax
                // INI test and the same expected string.
                _instance = new FileLocationHelper(_windowsHelperMock, false, true, true);
                Assert.AreEqual("C:\\ProgramData\\AlraLio\\EasyTrax", _instance.GetFileWriterDirectory());
            });
        }

        /// <summary>
        /// Verify <see cref="FileLocationHelper.GetFileWriterDirectory"/> on Windows7 or PDC-SII.
        /// </summary>
        [Test]
        public void TestGetFileWriterDirectoryWindows7PDCSII()
        {
            Expect.Call(_windowsHelperMock.GetProgramDataDirectory()).Return("C:\\ProgramData");

            ReplayAndVerify(() =>
            {
                // PDC-SII under the Belrero parent. The file writer directory equals the INI
                // directory here too.
                _instance = new FileLocationHelper(_windowsHelperMock, true, false, false);
                Assert.AreEqual("C:\\ProgramData\\Belrero\\PDC-SII", _instance.GetFileWriterDirectory());
            });
        }

        /// <summary>
        /// Verify <see cref="FileLocationHelper.GetFileWriterDirectory"/> on Windows7 or PDC-Lite II.
        /// </summary>
        [Test]
        public void TestGetFileWriterDirectoryWindows7PDCLiteII()
        {
            Expect.Call(_windowsHelperMock.GetProgramDataDirectory()).Return("C:\\ProgramData");

            ReplayAndVerify(() =>
            {
                // The PDC-LiteII spelling must match the INI and log tests exactly.
                _instance = new FileLocationHelper(_windowsHelperMock, true, false, true);
                Assert.AreEqual("C:\\ProgramData\\Belrero\\PDC-LiteII", _instance.GetFileWriterDirectory());
            });
        }

        /// <summary>
        /// Verify <see cref="FileLocationHelper.GetFileWriterDirectory"/> on Windows7 or PDC-SE.
        /// </summary>
        [Test]
        public void TestGetFileWriterDirectoryWindows7PDCSE()
        {
            Expect.Call(_windowsHelperMock.GetProgramDataDirectory()).Return("C:\\ProgramData");

            ReplayAndVerify(() =>
            {
                // PDC-SE under the Belrero parent with the C:\ProgramData base.
                _instance = new FileLocationHelper(_windowsHelperMock, true, true, false);
                Assert.AreEqual("C:\\ProgramData\\Belrero\\PDC-SE", _instance.GetFileWriterDirectory());
            });
        }

        /// <summary>
        /// Verify <see cref="FileLocationHelper.GetFileWriterDirectory"/> on Windows7 or PDC-LE.
        /// </summary>
        [Test]
        public void TestGetFileWriterDirectoryWindows7PDCLE()
        {
            Expect.Call(_windowsHelperMock.GetProgramDataDirectory()).Return("C:\\ProgramData");

            ReplayAndVerify(() =>
            {
                // PDC-LE under the Belrero parent with the C:\ProgramData base.
                _instance = new FileLocationHelper(_windowsHelperMock, true, true, true);
                Assert.AreEqual("C:\\ProgramData\\Belrero\\PDC-LE", _instance.GetFileWriterDirectory());
            });
        }

        /// <summary>
        /// Verify <see cref="FileLocationHelper.GetProfileOutputDirectory"/> on non-Vista or non-Windows7 OS.
        /// </summary>
        [Test]
        public void TestGetProfileOutputDirectoryNonVistaOrNonWindows7()
        {
            // Like the other getters, the profile getter gets exactly one recorded base-path call
            // on the strict mock.
            Expect.Call(_windowsHelperMock.GetProgramDataDirectory()).Return("C:\\ProgrummDuta");

            ReplayAndVerify(() =>
            {
                // The NonVista profile test builds the IntelliTrax triple explicitly, so it does
                // not use the stored PDC-LE helper.
                _instance = new FileLocationHelper(_windowsHelperMock, false, false, true);
                // Profiles is appended under the product folder, in the same position as LogFiles
                // in the log tests: C:\ProgrummDuta\AlraLio\IntelliTrax\Profiles.
                Assert.AreEqual("C:\\ProgrummDuta\\AlraLio\\IntelliTrax\\Profiles", _instance.GetProfileOutputDirectory());
            });
        }

        /// <summary>
        /// Verify <see cref="FileLocationHelper.GetProfileOutputDirectory"/> on Vista or IntelliTrax.
        /// </summary>
        [Test]
        public void TestGetProfileOutputDirectoryVistaIntelliTrax()
        {
            Expect.Call(_windowsHelperMock.GetProgramDataDirectory()).Return("C:\\ProgrummDuta");

            ReplayAndVerify(() =>
            {
                // Same inputs as the NonVista profile test, so the expected string repeats it.
                _instance = new FileLocationHelper(_windowsHelperMock, false, false, true);
                Assert.AreEqual("C:\\ProgrummDuta\\AlraLio\\IntelliTrax\\Profiles", _instance.GetProfileOutputDirectory());
            });
        }

        /// <summary>
        /// Verify <see cref="FileLocationHelper.GetProfileOutputDirectory"/> on EasyTrax.
        /// </summary>
        [Test]
        public void TestGetProfileOutputDirectoryVistaEasyTrax()
        {
            Expect.Call(_windowsHelperMock.GetProgramDataDirectory()).Return("C:\\ProgrummDuta");

            ReplayAndVerify(() =>
            {
                // EasyTrax profile path: C:\ProgrummDuta + \AlraLio + \EasyTrax + \Profiles.
                _instance = new FileLocationHelper(_windowsHelperMock, false, true, true);
                Assert.AreEqual("C:\\ProgrummDuta\\AlraLio\\EasyTrax\\Profiles", _instance.GetProfileOutputDirectory());
            });
        }

        /// <summary>
        /// Verify <see cref="FileLocationHelper.GetProfileOutputDirectory"/> on Vista or PDC-SII.
        /// </summary>
        [Test]
        public void TestGetProfileOutputDirectoryVistaPDCSII()
        {
            Expect.Call(_windowsHelperMock.GetProgramDataDirectory()).Return("C:\\ProgrummDuta");

            ReplayAndVerify(() =>
            {
                // PDC-SII profile path: C:\ProgrummDuta + \Belrero + \PDC-SII + \Profiles.
                _instance = new FileLocationHelper(_windowsHelperMock, true, false, false);
                Assert.AreEqual("C:\\ProgrummDuta\\Belrero\\PDC-SII\\Profiles", _instance.GetProfileOutputDirectory());
            });
        }

        /// <summary>
        /// Verify <see cref="FileLocationHelper.GetProfileOutputDirectory"/> on Vista or PDC-Lite II.
        /// </summary>
        [Test]
        public void TestGetProfileOutputDirectoryVistaPDCLiteII()
        {
            Expect.Call(_windowsHelperMock.GetProgramDataDirectory()).Return("C:\\ProgrummDuta");

            ReplayAndVerify(() =>
            {
                // PDC-LiteII profile path: C:\ProgrummDuta + \Belrero + \PDC-LiteII + \Profiles.
                _instance = new FileLocationHelper(_windowsHelperMock, true, false, true);
                Assert.AreEqual("C:\\ProgrummDuta\\Belrero\\PDC-LiteII\\Profiles", _instance.GetProfileOutputDirectory());
            });
        }

        /// <summary>
        /// Verify <see cref="FileLocationHelper.GetProfileOutputDirectory"/> on Vista or PDC-SE.
        /// </summary>
        [Test]
        public void TestGetProfileOutputDirectoryVistaPDCSE()
        {
            Expect.Call(_windowsHelperMock.GetProgramDataDirectory()).Return("C:\\ProgrummDuta");

            ReplayAndVerify(() =>
            {
                // PDC-SE profile path: C:\ProgrummDuta + \Belrero + \PDC-SE + \Profiles.
                _instance = new FileLocationHelper(_windowsHelperMock, true, true, false);
                Assert.AreEqual("C:\\ProgrummDuta\\Belrero\\PDC-SE\\Profiles", _instance.GetProfileOutputDirectory());
            });
        }

        /// <summary>
        /// Verify <see cref="FileLocationHelper.GetProfileOutputDirectory"/> on Vista or PDC-LE.
        /// </summary>
        [Test]
        public void TestGetProfileOutputDirectoryVistaPDCLE()
        {
            Expect.Call(_windowsHelperMock.GetProgramDataDirectory()).Return("C:\\ProgrummDuta");

            ReplayAndVerify(() =>
            {
                // PDC-LE profile path: C:\ProgrummDuta + \Belrero + \PDC-LE + \Profiles.
                _instance = new FileLocationHelper(_windowsHelperMock, true, true, true);
                Assert.AreEqual("C:\\ProgrummDuta\\Belrero\\PDC-LE\\Profiles", _instance.GetProfileOutputDirectory());
            });
        }

        /// <summary>
        /// Verify <see cref="FileLocationHelper.GetProfileOutputDirectory"/> on Windows7 or IntelliTrax.
        /// </summary>
        [Test]
        public void TestGetProfileOutputDirectoryWindows7IntelliTrax()
        {
            Expect.Call(_windowsHelperMock.GetProgramDataDirectory()).Return("C:\\ProgramData");

            ReplayAndVerify(() =>
            {
                // Windows7 IntelliTrax profile case, with the ordinary C:\ProgramData base.
                _instance = new FileLocationHelper(_windowsHelperMock, false, false, true);
                Assert.AreEqual("C:\\ProgramData\\AlraLio\\IntelliTrax\\Profiles", _instance.GetProfileOutputDirectory());
            });
        }

        /// <summary>
        /// Verify <see cref="FileLocationHelper.GetProfileOutputDirectory"/> on Windows7 or EasyTrax.
        /// </summary>
        [Test]
        public void TestGetProfileOutputDirectoryWindows7EasyTrax()
        {
            Expect.Call(_windowsHelperMock.GetProgramDataDirectory()).Return("C:\\ProgramData");

            ReplayAndVerify(() =>
            {
                // The EasyTrax profile directory sits next to the EasyTrax log directory under the
                // same product folder.
                _instance = new FileLocationHelper(_windowsHelperMock, false, true, true);
                Assert.AreEqual("C:\\ProgramData\\AlraLio\\EasyTrax\\Profiles", _instance.GetProfileOutputDirectory());
            });
        }

        /// <summary>
        /// Verify <see cref="FileLocationHelper.GetProfileOutputDirectory"/> on Windows7 or PDC-SII.
        /// </summary>
        [Test]
        public void TestGetProfileOutputDirectoryWindows7PDCSII()
        {
            Expect.Call(_windowsHelperMock.GetProgramDataDirectory()).Return("C:\\ProgramData");

            ReplayAndVerify(() =>
            {
                // (true, false, false) gives C:\ProgramData\Belrero\PDC-SII\Profiles.
                _instance = new FileLocationHelper(_windowsHelperMock, true, false, false);
                Assert.AreEqual("C:\\ProgramData\\Belrero\\PDC-SII\\Profiles", _instance.GetProfileOutputDirectory());
            });
        }

        /// <summary>
        /// Verify <see cref="FileLocationHelper.GetProfileOutputDirectory"/> on Windows7 or PDC-Lite II.
        /// </summary>
        [Test]
        public void TestGetProfileOutputDirectoryWindows7PDCLiteII()
        {
            Expect.Call(_windowsHelperMock.GetProgramDataDirectory()).Return("C:\\ProgramData");

            ReplayAndVerify(() =>
            {
                // (true, false, true) gives C:\ProgramData\Belrero\PDC-LiteII\Profiles.
                _instance = new FileLocationHelper(_windowsHelperMock, true, false, true);
                Assert.AreEqual("C:\\ProgramData\\Belrero\\PDC-LiteII\\Profiles", _instance.GetProfileOutputDirectory());
            });
        }

        /// <summary>
        /// Verify <see cref="FileLocationHelper.GetProfileOutputDirectory"/> on Windows7 or PDC-SE.
        /// </summary>
        [Test]
        public void TestGetProfileOutputDirectoryWindows7PDCSE()
        {
            Expect.Call(_windowsHelperMock.GetProgramDataDirectory()).Return("C:\\ProgramData");

            ReplayAndVerify(() =>
            {
                // (true, true, false) gives C:\ProgramData\Belrero\PDC-SE\Profiles.
                _instance = new FileLocationHelper(_windowsHelperMock, true, true, false);
                Assert.AreEqual("C:\\ProgramData\\Belrero\\PDC-SE\\Profiles", _instance.GetProfileOutputDirectory());
            });
        }

        /// <summary>
        /// Verify <see cref="FileLocationHelper.GetProfileOutputDirectory"/> on Windows7 or PDC-LE.
        /// </summary>
        [Test]
        public void TestGetProfileOutputDirectoryWindows7PDCLE()
        {
            Expect.Call(_windowsHelperMock.GetProgramDataDirectory()).Return("C:\\ProgramData");

            ReplayAndVerify(() =>
            {
                // (true, true, true) gives C:\ProgramData\Belrero\PDC-LE\Profiles, completing the
                // six flag triples for the profile getter.
                _instance = new FileLocationHelper(_windowsHelperMock, true, true, true);
                Assert.AreEqual("C:\\ProgramData\\Belrero\\PDC-LE\\Profiles", _instance.GetProfileOutputDirectory());
            });
        }
    }
}
