using NUnit.Framework;

namespace ATSIICore
{
	[TestFixture]
	public class TestConfigurationSettings
	{
		[Test]
		public void TestLevelsSelectTheMode()
		{
			ConfigurationSettings settings = new ConfigurationSettings();
			settings.Configure(0, EApplicationType.INTELLITRAX);
			Assert.IsFalse(settings.MeasurementAvailable());
			settings.Configure(1, EApplicationType.INTELLITRAX);
			Assert.IsTrue(settings.IsDensityOnly());
			Assert.AreEqual(EApplicationMode.DENSITY_MODE, settings.GetApplicationMode());
			settings.Configure(2, EApplicationType.INTELLITRAX);
			Assert.AreEqual(EApplicationMode.SPECTRAL_MODE, settings.GetApplicationMode());
			Assert.IsFalse(settings.IsMIFEnabled());
			settings.Configure(3, EApplicationType.INTELLITRAX);
			Assert.AreEqual(EApplicationMode.PROFILE_ICC, settings.GetApplicationMode());
			Assert.IsTrue(settings.IsMIFEnabled() && settings.IsG7Enabled() && settings.IsISOEnabled());
		}
	}
}
