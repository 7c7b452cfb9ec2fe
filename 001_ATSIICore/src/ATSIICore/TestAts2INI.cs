/*
 * NUnit tests for ATS2IniFile built over a TestingINIFileFactory. Each test reads the current
 * setting, writes a new value, checks that it reads back, and then writes the original value back
 * so later tests find it unchanged.
 */
using System.Globalization;
using System.Threading;
using NUnit.Framework;
using AlraLio.Utility.IniFile;

namespace ATSIICore
{
	[TestFixture]
	public class TestAts2INI
	{
		[Test] public void TestSDFJobPath()
		{
			ATS2IniFile ini = new ATS2IniFile(new TestingINIFileFactory());
			string original_path = ini.GetSDFJobPath();
			ini.SetSDFJobPath("Job Path");
			string job_path = ini.GetSDFJobPath();
			Assert.AreEqual(job_path, "Job Path", "Did not save SDF Job Path");	
			ini.SetSDFJobPath(original_path);
			Assert.AreEqual(original_path, ini.GetSDFJobPath());

		}

		[Test] public void TestProcessColorReadUnderOtherCulture()
		{
			// A spectrum saved under one culture reads back the same under another.
			ATS2IniFile ini = new ATS2IniFile(new TestingINIFileFactory());
			double[] original = ini.GetCyanProcessColor();
			double[] refls = new double[31];
			for (int i = 0; i < refls.Length; ++i)
				refls[i] = 0.25;
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			try
			{
				// The value is written under en-US and read under de-DE, whose decimal separator
				// is a comma. This checks that the stored numbers do not depend on the thread's
				// culture.
				Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
				ini.SetCyanProcessColor(refls);
				Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
				Assert.AreEqual(0.25, ini.GetCyanProcessColor()[30], 1e-9);
			}
			finally
			{
				// The culture is restored in finally so that a failed assertion does not leave
				// de-DE set for other tests.
				Thread.CurrentThread.CurrentCulture = culture;
				ini.SetCyanProcessColor(original);
			}
		}
	}
}
