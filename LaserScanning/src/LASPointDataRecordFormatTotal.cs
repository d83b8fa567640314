using System;
using System.Text;

namespace LaserScanning
{
    /// <summary>
    /// Total description of the point data record format. 34 bytes
    /// </summary>
    public class LASPointDataRecordFormatTotal
    {
        /// <summary>
        /// 34 bytes = 12 for X/Y/Z + 2 intensity + 4 single bytes + 2 point source ID + 8 GPS time
        /// + 6 RGB. This is the same length as format 3.
        /// </summary>
        public static byte POINT_DATA_RECORD_LENGTH = 34;

        /// <summary>
        /// 4 byte integer
        /// </summary>
        private int m_X;

        /// <summary>
        /// The coordinate is a scaled integer. The real value depends on the header scale and
        /// offset, not on this record.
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
            // All return and scan bits share this one byte, so changing one field means masking
            // the others rather than overwriting the whole byte.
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
        /// The sbyte range is wider than −90…+90, and that range is not enforced here.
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
        /// Formats 1 and 3 carry GPS time; this combined layout keeps it alongside the colour
        /// fields.
        /// </summary>
        public double GPSTime
        {
            get { return gpsTime; }
            set { gpsTime = value; }
        }

        /// <summary>
        /// Data type: ushort.
        /// </summary>
        private ushort red;

        /// <summary>
        /// Each colour channel takes 2 bytes, so the three channels add 6 bytes to the record
        /// length.
        /// </summary>
        public ushort Red
        {
            get { return red; }
            set { red = value; }
        }

        /// <summary>
        /// Data type: ushort.
        /// </summary>
        private ushort green;

        public ushort Green
        {
            get { return green; }
            set { green = value; }
        }

        /// <summary>
        /// Data type: ushort.
        /// </summary>
        private ushort blue;

        public ushort Blue
        {
            get { return blue; }
            set { blue = value; }
        }

        /// <summary>
        /// Only the coordinates and intensity are printed; the bit fields, time and colour do not
        /// appear.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
            strBuilder.AppendFormat("PointDataRecordFormatTotal: X={0}, Y={1}, Z={2}, Intensity={3}", X, Y, Z, Intensity);

            return strBuilder.ToString();
        }
    }
    
}
