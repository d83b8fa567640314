/*
 * Describes the grid file header: the format constants that the reader checks and the writer
 * stores, one backing field per header field, and two helpers that turn a column or row index into
 * a coordinate from the lower-left corner and the cell size. The readers fill the properties in
 * file order and the writer emits them in the same order, so the field widths used there define
 * the on-disk header.
 */
namespace LaserScanning
{
    public class jalmevio_GRID_FileHeader
    {
        // public byte[] FileSignature 8 bytes
        // fileCreationDayOfYear, 2bytes
        // fileCreationYear, 2 bytes
        // OffsetToPointData, 4 bytes
        // PointDataFormatID 1 byte
        // PointDataRecordLength 2 bytes
        // NumberOfPointRecords 4 bytes
        // ZScaleFactor 8 bytes
        // ZOffset 8 bytes
        // byte[] generatingSoftware 32 bytes

        public const string EXPECTED_FILE_SIGNATUR = "OAPPGRID";
        public const string SOFTWARE_NAME = "OL_LASER";
        public const byte VERSION_MAJOR = 1;
        public const byte VERSION_MINIOR = 0;
        /// <summary>
        /// Sum of the field widths read and written: 8 + 1 + 1 + 32 + 2 + 2 + 2 + 4 + 1 + 2 + 4 + 8
        /// + 8 + 4 + 4 + 8 + 8 + 4 + 8 + 1 + 1 + 1 = 114 bytes.
        /// </summary>
        public const ushort HEADER_SIZE = 114;
        /// <summary>
        /// One byte past HEADER_SIZE, so the writer pads with a single zero byte and records start
        /// at byte 115.
        /// </summary>
        public const ushort OFFSET_TO_POINT_DATA = 115;
        public const byte POINT_DATA_FORMAT_ID = 1;
        public const double NO_VALUE = -9999;
        /// <summary>
        /// Used as the global LaserData X and Y scales when a file is read with
        /// updateScaleAndOffset; they are not stored in the file.
        /// </summary>
        public const double X_SCALE = 0.01;
        public const double Y_SCALE = 0.01;


        /// <summary>
        /// The array length, not the signature text, decides how many bytes the reader takes, so an
        /// array of another length changes the read.
        /// </summary>
        private sbyte[] fileSignature = new sbyte[8];
        private byte versionMajor;
        private byte versionMinior;
        /// <summary>
        /// The reader always takes 32 bytes, while the writer sizes the name to this array's
        /// length, so the two stay in step only while the array holds 32 elements.
        /// </summary>
        private sbyte[] generatingSoftware = new sbyte[32];
        private ushort fileCreationDoY;
        private ushort fileCreationY;
        private ushort headerSize;
        private uint offsetToPointData;
        private byte pointDataFormatID;
        private ushort pointDataRecordLength;
        private uint numberOfPointRecords;
        private double zScaleFactor;
        private double zOffset;
        /// <summary>
        /// The grid holds NumCols × NumRows records, stored column by column, with columns along x
        /// and rows along y.
        /// </summary>
        private int numberOfColumns;
        private int numberOfRows;
        /// <summary>
        /// The lower-left corner gives the coordinates of cell [0, 0].
        /// </summary>
        private double xLLCorner;
        private double yLLCorner;
        /// <summary>
        /// Whole-number spacing between neighbouring cells, used for both x and y.
        /// </summary>
        private int cellSize;
        private double nodataValue;
        /// <summary>
        /// create_jalmevio_FileHeader does not set this field, so files written there carry 0. The
        /// readers only store it.
        /// </summary>
        private byte hasBaseGroundGRID;
        private byte reserved1;
        private byte reserved2;


        public jalmevio_GRID_FileHeader() { }
        #region Properties
        public sbyte[] FileSignature { get { return this.fileSignature; } set { this.fileSignature = value; } }
        public byte VersionMajor { get { return this.versionMajor; } set { this.versionMajor = value; } }
        public byte VersionMinior { get { return this.versionMinior; } set { this.versionMinior = value; } }
        public sbyte[] GeneratingSoftware { get { return this.generatingSoftware; } set { this.generatingSoftware = value; } }
        public ushort FileCreationDayOfYear { get { return this.fileCreationDoY; } set { this.fileCreationDoY = value; } }
        public ushort FileCreationYear { get { return this.fileCreationY; } set { this.fileCreationY = value; } }
        public ushort HeaderSize { get { return this.headerSize; } set { this.headerSize = value; } }
        public uint OffsetToPointData { get { return this.offsetToPointData; } set { this.offsetToPointData = value; } }
        public byte PointDataFormatID { get { return this.pointDataFormatID; } set { this.pointDataFormatID = value; } }
        public ushort PointDataRecordLength { get { return this.pointDataRecordLength; } set { this.pointDataRecordLength = value; } }
        public uint NumberOfPointRecords { get { return this.numberOfPointRecords; } set { this.numberOfPointRecords = value; } }
        public double ZScaleFactor { get { return this.zScaleFactor; } set { this.zScaleFactor = value; } }
        public double ZOffset { get { return this.zOffset; } set { this.zOffset = value; } }
        public int NumCols { get { return this.numberOfColumns; } set { this.numberOfColumns = value; } }
        public int NumRows { get { return this.numberOfRows; } set { this.numberOfRows = value; } }
        public double XLL_Corner { get { return this.xLLCorner; } set { this.xLLCorner = value; } }
        public double YLL_Corner { get { return this.yLLCorner; } set { this.yLLCorner = value; } }
        public int CellSize { get { return this.cellSize; } set { this.cellSize = value; } }
        public double NodataValue { get { return this.nodataValue; } set { this.nodataValue = value; } }
        public byte HasBaseGrounGRID { get { return this.hasBaseGroundGRID; } set { this.hasBaseGroundGRID = value; } }
        public byte Reserved1 { get { return this.reserved1; } set { this.reserved1 = value; } }
        public byte Reserved2 { get { return this.reserved2; } set { this.reserved2 = value; } }
        #endregion

        #region Public Methods
        /// <summary>
        /// get the x-koord of the grid koord at the indexColumn
        /// </summary>
        /// <param name="indexColumn"></param>
        /// <returns></returns>
        public double getXKoord(int indexColumn)
        {
            // The int product is added to the double corner. For example, XLL_Corner 1000,
            // CellSize 2 and indexColumn 3 give 1006.
            return this.XLL_Corner + indexColumn * this.CellSize;
        }

        /// <summary>
        /// get the y-koord of the grid koord at the indexRow
        /// </summary>
        /// <param name="indexRow"></param>
        /// <returns></returns>
        public double getYKoord(int indexRow)
        {
            // Same rule along y: row 0 lies at YLL_Corner and the value grows with the row, so the
            // last row is the top edge.
            return this.YLL_Corner + indexRow * this.CellSize;
        }
        #endregion
    }
}
