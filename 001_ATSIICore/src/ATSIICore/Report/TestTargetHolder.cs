using ATSIICore.TargetTolerance;
using NUnit.Framework;

namespace ATSIICore.Report
{

    /// <summary>
    /// Tests the TargetHolder class.
    /// </summary>
    [TestFixture]
    public class TestTargetHolder
    {

        private TargetHolder _target;

        [SetUp]
        public void SetUp()
        {
            // Holder built with 0.05 and 0.1, which the expected TarTolData must repeat.
            _target = new TargetHolder( 0.05, 0.1 );
        }

        /// <summary>
        /// Verifies that the proper TarTolData is created
        /// only containing the Min and Max Target values found.
        /// </summary>
        [Test]
        public void test_CreateTarTolData()
        {
            _target.AddTarget( 3 );
            _target.AddTarget( 5 );
            _target.AddTarget( 7 );
            _target.AddTarget( 1 );

            // Targets run from 1 to 7, and the expected third value is 4.0, which equals 7 minus 3
            // and also the midpoint of 1 and 7.
            Assert.AreEqual( new TarTolData( 0.05, 0.1, 4.0 ), _target.CreateTarTolData() );
        }

    }

}
