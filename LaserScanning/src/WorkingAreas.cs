using System;
using System.IO;
using static LaserScanning.CommonClasses;

namespace LaserScanning
{
    /// <summary>
    /// Splits a large laser data extent into square working areas of ExtractValue metres, each
    /// with a temp file that the LAS reader fills with the raw (scaled integer) points falling in
    /// it. The points keep the scale and offset of the file they came from, which are held in the
    /// WORKING_AREAS_* statics; a working area is later read back with
    /// LaserData.ReadIn_jalmevio_LaserdataFile and gridded with LaserGRID.CreateGRID(WorkingArea).
    /// </summary>
    public class WorkingAreas
    {
        #region Static members
        //Needed to convert the scaled integers of the working areas points to real coordinates.
        public static double WORKING_AREAS_X_SCALE = 0.01;
        public static double WORKING_AREAS_X_OFFSET = 0;
        public static double WORKING_AREAS_Y_SCALE = 0.01;
        public static double WORKING_AREAS_Y_OFFSET = 0;
        public static double WORKING_AREAS_Z_SCALE = 0.01;
        public static double WORKING_AREAS_Z_OFFSET = 0;

        /// <summary>
        /// Height given to GRID points that got no value.
        /// </summary>
        public static double WORKING_AREAS_Z_NO_VALUE = -9999;
        /// <summary>
        /// Intensity given to GRID points that got no value.
        /// </summary>
        public static ushort WORKING_AREAS_NO_VALUE = 9999;
        #endregion

        #region Private members
        private double m_XMin;
        private double m_YMin;
        private double m_XMax;
        private double m_YMax;
        private int m_ExtractValue;
        private int m_NumberOfColumns;
        private int m_NumberOfRows;
        private WorkingArea[,] m_WorkingAreaArray;
        private bool m_IsLaserdataOK = false;
        #endregion

        #region Constructors
        /// <summary>
        /// Creates the grid of working areas covering the extent. The lower-left corner is
        /// rounded down to whole metres, so every area has integer corner coordinates; the last
        /// column and row reach past xMax / yMax when the extent is no multiple of extractValue.
        /// </summary>
        /// <param name="extractValue">Side of one working area in metres (greater than 0)</param>
        public WorkingAreas(double xMin, double xMax, double yMin, double yMax, int extractValue)
        {
            if (extractValue <= 0)
                throw new ArgumentOutOfRangeException("extractValue");

            m_ExtractValue = extractValue;
            m_XMin = Math.Floor(xMin);
            m_YMin = Math.Floor(yMin);
            m_NumberOfColumns = Math.Max(1, (int)Math.Ceiling((xMax - m_XMin) / extractValue));
            m_NumberOfRows = Math.Max(1, (int)Math.Ceiling((yMax - m_YMin) / extractValue));
            m_XMax = m_XMin + m_NumberOfColumns * extractValue;
            m_YMax = m_YMin + m_NumberOfRows * extractValue;

            m_WorkingAreaArray = new WorkingArea[m_NumberOfColumns, m_NumberOfRows];
            for (int col = 0; col < m_NumberOfColumns; col++)
            {
                for (int row = 0; row < m_NumberOfRows; row++)
                {
                    m_WorkingAreaArray[col, row] = new WorkingArea(col, row,
                        (int)m_XMin + col * extractValue, (int)m_YMin + row * extractValue, extractValue);
                }
            }
        }
        #endregion

        #region Properties
        public double XMin
        {
            get { return m_XMin; }
        }

        public double YMin
        {
            get { return m_YMin; }
        }

        public double XMax
        {
            get { return m_XMax; }
        }

        public double YMax
        {
            get { return m_YMax; }
        }

        /// <summary>
        /// Side of one working area in metres.
        /// </summary>
        public int ExtractValue
        {
            get { return m_ExtractValue; }
        }

        public int NumberOfColumns
        {
            get { return m_NumberOfColumns; }
        }

