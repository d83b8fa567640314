/*
 * Holds one grid cell's record: two 32-bit heights, an intensity, two packed bit bytes and a flag,
 * read and written field by field by the grid file class. The static format ID and record length
 * are what that class checks headers against and uses to size the expected point data. The getters
 * unpack bit ranges of the two packed bytes through CommonFunctions.Byte2BitArray and
 * BitArray2Number.
 */
using System;

namespace LaserScanning
{
    public class jalmevio_GRID_PointDataFormat1
    {
        /// <summary>
        /// Z and the base ground Z are kept as integers, exactly as they are copied to and from
        /// LaserPoint. No scaling happens in this class.
        /// </summary>
        private int z;
        private int baseground_z;
        private ushort intensity;
        /// <summary>
        /// The getters split this packed byte into return number (bits 0–2), number of returns
        /// (3–5), scan direction (6) and edge of flight line (7), as Byte2BitArray numbers the
        /// bits.
        /// </summary>
        private byte differentBitNumbers;
        /// <summary>
        /// The getters split this packed byte into classification (bits 0–4), synthetic (5), key
        /// point (6) and withheld (7).
        /// </summary>
        private byte classificationBitField;
        private bool isHeightComplemented;


        #region Static Read only
        /// <summary>
        /// CheckPointDataFormatID accepts only headers that carry this value, and
        /// create_jalmevio_FileHeader stores it in every header it builds.
        /// </summary>
        public static byte POINT_DATA_FORMAT_ID = 1;
        /// <summary>
        /// Bytes per record on disk. CheckGridDimensions multiplies the cell count by this value to
        /// see whether the data fits. The reader takes two Int32, one UInt16, two bytes and a
        /// boolean per record, so this value must equal their total.
        /// </summary>
        public static byte POINT_DATA_RECORD_LENGTH = 13;
        #endregion

        #region Constructor

        public jalmevio_GRID_PointDataFormat1()
        {

        }
        #endregion

        #region Properties
        public int Z { get { return this.z; } set { this.z = value; } }
        public int BasegroundZ { get { return this.baseground_z; } set { this.baseground_z = value; } }
        public ushort Intensity { get { return this.intensity; } set { this.intensity = value; } }
        public byte DifferentBitNumbers { get { return this.differentBitNumbers; } set { this.differentBitNumbers = value; } }
        public byte ClassificationBitField { get { return this.classificationBitField; } set { this.classificationBitField = value; } }
        public bool IsHeightComplementet { get { return this.isHeightComplemented; } set { this.isHeightComplemented = value; } }

        #endregion

        #region Gets aus Byte
        /// <summary>
        /// returns the ReturnNumber as integer
        /// </summary>
        /// <returns></returns>
        public int GetReturnNumber()
        {
            // The ranges passed to BitArray2Number in these getters do not overlap within a byte,
            // so each getter sees only its own bits.
            int[] Bits = CommonFunctions.Byte2BitArray(this.DifferentBitNumbers);
            return CommonFunctions.BitArray2Number(Bits, 0, 2);
        }

        /// <summary>
        /// returns the number of returns for given pulse
        /// </summary>
        /// <returns></returns>
        public int GetNumberOfReturns()
        {
            int[] Bits = CommonFunctions.Byte2BitArray(this.DifferentBitNumbers);
            return CommonFunctions.BitArray2Number(Bits, 3, 5);
        }

        /// <summary>
        ///returns the scan direction flag 0/1
        /// </summary>
        /// <returns></returns>
        public int GetScanDirectionFlag()
        {
            int[] Bits = CommonFunctions.Byte2BitArray(this.DifferentBitNumbers);
            // A range with equal bounds, such as 6 to 6, selects a single bit.
            return CommonFunctions.BitArray2Number(Bits, 6, 6);
        }

        /// <summary>
        /// returns the EdgeOfFlightLine flag 
        /// </summary>
        /// <returns></returns>
        public int GetEdgeOfFlightLine()
        {
            int[] Bits = CommonFunctions.Byte2BitArray(this.DifferentBitNumbers);
            return CommonFunctions.BitArray2Number(Bits, 7, 7);
        }
        /// <summary>
        /// returns the Classification information. 
        /// </summary>
        /// <returns></returns>
        public int GetClassification()
        {
            // Same unpacking as above, applied to ClassificationBitField instead of
            // DifferentBitNumbers.
            int[] Bits = CommonFunctions.Byte2BitArray(this.ClassificationBitField);
            return CommonFunctions.BitArray2Number(Bits, 0, 4);
        }
        /// <summary>
        /// returns the Synthetic flag 
        /// </summary>
        /// <returns></returns>
        public int GetSynthetic()
        {
            int[] Bits = CommonFunctions.Byte2BitArray(this.ClassificationBitField);
            return CommonFunctions.BitArray2Number(Bits, 5, 5);
        }
        /// <summary>
        /// returns the KeyPoint flag
        /// </summary>
        /// <returns></returns>
        public int GetKeyPoint()
        {
            int[] Bits = CommonFunctions.Byte2BitArray(this.ClassificationBitField);
            return CommonFunctions.BitArray2Number(Bits, 6, 6);
        }
        /// <summary>
        /// retunrs the Witheld flag
        /// </summary>
        /// <returns></returns>
        public int GetWitheld()
        {
            int[] Bits = CommonFunctions.Byte2BitArray(this.ClassificationBitField);
            return CommonFunctions.BitArray2Number(Bits, 7, 7);
        }
        #endregion
    }
}
