/*
 * NUnit tests for AttributeToFieldMapper, which maps an EAttributeType to the report's column
 * names. GetActualFieldName returns the "za" value column. GetAllFieldNames returns five entries
 * in a fixed order: value, "ok" target, "tt" target, action tolerance and control tolerance.
 */
using NUnit.Framework;

namespace ATSIICore.Report
{
    [TestFixture]
    public class TestAttributeToFieldMapper
    {
        private AttributeToFieldMapper _attributeToFieldMapper;

        [SetUp]
        public void SetUp()
        {
            _attributeToFieldMapper = new AttributeToFieldMapper();
        }

        [Test]
        public void Test_GetActualFieldName_GrayBalance()
        {
			Assert.AreEqual("zaGrayBalance", _attributeToFieldMapper.GetActualFieldName(EAttributeType.ATTRIBUTE_GRAY_BALANCE));
        }

        [Test]
        public void Test_GetActualFieldName_Density()
        {
			Assert.AreEqual("zaDensity", _attributeToFieldMapper.GetActualFieldName(EAttributeType.ATTRIBUTE_DENSITY));
        }

        [Test]
        public void Test_GetAllFieldNames_GrayBalance()
        {
            string[] fieldNames = _attributeToFieldMapper.GetAllFieldNames(EAttributeType.ATTRIBUTE_GRAY_BALANCE);

            // For gray balance the value is a SQL CASE that reports 0 when shState is 1 and a
            // value exists. It is aliased back to zaGrayBalance, so readers see the same column
            // name as for a plain field.
            Assert.AreEqual("CASE WHEN shState = 1 AND zaGrayBalance IS NOT NULL THEN 0 ELSE zaGrayBalance END AS zaGrayBalance", fieldNames[0]);
			Assert.AreEqual("okTargetGrayBalance", fieldNames[1]);
			Assert.AreEqual("ttTargetGrayBalance", fieldNames[2]);
			Assert.AreEqual("ttActionToleranceGrayBalance", fieldNames[3]);
			Assert.AreEqual("ttControlToleranceGrayBalance", fieldNames[4]);
        }

        [Test]
        public void Test_GetAllFieldNames_Density()
        {
            string[] fieldNames = _attributeToFieldMapper.GetAllFieldNames(EAttributeType.ATTRIBUTE_DENSITY);

            // Density has no such rule, so its first entry is just the bare column.
            Assert.AreEqual("zaDensity", fieldNames[0]);
			Assert.AreEqual("okTargetDensity", fieldNames[1]);
			Assert.AreEqual("ttTargetDensity", fieldNames[2]);
			Assert.AreEqual("ttActionToleranceDensity", fieldNames[3]);
			Assert.AreEqual("ttControlToleranceDensity", fieldNames[4]);
        }
    }
}
