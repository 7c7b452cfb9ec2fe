using System;
using NUnit.Framework;
using WelroLio.Core.Config;

namespace WelroLio.Core.ColorUtility
{
    [TestFixture]
    public class TestDisplayProfileAgeChecker
    {
        /// <summary>
        /// A profile 45 days old is out of date, one 10 days old is not; a display without a profile (this machine's:
        /// under Mono gdi32 gives no display profile) has an empty profile name and is not out of date.
        /// </summary>
        [Test]
        public void ProfileIsOutOfDateAfterThirtyDaysAndADisplayWithoutOneIsNot()
        {
            InjectionContainer container = PluginTestContainer.Create(typeof(DisplayProfileAgeChecker).Assembly, null);
            IDisplayProfileAgeChecker checker = container.GetInstance<IDisplayProfileAgeChecker>();

            ProfileAgeInfo oldProfile = checker.CreateProfileAgeInfo("Display", DateTime.Now.AddDays(-45));
            Assert.AreEqual(45, oldProfile.AgeInDays);
            Assert.IsTrue(oldProfile.IsProfileOutOfDate);
            Assert.IsFalse(checker.CreateProfileAgeInfo("Display", DateTime.Now.AddDays(-10)).IsProfileOutOfDate);

            ProfileAgeInfo noProfile = checker.GetProfileAgeInfo(0, true);
            Assert.IsEmpty(noProfile.ProfileName);
            Assert.IsFalse(noProfile.IsProfileOutOfDate);
        }
    }
}
