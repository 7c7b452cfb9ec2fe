/*
 * Holds L, a and b values together with the condition they were computed under, as produced by
 * Converter.ToLab; the values are fixed after construction and are not range-checked.
 */
namespace Colorimetry
{
    public class Lab
    {
        private double lValue;
        private double aValue;
        private double bValue;
        private ColorimetricCondition colorimetricCondition;

        public Lab(double l, double a, double b, ColorimetricCondition colorimetricCondition)
        {
            lValue=l;
            aValue=a;
            bValue=b;
            this.colorimetricCondition = colorimetricCondition;
        }

        public double L
        {
            get { return lValue;  }
        }
        public double a
        {
            get { return aValue; }
        }
        public double b
        {
            get { return bValue; }
        }

        public ColorimetricCondition ColorimetricCondition
        {
            get { return colorimetricCondition; }
        }
    }
}
