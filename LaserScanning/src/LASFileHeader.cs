using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace LaserScanning
{
    /// <summary>
    /// Manages all informations that is contained in the las file header with version 1.2.
    /// </summary>
    public class LASFileHeader
    {
        /// <summary>
        /// Expected value for the fileSignature.
        /// </summary>
        public const string EXPECTED_FILE_SIGNATUR = "LASF";

        /// <summary>
        /// Expected value for the generatingSoftware.
        /// </summary>
        private const string SOFTWARE_NAME = "OL-LASER";

        /// <summary>
        /// Expected value for the versionMajor member.
        /// </summary>
        public const byte VERSION_MAJOR = 1;

        /// <summary>
        /// Expected value for the versionMinior member.
        /// </summary>
        public const byte VERSION_MINIOR = 2;

        /// <summary>
        /// Expected value for the headerSize member.
        /// </summary>
        private const ushort HEADER_SIZE = 227;

        /// <summary>
        /// Expected value for the offsetToPointData member.
        /// </summary>
        private const ushort OFFSET_TO_POINT_DATA = 229;

        /// <summary>
        /// Expected value for the pointDataFormatID member.
        /// </summary>        
        private const byte POINT_DATA_FORMAT_ID = 3;

        /// <summary>
        /// Expected value for the xScaleFactor member.
        /// </summary>
        private const double X_SCALE_FACTOR = 0.01;

        /// <summary>
        /// Expected value for the yScaleFactor member.
        /// </summary>
        private const double Y_SCALE_FACTOR = 0.01;

        /// <summary>
        /// Expected value for the zScaleFactor member.
        /// </summary>
        private const double Z_SCALE_FACTOR = 0.01;

        /// <summary>
        /// Standard Wert für den Offset in x Richtung.
        /// </summary>
        private const double X_OFFSET_FACTOR = 10000;

        /// <summary>
        /// Standard Wert für den Offset in y Richtung.
        /// </summary>
        private const double Y_OFFSET_FACTOR = 10000;
        
        /// <summary>
        /// Standard Wert für den Offset in z Richtung.
        /// </summary>
        private const double Z_OFFSET_FACTOR = 0;

        /// <summary>
        /// The file signature must contain the four characters "LASF".
        /// </summary>
        private sbyte[] fileSignature = new sbyte[4];

        /// <summary>
        /// The setter stores the given array as is; its length is not checked. Callers are expected
        /// to keep it at four elements.
        /// </summary>
        public sbyte[] FileSignature
        {
            get { return fileSignature; }
            set { fileSignature = value; }
        }

        /// <summary>
        /// A globally unique identifier for the file. ushort
        /// </summary>
        private ushort fileSourceID;

        public ushort FileSourceID
        {
            get { return fileSourceID; }
            set { fileSourceID = value; }
        }

        /// <summary>
        /// Bit field encoding ushort.
        /// </summary>
        private ushort globalEncoding;

        public ushort GlobalEncoding
        {
            get { return globalEncoding; }
            set { globalEncoding = value; }
        }

        /// <summary>
        /// Data 1 uint.
        /// </summary>
        private uint GUID1;

        public uint ProjectID1
        {
            get { return GUID1; }
            set { GUID1 = value; }
        }

        /// <summary>
        /// Data 2 ushort.
        /// </summary>
        private ushort GUID2;

        public ushort ProjectID2
        {
            get { return GUID2; }
            set { GUID2 = value; }
        }

        /// <summary>
        /// Data 3 ushort.
        /// </summary>
        private ushort GUID3;

        public ushort ProjectID3
        {
            get { return GUID3; }
            set { GUID3 = value; }
        }

        /// <summary>
        /// Data 4 8 bytes.
        /// </summary>
        private byte[] GUID4 = new byte[8];

        /// <summary>
        /// The setter stores the reference without copying it, so a caller that later changes its
        /// array also changes this header.
        /// </summary>
        public byte[] ProjectID4
        {
            get { return GUID4; }
            set { GUID4 = value; }
        }

        /// <summary>
        /// The major version number of the LAS specification (e.g. the 1 of LAS
        /// 1.2). 1 byte.
        /// </summary>
        private byte versionMajor;

        public byte VersionMajor
        {
            get { return versionMajor; }
            set { versionMajor = value; }
        }

        /// <summary>
        /// The minor version number of the LAS specification (e.g. the 2 of LAS
        /// 1.2). 1 byte.
        /// </summary>
        private byte versionMinior;

        public byte VersionMinior
        {
            get { return versionMinior; }
            set { versionMinior = value; }
        }

        /// <summary>
        /// 32 chararcters that are intended to identify if the point origin comes
        /// from digitized, scanning, LiDAR, etc..
        /// </summary>
        private sbyte[] systemIdentifier = new sbyte[32];

        /// <summary>
        /// The fixed length of 32 is not enforced here. Only the default array has that size.
        /// </summary>
        public sbyte[] SystemIdentifier
        {
            get { return systemIdentifier; }
            set { systemIdentifier = value; }
        }

        /// <summary>
        /// 32 characters that document the generating software/procedure.
        /// </summary>
        private sbyte[] generatingSoftware = new sbyte[32];

        /// <summary>
        /// Initialize sizes the software name to this array's current length, so assigning a
        /// shorter array before Initialize truncates the name.
        /// </summary>
        public sbyte[] GeneratingSoftware
        {
            get { return generatingSoftware; }
            set { generatingSoftware = value; }
        }

        /// <summary>
        /// The day, expressed as an unbroken range from 1 to 365 (366 for a leap
        /// year). Day 1 is January 1. ushort.
        /// </summary>
        private ushort fileCreationDoY;

        public ushort FileCreationDayOfYear
        {
            get { return fileCreationDoY; }
            set { fileCreationDoY = value; }
        }

        /// <summary>
        /// The year expressed as a four digit number. ushort.
        /// </summary>
        private ushort fileCreationY;

        public ushort FileCreationYear
        {
            get { return fileCreationY; }
            set { fileCreationY = value; }
        }
     
        /// <summary>
        /// The size, in bytes, of the Public Header Block itself. (Including any
        /// padding). ushort.
        /// </summary>
        private ushort headerSize;

        public ushort HeaderSize
        {
            get { return headerSize; }
            set { headerSize = value; }
        }

        /// <summary>
        /// The actual number of bytes from the beginning of the file to the first
        /// field of the first point record data field. uint
        /// </summary>
        private uint offsetToPointData;

        public uint OffsetToPointData
        {
            get { return offsetToPointData; }
            set { offsetToPointData = value; }
        }

        /// <summary>
        /// The number of variable length records present after the header and
        /// before the project data. uint
        /// </summary>
        private uint numberOfVariableLengthRecords;

        public uint NumberOfVariableLengthRecords
        {
            get { return numberOfVariableLengthRecords; }
            set { numberOfVariableLengthRecords = value; }
        }

        /// <summary>
        /// The point data record format defines what data is recorded (optional
        /// fields) with each point and how it is encoded. byte.
        /// </summary>
        private byte pointDataFormatID;

        public byte PointDataFormatID
        {
            get { return pointDataFormatID; }
            set { pointDataFormatID = value; }
        }

        /// <summary>
        /// The size in bytes of the Point Data Record. A value of zero signifies
        /// no point records. ushort.
        /// </summary>
        private ushort pointDataRecordLength;

        public ushort PointDataRecordLength
        {
            get { return pointDataRecordLength; }
            set { pointDataRecordLength = value; }
        }

        /// <summary>
        /// The total number of point records within the file. uint.
        /// </summary>
        private uint numberOfPointRecords;

        public uint NumberOfPointRecords
        {
            get { return numberOfPointRecords; }
            set { numberOfPointRecords = value; }
        }

        /// <summary>
        /// The total number of points for each possible return. An array of
        /// 5 elements uint.
        /// </summary>
        private uint[] numberOfPointsByReturn = new uint[5];

        /// <summary>
        /// Per-return counts are kept by reference. Replacing this array changes which counts are
        /// written, and its length is not checked.
        /// </summary>
        public uint[] NumberOfPointsByReturn
        {
            get { return numberOfPointsByReturn; }
            set { numberOfPointsByReturn = value; }
        }

        /// <summary>
        /// The scale factor fields contain a double floating point value that is
        /// used to scale the corresponding X, Y, or Z long value within the
        /// point records. double.
        /// </summary>
        private double xScaleFactor;

        public double XScaleFactor
        {
            get { return xScaleFactor; }
            set { xScaleFactor = value; }
        }

        /// <summary>
        /// Grössenverhältnis in y Richtung (global value)
        /// </summary>
        private double yScaleFactor;

        public double YScaleFactor
        {
            get { return yScaleFactor; }
            set { yScaleFactor = value; }
        }

         /// <summary>
         /// Grössenverhältnis in z Richtung (global value)
         /// </summary>
        private double zScaleFactor;

        public double ZScaleFactor
        {
            get { return zScaleFactor; }
            set { zScaleFactor = value; }
        }

        /// <summary>
        /// Zeropoint in x Richtung (global value)
        /// </summary>
        private double xOffset;

        public double XOffset
        {
            get { return xOffset; }
            set { xOffset = value; }
        }

        /// <summary>
        /// Zeropoint in y Richtung (global value)
        /// </summary>
        private double yOffset;

        public double YOffset
        {
            get { return yOffset; }
            set { yOffset = value; }
        }

        /// <summary>
        /// Zeropoint in z Richtung (global value)
        /// </summary>
        private double zOffset;

        public double ZOffset
        {
            get { return zOffset; }
            set { zOffset = value; }
        }

        /// <summary>
        /// Beschreibt die maximale X Ausdehnung der LAS Daten (Begrenzung)
        /// </summary>
        private double maxX;

        public double MaxX
        {
            get { return maxX; }
            set { maxX = value; }
        }

        /// <summary>
        /// Beschreibt die maximale Y Ausdehnung der LAS Daten (Begrenzung)
        /// </summary>
        private double maxY;

        public double MaxY
        {
            get { return maxY; }
            set { maxY = value; }
        }

        /// <summary>
        /// Beschreibt die maximale Z Ausdehnung der LAS Daten (Begrenzung)
        /// </summary>
        private double maxZ;

        public double MaxZ
        {
            get { return maxZ; }
            set { maxZ = value; }
        }

        /// <summary>
        /// Beschreibt die minimale X Ausdehnung der LAS Daten (Begrenzung)
        /// </summary>
        private double minX;

        public double MinX
        {
            get { return minX; }
            set { minX = value; }
        }
        
        /// <summary>
        /// Beschreibt die minimale Y Ausdehnung der LAS Daten (Begrenzung)
        /// </summary>
        private double minY;

        public double MinY
        {
            get { return minY; }
            set { minY = value; }
        }
        
        /// <summary>
        /// Beschreibt die minimale Z Ausdehnung der LAS Daten (Begrenzung)
        /// </summary>
        private double minZ;

        public double MinZ
        {
            get { return minZ; }
            set { minZ = value; }
        }

        /// <summary>
        /// 2 unused & reserved chars
        /// </summary>
        private byte[] rest = new byte[2];

        /// <summary>
        /// The two bytes here account for the gap between HeaderSize and OffsetToPointData.
        /// </summary>
        public byte[] Rest
        {
            get { return rest; }
            set { rest = value; }
        }

        /// <summary>
        /// Initializes the member variables and set them to these expected values 
        /// (unless other information are known).
        /// </summary>
        public LASFileHeader()
        {
            // The defaults are set here so that a header is complete even if SetHeaderInfo is
            // never called.
            Initialize();            
        }

      

        /// <summary>
        /// Initialize resets only the fixed identity and layout fields. Point counts, scale, offset
        /// and extent are left as they are until SetHeaderInfo is called.
        /// </summary>
        public void Initialize()
        {
            // The signature is padded or cut to the length of the existing four-element array, so
            // the array must already exist before this call. Replacing FileSignature with a
            // shorter array would shorten the written signature as well.
            FileSignature = CommonFunctions.String2SByte(EXPECTED_FILE_SIGNATUR, FileSignature.Length);
            FileSourceID = 0;
            GlobalEncoding = 0;

            ProjectID1 = 0;
            ProjectID2 = 0;
            ProjectID3 = 0;

            VersionMajor = VERSION_MAJOR;
            VersionMinior = VERSION_MINIOR;

            GeneratingSoftware = CommonFunctions.String2SByte(SOFTWARE_NAME, GeneratingSoftware.Length);
            // Day and year are read from two separate DateTime.Now calls. A call that straddles
            // midnight on 31 December can therefore pair a new day with the old year.
            FileCreationDayOfYear = (ushort)DateTime.Now.DayOfYear;
            FileCreationYear = (ushort)DateTime.Now.Year;

            // HEADER_SIZE and OFFSET_TO_POINT_DATA differ by 2 (227 vs. 229), which matches the
            // two-byte Rest array that lies between them.
            HeaderSize = HEADER_SIZE;

            // This value must stay consistent with HeaderSize, NumberOfVariableLengthRecords and
            // Rest, because a reader seeks to it directly to find the first point record.
            OffsetToPointData = OFFSET_TO_POINT_DATA;

            // With zero variable length records, the point data starts right after the header and
            // its trailing bytes.
            NumberOfVariableLengthRecords = 0;
        }

         /// <summary>
         /// SetHeaderInfo must be called after Initialize and whenever the point set changes. Every
         /// count and bound it writes is derived from laserPoints alone. An empty collection yields
         /// zero records and zero counts per return.
         /// </summary>
         public void SetHeaderInfo(Collection<LaserPoint> laserPoints)
        {
            // The count is cast to uint. The collection's int count cannot be negative, so the
            // cast never changes the value.
            NumberOfPointRecords = (uint)laserPoints.Count;
            // The array returned here replaces the five-element default. Its length comes from
            // GetNumberOfPointsByReturn.
            NumberOfPointsByReturn = GetNumberOfPointsByReturn(laserPoints);

            // The scale is taken from LaserData rather than the local X_SCALE_FACTOR constants, so
            // it matches the scale the point coordinates were stored with. The backing fields are
            // assigned directly; the result is the same as going through the properties.
            xScaleFactor = LaserData.LASERDATA_X_SCALE;
            yScaleFactor = LaserData.LASERDATA_Y_SCALE;
            zScaleFactor = LaserData.LASERDATA_Z_SCALE;

            // Offset and scale together map the stored integers to real coordinates as real =
            // stored × scale + offset. For example, stored 12345 with scale 0.01 and offset 10000
            // gives 10123.45. After this, the minima and maxima are passed by ref into the backing
            // fields and overwritten.
            XOffset = LaserData.LASERDATA_X_OFFSET;
            YOffset = LaserData.LASERDATA_Y_OFFSET;
            ZOffset = LaserData.LASERDATA_Z_OFFSET;

            // Bestimmen der minimal und maximal Werte.
            CommonFunctions.GetMaxMin(laserPoints, ref maxX, ref minX, ref maxY, ref minY, ref maxZ, ref minZ);
        }

        /// <summary>
        /// Returns the count of each possible laser point.
        /// </summary>
        /// <param name="laserPoints"></param>
        /// <returns></returns>
        private uint[] GetNumberOfPointsByReturn(Collection<LaserPoint> laserPoints)
        {
            // The array has one slot per return number, starting at index 0 for return 1. For
            // example, returns {1, 1, 2} give {2, 1, 0, …}.
            uint[] count = new uint[5];

            foreach (LaserPoint l in laserPoints)
            {
                // A return number of 0, or one above the array length, throws
                // IndexOutOfRangeException and aborts SetHeaderInfo partway through.
                // NumberOfPointRecords is already set by then.
                count[l.getReturnNumber() - 1]++;
            }

            return count;
        }

        public override string ToString()
        {
            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
            strBuilder.AppendFormat("LASFileHeader: Version Major={0}, Version Minior={1}, " +
                                    "File Creation Day={2}, File Creation Year={3}",
                                    VersionMajor, VersionMinior, FileCreationDayOfYear, FileCreationYear);
            return strBuilder.ToString();
        }
    }
}
