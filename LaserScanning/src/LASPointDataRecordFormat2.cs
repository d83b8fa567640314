using System.Text;

namespace LaserScanning
{
    /// <summary>
    /// Point data record format 2.
    /// </summary>
    public class LASPointDataRecordFormat2
    {
        public static byte POINT_DATA_FORMAT_ID = 2;
        /// <summary>
        /// 26 bytes = the 20 bytes of format 0 + 3 × 2 for red, green and blue, with no GPS time.
        /// </summary>
        public static byte POINT_DATA_RECORD_LENGTH = 26;

        /// <summary>
        /// 4 byte integer
        /// </summary>
        private int m_X;

        /// <summary>
        /// This is a scaled integer; the header's scale and offset give the real coordinate.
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
            // Several bit fields share this byte, so changing one requires masking the others.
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
        /// The sbyte type allows −128…127; the −90…+90 range is not enforced.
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
        /// Data type: ushort.
        /// </summary>
        private ushort red;

        /// <summary>
        /// Red, green and blue are 2 bytes each, adding 6 bytes compared with format 0.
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
        /// Only the coordinates and intensity are printed; colour is not shown.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
            strBuilder.AppendFormat("PointDataRecordFormat1: X={0}, Y={1}, Z={2}, Intensity={3}", X, Y, Z, Intensity);

            return strBuilder.ToString();
        }
    }
    
}
