namespace LaserScanning
{
    /// <summary>
    /// The 100-byte main file header of a shape file. FileCode and FileLength are stored big
    /// endian, the rest little endian; FileLength counts 16-bit words, header included.
    /// </summary>
    public class ShapeFileHeader
    {
        #region Private members
        private int m_FileCode;
        private int m_FileLength;
        private int m_Version;
        private int m_ShapeType;
        private double m_XMin;
        private double m_YMin;
        private double m_XMax;
        private double m_YMax;
        #endregion

        #region Constructors
        public ShapeFileHeader() { }
        #endregion

        #region Properties
        /// <summary>
        /// File code, 9994 for a valid shape file.
        /// </summary>
        public int FileCode
        {
            get { return m_FileCode; }
            set { m_FileCode = value; }
        }

        /// <summary>
        /// File length in 16-bit words, the 50 words of this header included.
        /// </summary>
        public int FileLength
        {
            get { return m_FileLength; }
            set { m_FileLength = value; }
        }

        /// <summary>
        /// Shape file version, 1000.
        /// </summary>
        public int Version
        {
            get { return m_Version; }
            set { m_Version = value; }
        }

        /// <summary>
        /// Shape type of all records in the file (0 null, 1 point, 3 polyline, 5 polygon, 8 multipoint).
        /// </summary>
        public int ShapeType
        {
            get { return m_ShapeType; }
            set { m_ShapeType = value; }
        }

        public double XMin
        {
            get { return m_XMin; }
            set { m_XMin = value; }
        }

        public double YMin
        {
            get { return m_YMin; }
            set { m_YMin = value; }
        }

        public double XMax
        {
            get { return m_XMax; }
            set { m_XMax = value; }
        }

        public double YMax
        {
            get { return m_YMax; }
            set { m_YMax = value; }
        }
        #endregion

        #region Public methods
        public override string ToString()
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture,
                "FileCode={0}, FileLength={1}, Version={2}, ShapeType={3}, XMin={4}, YMin={5}, XMax={6}, YMax={7}",
                m_FileCode, m_FileLength, m_Version, m_ShapeType, m_XMin, m_YMin, m_XMax, m_YMax);
        }
        #endregion
    }
}
