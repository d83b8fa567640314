/*
 * Carries one point read from a text laser file as independent settable values; nothing is
 * validated or derived, so the reader that fills it decides every value.
 */
namespace LaserScanning
{
    /// <summary>
    /// One point of a text laser file in real-world coordinates. The LAS attributes hold
    /// LaserData.NO_VALUE when the line carries none.
    /// </summary>
    public class TextPoint
    {
        #region Private members
        private double m_X;
        private double m_Y;
        private double m_Z;
        private ushort m_Intensity;
        private int m_ReturnNumber;
        private int m_NumberOfReturns;
        private int m_PointClass;
        #endregion

        #region Constructors
        /// <summary>
        /// Sets nothing, so every field starts at 0; a reader must assign LaserData.NO_VALUE itself
        /// to mark a missing attribute.
        /// </summary>
        public TextPoint() { }
        #endregion

        #region Properties
        public double X
        {
            get { return m_X; }
            set { m_X = value; }
        }

        public double Y
        {
            get { return m_Y; }
            set { m_Y = value; }
        }

        public double Z
        {
            get { return m_Z; }
            set { m_Z = value; }
        }

        /// <summary>
        /// Stored as ushort, so only values from 0 to 65535 can be held.
        /// </summary>
        public ushort Intensity
        {
            get { return m_Intensity; }
            set { m_Intensity = value; }
        }

        /// <summary>
        /// Kept as int, so a value outside the LAS return ranges is stored as given.
        /// </summary>
        public int ReturnNumber
        {
            get { return m_ReturnNumber; }
            set { m_ReturnNumber = value; }
        }

        public int NumberOfReturns
        {
            get { return m_NumberOfReturns; }
            set { m_NumberOfReturns = value; }
        }

        /// <summary>
        /// LAS classification code.
        /// </summary>
        public int PointClass
        {
            get { return m_PointClass; }
            set { m_PointClass = value; }
        }
        #endregion
    }
}
