/*
 * Unit tests that exercise the options class through a testing INI file factory. SetUp builds a
 * new options object over a new factory before each test. Most tests plant raw text with SetValue
 * and then read it through a typed getter. They check the warmup clamp and its per-job-type
 * fallback, the closed-loop default path and the calibration interval round trip.
 */
using NUnit.Framework;
using AlraLio.Utility.IniFile;

namespace ATSIICore.Util
{
    [TestFixture]
    public class TestPressToolOptionsFromIniFile
    {
        /// <summary>
        /// Rebuilt in SetUp before every test.
        /// </summary>
        private PressToolOptionsFromIniFile _iniFile;  
      
        [SetUp]
        public void SetUp()
        {
            _iniFile = new PressToolOptionsFromIniFile(new TestingINIFileFactory());
        }

        [Test]
        public void TestGetVacuumWarmupSleepMSItxLessThanMin()
        {
            _iniFile.SetValue(PressToolOptionsFromIniFile.Sections.MEASUREMENT,
                             PressToolOptionsFromIniFile.Keys.VACUUM_WARMUP_SLEEP_TIME_MS, "-10");
            // "-10" parses as -10, and Math.Max(0, -10) raises it to 0.
            Assert.AreEqual(0, _iniFile.GetVacuumWarmupSleepMS(false));
        }

        [Test]
        public void Test_GetVacuumWarmupSleepITXOverMax()
        {
            _iniFile.SetValue(PressToolOptionsFromIniFile.Sections.MEASUREMENT,
                              PressToolOptionsFromIniFile.Keys.VACUUM_WARMUP_SLEEP_TIME_MS,
                              (PressToolOptionsFromIniFile.Defaults.VACUUM_WARMUP_SLEEP_TIME_MS_MAX + 1).ToString());
            // 5001 is stored, and Math.Min(5000, 5001) lowers it to the cap.
            Assert.AreEqual(PressToolOptionsFromIniFile.Defaults.VACUUM_WARMUP_SLEEP_TIME_MS_MAX, _iniFile.GetVacuumWarmupSleepMS(false));
        }

        [Test]
        public void TestGetVacuumWarmupSleepITXDefault()
        {
            _iniFile.SetValue(PressToolOptionsFromIniFile.Sections.MEASUREMENT,
                             PressToolOptionsFromIniFile.Keys.VACUUM_WARMUP_SLEEP_TIME_MS,
                              "Not an int value");
            // Unreadable text falls back to the ITX value 2000, which lies inside the clamp range
            // and is returned unchanged.
            Assert.AreEqual(PressToolOptionsFromIniFile.Defaults.VACUUM_WARMUP_SLEEP_TIME_MS_ITX, _iniFile.GetVacuumWarmupSleepMS(false));
        }

        [Test]
        public void Test_GetVacuumWarmupSleepMS_Belrero_Default()
        {
            _iniFile.SetValue(PressToolOptionsFromIniFile.Sections.MEASUREMENT,
                             PressToolOptionsFromIniFile.Keys.VACUUM_WARMUP_SLEEP_TIME_MS,
                              "Not an int value");
            // With isBelrero true, the same unreadable text yields the Belrero fallback 0.
            Assert.AreEqual(PressToolOptionsFromIniFile.Defaults.VACUUM_WARMUP_SLEEP_TIME_MS_BELRERO, _iniFile.GetVacuumWarmupSleepMS(true));
        }

        [Test]
        public void Test_GetSolrerexInboxDirectory_Default()
        {
            string expectedClosedLoopInboxDir = System.Environment.GetFolderPath( System.Environment.SpecialFolder.CommonApplicationData ) + @"\AlraLio Closed Loop";
            // Only compares two strings; nothing is read from or written to the file.
            Assert.AreEqual(PressToolOptionsFromIniFile.Defaults.CLOSED_LOOP_INBOX_DIR, expectedClosedLoopInboxDir);
        } 

        [Test]
        public void Test_SetCalIntervalMinutes_ReadsBackTheSameMinutes()
        {
            _iniFile.SetCalIntervalMinutes(1440);
            // Minutes are stored and read back unchanged.
            Assert.AreEqual(1440, _iniFile.GetCalIntervalMinutes());
        }

        [Test]
        public void Test_SetCalIntervalHours_ReadsBackTheSameHours()
        {
            _iniFile.SetCalIntervalHours(24);
            // 24 hours is stored as 1440 minutes, and GetCalIntervalHours divides by 60 to return
            // 24.
            Assert.AreEqual(24, _iniFile.GetCalIntervalHours());
        }
    }
}
