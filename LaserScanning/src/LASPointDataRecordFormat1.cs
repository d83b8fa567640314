using System;
using System.Text;

namespace LaserScanning
{
    /// <summary>
    /// Point data record format 1.
    /// </summary>
    public class LASPointDataRecordFormat1
    {
        public static byte POINT_DATA_FORMAT_ID = 1;
        /// <summary>
        /// 28 bytes = the 20 bytes of format 0 + 8 for the double GPS time.
        /// </summary>
        public static byte POINT_DATA_RECORD_LENGTH = 28;

        /// <summary>
        /// 4 byte integer
        /// </summary>
        private int m_X;

        /// <summary>
        /// The value is stored in scaled integer units; the header's scale and offset turn it into
        /// a real coordinate.
        /// </summary>
        public int X
        {
            get { return m_X; }
            set { m_X = value; }
        }

        /// <summary>
        /// 4 byte integer
        /// </summary>
        private int m_Y;

        public int Y
        {
            get { return m_Y; }
            set { m_Y = value; }
        }

        /// <summary>
        /// 4 byte integer
        /// </summary>
        private int m_Z;

        public int Z
        {
            get { return m_Z; }
            set { m_Z = value; }
        }

        /// <summary>
        /// 2 byte unsigned integer
        /// </summary>
        private ushort intensity;

        public ushort Intensity
        {
            get { return intensity; }
            set { intensity = value; }
        }

        /// <summary>
        /// Bit fields encoding a variety of information per point record.
        /// </summary>
        private byte differentBitNumbers;

        /// <summary>
        /// Bit fields encoding a variety of information per point record.
        /// </summary>
        public byte DifferentBitNumbers
        {
            // This byte holds several bit fields together, so writing it replaces all of them at
            // once.
            get { return differentBitNumbers; }
            set { differentBitNumbers = value; }
        }

        /// <summary>
        /// bit field: 3 bits (bits 0,1,2) possible classification: 4 bits (bits 3,4,5,6)
        /// + 3 bits edge of flight line + 1 bit (set to 0) = 8 bits
        /// </summary>
        private byte classificationBitField;

        public byte ClassificationBitField
        {
            get { return classificationBitField; }
            set { classificationBitField = value; }
        }

        /// <summary>
        /// The scan rank between -90 and +90. 1 byte.
        /// </summary>
        private sbyte scanAngleRank;

        /// <summary>
        /// Values outside −90…+90 are accepted here without a check.
        /// </summary>
        public sbyte ScanAngleRank
        {
            get { return scanAngleRank; }
            set { scanAngleRank = value; }
        }

    /// <summary>
        /// Filed left blank for User Application.
        /// </summary>
        private byte userData;

        public byte UserData
        {
            get { return userData; }
            set { userData = value; }
        }

        /// <summary>
        /// This field is unsigned short
        /// </summary>
        private ushort pointSourceID;

        public ushort PointSourceID
        {
            get { return pointSourceID; }
            set { pointSourceID = value; }
        }

        /// <summary>
        /// Double floating point and is time tag value. 
        /// </summary>
        private double gpsTime;

        /// <summary>
        /// The 8-byte time tag is what separates this layout from format 0.
        /// </summary>
        public double GPSTime
        {
            get { return gpsTime; }
            set { gpsTime = value; }
        }

        public override string ToString()
        {
            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
            strBuilder.AppendFormat("PointDataRecordFormat1: X={0}, Y={1}, Z={2}, Intensity={3}", X, Y, Z, Intensity);

            return strBuilder.ToString();
        }
    }
    
}
