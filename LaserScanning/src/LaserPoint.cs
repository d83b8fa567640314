/*
 * Stores one laser return as integer X/Y/Z plus intensity and two packed bytes of return and
 * classification data. getX, getY and getZ turn the integers back into doubles using the static
 * scale and offset in LaserData; the getWorkinAreas methods do the same with those in
 * WorkingAreas. The bit-field getters and setters unpack and pack the two bytes field by field
 * through CommonFunctions bit arrays.
 */
#region Using Directives

using System;

#endregion

namespace LaserScanning
{
    /// <summary>
    /// Properties expose the raw stored integers and bytes; only the get and set methods below
    /// convert or unpack them.
    /// </summary>
    public class LaserPoint
    {
        private int mX;
        private int mY;
        private int mZ;
        /// <summary>
        /// BaseGroundZ and IsHeightComplementedPoint are set by no constructor, so they start at 0
        /// and false.
        /// </summary>
        private int mBasegroundZ;
        private UInt16 mIntensity;
        private byte mDifferentBitNumbers;
        private byte mClassificationBitField;
        private bool mIsHeightComplementedPoint = false;


        // Constructors
        public LaserPoint()
        {
        }

        public LaserPoint(int x, int y)
        {
            this.mY = y;
            this.mX = x;
        }

        public LaserPoint(int x, int y, int z)
        {
            this.mY = y;
            this.mX = x;
            this.mZ = z;
        }

        /// <summary>
        /// The two bytes are stored exactly as given. Use setDifferentBitNumber or
        /// setClassificationBitField to build them from separate values.
        /// </summary>
        public LaserPoint(int x, int y, int z, UInt16 intensity, byte differentBitNumbers, byte classificationBitField)
        {
            this.mY = y;
            this.mX = x;
            this.mZ = z;
            this.mIntensity = intensity;
            this.mDifferentBitNumbers = differentBitNumbers;
            this.mClassificationBitField = classificationBitField;
        }


        // Properties
        public int X
        {
            get { return mX; }
            set { mX = value; }
        }

        public int Y
        {
            get { return mY; }            
            set { mY = value; }
        }

        public int Z
        {
            get { return mZ; }            
            set { mZ = value; }
        }

        public int BaseGroundZ
        {
            get { return mBasegroundZ; }
            set { mBasegroundZ = value; }
        }

        public UInt16 Intensity
        {
            get { return mIntensity; }            
            set { mIntensity = value; }
        }

        public byte DifferentBitNumbers
        {
            get { return mDifferentBitNumbers; }            
            set { mDifferentBitNumbers = value; }
        }

        public byte ClassificationBitField
        {
            get { return mClassificationBitField; }            
            set { mClassificationBitField = value; }
        }

        public bool IsHeightComplementedPoint
        {
            get { return mIsHeightComplementedPoint; }
            set { mIsHeightComplementedPoint = value; }
        }


        // Public methods        
        public double getX()
        {
            // The result depends on the LaserData statics at the time of the call, so the same
            // stored integer gives a different double if those scale or offset values change.
            return (CommonFunctions.GetUnscaleDouble(mX, LaserData.LASERDATA_X_SCALE, LaserData.LASERDATA_X_OFFSET));
        }

        public double getY()
        {
            return (CommonFunctions.GetUnscaleDouble(mY, LaserData.LASERDATA_Y_SCALE, LaserData.LASERDATA_Y_OFFSET));
        }

        public double getZ()
        {
            return (CommonFunctions.GetUnscaleDouble(mZ, LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET));
        }

        /// <summary>
        /// Reads the same stored integers as getX, but with WorkingAreas' scale and offset, so the
        /// two give different values for one point whenever those statics differ.
        /// </summary>
        public double getWorkinAreasX()
        {
            return (CommonFunctions.GetUnscaleDouble(mX, WorkingAreas.WORKING_AREAS_X_SCALE, WorkingAreas.WORKING_AREAS_X_OFFSET));
        }

        public double getWorkinAreasY()
        {
            return (CommonFunctions.GetUnscaleDouble(mY, WorkingAreas.WORKING_AREAS_Y_SCALE, WorkingAreas.WORKING_AREAS_Y_OFFSET));
        }

        public double getWorkinAreasZ()
        {
            return (CommonFunctions.GetUnscaleDouble(mZ, WorkingAreas.WORKING_AREAS_Z_SCALE, WorkingAreas.WORKING_AREAS_Z_OFFSET));
        }

        /// <summary>
        /// Reads bits 0 to 2 of the first packed byte, which is the same range
        /// setDifferentBitNumber writes returnNumber to; three bits hold at most 0 to 7.
        /// </summary>
        public int getReturnNumber()
        {
            int[] bitArray = CommonFunctions.Byte2BitArray(mDifferentBitNumbers);
            return CommonFunctions.BitArray2Number(bitArray, 0, 2);
        }
     
        /// <summary>
        /// Reads bits 3 to 5, where setDifferentBitNumber writes numberOfReturns.
        /// </summary>
        public int getNumberOfReturns()
        {
            int[] bitArray = CommonFunctions.Byte2BitArray(mDifferentBitNumbers);
            return CommonFunctions.BitArray2Number(bitArray, 3, 5);
        }

        /// <summary>
        /// Reads bits 0 to 4, five bits giving 0 to 31, which matches the 32 PointClasses flags in
        /// the settings.
        /// </summary>
        public int getClassification()
        {
            int[] bitArray = CommonFunctions.Byte2BitArray(mClassificationBitField);
            return CommonFunctions.BitArray2Number(bitArray, 0, 4);
        }


        /// <summary>
        /// Starts from a new zeroed 8-element array, so every bit of the byte is rewritten. Bits 6
        /// and 7 each take one single-bit flag.
        /// </summary>
        public void setDifferentBitNumber(int returnNumber, int numberOfReturns, int scanDirectionFlag, int edgeOfFlightLine)
        {
            int[] bitArray = new int[8];

            CommonFunctions.Number2BitArray(ref bitArray, returnNumber, 0, 2);
            CommonFunctions.Number2BitArray(ref bitArray, numberOfReturns, 3, 5);
            CommonFunctions.Number2BitArray(ref bitArray, scanDirectionFlag, 6, 6);
            CommonFunctions.Number2BitArray(ref bitArray, edgeOfFlightLine, 7, 7);

            mDifferentBitNumbers = CommonFunctions.BitArray2Byte(bitArray);
        }

        /// <summary>
        /// Same packing as above: classification goes in bits 0 to 4, and the synthetic, key-point
        /// and withheld flags go in bits 5, 6 and 7.
        /// </summary>
        public void setClassificationBitField(int classification, int synthetic, int keyPoint, int witheld)
        {
            int[] bitArray = new int[8];

            CommonFunctions.Number2BitArray(ref bitArray, classification, 0, 4);
            CommonFunctions.Number2BitArray(ref bitArray, synthetic, 5, 5);
            CommonFunctions.Number2BitArray(ref bitArray, keyPoint, 6, 6);
            CommonFunctions.Number2BitArray(ref bitArray, witheld, 7, 7);

            mClassificationBitField = CommonFunctions.BitArray2Byte(bitArray);
        }


    }
}
