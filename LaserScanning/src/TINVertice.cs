/*
 * Holds one TIN vertex with double X and Y and a float Z, set either through the three-value
 * constructor or the properties.
 */
namespace LaserScanning
{
    public class TINVertice
    {
        private double x;
        private double y;
        /// <summary>
        /// Z is a float, so it keeps about seven significant digits, fewer than X and Y.
        /// </summary>
        private float z;

        public TINVertice()
        {
        }

        public TINVertice(double xValue, double yValue, float zValue)
        {
            x = xValue;
            y = yValue;
            z = zValue;
        }

        public double X
        { get { return x; } set { x = value; } }

        public double Y
        { get { return y; } set { y = value; } }

        public float Z
        { get { return z; } set { z = value; } }
    }

}
