/*
 * Holds X, Y and Z tristimulus values and the condition they belong to; Converter.ToXYZ creates
 * them and Converter.ToLab reads them back.
 */
namespace Colorimetry
{
   public class XYZ
    {
        private double xValue;
        private double yValue;
        private double zValue;
        private ColorimetricCondition colorimetricCondition;

        public XYZ(double x, double y, double z, ColorimetricCondition colorimetricCondition)
        {
            xValue = x;
            yValue = y;
            zValue = z;
            this.colorimetricCondition = colorimetricCondition;
        }

        public double X
        {
            get { return xValue; }
        }

        public double Y
        {
            get { return yValue; }
        }

        public double Z
        {
            get { return zValue; }
        }

        /// <summary>
        /// Builds a new array on each access in X, Y, Z order, matching filter rows 0 to 2, so
        /// changing the array doesn't alter this object.
        /// </summary>
        public double[] Values
        {
            get
            {
                double[] values = new double[3];
                values[0] = X;
                values[1] = Y;
                values[2] = Z;
                return values;
            }
        }

        public ColorimetricCondition ColorimetricCondition
        {
            get { return colorimetricCondition; }
        }

        
    }


}
