/*
 * Loads laser point data from several file formats into one in-memory model and writes filtered
 * subsets back out. ReadInFile, ReadInFileHeader and ReadInFiles pick a reader from the file
 * extension; most readers fill either the flat m_LaserPoints collection or the m_LaserGRIDPoints
 * grid, then derive bounds, point count, intensity range, attribute flags and return and class
 * counters. Compressed .laz and .rar inputs are unpacked first and read by the LAS reader.
 * Threaded instances report progress and errors to the form through Invoke; batch instances
 * rethrow failures as frmBatch.ProcessException. WriteOutFile filters points with
 * sortOutLaserPoints, which unscales coordinates with static LASERDATA values shared by all
 * instances.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Collections.ObjectModel;
using System.Reflection;
using static LaserScanning.CommonClasses;

namespace LaserScanning
{
    /// <summary>
    /// One instance holds one loaded data set; the constructor used fixes its mode, threaded with a
    /// form or silent batch, and that mode decides how most readers report progress and failures.
    /// </summary>
    public class LaserData
    {
        //IMPORTANT: Z_NO_VALUE equal to ESRI_AscII_GRIDFile.m_Z_NO_DATA
        public static double Z_NO_VALUE = -9999;
        /// <summary>
        /// Sentinel compared against classification, return number and number of returns in the
        /// counting methods; a field equal to it is left out of the counters.
        /// </summary>
        public static ushort NO_VALUE = 9999;

        #region private members

        /// <summary>
        /// Set only by the constructors, true for the two that take events and a form. When false,
        /// the readers that check it post no status text and wrap failures in
        /// frmBatch.ProcessException instead of showing a message box.
        /// </summary>
        private bool m_UseThread;       // True if use thread, false if not

        //Fileinformation
        private FileInfo m_FileInfo;
        /// <summary>
        /// Starts as Shapefile and is replaced by each reader that sets it; WriteOutFile uses it to
        /// choose between the grid and the flat collection and to decide the LAS record format.
        /// </summary>
        private FileType m_LaserFileType = FileType.Shapefile;

        /// <summary>
        /// Readers fill this and m_HeightSystem with text looked up by key through
        /// GeneralClient.GetLedText for the user's language, not with the short codes listed here.
        /// </summary>
        private string m_CoordinateSystem;      // "XY" (Unknown_Coord_Sys): Unknown X- and Y-coordinate system
                                                // "LN": local t107 system - Norway
        private string m_HeightSystem;          // "Z" (Unknown_Height_Sys): Unknown height system
                                                // "NN1954": N1954 - Norway
                                                // "NN1960": N1960 - Norway

        //Laserpointdata
        private Collection<LaserPoint> m_LaserPoints = new Collection<LaserPoint>();    //Only used when reading ShapeFile, TextFile or LASfile
        /// <summary>
        /// Indexed [row, col]; the grid readers receive it by ref and allocate it, and the ESRI
        /// path treats a null result as nothing read.
        /// </summary>
        private LaserPoint[,] m_LaserGRIDPoints;    //Only used when reading ESRI_AsciiGRIDFile or jalmevio_Laserdata file
        /// <summary>
        /// Copied from the LAS reader after a read; WriteOutFile reuses it only when the loaded
        /// type is LASfile and writes Format_1 otherwise.
        /// </summary>
        private LASPointDataRecordFormat m_RecordFormat;

        /// <summary>
        /// Whole-number cell size from a grid header; the ESRI path casts the header value to int,
        /// so a header value of 2.5 is stored as 2.
        /// </summary>
        private int m_CellSize;

        // Maximum and minimum ranges of the laser points in window
        private double m_XMin;
        /// <summary>
        /// Together with m_XMin above, these six bounds are passed by ref to
        /// CommonFunctions.GetMaxMin after a full read, or copied from the LAS header when only the
        /// header is read or points are streamed into working areas.
        /// </summary>
        private double m_YMin;
        private double m_XMax;
        private double m_YMax;
        private double m_ZMin;
        private double m_ZMax;

        // Maximum and minimum frame of the extracted laser points.
        private bool m_UseExtractPolygon = false;
        /// <summary>
        /// The extraction box is the requested box widened by the frame argument on every side; the
        /// box constructors set these four values.
        /// </summary>
        private double m_ExtractFrameXMin;
        private double m_ExtractFrameYMin;
        private double m_ExtractFrameXMax;
        private double m_ExtractFrameYMax;
        private double m_ExtractZMin;
        private double m_ExtractZMax;

        /// <summary>
        /// Set through ref arguments by CommonFunctions.GetMaxMinIntensity or by the working-area
        /// LAS reader; meaningful only when m_IsIntensityValuePresent is true.
        /// </summary>
        private ushort m_IntensityMax;
        private ushort m_IntensityMin;

        /// <summary>
        /// Set to true only by the constructor that receives an index list.
        /// </summary>
        private bool m_UseIndexList = false;
        private List<int> m_IndexList = new List<int>();        //Index read from database used if extraction has been used
        private List<int> m_IndexListLeft = new List<int>();    //Index read from database that already have been used in a culture

        /// <summary>
        /// For flat data this is the collection count, for grids columns times rows, and for LAS
        /// reads the header's point record count cast to int.
        /// </summary>
        private int m_NumberOfLaserPoints;
        private bool m_UseWorkingAreasGRID = false;

        /// <summary>
        /// Ten counters, slot n-1 holding the number of points whose return number is n; filled by
        /// calcNumberOfReturnsAndClassification or by the working-area LAS reader.
        /// </summary>
        private uint [] m_NumberOfReturns = new uint [10];
        /// <summary>
        /// Thirty-two counters indexed directly by classification value, so valid classes run from
        /// 0 to 31.
        /// </summary>
        private int [] m_NumberOfClassification = new int [32];
        /// <summary>
        /// First returns are points with return number 1, last returns those whose return number
        /// equals their number of returns; a point that is return 1 of 1 counts in both.
        /// </summary>
        private int m_NumberOfFirstReturns;
        private int m_NumberOfLastReturns;

        private bool m_IsPointsInSquareNet;

        /// <summary>
        /// These four flags tell sortOutLaserPoints which attribute filters to apply; readers set
        /// them from the format or, for text and shape files, from which columns were found or
        /// mapped.
        /// </summary>
        private bool m_IsIntensityValuePresent = false;
        private bool m_IsReturnNumberValuePresent = false;
        private bool m_IsNumberOfReturnsValuePresent = false;
        private bool m_IsClassificationValuePresent = false;

        //Needed to descripe the conversion of long-long-number to the actual location of the laserpoint.
        public static double LASERDATA_X_SCALE;     // = 1
        /// <summary>
        /// These scale and offset values are static, so every LaserData instance shares them;
        /// sortOutLaserPoints passes them to CommonFunctions.GetUnscaleDouble, and
        /// setLaserDataOffsetFromMin sets the three offsets but not the scales.
        /// </summary>
        public static double LASERDATA_X_OFFSET;    // In a database where derived from xml-files with las-metadata. z.B projeksjon 10015, 3 = 503870
        public static double LASERDATA_Y_SCALE;     // = 1
        public static double LASERDATA_Y_OFFSET;    // In a database where derived from xml-files with las-metadata. z.B projeksjon 10015, 3 = 6459250
        public static double LASERDATA_Z_SCALE;     // = 1
        public static double LASERDATA_Z_OFFSET;    // Normally = 0

        //Polygon used for cutting plan
        private List<DoublePoint> m_ClippPolygon;
        private bool m_IsClippPolygon;

        //To update status and results in mainform
        private ManualResetEvent m_EventStop;
        /// <summary>
        /// Both events are only stored here and handed to each file reader's constructor in
        /// threaded mode.
        /// </summary>
        private ManualResetEvent m_EventStopped;
        /// <summary>
        /// Target for status text and the thread-finished notice through Invoke; assigned only by
        /// the threaded constructors, so code that calls it without checking m_UseThread needs one
        /// of those constructors.
        /// </summary>
        private frmMain m_form;

        #endregion

        #region public properties
        public FileInfo LaserfileFileInfo
        {
            get { return m_FileInfo; }
            set { m_FileInfo = value; }
        }

        /// <summary>
        /// Read-only from outside; only the ReadIn_ methods change the type.
        /// </summary>
        public FileType LaserFileType
        {
            get { return m_LaserFileType; }
        }

        public string CoordinateSystem
        {
            get { return m_CoordinateSystem; }
            set { m_CoordinateSystem = value; }
        }

        public string HeightSystem
        {
            get { return m_HeightSystem; }
            set { m_HeightSystem = value; }
        }

        /// <summary>
        /// Returns the live collection, so changes made by callers affect later filtering and
        /// counting; readers pass the backing field by ref to the file readers.
        /// </summary>
        public Collection<LaserPoint> LaserPoints
        {
            get { return m_LaserPoints; }
            set { m_LaserPoints = value; }
        }

        /// <summary>
        /// Null until a grid reader runs; WriteOutFile reads it when the loaded type is one of the
        /// two grid types.
        /// </summary>
        public LaserPoint[,] LaserGRIDPoints
        {
            get { return m_LaserGRIDPoints; }
            set { m_LaserGRIDPoints = value; }
        }

        public LASPointDataRecordFormat RecordFormat
        {
            get { return m_RecordFormat; }
            set { m_RecordFormat = value; }
        }

        public int CellSize
        {
            get { return m_CellSize; }
            set { m_CellSize = value; }
        }

        /// <summary>
        /// The maximum of X values in laser data
        /// </summary>
        public double XMax
        {
            get { return m_XMax; }
            set { m_XMax = value; }
        }
        /// <summary>
        /// The minimum of X values in laser data
        /// </summary>
        public double XMin
        {
            get { return m_XMin; }
            set { m_XMin = value; }
        }

        /// <summary>
        /// The maximum of Y values in laser data
        /// </summary>
        public double YMax
        {
            get { return m_YMax; }
            set { m_YMax = value; }
        }
        /// <summary>
        /// The minimum of Y values in laser data
        /// </summary>
        public double YMin
        {
            get { return m_YMin; }
            set { m_YMin = value; }
        }

        /// <summary>
        /// The maximum of Z values in laser data
        /// </summary>
        public double ZMax
        {
            get { return m_ZMax; }
            set { m_ZMax = value; }
        }
        /// <summary>
        /// The minimum of Z values in laser data
        /// </summary>
        public double ZMin
        {
            get { return m_ZMin; }
            set { m_ZMin = value; }
        }

        /// <summary>
        /// The maximum of intensity values in laser data
        /// </summary>
        public ushort IntensityMax
        {
            get { return m_IntensityMax; }
            set { m_IntensityMax = value; }
        }
        /// <summary>
        /// The minimum of intensity values in laser data
        /// </summary>
        public ushort IntensityMin
        {
            get { return m_IntensityMin; }
            set { m_IntensityMin = value; }
        }

        /// <summary>
        /// Settable from outside, so it can differ from the number of points actually held.
        /// </summary>
        public int NumberOfLaserPoints
        {
            get { return m_NumberOfLaserPoints; }
            set { m_NumberOfLaserPoints = value; }
        }

        /// <summary>
        /// The getter hands out the counter array itself, so callers that write into it change the
        /// stored counts.
        /// </summary>
        public uint [] NumberOfReturns
        {
            get { return m_NumberOfReturns; }
            set { m_NumberOfReturns = value; }
        }

        public int [] NumberOfClassification
        {
            get { return m_NumberOfClassification; }
            set { m_NumberOfClassification = value; }
        }

        public bool IsIntensityValuePresent
        {
            get { return m_IsIntensityValuePresent; }
            set { m_IsIntensityValuePresent = value; }
        }

        public bool IsClassificationValuePresent
        {
            get { return m_IsClassificationValuePresent; }
            set { m_IsClassificationValuePresent = value; }
        }

        public bool IsReturnNumberValuePresent
        {
            get { return m_IsReturnNumberValuePresent; }
            set { m_IsReturnNumberValuePresent = value; }
        }

        public bool IsNumerOfReturnsValuePresent
        {
            get { return m_IsNumberOfReturnsValuePresent; }
            set { m_IsNumberOfReturnsValuePresent = value; }
        }

        public int NumberOfFirstReturns
        {
            get { return m_NumberOfFirstReturns; }
            set { m_NumberOfFirstReturns = value; }
        }

        public int NumberOfLastReturns
        {
            get { return m_NumberOfLastReturns; }
            set { m_NumberOfLastReturns = value; }
        }

        public List<DoublePoint> ClippPolygon
        {
            get { return m_ClippPolygon; }
            set { m_ClippPolygon = value; }
        }

        public bool IsClippPolygon
        {
            get { return m_IsClippPolygon; }
            set { m_IsClippPolygon = value; }
        }

        /// <summary>
        /// The setter stores the caller's list reference, as the index-list constructor does.
        /// </summary>
        public List<int> IndexList
        {
            get { return m_IndexList; }
            set { m_IndexList = value; }
        }

        public List<int> IndexListLeft
        {
            get { return m_IndexListLeft; }
            set { m_IndexListLeft = value; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Non-threaded instance with no form or events; readers that test m_UseThread post nothing
        /// and rethrow errors, while readers that call the form without that test need a threaded
        /// instance.
        /// </summary>
        public LaserData()
        {
            m_UseThread = false;
        }

        /// <summary>
        /// Threaded instance: readers post status text to the form and end with its thread-finished
        /// delegate, and errors are shown in a message box instead of thrown.
        /// </summary>
        public LaserData(ManualResetEvent eventStop, ManualResetEvent eventStopped, frmMain form)
        {
            m_UseThread = true;

            m_EventStop = eventStop;
            m_EventStopped = eventStopped;

            m_form = form;

            m_UseExtractPolygon = false;
        }

        /// <summary>
        /// Threaded instance with an extraction box; the frame pads each side, so xMin 1000, xMax
        /// 2000 and frame 50 give an X range of 950 to 2050.
        /// </summary>
        public LaserData(ManualResetEvent eventStop, ManualResetEvent eventStopped, frmMain form, 
                            double xMin, double xMax, double yMin, double yMax, int frame)
        {
            m_UseThread = true;

            m_EventStop = eventStop;
            m_EventStopped = eventStopped;

            m_form = form;

            m_UseExtractPolygon = true;

            m_ExtractFrameXMin = xMin - frame;
            m_ExtractFrameXMax = xMax + frame;
            m_ExtractFrameYMin = yMin - frame;
            m_ExtractFrameYMax = yMax + frame;
        }

        /// <summary>
        /// Non-threaded counterpart of the box constructor; frame works the same way, so yMin 500
        /// with frame 20 stores 480.
        /// </summary>
        public LaserData(double xMin, double xMax, double yMin, double yMax, int frame)
        {
            m_UseThread = false;
            m_UseExtractPolygon = true;
            m_UseIndexList = false;

            m_ExtractFrameXMin = xMin - frame;
            m_ExtractFrameXMax = xMax + frame;
            m_ExtractFrameYMin = yMin - frame;
            m_ExtractFrameYMax = yMax + frame;
        }

        /// <summary>
        /// Like the previous constructor, but also keeps the given index list by reference and
        /// marks it as in use.
        /// </summary>
        public LaserData(double xMin, double xMax, double yMin, double yMax, int frame, List<int> indexList)
        {
            m_UseThread = false;
            m_UseExtractPolygon = true;
            m_UseIndexList = true;

            m_ExtractFrameXMin = xMin - frame;
            m_ExtractFrameXMax = xMax + frame;
            m_ExtractFrameYMin = yMin - frame;
            m_ExtractFrameYMax = yMax + frame;

            m_IndexList = indexList;
        }
        #endregion

        #region public methods
        /// <summary>
        /// Writes new static offsets that every instance then uses when unscaling coordinates. For
        /// xMin 1500.0, yMin 2300.0 and zMin 12.5 the offsets become 500.0, 1300.0 and 12.5: X and
        /// Y sit 1000 below their minimum while Z takes its minimum unchanged. The scale values are
        /// left as they are.
        /// </summary>
        public static void setLaserDataOffsetFromMin(double xMin, double yMin, double zMin)
        {
            /**
             * Example for calculation in ENU-system #feet:
             * Example 1: 
             * 			If number for 10-digit number have not been used in Internal Epoch table for database. Normally digits in position 3,4,5 will not be pumped in.
             * 			Also used when first block is pumped into database for t107.
             * 			LASERDATA_X_OFFSET	xMin - 1000 (digits in position 3,4,5 have been removed from xMin)
             * 
             * 	Example 2:
             * 			The LasData.pfxx-files omes with LASERDATA_X_OFFSET with something in digits in position 3,4,5.
             * 			So these digits should be pumped into this number. 
             * 			xMin - 1000 - (xMin MOD 1000).
             */

            //Used when first block is pumped into database in t107. Before pumping notion of LASERDATA_SCALE and LASERDATA_OFFSET must be defined.
            LaserData.LASERDATA_X_OFFSET = xMin - 1000;
            LaserData.LASERDATA_Y_OFFSET = yMin - 1000;
            LaserData.LASERDATA_Z_OFFSET = zMin;        //laserData.ZMin
        }

        /// <summary>
        /// Looks up the counter for a 1-based return number: 1 reads slot 0 and 10 reads slot 9.
        /// Zero or negative input returns 0 without indexing, and values above 10 raise
        /// IndexOutOfRangeException, which the catch turns into 0.
        /// </summary>
        public uint GetNumberOfReturns(int returnNumber)
        {
            try
            {
                if (returnNumber > 0)
                    return m_NumberOfReturns[returnNumber - 1];
                else
                    return 0;
            }
            catch (Exception e)
            {
                // The caught message is kept only in a local, so callers get 0 just as for a
                // return number with no points.
                string errMsg = e.Message;
                return 0;
            }
        }

        /// <summary>
        /// Indexes the counter array directly with no range check, so a value outside 0 to 31
        /// throws IndexOutOfRangeException to the caller.
        /// </summary>
        public int GetNumberOfClassification(int classificationNumber)
        {
            return m_NumberOfClassification[classificationNumber];
        }

        //Used when collection file
        public void ReadInFile(string fileNamePath, string fileName, ref WorkingAreas was)
        {
            //Clear any existing LaserData
            m_LaserPoints.Clear();

            //Get and set the file information
            m_FileInfo = new FileInfo(fileNamePath);

            // Extensions are matched without regard to case, so ".LAS" is read as ".las".
            switch (m_FileInfo.Extension.ToLowerInvariant())
            {
                // Each case hands the whole path to one reader; only .las and .laz look at the
                // WorkingAreas argument.
                case ".shp":
                    ReadIn_ShapeFile(fileNamePath);
                    break;
                case ".las":
                    // With a WorkingAreas object the points are streamed into its temp files and
                    // m_LaserPoints stays empty; with null they are loaded into memory.
                    if (was != null)
                    {
                        ReadIn_LasFile(fileNamePath, ref was);
                    }
                    else
                    {
                        ReadIn_LasFile(fileNamePath);
                    }
                    break;
                // Same split as .las: the .laz is first unpacked to a temporary .las and then read
                // by the matching LAS overload.
                case ".laz":
                    if (was != null)
                    {
                        ReadIn_LazFile(fileNamePath, ref was);
                    }
                    else
                    {
                        ReadIn_LazFile(fileNamePath);
                    }
                    break;
                // Three extensions share the text reader, which reports which attribute columns it
                // found.
                case ".txt":
                case ".xyz":
                case ".esttxt":
                    ReadIn_TextFile(fileNamePath);
                    break;
                // Both grid extensions go to the ESRI ASCII reader and fill m_LaserGRIDPoints
                // rather than m_LaserPoints.
                case ".asc":
                case ".grd":
                    ReadIn_ESRI_AscII_GRID_File(fileNamePath);
                    break;
                // The ITF reader posts to the form without checking m_UseThread, so this case
                // needs a threaded instance.
                case ".itf":
                    ReadIn_ITF_File(fileNamePath);
                    break;
                // The true argument reaches the grid reader as updateScaleAndOffset.
                case ".jalmeviogrid":
                    ReadIn_jalmevio_GRID_File(fileNamePath, true);
                    break;
                // The archive is unpacked and one LAS file from it is chosen, with fileName used
                // as a substring match when the archive holds more than one entry.
                case ".rar":
                    ReadIn_RAR_File(fileNamePath, fileName, true);
                    break;
                // Any other extension, an empty one included, shows an error and signals the form
                // that the work is finished, so this branch needs a form-bearing instance.
                default:
                    CommonFunctions.ShowMessageBox_Error("Invalid file extension", GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);
                    m_form.Invoke(m_form.m_DelegateThreadFinished);
                    break;
            }
        }

        /// <summary>
        /// Same dispatch as ReadInFile without a WorkingAreas parameter, but .las and .laz read
        /// only the LAS header, which fills bounds, point count and the WorkingAreas scale and
        /// offset; the other formats are still read in full.
        /// </summary>
        public void ReadInFileHeader(string fileNamePath, string fileName)
        {
            //Clear any existing LaserData
            m_LaserPoints.Clear();

            //Get and set the file information
            m_FileInfo = new FileInfo(fileNamePath);

            switch (m_FileInfo.Extension.ToLowerInvariant())
            {
                case ".shp":
                    //Read into laserData
                    ReadIn_ShapeFile(fileNamePath);
                    break;
                // Header-only read: m_LaserPoints is left empty.
                case ".las":
                    //Read into laserData
                    ReadIn_LasFile_FileHeader(fileNamePath);
                    break;
                case ".laz":
                    //Read into laserData
                    ReadIn_LazFile_FileHeader(fileNamePath);
                    break;
                case ".txt":
                case ".xyz":
                case ".esttxt":
                    //Read into laserData
                    ReadIn_TextFile(fileNamePath);
                    break;
                case ".asc":
                case ".grd":
                    //Read into laserData
                    ReadIn_ESRI_AscII_GRID_File(fileNamePath);
                    break;
                case ".itf":
                    ReadIn_ITF_File(fileNamePath);
                    break;
                case ".jalmeviogrid":
                    ReadIn_jalmevio_GRID_File(fileNamePath, true);
                    break;
                case ".rar":
                    ReadIn_RAR_File(fileNamePath, fileName, true);
                    break;
                default:
                    CommonFunctions.ShowMessageBox_Error("Invalid file extension", GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);
                    m_form.Invoke(m_form.m_DelegateThreadFinished);
                    break;
            }
        }

        /// <summary>
        /// Import all files in a folder or just one or more files. 
        /// </summary>
        /// <param name="fileNamePaths"></param>
        /// <param name="fileName"></param>
        public void ReadInFiles(string[] fileNamePaths, string fileName)
        {
            //Clear any existing LaserData
            m_LaserPoints.Clear();
            

            //Get and set the file information
            m_FileInfo = new FileInfo(fileNamePaths[0]);

           
            // Only the first path's extension decides the reader; every path in the array is then
            // handed to the multi-file text reader, whatever its own extension. An empty array
            // throws IndexOutOfRangeException at the FileInfo line above.
            switch (m_FileInfo.Extension.ToLowerInvariant())
            {
                case ".czechxyz":
                    ReadIn_TextFiles(fileNamePaths);
                    break;
                default:
                    CommonFunctions.ShowMessageBox_Error("Invalid file extension", GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);
                    m_form.Invoke(m_form.m_DelegateThreadFinished);
                    break;
            }
        }

        /// <summary>
        /// Reads a shapefile after the user maps its .dbf attribute columns in a dialog.
        /// ColumnNames slot 0 must be non-empty for anything to be read; slots 1 to 4 mark
        /// intensity, return number, number of returns and classification as present. It posts to
        /// m_form without checking m_UseThread, so it needs a threaded instance.
        /// </summary>
        public void ReadIn_ShapeFile(string filename)
        {
            //Clear any existing LaserPoints
            m_LaserPoints.Clear();
            
            try
            {
                m_LaserFileType = FileType.Shapefile;

                //Get matching betwen columns in shapefile
                string ledText = GeneralClient.GetLedText(GeneralClient.Application, "LaserData", "Read_Shape_Fields", GeneralClient.UserLanguage);
                m_form.Invoke(m_form.m_DelegateAddString, new object[] { ledText });

                // The .dbf beside the .shp is found by swapping the extension, so data.shp gives
                // data.dbf.
                ShapeFile shpFileReader = new ShapeFile(m_EventStop, m_EventStopped, m_form);
                List<String> colNames = shpFileReader.GetAttributeColumnNames(Path.ChangeExtension(filename, ".dbf"));

                ledText = GeneralClient.GetLedText(GeneralClient.Application, "LaserData", "Read_Shape_FieldMatch", GeneralClient.UserLanguage);
                m_form.Invoke(m_form.m_DelegateAddString, new object[] { ledText });

                frmShapeFileColumnNames frmColNames = new frmShapeFileColumnNames(shpFileReader.GetAttributeColumnNames(Path.ChangeExtension(filename, ".dbf")));
                DialogResult dlgRes = DialogResult.None;
                dlgRes = frmColNames.ShowDialog();
                
                // A cancelled dialog skips the read, so the ready message below reports the count
                // of the collection cleared at the start, which is 0.
                if (frmColNames.DialogResult == DialogResult.OK)
                {
                    // An empty first mapping means no column was chosen for it, and nothing is
                    // read.
                    if (frmColNames.ColumnNames[0] != "")
                    {
                        //Read into laserData
                        shpFileReader.ReadInFileToLaserData(filename, ref m_LaserPoints, frmColNames.ColumnNames);

                        //Calculating max and min values
                        CommonFunctions.GetMaxMin(m_LaserPoints, ref m_XMax, ref m_XMin, ref m_YMax, ref m_YMin, ref m_ZMax, ref m_ZMin);

                        //Get number of laserpoints.
                        NumberOfLaserPoints = m_LaserPoints.Count;

                        //Set Coordinatesystem
                        CoordinateSystem = GeneralClient.GetLedText(GeneralClient.Application, "LaserData", "Unknown_Coord_Sys", GeneralClient.UserLanguage);
                        HeightSystem = GeneralClient.GetLedText(GeneralClient.Application, "LaserData", "Unknown_Height_Sys", GeneralClient.UserLanguage);

                        //Get max and min intensity
                        if (frmColNames.ColumnNames[1] != "")
                        {
                            IsIntensityValuePresent = true;
                            CommonFunctions.GetMaxMinIntensity(m_LaserPoints, ref m_IntensityMax, ref m_IntensityMin);
                        }

                        // These flags are only ever set to true in this method, so a flag set by
                        // an earlier read on the same instance stays set.
                        if (frmColNames.ColumnNames[2] != "")
                            IsReturnNumberValuePresent = true;
                        if (frmColNames.ColumnNames[3] != "")
                            IsNumerOfReturnsValuePresent = true;
                        if (frmColNames.ColumnNames[4] != "")
                            IsClassificationValuePresent = true;

                        // Return and class counters are built only when all three of these columns
                        // were mapped; with any one missing, the counters keep their previous
                        // values.
                        if (frmColNames.ColumnNames[2] != "" && frmColNames.ColumnNames[3] != "" && frmColNames.ColumnNames[4] != "")
                        {
                                calcNumberOfReturnsAndClassification(m_LaserPoints);
                        }
                    }
                }

                // This message and the thread-finished call run whether or not points were read.
                ledText = GeneralClient.GetLedText(GeneralClient.Application, "LaserData", "ReadIn_Ready", GeneralClient.UserLanguage) + m_LaserPoints.Count;
                m_form.Invoke(m_form.m_DelegateAddString, new object[] { ledText });
                m_form.Invoke(m_form.m_DelegateThreadFinished);

            }
            catch (IOException ex)
            {
                // Only IOException is handled here; other exception types propagate to the caller.
                CommonFunctions.ShowMessageBox_Error(ex.Message);
                m_form.Invoke(m_form.m_DelegateThreadFinished);
            }
        }

        /// <summary>
        /// Unpacks the .laz with laszip_exe into a temporary .las named by a new GUID in
        /// GeneralClient.TempFolderPath, so separate reads get separate files, then reads it with
        /// the in-memory LAS reader and deletes it.
        /// </summary>
        public void ReadIn_LazFile(string filename)
        {
            try
            {
                String ledText;

                if (m_UseThread)
                {
                    ledText = GeneralClient.GetLedText(GeneralClient.Application, "LaserData", "ReadIn_LazFile_Start", GeneralClient.UserLanguage);
                    m_form.Invoke(m_form.m_DelegateAddString, new object[] { ledText });
                }

                string tempLazFileName = System.IO.Path.Combine(GeneralClient.TempFolderPath, System.Guid.NewGuid().ToString() + ".las");
                laszip_exe lasExe = new laszip_exe();
                // An empty return string means success; any other text is treated as the error
                // message.
                string strUncompress = lasExe.UncompressLazfile(filename, tempLazFileName);

                FileInfo fi = new FileInfo(tempLazFileName);
                // The existence check comes before the result check, so a missing output file is
                // reported with this message even when the tool returned text. The throw is caught
                // by this method's own catch below.
                if (!fi.Exists)
                {
                    if (m_UseThread)
                    {
                        CommonFunctions.ShowMessageBox_Error("Error: Keep laz-file paths and names out of space character.",
                                                                GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);
                    }

                    throw new Exception("Error: Keep laz-file paths and names out of space character.");
                }

                // On success the temporary file is removed after ReadIn_LasFile, which in threaded
                // mode posts its own ready message and thread-finished notice.
                if (strUncompress == "")
                {
                    //Read into laserData
                    ReadIn_LasFile(tempLazFileName);
                    
                    //Delete temp file
                    File.Delete(tempLazFileName);
                }
                else
                {
                    //Delete temp file
                    File.Delete(tempLazFileName);

                    // The tool's text becomes the exception message; the catch below shows it in
                    // threaded mode or wraps it once more as ProcessException in batch mode.
                    throw new frmBatch.ProcessException("Error: " + strUncompress);
                }
            }
            catch (Exception ex)
            {
                // This catch handles failures of this method itself; in threaded mode errors
                // inside ReadIn_LasFile are handled by that method's own catch.
                if (m_UseThread)
                {
                    CommonFunctions.ShowMessageBox_Error(ex.Message);
                    m_form.Invoke(m_form.m_DelegateThreadFinished);
                }
                else
                    throw new frmBatch.ProcessException("Unexpected error! ", ex);
            }
        }

        /// <summary>
        /// Same unpack, check and delete sequence as the single-argument overload, but the
        /// temporary LAS file is streamed into the WorkingAreas temp files instead of
        /// m_LaserPoints.
        /// </summary>
        public void ReadIn_LazFile(string filename, ref WorkingAreas was)
        {
            try
            {
                String ledText;

                if (m_UseThread)
                {
                    ledText = GeneralClient.GetLedText(GeneralClient.Application, "LaserData", "ReadIn_LazFile_Start", GeneralClient.UserLanguage);
                    m_form.Invoke(m_form.m_DelegateAddString, new object[] { ledText });
                }

                string tempLazFileName = System.IO.Path.Combine(GeneralClient.TempFolderPath, System.Guid.NewGuid().ToString() + ".las");
                laszip_exe lasExe = new laszip_exe();
                string strUncompress = lasExe.UncompressLazfile(filename, tempLazFileName);

                FileInfo fi = new FileInfo(tempLazFileName);
                if (!fi.Exists)
                {
                    if (m_UseThread)
                    {
                        CommonFunctions.ShowMessageBox_Error("Error: Keep laz-file paths and names out of space character.",
                                                            GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);
                    }

                    throw new Exception("Error: Keep laz-file paths and names out of space character.");
                }

                if (strUncompress == "")
                {
                    //Read into laserData
                    ReadIn_LasFile(tempLazFileName, ref was);

                    //Delete temp file
                    File.Delete(tempLazFileName);
                }
                else
                {
                    //Delete temp file
                    File.Delete(tempLazFileName);

                    throw new frmBatch.ProcessException("Error: " + strUncompress);
                }
            }
            catch (Exception ex)
            {
                if (m_UseThread)
                {
                    CommonFunctions.ShowMessageBox_Error(ex.Message);
                    m_form.Invoke(m_form.m_DelegateThreadFinished);
                }
                else
                    throw new frmBatch.ProcessException("Unexpected error! ", ex);
            }
        }

        /// <summary>
        /// Unpacks the whole .laz to a temporary .las, from which only the header is then read.
        /// </summary>
        public void ReadIn_LazFile_FileHeader(string filename)
        {
            //Clear any existing LaserPoints
            m_LaserPoints.Clear();
            
            try
            {
                String ledText;

                if (m_UseThread)
                {
                    ledText = GeneralClient.GetLedText(GeneralClient.Application, "LaserData", "ReadIn_LazFile_FileHeader_Start", GeneralClient.UserLanguage);
                    m_form.Invoke(m_form.m_DelegateAddString, new object[] { ledText });
                }

                string tempLazFileName = System.IO.Path.Combine(GeneralClient.TempFolderPath, System.Guid.NewGuid().ToString() + ".las");
                laszip_exe lasExe = new laszip_exe();
                string strUncompress = lasExe.UncompressLazfile(filename, tempLazFileName);

                FileInfo fi = new FileInfo(tempLazFileName);
                if (!fi.Exists)
                {
                    if (m_UseThread)
                    {
                        CommonFunctions.ShowMessageBox_Error("Error: Keep laz-file paths and names out of space character.",
                                                                GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);
                    }

                    throw new Exception("Error: Keep laz-file paths and names out of space character.");
                }

                if (strUncompress == "")
                {
                    //Read into laserData
                    ReadIn_LasFile_FileHeader(tempLazFileName);
                    
                    //Delete temp file
                    File.Delete(tempLazFileName);
                }
                else
                {
                    //Delete temp file
                    File.Delete(tempLazFileName);

                    throw new frmBatch.ProcessException("Error: " + strUncompress);
                }
            }
            catch (Exception ex)
            {
                if (m_UseThread)
                {
                    CommonFunctions.ShowMessageBox_Error(ex.Message);
                    m_form.Invoke(m_form.m_DelegateThreadFinished);
                }
                else
                    throw new frmBatch.ProcessException("Unexpected error! ", ex);
            }
        }

        /// <summary>
        /// Full in-memory LAS read: points go into m_LaserPoints, bounds are computed from the
        /// points themselves, and the point count comes from the header. All four attribute flags
        /// are set true because every LAS point record has intensity, return and classification
        /// fields.
        /// </summary>
        public void ReadIn_LasFile(string filename)
        {
            //Clear any existing LaserData
            m_LaserPoints.Clear();
            
            try
            {
                String ledText;
                bool [] isAttributesPresent = new bool [4];

                // Set before reading, so the type is already LASfile even if the read fails
                // partway.
                m_LaserFileType = FileType.LASfile;
                
                LASFile lasFileReader;
                if (m_UseThread)
                    lasFileReader = new LASFile(m_EventStop, m_EventStopped, m_form);
                else
                    lasFileReader = new LASFile();

                //WARNING: OffSet for evry XYZ-coordinates are removed when reading in file. (Used qmax and qmin)
                //Read into laserData
                lasFileReader.ReadInFileToLaserData(filename, ref m_LaserPoints);

                // Must follow the read, since the reader learns the record format from the file.
                RecordFormat = lasFileReader.RecordFormat;

                //Calculating max and min values
                CommonFunctions.GetMaxMin(m_LaserPoints, ref m_XMax, ref m_XMin, ref m_YMax, ref m_YMin, ref m_ZMax, ref m_ZMin);

                //Get number of laserpoints.
                NumberOfLaserPoints = (int) lasFileReader.FileHeader.NumberOfPointRecords;

                //Set Coordinatesystem
                CoordinateSystem = GeneralClient.GetLedText(GeneralClient.Application, "LaserData", "Unknown_Coord_Sys", GeneralClient.UserLanguage);
                HeightSystem = GeneralClient.GetLedText(GeneralClient.Application, "LaserData", "Unknown_Height_Sys", GeneralClient.UserLanguage);

                if (m_UseThread)
                {
                    ledText = GeneralClient.GetLedText(GeneralClient.Application, "LaserData", "ReadIn_Calc", GeneralClient.UserLanguage);
                    m_form.Invoke(m_form.m_DelegateAddString, new object[] { ledText });
                    // A one-millisecond sleep after posting the status text gives up the rest of
                    // this thread's time slice before the counting work.
                    Thread.Sleep(1);
                }

                //Get max and min intensity
                    IsIntensityValuePresent = true;
                    CommonFunctions.GetMaxMinIntensity(m_LaserPoints, ref m_IntensityMax, ref m_IntensityMin);

                    IsReturnNumberValuePresent = true;

                IsNumerOfReturnsValuePresent = true;

                    IsClassificationValuePresent = true;

                // Counters are incremented on top of any earlier totals held by this instance;
                // this method does not clear them first.
                calcNumberOfReturnsAndClassification(m_LaserPoints);

                // In batch mode nothing is posted and the method returns quietly on success.
                if (m_UseThread)
                {
                    ledText = GeneralClient.GetLedText(GeneralClient.Application, "LaserData", "ReadIn_Ready", GeneralClient.UserLanguage) + m_LaserPoints.Count;
                    m_form.Invoke(m_form.m_DelegateAddString, new object[] { ledText });

                    m_form.Invoke(m_form.m_DelegateThreadFinished);
                }
            }
            catch (Exception ex)
            {
                // In threaded mode the error is shown and the form is told the work ended; in
                // batch mode the exception is wrapped in frmBatch.ProcessException for the caller.
                if (m_UseThread)
                {
                    CommonFunctions.ShowMessageBox_Error(ex.Message);
                    m_form.Invoke(m_form.m_DelegateThreadFinished);
                }
                else
                    throw new frmBatch.ProcessException("Unexpected error! ", ex);
            }
        }

        //Used when collection file
        public void ReadIn_LasFile(string filename, ref WorkingAreas was)
        {
            //Clear any existing LaserData
            m_LaserPoints.Clear();

            // Streams a LAS file into WorkingAreas temp files instead of memory, so m_LaserPoints
            // stays empty and the instance keeps only summary values.
            try
            {
                // The temp streams are opened before reading and closed both on success and in the
                // catch, with IsLaserdataOK recording which happened.
                was.OpenLaserdataTempStreams();
                
                String ledText;
                bool [] isAttributesPresent = new bool [4];

                // The type is recorded as jalmevio_Laserdatafile rather than LASfile, so
                // WriteOutFile filters m_LaserPoints and writes LAS output as Format_1.
                m_LaserFileType = FileType.jalmevio_Laserdatafile;

                LASFile lasFileReader;
                if (m_UseThread)
                    lasFileReader = new LASFile(m_EventStop, m_EventStopped, m_form);
                else
                    lasFileReader = new LASFile();

                // Reads in files to temp files used in working areas
                lasFileReader.ReadLasPointsToWorkingAreasTempFile(filename, ref was, 
                    ref m_IntensityMax, ref m_IntensityMin, ref m_NumberOfClassification, ref m_NumberOfReturns, 
                    ref m_NumberOfFirstReturns, ref m_NumberOfLastReturns);

                // The intensity range and every counter were filled through ref arguments during
                // the stream, so calcNumberOfReturnsAndClassification is not called here.
                if (m_UseThread)
                {
                    ledText = GeneralClient.GetLedText(GeneralClient.Application, "LaserData", "ReadIn_Calc", GeneralClient.UserLanguage);
                    m_form.Invoke(m_form.m_DelegateAddString, new object[] { ledText });
                    Thread.Sleep(1);
                }

                // With no points in memory, the bounds below are copied from the minimum and
                // maximum stored in the LAS header instead of computed.
                RecordFormat = lasFileReader.RecordFormat;

                //Calculating max and min values
                XMax = lasFileReader.FileHeader.MaxX;
                XMin = lasFileReader.FileHeader.MinX;
                YMax = lasFileReader.FileHeader.MaxY;
                YMin = lasFileReader.FileHeader.MinY;
                ZMax = lasFileReader.FileHeader.MaxZ;
                ZMin = lasFileReader.FileHeader.MinZ;

                //Get number of laserpoints.
                NumberOfLaserPoints = (int) lasFileReader.FileHeader.NumberOfPointRecords;

                //Set Coordinatesystem
                CoordinateSystem = GeneralClient.GetLedText(GeneralClient.Application, "LaserData", "Unknown_Coord_Sys", GeneralClient.UserLanguage);
                HeightSystem = GeneralClient.GetLedText(GeneralClient.Application, "LaserData", "Unknown_Height_Sys", GeneralClient.UserLanguage);

                IsIntensityValuePresent = true;
                IsReturnNumberValuePresent = true;
                IsNumerOfReturnsValuePresent = true;
                IsClassificationValuePresent = true;

                if (m_UseThread)
                {
                    ledText = GeneralClient.GetLedText(GeneralClient.Application, "LaserData", "ReadIn_Ready", GeneralClient.UserLanguage) + lasFileReader.FileHeader.NumberOfPointRecords;
                    m_form.Invoke(m_form.m_DelegateAddString, new object[] { ledText });
                    m_form.Invoke(m_form.m_DelegateThreadFinished);
                }

                // The streams are closed before the flag is set; in threaded mode this happens
                // after the form has already been told the work finished.
                was.CloseLaserdataTempStreams();
                was.IsLaserdataOK = true;
            }
            catch (Exception ex)
            {
                // Both branches close the streams and set IsLaserdataOK to false; the batch branch
                // does so before rethrowing.
                if (m_UseThread)
                {
                    CommonFunctions.ShowMessageBox_Error(ex.Message);
                    m_form.Invoke(m_form.m_DelegateThreadFinished);

                    was.CloseLaserdataTempStreams();
                    was.IsLaserdataOK = false;
                }
                else
                {
                    was.CloseLaserdataTempStreams();
                    was.IsLaserdataOK = false;
                    throw new frmBatch.ProcessException("Unexpected error! ", ex);
                }
            }
        }

        /// <summary>
        /// Reads only the LAS header: bounds and point count come from it, and its scale factors
        /// and offsets are copied into the static WorkingAreas fields, which changes them for all
        /// working-area code.
        /// </summary>
        public void ReadIn_LasFile_FileHeader(string filename)
        {
            //Clear any existing LaserData
            m_LaserPoints.Clear();

            try
            {
                String ledText;
                bool [] isAttributesPresent = new bool [4];


                m_LaserFileType = FileType.LASfile;

                LASFile lasFileReader;
                if (m_UseThread)
                    lasFileReader = new LASFile(m_EventStop, m_EventStopped, m_form);
                else
                    lasFileReader = new LASFile();

                //WARNING: OffSet for evry XYZ-coordinates are removed when reading in file.
                //Read into laserData
                lasFileReader.ReadInLASFileHeader(filename);


                //Get number of laserpoints.
                NumberOfLaserPoints = (int) lasFileReader.FileHeader.NumberOfPointRecords;

                XMin = lasFileReader.FileHeader.MinX;
                XMax = lasFileReader.FileHeader.MaxX;
                YMin = lasFileReader.FileHeader.MinY;
                YMax = lasFileReader.FileHeader.MaxY;
                ZMin = lasFileReader.FileHeader.MinZ;
                ZMax = lasFileReader.FileHeader.MaxZ;

                // These static writes outlast this instance, and the next header read overwrites
                // them.
                WorkingAreas.WORKING_AREAS_X_OFFSET = lasFileReader.FileHeader.XOffset;
                WorkingAreas.WORKING_AREAS_X_SCALE = lasFileReader.FileHeader.XScaleFactor;
                WorkingAreas.WORKING_AREAS_Y_OFFSET = lasFileReader.FileHeader.YOffset;
                WorkingAreas.WORKING_AREAS_Y_SCALE = lasFileReader.FileHeader.YScaleFactor;
                WorkingAreas.WORKING_AREAS_Z_OFFSET = lasFileReader.FileHeader.ZOffset;
                WorkingAreas.WORKING_AREAS_Z_SCALE = lasFileReader.FileHeader.ZScaleFactor;


                if (m_UseThread)
                {
                    // m_LaserPoints was cleared and not refilled, so this message reports 0
                    // points.
                    ledText = GeneralClient.GetLedText(GeneralClient.Application, "LaserData", "ReadIn_Ready", GeneralClient.UserLanguage) + m_LaserPoints.Count;
                    m_form.Invoke(m_form.m_DelegateAddString, new object[] { ledText });

                    m_form.Invoke(m_form.m_DelegateThreadFinished);
                }
            }
            catch (Exception ex)
            {
                if (m_UseThread)
                {
                    CommonFunctions.ShowMessageBox_Error(ex.Message);
                    m_form.Invoke(m_form.m_DelegateThreadFinished);
                }
                else
                    throw new frmBatch.ProcessException("Unexpected error! ", ex);
            }
        }

        /// <summary>
        /// Reads an ESRI ASCII grid into m_LaserGRIDPoints. When the reader leaves the grid null,
        /// cell size, count, bounds, systems and flags are all left unchanged and only the ready
        /// message is posted.
        /// </summary>
        public void ReadIn_ESRI_AscII_GRID_File(string filename)
        {
            //Clear any existing LaserData
            m_LaserPoints.Clear();
            
            // Tempfile for reuse of sorted laserdata
            //is created in esriGridFile instead

            try
            {
                m_LaserFileType = FileType.ESRI_AscII_Gridfile;

                ESRI_GRIDFile esriGridFile;
                if (m_UseThread)
                    esriGridFile = new ESRI_GRIDFile(m_EventStop, m_EventStopped, m_form);
                else
                    esriGridFile = new ESRI_GRIDFile();

                //Read into laserPointsInGrid
                esriGridFile.ReadInFileToLaserData(filename, ref m_LaserGRIDPoints);

                // The point count is columns times rows, so 400 columns by 250 rows gives 100000;
                // bounds are computed only when that product is positive, and both system
                // properties receive the same coordinate-system text.
                if (m_LaserGRIDPoints != null)
                {
                    //filehandling of temp of sorted data is done in are_GRIDFile instead

                    CellSize = (int)esriGridFile.FileHeader.CellSize;

                    //Get number of laserpoints.
                    NumberOfLaserPoints = esriGridFile.FileHeader.NumCols * esriGridFile.FileHeader.NumRows;

                    //Get max and min values
                    if (NumberOfLaserPoints > 0)
                        CommonFunctions.GetMaxMin(m_LaserGRIDPoints, ref m_XMax, ref m_XMin, ref m_YMax, ref m_YMin, ref m_ZMax, ref m_ZMin);

                    //Set Coordinatesystem
                    HeightSystem = CoordinateSystem = GeneralClient.GetLedText(GeneralClient.Application, "LaserData", "Unknown_Coord_Sys", GeneralClient.UserLanguage);

                    // With all four flags false, sortOutLaserPoints filters grid cells by position
                    // and height only.
                    IsIntensityValuePresent = false;
                    IsReturnNumberValuePresent = false;
                    IsNumerOfReturnsValuePresent = false;
                    IsClassificationValuePresent = false;
                }

                if (m_UseThread)
                {
                    string ledText = GeneralClient.GetLedText(GeneralClient.Application, "LaserData", "ReadIn_Ready", GeneralClient.UserLanguage) + m_LaserPoints.Count;
                    m_form.Invoke(m_form.m_DelegateAddString, new object[] { ledText });

                    m_form.Invoke(m_form.m_DelegateThreadFinished);
                }
            }
            catch (Exception ex)
            {
                if (m_UseThread)
                {
                    CommonFunctions.ShowMessageBox_Error(ex.Message);
                    m_form.Invoke(m_form.m_DelegateThreadFinished);
                }
                else
                    throw new frmBatch.ProcessException("Unexpected error! ", ex);
            }
        }

        /// <summary>
        /// Reads one text point file. The reader reports in isAttributesPresent which columns it
        /// found: slot 0 intensity, 1 return number, 2 number of returns, 3 classification. Bounds
        /// are computed only for a non-empty result, and both system properties get the
        /// coordinate-system text.
        /// </summary>
        public void ReadIn_TextFile(string filename)
        {
            //Clear any existing LaserData
            m_LaserPoints.Clear();

            try
            {
                // Filled by the reader through ref; the flag settings below depend on its four
                // slots.
                bool [] isAttributesPresent = new bool [4];

                m_LaserFileType = FileType.Textfile;

                TextFile txtFileReader;
                if (m_UseThread)
                    txtFileReader = new TextFile(m_EventStop, m_EventStopped, m_form);
                else
                    txtFileReader = new TextFile();

                //Read into laserData
                txtFileReader.ReadInFileToLaserData(filename, ref m_LaserPoints, ref isAttributesPresent);

                //Get number of laserpoints.
                NumberOfLaserPoints = m_LaserPoints.Count;

                //Get max and min values
                if (NumberOfLaserPoints > 0)
                    CommonFunctions.GetMaxMin(m_LaserPoints, ref m_XMax, ref m_XMin, ref m_YMax, ref m_YMin, ref m_ZMax, ref m_ZMin);

                //Set Coordinatesystem
                HeightSystem = CoordinateSystem = GeneralClient.GetLedText(GeneralClient.Application, "LaserData", "Unknown_Coord_Sys", GeneralClient.UserLanguage);

                //Get max and min intensity (If they are present)
                IsIntensityValuePresent = isAttributesPresent[0];
                // The intensity range is computed only when an intensity column was found;
                // otherwise IntensityMin and IntensityMax keep their earlier values.
                if (IsIntensityValuePresent)
                    CommonFunctions.GetMaxMinIntensity(m_LaserPoints, ref m_IntensityMax, ref m_IntensityMin);

                IsReturnNumberValuePresent = isAttributesPresent[1];
                IsNumerOfReturnsValuePresent = isAttributesPresent[2];
                IsClassificationValuePresent = isAttributesPresent[3];

                // Counting runs whatever the flags say; fields equal to NO_VALUE are skipped
                // inside it.
                calcNumberOfReturnsAndClassification(m_LaserPoints);

                if (m_UseThread)
                {
                    string ledText = GeneralClient.GetLedText(GeneralClient.Application, "LaserData", "ReadIn_Ready", GeneralClient.UserLanguage) + m_LaserPoints.Count;
                    m_form.Invoke(m_form.m_DelegateAddString, new object[] { ledText });

                    m_form.Invoke(m_form.m_DelegateThreadFinished);
                }
            }
            catch (Exception ex)
            {
                if (m_UseThread)
                {
                    CommonFunctions.ShowMessageBox_Error(ex.Message);
                    m_form.Invoke(m_form.m_DelegateThreadFinished);
                }
                else
                    throw new frmBatch.ProcessException("Unexpected error! ", ex);
            }
        }

        /// <summary>
        /// Same as ReadIn_TextFile, except that the reader merges every file in the array into the
        /// one collection before bounds and counters are computed, so the result describes all
        /// files together.
        /// </summary>
        public void ReadIn_TextFiles(string [] filenames)
        {
            //Clear any existing LaserData
            m_LaserPoints.Clear();
            
            try
            {
                bool [] isAttributesPresent = new bool [4];

                m_LaserFileType = FileType.Textfile;

                TextFile txtFileReader;
                if (m_UseThread)
                    txtFileReader = new TextFile(m_EventStop, m_EventStopped, m_form);
                else
                    txtFileReader = new TextFile();

                //Read into laserData
                txtFileReader.ReadInFileToLaserData(filenames, ref m_LaserPoints, ref isAttributesPresent);

                //Get number of laserpoints.
                NumberOfLaserPoints = m_LaserPoints.Count;

                //Get max and min values
                if (NumberOfLaserPoints > 0)
                    CommonFunctions.GetMaxMin(m_LaserPoints, ref m_XMax, ref m_XMin, ref m_YMax, ref m_YMin, ref m_ZMax, ref m_ZMin);

                //Set Coordinatesystem
                HeightSystem = CoordinateSystem = GeneralClient.GetLedText(GeneralClient.Application, "LaserData", "Unknown_Coord_Sys", GeneralClient.UserLanguage);

                //Get max and min intensity (If they are present)
                IsIntensityValuePresent = isAttributesPresent[0];
                if (IsIntensityValuePresent)
                    CommonFunctions.GetMaxMinIntensity(m_LaserPoints, ref m_IntensityMax, ref m_IntensityMin);

                IsReturnNumberValuePresent = isAttributesPresent[1];
                IsNumerOfReturnsValuePresent = isAttributesPresent[2];
                IsClassificationValuePresent = isAttributesPresent[3];
                
                calcNumberOfReturnsAndClassification(m_LaserPoints);

                if (m_UseThread)
                {
                    string ledText = GeneralClient.GetLedText(GeneralClient.Application, "LaserData", "ReadIn_Ready", GeneralClient.UserLanguage) + m_LaserPoints.Count;
                    m_form.Invoke(m_form.m_DelegateAddString, new object[] { ledText });

                    m_form.Invoke(m_form.m_DelegateThreadFinished);
                }
            }
            catch (Exception ex)
            {
                if (m_UseThread)
                {
                    CommonFunctions.ShowMessageBox_Error(ex.Message);
                    m_form.Invoke(m_form.m_DelegateThreadFinished);
                }
                else
                    throw new frmBatch.ProcessException("Unexpected error! ", ex);
            }
        }

        /// <summary>
        /// Reads a TIN file into m_LaserPoints. The reader is built with the events and form, and
        /// the ready message is posted without checking m_UseThread, so a threaded instance is
        /// needed. Systems and attribute flags are not set here and keep whatever values the
        /// instance had.
        /// </summary>
        public void ReadIn_ITF_File(string filename)
        {
            //Clear any existing LaserData
            m_LaserPoints.Clear();


            try
            {
                m_LaserFileType = FileType.TINfile;

                TINfile itfFileReader = new TINfile(m_EventStop, m_EventStopped, m_form);

                //Read into laserData
                itfFileReader.ReadInFileToLaserData(filename, ref m_LaserPoints);

                //Get number of laserpoints.
                NumberOfLaserPoints = m_LaserPoints.Count;

                //Get max and min values
                if (NumberOfLaserPoints > 0)
                    CommonFunctions.GetMaxMin(m_LaserPoints, ref m_XMax, ref m_XMin, ref m_YMax, ref m_YMin, ref m_ZMax, ref m_ZMin);

                string ledText = GeneralClient.GetLedText(GeneralClient.Application, "LaserData", "ReadIn_Ready", GeneralClient.UserLanguage) + m_LaserPoints.Count;
                m_form.Invoke(m_form.m_DelegateAddString, new object[] { ledText });

                m_form.Invoke(m_form.m_DelegateThreadFinished);
            }
            catch (IOException ex)
            {
                // Only IOException is handled here; other exception types go to the caller.
                CommonFunctions.ShowMessageBox_Error(ex.Message);
                m_form.Invoke(m_form.m_DelegateThreadFinished);
            }
        }

        /// <summary>
        /// Reads a jalmevio grid into m_LaserGRIDPoints, passing updateScaleAndOffset on to the
        /// reader. The intensity range and the counters are taken from every grid cell, and all
        /// four attribute flags are set true.
        /// </summary>
        public void ReadIn_jalmevio_GRID_File(string filename, bool updateScaleAndOffset)
        {
            try
            {
                m_LaserFileType = FileType.jalmevio_Gridfile;

                jalmevio_GRIDFile jalmevioGridFile;
                if (m_UseThread)
                    jalmevioGridFile = new jalmevio_GRIDFile(m_EventStop, m_EventStopped, m_form);
                else 
                    jalmevioGridFile = new jalmevio_GRIDFile();

                //Read into laserGrid, (m_XMax m_XMin m_YMax m_YMin will be set to GRID-header values)
                jalmevioGridFile.ReadInFileToLaserData(filename, ref m_LaserGRIDPoints, updateScaleAndOffset);

                
                // When the grid has cells, the bounds the reader set from its header are replaced
                // below by values computed from the cells.
                CellSize = jalmevioGridFile.FileHeader.CellSize;

                //Get number of laserpoints.
                NumberOfLaserPoints = jalmevioGridFile.FileHeader.NumCols * jalmevioGridFile.FileHeader.NumRows;

                //Get max and min values
                if (NumberOfLaserPoints > 0)
                    CommonFunctions.GetMaxMin(m_LaserGRIDPoints, ref m_XMax, ref m_XMin, ref m_YMax, ref m_YMin, ref m_ZMax, ref m_ZMin);

                //Get max and min intensity (If they are present)
                CommonFunctions.GetMaxMinIntensity(m_LaserGRIDPoints, ref m_IntensityMax, ref m_IntensityMin);

                // NumberOfReturns and NumberOfClassifications
                calcNumberOfReturnsAndClassification(m_LaserGRIDPoints);

                //Set Coordinatesystem
                CoordinateSystem = GeneralClient.GetLedText(GeneralClient.Application, "LaserData", "Unknown_Coord_Sys", GeneralClient.UserLanguage);
                HeightSystem = GeneralClient.GetLedText(GeneralClient.Application, "LaserData", "Unknown_Height_Sys", GeneralClient.UserLanguage);

                IsIntensityValuePresent = true;
                IsClassificationValuePresent = true;
                IsReturnNumberValuePresent = true;
                IsNumerOfReturnsValuePresent = true;

                if (m_UseThread)
                {
                    // Reports rows times columns of the loaded grid, so a 250 by 400 grid reports
                    // 100000.
                    string ledText = GeneralClient.GetLedText(GeneralClient.Application, "LaserData", "ReadIn_Ready", GeneralClient.UserLanguage) + (LaserGRIDPoints.GetLength(0) * LaserGRIDPoints.GetLength(1));
                    m_form.Invoke(m_form.m_DelegateAddString, new object[] { ledText });

                    m_form.Invoke(m_form.m_DelegateThreadFinished);
                }
            }
            catch (Exception ex)
            {
                if (m_UseThread)
                {
                    CommonFunctions.ShowMessageBox_Error(ex.Message);
                    m_form.Invoke(m_form.m_DelegateThreadFinished);
                }
                else
                    throw new frmBatch.ProcessException("Unexpected error! ", ex);
            }
        }

        // Used by WorkingAreas
        public void ReadIn_jalmevio_LaserdataFile(string filename)
        {
            // Loads a jalmevio laser data file into m_LaserPoints for WorkingAreas. It neither
            // clears the collection nor sets LaserFileType itself, and bounds come from
            // CommonFunctions.GetWorkinAreasMaxMin instead of GetMaxMin.
            try
            {
                jalmevio_LaserdataFile jalmevioLaserFile;
                if (m_UseThread)
                    jalmevioLaserFile = new jalmevio_LaserdataFile(m_EventStop, m_EventStopped, m_form);
                else
                    jalmevioLaserFile = new jalmevio_LaserdataFile();

                //Read into m_LaserPoints without scaling and offset
                jalmevioLaserFile.ReadInFileToLaserData(filename, ref m_LaserPoints);

                NumberOfLaserPoints = m_LaserPoints.Count;

                //Get max and min values
                if (NumberOfLaserPoints > 0)
                    CommonFunctions.GetWorkinAreasMaxMin(m_LaserPoints, ref m_XMax, ref m_XMin, ref m_YMax, ref m_YMin, ref m_ZMax, ref m_ZMin);

                CommonFunctions.GetMaxMinIntensity(m_LaserPoints, ref m_IntensityMax, ref m_IntensityMin);

                // NumberOfReturns and NumberOfClassifications
                calcNumberOfReturnsAndClassification(m_LaserPoints);

                //Set Coordinatesystem
                CoordinateSystem = GeneralClient.GetLedText(GeneralClient.Application, "LaserData", "Unknown_Coord_Sys", GeneralClient.UserLanguage);
                HeightSystem = GeneralClient.GetLedText(GeneralClient.Application, "LaserData", "Unknown_Height_Sys", GeneralClient.UserLanguage);

                // With all four flags set true, later filtering applies the intensity, class and
                // return tests to these points.
                IsIntensityValuePresent = true;
                IsClassificationValuePresent = true;
                IsReturnNumberValuePresent = true;
                IsNumerOfReturnsValuePresent = true;

                if (m_UseThread)
                {
                    string ledText = GeneralClient.GetLedText(GeneralClient.Application, "LaserData", "ReadIn_Ready", GeneralClient.UserLanguage) + m_LaserPoints.Count;
                    m_form.Invoke(m_form.m_DelegateAddString, new object[] { ledText });

                    m_form.Invoke(m_form.m_DelegateThreadFinished);
                }
            }
            catch (Exception ex)
            {
                if (m_UseThread)
                {
                    CommonFunctions.ShowMessageBox_Error(ex.Message);
                    m_form.Invoke(m_form.m_DelegateThreadFinished);
                }
                else
                    throw new frmBatch.ProcessException("Unexpected error! ", ex);
            }
        }

        /// <summary>
        /// Unpacks a .rar archive, picks one entry and reads it with the in-memory LAS reader, then
        /// deletes the unpack folder.
        /// </summary>
        public void ReadIn_RAR_File(string fileNamePath, string fileName, bool onlyFileHeader)
        {
            try
            {
                string ledText;
                if (m_UseThread)
                {
                    ledText = GeneralClient.GetLedText(GeneralClient.Application, "LaserData", "ReadIn_RARFile_Start", GeneralClient.UserLanguage);
                    m_form.Invoke(m_form.m_DelegateAddString, new object[] { ledText });
                }

                List<string> listOfFilesInRar = new List<string>();
                string lasFile = "";

                winrar_exe winRARexe = new winrar_exe();
                // Unrar fills listOfFilesInRar with the unpacked paths; an empty return string
                // means success, and on any other text nothing is read and no warning is shown.
                string strUnrar = winRARexe.Unrar(fileNamePath, true, ref listOfFilesInRar);

                if (strUnrar == "")
                {
                    // With several entries and no fileName, the user picks one in a dialog; a
                    // cancelled dialog leaves lasFile empty.
                    if (listOfFilesInRar.Count > 1)
                    {
                        if (fileName == "")
                        {
                            DialogResult dlgRes = DialogResult.None;
                            frmSelectLasDialog frmSelectDialog = new frmSelectLasDialog(listOfFilesInRar);
                            dlgRes = frmSelectDialog.ShowDialog();
                            if (dlgRes == DialogResult.OK)
                                lasFile = frmSelectDialog.selectedLasFile;
                        }
                        else
                        {
                            // Find returns the first entry whose path contains fileName as a
                            // case-sensitive substring, or null. For entries x/b1.las and
                            // x/b2.las, b2 selects the second entry, while b selects the first.
                            lasFile = listOfFilesInRar.Find(p => p.Contains(fileName));
                        }
                    }
                    else if (listOfFilesInRar.Count == 1)
                        lasFile = listOfFilesInRar[0];

                    // Covers both the empty and the null result; the chosen entry is read as LAS
                    // whatever its extension. An empty archive also leaves lasFile empty and ends
                    // here.
                    if (lasFile != "" && lasFile != null)
                        ReadIn_LasFile(lasFile);
                    else
                    {
                        if (m_UseThread)
                        {
                            CommonFunctions.ShowMessageBox_Warning("Warning! Could not find specified file in rar.",
                                                                GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);
                        }
                    }

                    // The whole unpack folder is deleted recursively, and only after the LAS read,
                    // because that read opens the extracted file.
                    if (Directory.Exists(GeneralClient.GetUnRARFilesDir()))
                        Directory.Delete(GeneralClient.GetUnRARFilesDir(), true);
                }

                // Posted even when nothing was read, in which case the count is whatever
                // m_LaserPoints already held.
                if (m_UseThread)
                {
                    ledText = GeneralClient.GetLedText(GeneralClient.Application, "LaserData", "ReadIn_Ready", GeneralClient.UserLanguage) + m_LaserPoints.Count;
                    m_form.Invoke(m_form.m_DelegateAddString, new object[] { ledText });
                    m_form.Invoke(m_form.m_DelegateThreadFinished);
                }

            }
            catch (Exception ex)
            {
                if (m_UseThread)
                {
                    CommonFunctions.ShowMessageBox_Error(ex.Message);
                    m_form.Invoke(m_form.m_DelegateThreadFinished);
                }
                else
                    throw new frmBatch.ProcessException("Unexpected error! ", ex);
            }
            finally
            {
                
            }
        }

        /// <summary>
        /// Writes the points that pass the save settings to a file chosen by extension. Grid types
        /// are filtered cell by cell and other types from m_LaserPoints. It invokes the form on its
        /// normal paths, so it needs a threaded instance.
        /// </summary>
        public void WriteOutFile(string filename, SaveLaserFileSettings saveLaserFileSettings)
        {
            Collection<LaserPoint> laserPointsInUse = new Collection<LaserPoint>();
            if (LaserFileType == FileType.ESRI_AscII_Gridfile || LaserFileType == FileType.jalmevio_Gridfile)
                laserPointsInUse = sortOutLaserPoints(LaserGRIDPoints, saveLaserFileSettings);
            else
                laserPointsInUse = sortOutLaserPoints(LaserPoints, saveLaserFileSettings);

            // An empty selection shows a notice, signals the form and returns before any file is
            // touched.
            if (laserPointsInUse.Count <= 0)
            {
                CommonFunctions.ShowMessageBox_Information("No laserpoints to write","LaserData-WriteOutFile");
                m_form.Invoke(m_form.m_DelegateThreadFinished);
                return;
            }

            FileInfo fileInfo = new FileInfo(filename);

            // Extension tests here are exact string comparisons, so .LAS or .Txt match none of
            // these branches and nothing is written.
            if (fileInfo.Extension == ".shp")
            {
               CommonFunctions.ShowMessageBox_Information("Sorry - function not ready", "LaserData");
            }
            
            if (fileInfo.Extension == ".las")
            {
                LASFile lasFile = new LASFile(m_EventStop, m_EventStopped, m_form);
                // The original record format is kept only for data loaded as LASfile; every other
                // source, LAS streamed into working areas included, is written as Format_1.
                lasFile.Write(filename, laserPointsInUse, m_LaserFileType == FileType.LASfile ? RecordFormat : LASPointDataRecordFormat.Format_1);
            }

            // Only text and LAS output write data; the other extensions show a notice and write nothing.
            if (fileInfo.Extension == ".txt" || fileInfo.Extension == ".xyz")
            {
                TextFile txtFileReader = new TextFile(m_EventStop, m_EventStopped, m_form);

                // The text writer receives this instance as well as the filtered points.
                txtFileReader.Write(filename, this, laserPointsInUse, true);
            }

            if (fileInfo.Extension == ".laz")
            {
                CommonFunctions.ShowMessageBox_Information("Sorry - function not ready", "LaserData");
            }

            if (fileInfo.Extension == ".itf")
            {
                CommonFunctions.ShowMessageBox_Information("Sorry - function not ready", "LaserData");
            }
            
            if (fileInfo.Extension == ".ocd")
            {
                CommonFunctions.ShowMessageBox_Information("Sorry - function not ready", "LaserData");
            }

            // Reached for every extension, including those that wrote nothing.
            m_form.Invoke(m_form.m_DelegateThreadFinished);
        }
        #endregion

        #region private methods

        /// <summary>
        /// Filters a flat collection for writing. Each point is unscaled with the shared static
        /// scale and offset and must lie within inclusive X, Y and Z ranges; then, when the
        /// matching flags are set, within the intensity range, in a class enabled in
        /// GRID_Classification, and in an accepted return group. A point failing any test is
        /// skipped.
        /// </summary>
        private Collection<LaserPoint> sortOutLaserPoints(Collection<LaserPoint> laserPoints, SaveLaserFileSettings saveLaserFileSettings)
        {
            string ledText = GeneralClient.GetLedText(GeneralClient.Application, "LaserData", "Sortout", GeneralClient.UserLanguage);
            m_form.Invoke(m_form.m_DelegateAddString, new object[] { ledText });
            Thread.Sleep(1);

            Collection<LaserPoint> laserPointsInUse = new Collection<LaserPoint>();

            double unscaledX, unscaledY, unscaeldZ;
            foreach (LaserPoint lp in laserPoints)
            {
                // Stored coordinates are converted with the static LASERDATA values, so the bounds
                // in saveLaserFileSettings are compared in the unscaled system.
                unscaledX = CommonFunctions.GetUnscaleDouble(lp.X, LASERDATA_X_SCALE, LASERDATA_X_OFFSET);
                unscaledY = CommonFunctions.GetUnscaleDouble(lp.Y, LASERDATA_Y_SCALE, LASERDATA_Y_OFFSET);
                unscaeldZ = CommonFunctions.GetUnscaleDouble(lp.Z, LASERDATA_Z_SCALE, LASERDATA_Z_OFFSET);

                // Check if laserpoint are inside selected area
                if (unscaledX < saveLaserFileSettings.MinX || unscaledX > saveLaserFileSettings.MaxX
                    || unscaledY < saveLaserFileSettings.MinY || unscaledY > saveLaserFileSettings.MaxY)
                    continue;

                // Check Z-values
                if (unscaeldZ < saveLaserFileSettings.MinZ || unscaeldZ > saveLaserFileSettings.MaxZ)
                    continue;

                // Check intensity values
                if (m_IsIntensityValuePresent)
                {
                    if (lp.Intensity < saveLaserFileSettings.MinIntensity || lp.Intensity > saveLaserFileSettings.MaxIntensity)
                        continue;
                }

                // Check classification
                if (m_IsClassificationValuePresent)
                {
                    // GRID_Classification is indexed by the point's class value, so it needs a
                    // slot for every class that occurs.
                    if (!saveLaserFileSettings.GRID_Classification[lp.getClassification()])
                        continue;
                }

                // Check Retunr numbers
                if (m_IsReturnNumberValuePresent)
                {
                    // ReturnNumbers[0] keeps first returns, [1] last returns and [2] every return.
                    // A point that is return 2 of 3 with settings true, true, false is neither
                    // first nor last, so it is skipped; a point that is return 1 of 1 passes if
                    // either [0] or [1] is set.
                    if (!((lp.getReturnNumber() == 1 && saveLaserFileSettings.ReturnNumbers[0])
                        || (lp.getReturnNumber() == lp.getNumberOfReturns() && saveLaserFileSettings.ReturnNumbers[1])
                        || saveLaserFileSettings.ReturnNumbers[2]))
                        continue;
                }

                laserPointsInUse.Add(lp);
            }

            return laserPointsInUse;
        }

        /// <summary>
        /// Same tests as the collection overload, applied to each grid cell row by row.
        /// </summary>
        private Collection<LaserPoint> sortOutLaserPoints(LaserPoint [,] laserPointsInGRID, SaveLaserFileSettings saveLaserFileSettings)
        {
            string ledText = GeneralClient.GetLedText(GeneralClient.Application, "LaserData", "Sortout", GeneralClient.UserLanguage);
            m_form.Invoke(m_form.m_DelegateAddString, new object[] { ledText });
            Thread.Sleep(1);

            Collection<LaserPoint> laserPointsInUse = new Collection<LaserPoint>();

            double unscaledX, unscaledY, unscaeldZ;
            // The loops start at 0 and run to GetUpperBound, so the grid is taken as zero-based in
            // both dimensions.
            for (int row = 0; row <= laserPointsInGRID.GetUpperBound(0); row++)
            {
                for (int col = 0; col <= laserPointsInGRID.GetUpperBound(1); col++)
                {
                    unscaledX = CommonFunctions.GetUnscaleDouble(laserPointsInGRID[row, col].X, LASERDATA_X_SCALE, LASERDATA_X_OFFSET);
                    unscaledY = CommonFunctions.GetUnscaleDouble(laserPointsInGRID[row, col].Y, LASERDATA_Y_SCALE, LASERDATA_Y_OFFSET);
                    unscaeldZ = CommonFunctions.GetUnscaleDouble(laserPointsInGRID[row, col].Z, LASERDATA_Z_SCALE, LASERDATA_Z_OFFSET);

                    // Check if laserpoints are inside selected area
                    if (unscaledX < saveLaserFileSettings.MinX || unscaledX > saveLaserFileSettings.MaxX
                        || unscaledY < saveLaserFileSettings.MinY || unscaledY > saveLaserFileSettings.MaxY)
                        continue;

                    // Check Z-values
                    if (unscaeldZ < saveLaserFileSettings.MinZ || unscaeldZ > saveLaserFileSettings.MaxZ)
                        continue;

                    // Check intensity
                    if (m_IsIntensityValuePresent)
                    {
                        if (laserPointsInGRID[row, col].Intensity < saveLaserFileSettings.MinIntensity
                            || laserPointsInGRID[row, col].Intensity > saveLaserFileSettings.MaxIntensity)
                            continue;
                    }

                    // Check classification
                    if (m_IsClassificationValuePresent)
                    {
                        if (!saveLaserFileSettings.GRID_Classification[laserPointsInGRID[row, col].getClassification()])
                            continue;
                    }

                    // Check Retunr numbers
                    if (m_IsReturnNumberValuePresent)
                    {
                        if (!((laserPointsInGRID[row, col].getReturnNumber() == 1 && saveLaserFileSettings.ReturnNumbers[0])
                            || (laserPointsInGRID[row, col].getReturnNumber() == laserPointsInGRID[row, col].getNumberOfReturns() && saveLaserFileSettings.ReturnNumbers[1])
                            || saveLaserFileSettings.ReturnNumbers[2]))
                            continue;
                    }

                    laserPointsInUse.Add(laserPointsInGRID[row, col]);
                }
            }

            return laserPointsInUse;
        }

        /// <summary>
        /// Adds each point's class to m_NumberOfClassification and its return data to the first,
        /// last and per-return counters. The whole loop is inside one try, so an error stops
        /// counting at that point and keeps earlier increments. Points that are 1 of 2, 2 of 2 and
        /// 1 of 1 add 2 first returns, 2 last returns, 2 to slot 0 and 1 to slot 1.
        /// </summary>
        private void calcNumberOfReturnsAndClassification(Collection<LaserPoint> laserPoint)
        {
            try 
            {
                int classification;
                int returnNumber;
                int numberOfReturn;

                foreach (LaserPoint lp in laserPoint)
                {
                    classification = lp.getClassification();
                    returnNumber = lp.getReturnNumber();
                    numberOfReturn = lp.getNumberOfReturns();

                    // The class value indexes the 32-slot array directly, so class 2 adds to slot
                    // 2, and a value of 32 or more throws into the catch below.
                    if (classification != NO_VALUE)
                        m_NumberOfClassification[classification]++;

                    // A point counts toward returns only when both return fields are set and
                    // returnNumber is non-zero; the zero check stops index -1 in the array
                    // below.
                    if (returnNumber != NO_VALUE && numberOfReturn != NO_VALUE && returnNumber != 0)
                    {
                        if (returnNumber == 1)
                            m_NumberOfFirstReturns++;
                        if (returnNumber == numberOfReturn)
                            m_NumberOfLastReturns++;

                        // returnNumber is used as a 1-based index into the 10-slot array, as the
                        // LAS header counts points by return number, so a value above 10 throws
                        // IndexOutOfRange; the surrounding catch then stops
                        // counting for the rest of the collection, so counts already added remain
                        // and later points are skipped.
                        m_NumberOfReturns[(returnNumber - 1)]++;
                    }
                }
            }
            catch (Exception ex)
            { 
                // In threaded mode the error is shown; in batch mode the method just returns, so
                // the caller sees no failure.
                if (m_UseThread)
                {
                    CommonFunctions.ShowMessageBox_Error("Error: When calculating classification or number of returns" + ex.ToString());
                }
                else
                    return;
            }
        }

        /// <summary>
        /// Grid form of the counter update; the same rules apply to every cell from the lower to
        /// the upper bound of each dimension.
        /// </summary>
        private void calcNumberOfReturnsAndClassification(LaserPoint[,] laserPoint)
        {
            int classification;
            int returnNumber;
            int numberOfReturn;

            LaserPoint lp;

            for (int i = laserPoint.GetLowerBound(0); i <= laserPoint.GetUpperBound(0); i++)
            {
                for (int j = laserPoint.GetLowerBound(1); j <= laserPoint.GetUpperBound(1); j++)
                {
                    lp = laserPoint[i, j];
                    
                    classification = lp.getClassification();
                    returnNumber = lp.getReturnNumber();
                    numberOfReturn = lp.getNumberOfReturns();

                    if (classification != NO_VALUE)
                        m_NumberOfClassification[classification]++;

                    if (returnNumber != NO_VALUE && numberOfReturn != NO_VALUE && returnNumber != 0)
                    {
                        if (returnNumber == 1)
                            m_NumberOfFirstReturns++;
                        if (returnNumber == numberOfReturn)
                            m_NumberOfLastReturns++;

                        // Same 1-based indexing as the collection overload, but this grid overload
                        // has no try/catch, so an out-of-range returnNumber or classification
                        // propagates to the caller's catch and aborts the whole read.
                        m_NumberOfReturns[(returnNumber - 1)]++;
                    }
                }
            }
        }

        /// <summary>
        /// Flattens every cell's list into one collection, then counts with the collection
        /// overload, so that overload's catch rules apply to the whole set.
        /// </summary>
        private void calcNumberOfReturnsAndClassification(List<LaserPoint>[,] laserPointsArray)
        {
            Collection<LaserPoint> lps = new Collection<LaserPoint>();

            List<LaserPoint> laserpoints;

            for (int i = laserPointsArray.GetLowerBound(0); i <= laserPointsArray.GetUpperBound(0); i++)
            {
                for (int j = laserPointsArray.GetLowerBound(1); j <= laserPointsArray.GetUpperBound(1); j++)
                {
                    laserpoints = laserPointsArray[i, j];
                    foreach (LaserPoint lp in laserpoints)
                    {
                        lps.Add(lp);
                    }
                    
                }
            }
            calcNumberOfReturnsAndClassification(lps);
        }

        /// <summary>
        /// Copies grid cells row by row into one collection: for a 2 by 3 grid the order is [0,0],
        /// [0,1], [0,2], [1,0], [1,1], [1,2].
        /// </summary>
        private Collection<LaserPoint> getLaserPointsFromGRID(LaserPoint[,] laserPointsInGRID)
        {

            Collection<LaserPoint> returnCollection = new Collection<LaserPoint>();

            for (int i = 0; i <= laserPointsInGRID.GetUpperBound(0); i++)
            {
                for (int j = 0; j <= laserPointsInGRID.GetUpperBound(1); j++)
                {
                    returnCollection.Add(laserPointsInGRID[i, j]);
                }
            }
            return returnCollection;
        }

        /// <summary>
        /// Set by the readers: Shapefile by the shape reader, LASfile by the in-memory and header
        /// LAS reads, Textfile by both text readers, TINfile by the ITF reader, the two grid types
        /// by the grid readers, and jalmevio_Laserdatafile by the working-area LAS read.
        /// </summary>
        public enum FileType
        {
            Shapefile,
            LASfile,
            Textfile,
            TINfile,
            ESRI_AscII_Gridfile,
            jalmevio_Gridfile,
            jalmevio_Laserdatafile
        }
        #endregion
    }
}
