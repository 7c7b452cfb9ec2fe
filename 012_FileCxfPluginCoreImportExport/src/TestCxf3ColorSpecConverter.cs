using com.privilio.v3;
using NUnit.Framework;
using WelroLio.Core.ColorObjects;

namespace FileCxfPlugin.Core.ImportExport
{
    [TestFixture]
    public class TestCxf3ColorSpecConverter
    {
        /// <summary>
        /// A 45/0 single-angle geometry read with an Annular configuration is written back as
        /// Annular, not as Standard.
        /// </summary>
        [Test]
        public void SingleAngleConfigurationSurvivesRoundTrip()
        {
            SingleAngleType singleAngle = new SingleAngleType();
            singleAngle.setenum_SingleAngleConfiguration(SingleAngleType.Eenum_SingleAngleConfiguration.ESingleAngleConfiguration__Annular);
            singleAngle.set_IlluminationAngle(45.0);
            singleAngle.set_MeasurementAngle(0.0);
            GeometryChoice geometryChoice = new GeometryChoice();
            geometryChoice.assign_SingleAngle(singleAngle);
            MeasurementSpec measurementSpec = new MeasurementSpec();
            measurementSpec.setenum_MeasurementType(MeasurementSpec.Eenum_MeasurementType.EMeasurementType__MonochromeSingle);
            measurementSpec.assign_GeometryChoice(geometryChoice);
            ColorSpecification cxfColorSpec = new ColorSpecification();
            cxfColorSpec.set_Id("CS1");
            cxfColorSpec.assign_MeasurementSpec(measurementSpec);

            Cxf3ColorSpecConverter converter = new Cxf3ColorSpecConverter();
            IColorSpec colorSpec = converter.ConvertToColorSpec(cxfColorSpec);
            ColorSpecification written = converter.ConvertToCxfColorSpecification(colorSpec);

            Assert.AreEqual(MeasurementGeometries.Diff45S, colorSpec.MeasurementGeometry);
            Assert.AreEqual(SingleAngleType.Eenum_SingleAngleConfiguration.ESingleAngleConfiguration__Annular,
                written.get_MeasurementSpec().get_GeometryChoice().get_SingleAngle().getenum_SingleAngleConfiguration());
        }
    }
}
