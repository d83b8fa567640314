using System;
using System.Text;

namespace LaserScanning
{
    /// <summary>
    /// Point data record format 0
    /// </summary>
    public class LASPointDataRecordFormat0
    {
        public static byte POINT_DATA_FORMAT_ID = 0;
        /// <summary>
        /// 20 bytes = 3 × 4 for X/Y/Z + 2 intensity + 1 bit byte + 1 classification + 1 scan angle
        /// + 1 user data + 2 point source ID.
        /// </summary>
        public static byte POINT_DATA_RECORD_LENGTH = 20;

        /// <summary>
        /// 4 byte integer
        /// </summary>
        private int m_X;

        /// <summary>
        /// The stored integer becomes a real coordinate only through the header's scale and offset.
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
            // Several per-point bit fields are packed into this single byte, so each one is
            // updated by masking.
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
        /// −90…+90 is the intended range, but any sbyte value (−128…127) can be stored.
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
        /// This field is 8 bytes, which is not included in this layout's 20-byte length.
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
