using System.IO;
using AlraLio.ColorEnumerations;
using static AlraLio.ColorEnumerations.ColorStructs;
using AlraLio.Utility.IniFile;
using ATSIICore.Density;
using ATSIICore.Jobs;
using ATSIICore.Sheets;
using ATSIICore.Util;
using NUnit.Framework;

namespace ATSIICore.OutputGenerator
{
	/// <summary>
	/// Writes the measured sheet of a job as an SDF file and as an SVF file, and reads them back.
	/// The job and its sheet are the CLF writer test's.
	/// </summary>
	[TestFixture]
	public class TestFileWriterSDF
	{
		private FileWriterCLF.FileWriterCLFTest.JobPerfectingMock CreateJob(out Sheet sheet)
		{
			FileWriterCLF.FileWriterCLFTest clfTest = new FileWriterCLF.FileWriterCLFTest();
			FileWriterCLF.FileWriterCLFTest.JobPerfectingMock job = new FileWriterCLF.FileWriterCLFTest.JobPerfectingMock(
				new FileWriterCLF.FileWriterCLFTest.InkWellsMock(), new FileWriterCLF.FileWriterCLFTest.InkWellsMockBack());
			sheet = clfTest.GetTestSheet();
			job.m_sheetsModel = new FileWriterCLF.FileWriterCLFTest.SheetsModelMock(sheet);
			job.SetTarTolsWrapper(new FileWriterCLF.FileWriterCLFTest.TarTolsWrapperMock());
			return job;
		}

		[Test]
		public void test_WriteSheetAndJob()
		{
			Sheet sheet;
			FileWriterCLF.FileWriterCLFTest.JobPerfectingMock job = CreateJob(out sheet);
			PressToolOptionsFromIniFile pressToolOptions = new PressToolOptionsFromIniFile(new TestingINIFileFactory());
			string strSdf = Path.GetTempFileName();
			string strSvf = Path.GetTempFileName();

			FileWriterSDF sdfWriter = new FileWriterSDF(strSdf, false, false, "Project", job, "Job", EDensityStatus.STATUS_E,
				new DensityCollectorMap(), job, new ATS2IniFile(new TestingINIFileFactory()));
			sdfWriter.WriteSheet(sheet, 1, new DENSITYSTRUCT(0.1, 0.1, 0.1, 0.1, 0, 0, 0, 0, 0),
				new SheetFlipDeterminer(EColorbarLocation.COLORBAR_TRAILING, job.Press.GetPressType(), true, false, pressToolOptions), 500.0);
			sdfWriter.Close();

			FileWriterSVF svfWriter = new FileWriterSVF(strSvf, EDataOutputMode.DENSITY, EValueFileFormat.SVF, new DensityCollectorMap(), false, pressToolOptions);
			svfWriter.WriteJob(job, true, false, new SVFLastSheetColorbarSegmentGetter(), false);
			svfWriter.Close();

			string strSdfText = File.ReadAllText(strSdf);
			string strSvfText = File.ReadAllText(strSvf);
			// The SDF lists the paper densities given and each patch of the sheet; the sheet's
			// solids are duds, so they are skipped.
			StringAssert.Contains("Sample_#: 1", strSdfText);
			StringAssert.Contains("0         0.100     0.100     0.100     0.100     Last_Paper", strSdfText);
			Assert.AreEqual(4, strSdfText.Split(new string[] { "Skipped" }, System.StringSplitOptions.None).Length - 1);
			// The SVF describes the press, the front's inks and every measured patch by key and position.
			StringAssert.Contains("NumberKeys:\t30", strSvfText);
			StringAssert.Contains("[Ink Information]" + System.Environment.NewLine + "NumberOfInks:\t3", strSvfText);
			StringAssert.Contains("InkNames:\tYellow\tMagenta\tCyan", strSvfText);
			StringAssert.Contains("3\t3\t15.60\tPaper\t1\tFALSE", strSvfText);
			StringAssert.Contains("2\t1\t10.50\tSolid\t1\tTRUE", strSvfText);
			File.Delete(strSdf);
			File.Delete(strSvf);
		}
	}
}
