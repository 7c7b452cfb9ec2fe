namespace Util.Units
{
    /// <summary>
    /// Summary description for IUnit.
    /// </summary>
    public interface IUnit
    {
        /// <summary>
        /// Members use get-method style, matching IMeasure.
        /// </summary>
        string getName();
        string getShortLabel();
        string getLongLabel();
        double getConversionFactor();
        IUnit getMetricImperialEquivalent();
    }
}
