/*
 * NUnit tests for JobColorResultCalculator, which fills in summary statistics on a JobColorResult
 * from the actual values added to it. One test checks that an empty result leaves every statistic
 * and count at zero. The other adds four values and checks the maximum, minimum, average, standard
 * deviation, total keys and keys out.
 */
using NUnit.Framework;

namespace ATSIICore.Report
{
    [TestFixture]
    public class TestJobColorResultCalculator
    {
        private JobColorResultCalculator instance;

        [SetUp]
        public void SetUp()
        {
            instance = new JobColorResultCalculator();
        }

        [Test]
        public void test_CalculateJobColorResultValuesFromActualValues_empty()
        {
            JobColorResult jobColorResult = new JobColorResult();

            instance.CalculateJobColorResultValuesFromActualValues(jobColorResult);
            // empty result
            Assert.AreEqual(0, jobColorResult.ActualValues.Count);
            Assert.AreEqual(0.0, jobColorResult.MaximumActualValue);
            Assert.AreEqual(0.0, jobColorResult.MinimumActualValue);
            Assert.AreEqual(0.0, jobColorResult.AverageValue);
            Assert.AreEqual(0.0, jobColorResult.StandardDeviation);
            Assert.AreEqual(0, jobColorResult.TotalKeys);
            Assert.AreEqual(0, jobColorResult.KeysOut);
        }

        [Test]
        public void test_CalculateJobColorResultValuesFromActualValues()
        {
            JobColorResult jobColorResult = new JobColorResult();

            jobColorResult.AddResult(1.1, false);
            jobColorResult.AddResult(1.2, false);
            jobColorResult.AddResult(1.4, true);
            jobColorResult.AddResult(1.5, true);

            instance.CalculateJobColorResultValuesFromActualValues(jobColorResult);
            Assert.AreEqual(4, jobColorResult.ActualValues.Count);
            Assert.AreEqual(1.5, jobColorResult.MaximumActualValue);
            Assert.AreEqual(1.1, jobColorResult.MinimumActualValue);
            Assert.AreEqual(1.3, jobColorResult.AverageValue, 0.001);
            // 0.182574 is the sample deviation: the mean is 1.3, squared deviations
            // 0.04+0.01+0.01+0.04 sum to 0.10, divided by n-1 = 3 gives 0.0333, whose square root
            // is about 0.1826.
            Assert.AreEqual(0.182574, jobColorResult.StandardDeviation, 0.001);
            Assert.AreEqual(4, jobColorResult.TotalKeys);
            // KeysOut matches the two AddResult calls whose flag was true.
            Assert.AreEqual(2, jobColorResult.KeysOut);
        }
    }
}
