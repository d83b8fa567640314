using System.Collections.ObjectModel;
using System.Data;
using static LaserScanning.CommonClasses;

namespace LaserScanning
{
    /// <summary>
    /// One record of a shape file: its record header, bounding box, parts and points, and the
    /// attribute row of the dBase file that belongs to it (matched by position).
    /// </summary>
    public class ShapeFileRecord
    {
        #region Private members
        private int m_RecordNumber;
        private int m_ContentLength;
        private int m_ShapeType;
        private double m_XMin;
        private double m_YMin;
        private double m_XMax;
        private double m_YMax;
        private int m_NumberOfParts;
        private int m_NumberOfPoints;
        private Collection<int> m_Parts = new Collection<int>();
        private Collection<DoublePoint> m_Points = new Collection<DoublePoint>();
        private DataRow m_Attributes;
        #endregion

        #region Constructors
        public ShapeFileRecord() { }
        #endregion

        #region Properties
        /// <summary>
        /// Record number, starting at 1.
        /// </summary>
        public int RecordNumber
        {
            get { return m_RecordNumber; }
            set { m_RecordNumber = value; }
        }

        /// <summary>
        /// Content length in 16-bit words, the 8-byte record header excluded.
        /// </summary>
        public int ContentLength
        {
            get { return m_ContentLength; }
            set { m_ContentLength = value; }
        }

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

        public int NumberOfParts
        {
            get { return m_NumberOfParts; }
            set { m_NumberOfParts = value; }
        }

        public int NumberOfPoints
        {
            get { return m_NumberOfPoints; }
            set { m_NumberOfPoints = value; }
        }

        /// <summary>
        /// Index into Points where each part starts.
        /// </summary>
        public Collection<int> Parts
        {
            get { return m_Parts; }
            set { m_Parts = value; }
        }

        public Collection<DoublePoint> Points
        {
            get { return m_Points; }
            set { m_Points = value; }
        }

        /// <summary>
        /// The attribute row of this record, null until the attributes are read.
        /// </summary>
        public DataRow Attributes
        {
            get { return m_Attributes; }
            set { m_Attributes = value; }
        }
        #endregion
    }
}
