/*
 * Stores table-top calibration results given as an array of doubles.
 */
namespace InstrumentUtility
{
    public interface ITableTopCalibrationStore
    {
        void Store(double[] refls);
    }
}
