using NUnit.Framework;
using AlraLio.Utility.IniFile;

namespace ATSIICore
{
	[TestFixture]
	public class TestAts2INI
	{
		[Test] public void TestSDFJobPath()
		{
			// Uses the testing factory so the test does not touch the real settings file.
			ATS2IniFile ini = new ATS2IniFile(new TestingINIFileFactory());
			string original_path = ini.GetSDFJobPath();
			ini.SetSDFJobPath("Job Path");
			string job_path = ini.GetSDFJobPath();
			Assert.AreEqual(job_path, "Job Path", "Did not save SDF Job Path");	
			// Restores the saved path so the test leaves the job folder setting as it found it.
			ini.SetSDFJobPath(original_path);
			Assert.AreEqual(original_path, ini.GetSDFJobPath());

		}
	}
}