        public int NumberOfRows
        {
            get { return m_NumberOfRows; }
        }

        /// <summary>
        /// The working areas, indexed [column, row] from the lower-left corner.
        /// </summary>
        public WorkingArea[,] WorkingAreaArray
        {
            get { return m_WorkingAreaArray; }
        }

        /// <summary>
        /// True when the last read into the temp files ended without error.
        /// </summary>
        public bool IsLaserdataOK
        {
            get { return m_IsLaserdataOK; }
            set { m_IsLaserdataOK = value; }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Opens the temp stream of every working area for appending points.
        /// </summary>
        public void OpenLaserdataTempStreams()
        {
            foreach (WorkingArea wa in m_WorkingAreaArray)
                wa.OpenLaserdataTempStream();
        }

        /// <summary>
        /// Flushes and closes the temp stream of every working area.
        /// </summary>
        public void CloseLaserdataTempStreams()
        {
            foreach (WorkingArea wa in m_WorkingAreaArray)
                wa.CloseLaserdataTempStream();
        }
        #endregion
    }

    /// <summary>
    /// One square working area: its lower-left corner, its size, and the temp file holding its
    /// points in the jalmevio laserdata format (see jalmevio_LaserdataFile).
    /// </summary>
    public class WorkingArea
    {
        #region Private members
        private int m_Column;
        private int m_Row;
        private int m_XLL;
        private int m_YLL;
        private int m_ExtractValue;
        private TempFile m_LaserdataTempFile;
        private Stream m_LaserdataTempStream;
        private int m_NumberOfLaserPoints;
        #endregion

        #region Constructors
        public WorkingArea(int column, int row, int xLL, int yLL, int extractValue)
        {
            m_Column = column;
            m_Row = row;
            m_XLL = xLL;
            m_YLL = yLL;
            m_ExtractValue = extractValue;
            m_LaserdataTempFile = new TempFile(Path.Combine(GeneralClient.TempFolderPath, Guid.NewGuid().ToString() + ".jalmevioLaserdata"));
        }
        #endregion

        #region Properties
        public int Column
        {
            get { return m_Column; }
        }

        public int Row
        {
            get { return m_Row; }
        }

        /// <summary>
        /// X of the lower-left corner.
        /// </summary>
        public int XLL
        {
            get { return m_XLL; }
        }

        /// <summary>
        /// Y of the lower-left corner.
        /// </summary>
        public int YLL
        {
            get { return m_YLL; }
        }

        /// <summary>
        /// Side of the area in metres.
        /// </summary>
        public int ExtractValue
        {
            get { return m_ExtractValue; }
        }

        /// <summary>
        /// Path of the temp file holding the points of this area; the file is deleted when the
        /// area is garbage collected.
        /// </summary>
        public string LaserdataTempFilePath
        {
            get { return m_LaserdataTempFile.Path; }
        }

        /// <summary>
        /// Number of points written to the temp file.
        /// </summary>
        public int NumberOfLaserPoints
        {
            get { return m_NumberOfLaserPoints; }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Creates (or empties) the temp file and opens it for writing.
        /// </summary>
        public void OpenLaserdataTempStream()
        {
            CloseLaserdataTempStream();
            m_NumberOfLaserPoints = 0;
            m_LaserdataTempStream = new BufferedStream(new FileStream(m_LaserdataTempFile.Path, FileMode.Create, FileAccess.Write));
        }

        /// <summary>
        /// Appends one point to the temp file; the stream must be open.
        /// </summary>
        public void WriteLaserdataPoint(LaserPoint lp)
        {
            jalmevio_LaserdataFile.WriteLaserdataRecord(m_LaserdataTempStream, lp);
            m_NumberOfLaserPoints++;
        }

        public void CloseLaserdataTempStream()
        {
            if (m_LaserdataTempStream != null)
            {
                m_LaserdataTempStream.Close();
                m_LaserdataTempStream = null;
            }
        }
        #endregion
    }
}
