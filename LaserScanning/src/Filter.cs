namespace LaserScanning
{
    /// <summary>
    /// Square filter window used when sampling values around a GRID position, e.g. the object
    /// density in LaserGRID.GetObjectDensityValue.
    /// </summary>
    public class Filter
    {
        #region Fields
        private double m_FilterSideLength;
        #endregion

        #region Constructors
        public Filter()
        {
        }

        /// <param name="filterSideLength">Side length of the square window in metres.</param>
        public Filter(double filterSideLength)
        {
            m_FilterSideLength = filterSideLength;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Side length of the square window in metres, centred on the sampled position.
        /// </summary>
        public double FilterSideLength
        {
            get { return m_FilterSideLength; }
            set { m_FilterSideLength = value; }
        }
        #endregion
    }
}
