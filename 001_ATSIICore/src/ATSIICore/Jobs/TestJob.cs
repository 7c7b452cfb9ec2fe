using System.Collections.Generic;
using AlraLio.ColorEnumerations;
using AlraLio.Utility.IniFile;
using ATSIICore.Inks;
using ATSIICore.TargetTolerance;
using ATSIICore.Targets;
using ColorBar;
using NUnit.Framework;

namespace ATSIICore.Jobs
{
	[TestFixture]
	public class TestJob
	{
		[Test]
		public void TestSheetLengthFromConstructor()
		{
			InkWellsMock inkWells = new InkWellsMock();
			Job job = new Job(0, "Job", new AttributeTrackerMock(), inkWells, new PressInterface.PressMock(), 960d,
				EDensityStatus.STATUS_T, EIllumObs.D50_2, EDeltaECalculation.CMC, false, true, true,
				new ColorBarDefinitionTeldavikMock(), null, new InkWellKeyStatusTracker(32, inkWells),
				TargetColor.CreatePaper("Paper", "Lib", ATSIIConstants.GetDefaultPaperColorData(EIllumObs.D50_2, EDensityStatus.STATUS_T)),
				2.0, 1.0, 2.0, 1.0, 2.0, 1.0, EVerbalColorType.LCH, 1d, new PressSheet(),
				new Dictionary<TPatchSignature, TargetColor>(), 0, new ToleranceFactor(1d), null, null, null,
				false, false, EStandardType.NONE, true, true, new ATS2IniFile(new TestingINIFileFactory()), ECalSpaceType.ALRALIO08);

			Assert.AreEqual(960d, job.GetSheetLength());
		}
	}
}
