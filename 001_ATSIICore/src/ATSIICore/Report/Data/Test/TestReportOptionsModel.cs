/*
 * NUnit tests for ReportOptionsModel, each run against a new model built in Setup; they check that
 * InitAttributeInfo keeps the dictionary it is given and that OpenFileInBrowser reads back each
 * value written.
 */
using System.Collections.Generic;
using NUnit.Framework;
using AlraLio.Utility;

namespace ATSIICore.Report.Data.Test
{
	[TestFixture]
	public class TestReportOptionsModel : TestHelper
	{	
		private ReportOptionsModel		target;
		
		[SetUp]
		public void Setup()
		{
			target = new ReportOptionsModel();
		}

		[TearDown]
		public void Teardown()
		{}
		
		[Test]
		public void test_InitAttributeInfo()
		{
			Dictionary<EAttributeType, bool> attributeTypeToSelectedStateMap;
			attributeTypeToSelectedStateMap = new Dictionary<EAttributeType, bool>();

			target.InitAttributeInfo(attributeTypeToSelectedStateMap);
			// AreSame checks reference identity, so storing a copy of the map would fail even with
			// equal contents.
			Assert.AreSame(attributeTypeToSelectedStateMap, 
				           target.GetAttributeTypeToSelectedStateMap());
		}
		
		[Test]
		public void test_OpenFileInBrowser()
		{
			target.OpenFileInBrowser = true;
			Assert.IsTrue(target.OpenFileInBrowser);
			
			target.OpenFileInBrowser = false;
			Assert.IsFalse(target.OpenFileInBrowser);
		}
	}
}
