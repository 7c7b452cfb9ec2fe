using System.Runtime.CompilerServices;


namespace Util.Units
{
    /// <summary>
    /// An interface that represents an object that has a measure of something (e.g. 10 feet
    /// or 32 degrees Fahrenheit.
    /// </summary>
    public interface IMeasure
    {
        /// <summary>
        /// getValue is expressed in the unit returned by getUnit.
        /// </summary>
        double getValue();
        IUnit getUnit();
        string getShortLabel();
        string getLongLabel();

        /// <summary>
        /// Returns an equivalent measure in the given unit.
        /// </summary>
        /// <param name="convUnit">The unit to convert to</param>
        /// <returns>An equivalent measure in the given unit.</returns>
        IMeasure getAs(IUnit convUnit);

        /// <summary>
        /// Gets the value of this measurement as measured in the given unit.
        /// </summary>
        /// <param name="convUnit">The unit to return this measure in.</param>
        /// <returns>Value of this unit expressed in the given units.</returns>
        double getValueAs(IUnit convUnit);
    }
}
