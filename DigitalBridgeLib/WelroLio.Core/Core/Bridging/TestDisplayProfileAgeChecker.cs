using System;
using System.IO;
using NUnit.Framework;
using WelroLio.Core.Config;

namespace WelroLio.Core.ColorUtility
{
    [TestFixture]
    public class TestDisplayProfileAgeChecker
    {
        /// <summary>
        /// A display profile's age comes from the creation date of its ICC header: 45 days is out
        /// of date, 10 days is not; a display without a profile (this machine's) is not out of date.
        /// </summary>
        [Test]
        public void ProfileAgeComesFromTheIccHeaderDate()
        {
            InjectionContainer container = PluginTestContainer.Create(typeof(DisplayProfileAgeChecker).Assembly, null);
            DisplayProfileAgeChecker checker = (DisplayProfileAgeChecker)container.GetInstance<IDisplayProfileAgeChecker>();
            string profilePath = Path.Combine(Path.GetTempPath(), "Display.icc");

            WriteProfileHeader(profilePath, DateTime.UtcNow.AddDays(-45));
            ProfileAgeInfo oldProfile = checker.CreateProfileAgeInfo(profilePath);
            Assert.AreEqual("Display", oldProfile.ProfileName);
            Assert.AreEqual(45, oldProfile.AgeInDays);
            Assert.IsTrue(oldProfile.IsProfileOutOfDate);

            WriteProfileHeader(profilePath, DateTime.UtcNow.AddDays(-10));
            ProfileAgeInfo recentProfile = checker.CreateProfileAgeInfo(profilePath);
            Assert.AreEqual(10, recentProfile.AgeInDays);
            Assert.IsFalse(recentProfile.IsProfileOutOfDate);

            ProfileAgeInfo noProfile = checker.GetProfileAgeInfo(0, true);
            Assert.IsEmpty(noProfile.ProfileName);
            Assert.IsFalse(noProfile.IsProfileOutOfDate);
        }

        private static void WriteProfileHeader(string path, DateTime created)
        {
            byte[] header = new byte[128];
            int[] fields = { created.Year, created.Month, created.Day, created.Hour, created.Minute, created.Second };
            for (int index = 0; index < fields.Length; index++)
            {
                header[24 + 2 * index] = (byte)(fields[index] >> 8);
                header[25 + 2 * index] = (byte)fields[index];
            }
            File.WriteAllBytes(path, header);
        }
    }
}
