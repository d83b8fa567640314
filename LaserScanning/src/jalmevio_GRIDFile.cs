/*
 * Reads and writes a binary grid file: a fixed header, zero padding up to OffsetToPointData, then
 * one fixed-size record per cell, stored column by column. Reading validates the header, can copy
 * its scales, lower-left corner and no-data value into the static LaserData settings, and then
 * fills either PointDataRecords or a LaserPoint[col,row] array whose X and Y are rebuilt from
 * corner and cell size. Writing first builds records from a LaserGRID, then a header that counts
 * them. With the event constructor, long loops post progress to the form and poll a stop event,
 * setting a second event when they quit.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Reflection;
using System.Globalization;
using System.Threading;

namespace LaserScanning
{
    public class jalmevio_GRIDFile
    {
        #region Fields

        /// <summary>
        /// When true, the read and write loops report progress through m_form and poll m_EventStop.
        /// Only the event constructor sets it, so an instance from the default constructor never
        /// touches the form or the events.
        /// </summary>
        private bool m_UseThread;
        private string m_Filepath;
        /// <summary>
        /// Header shared by every read and write here. The stream header reader overwrites its
        /// fields in place, and Write(fileName, laserGRID) replaces it with a freshly built one.
        /// </summary>
        private jalmevio_GRID_FileHeader m_FileHeader = new jalmevio_GRID_FileHeader();
        /// <summary>
        /// Point records in file order, which is column-major. Read fills it, Write(fileName,
        /// laserGRID) rebuilds it, and Write_jalmevio_FileRecord always writes from this
        /// collection.
        /// </summary>
        private Collection<jalmevio_GRID_PointDataFormat1> m_PointDataRecords = new Collection<jalmevio_GRID_PointDataFormat1>();
        /// <summary>
        /// Polled with a zero timeout, so checking it never blocks. Once it is set, the running
        /// loop stops at its next check.
        /// </summary>
        private ManualResetEvent m_EventStop;
        /// <summary>
        /// Set by a loop after it has honoured a stop request, so the waiting side knows the work
        /// has ended.
        /// </summary>
        private ManualResetEvent m_EventStopped;
        /// <summary>
        /// Progress target. Its m_DelegateAddString is invoked with the progress text, so it must
        /// exist whenever m_UseThread is true.
        /// </summary>
        private frmMain m_form;
        #endregion

        #region Constructors

        /// <summary>
        /// Plain instance with no progress reporting and no stop handling.
        /// </summary>
        public jalmevio_GRIDFile()
        {
            this.m_UseThread = false;
        }

        /// <summary>
        /// Turns on progress reporting and cancellation. All three arguments are used by the loops
        /// whenever m_UseThread is true.
        /// </summary>
        public jalmevio_GRIDFile(ManualResetEvent eventStop, ManualResetEvent eventStopped, frmMain form)
        {
            this.m_UseThread = true;
            this.m_EventStop = eventStop;
            this.m_EventStopped = eventStopped;
            this.m_form = form;
        }

        #endregion

        #region Properties

        public jalmevio_GRID_FileHeader FileHeader { get { return m_FileHeader; } set { m_FileHeader = value; } }

        public Collection<jalmevio_GRID_PointDataFormat1> PointDataRecords { get { return m_PointDataRecords; } set { m_PointDataRecords = value; } }

        public String FilePath { get { return m_Filepath; } set { m_Filepath = value; } }

        #endregion

        #region methods

        /// <summary>
        /// Loads a file into a new LaserPoint[NumCols, NumRows] array that replaces the caller's
        /// reference. A missing file makes FileStream throw, unlike Read, which skips it.
        /// </summary>
        public void ReadInFileToLaserData(String filename, ref LaserPoint[,] laserGRIDPoints, bool updateScaleAndOffset)
        {
            if (String.IsNullOrEmpty(filename)) throw new ArgumentNullException("fileName");

            using (FileStream stream = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                this.Read_jalmevio_GRIDFileHeader(stream);
                // This must happen before the points are read, because the X and Y conversion
                // below uses the LaserData scale and offset values set here. With false, the
                // existing global values are used as they are.
                if (updateScaleAndOffset)
                {
                    LaserData.LASERDATA_Z_SCALE = FileHeader.ZScaleFactor;
                    // X and Y scales come from fixed constants (0.01), not from the file; only the
                    // Z scale is taken from the file.
                    LaserData.LASERDATA_X_SCALE = jalmevio_GRID_FileHeader.X_SCALE;
                    LaserData.LASERDATA_Y_SCALE = jalmevio_GRID_FileHeader.Y_SCALE;

                    // The offset is derived from the grid's lower-left corner, with 0 for Z.
                    LaserData.setLaserDataOffsetFromMin(FileHeader.XLL_Corner, FileHeader.YLL_Corner, 0);

                    LaserData.Z_NO_VALUE = FileHeader.NodataValue;
                }

                // Checks NumCols × NumRows against the bytes actually present before the array is
                // allocated, so a corrupt header cannot request a huge or negative-sized array.
                this.CheckGridDimensions(stream);

                laserGRIDPoints = new LaserPoint[FileHeader.NumCols, FileHeader.NumRows];

                this.Read_jalmevio_GRIDPointsToLaserData(stream, ref laserGRIDPoints);
            }
        }

        /// <summary>
        /// Loads the header and all records into PointDataRecords instead of a LaserPoint array. A
        /// nonexistent file is silently ignored and leaves the instance unchanged. Grid dimensions
        /// are not checked on this path.
        /// </summary>
        public void Read(String filename, bool updateScaleAndOffset)
        {

            if (String.IsNullOrEmpty(filename)) throw new ArgumentNullException("fileName");
            if (File.Exists(filename))
            {
                using (FileStream stream = new FileStream(filename, FileMode.Open, FileAccess.Read))
                {
                    this.Read_jalmevio_GRIDFileHeader(stream);
                    if (updateScaleAndOffset)
                    {
                        LaserData.LASERDATA_Z_SCALE = FileHeader.ZScaleFactor;
                        LaserData.LASERDATA_X_SCALE = jalmevio_GRID_FileHeader.X_SCALE;
                        LaserData.LASERDATA_Y_SCALE = jalmevio_GRID_FileHeader.Y_SCALE;

                        LaserData.setLaserDataOffsetFromMin(FileHeader.XLL_Corner, FileHeader.YLL_Corner, 0);

                        LaserData.Z_NO_VALUE = FileHeader.NodataValue;
                    }

                    this.Read_jalmevio_GRIDPoints(stream);
                }
            }
        }

        /// <summary>
        /// Reads records from OffsetToPointData until a read throws, so the end of the stream, not
        /// NumberOfPointRecords, decides how many records are kept. Any exception, not only an IO
        /// one, ends the loop quietly and keeps what has been read so far.
        /// </summary>
        public void Read_jalmevio_GRIDPoints(Stream stream)
        {
            // Make sure we only read point data records whose format we know.
            CheckPointDataFormatID();

            // Seeks from the start, so any bytes between HeaderSize and OffsetToPointData are
            // skipped.
            stream.Seek(m_FileHeader.OffsetToPointData, SeekOrigin.Begin);
            int i = 0;
            int percent = 0;
            string text;
            // Used only to turn the counter into a percentage.
            int recordCount = (int)m_FileHeader.NumberOfPointRecords;
            int recordLength = m_FileHeader.PointDataRecordLength;

            // Clearing first means a second read does not append to the previous file's records.
            m_PointDataRecords.Clear();

            while (true)
            {
                try
                {
                    jalmevio_GRID_PointDataFormat1 point;
                    point = this.Read_jalmevioFileRecord(stream);

                    m_PointDataRecords.Add(point);

                    if (m_UseThread)
                    {
                        i++;
                        // Progress is posted every 10000 records. With 250000 expected records, i
                        // = 50000 gives 100 × 50000 / 250000 = 20%.
                        if (i % 10000 == 0)
                        {
                            percent = 100 * i / recordCount;
                            // The label is the localized text from GeneralClient.GetLedText, with
                            // the percentage appended.
                            text = GeneralClient.GetLedText(GeneralClient.Application, "jalmevio_GRIDFile", "Read_Record", GeneralClient.UserLanguage) + percent.ToString() + "%";
                            m_form.Invoke(m_form.m_DelegateAddString, new object[] { text });

                            // Windows declares a thread to be hung if message handling takes more that 5 seconds, so
                            // any lengthy message handling must allow the form to process messages periodically.  
                            // Remove this statement and see what happens in the UI thread for this program while the delegate
                            // above executes in the main thread.
                            Thread.Sleep(1);
                        }

                        // Check pause.
                        if (m_EventStop.WaitOne(0, true))
                        {
                            // A stopped read leaves the collection empty rather than partly
                            // filled.
                            m_PointDataRecords.Clear();
                            m_EventStopped.Set();
                            return;
                        }
                    }

                }
                catch (Exception)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Fills laserGRIDPoints column by column, in the order the records were written, so record
        /// k lands at [k / NumRows, k % NumRows]. The caller must size the array to at least
        /// NumCols × NumRows, as ReadInFileToLaserData does.
        /// </summary>
        public void Read_jalmevio_GRIDPointsToLaserData(Stream stream, ref LaserPoint[,] laserGRIDPoints)
        {
            // Make sure we only read point data records whose format we know.
            CheckPointDataFormatID();

            stream.Seek(m_FileHeader.OffsetToPointData, SeekOrigin.Begin);
            int i = 0;
            int percent = 0;
            string text;
            int recordCount = (int)m_FileHeader.NumberOfPointRecords;
            int recordLength = m_FileHeader.PointDataRecordLength;


            // The loop body returns on its first pass, so the while only wraps the try.
            while (true)
            {
                try
                {
                    double x, y;
                    jalmevio_GRID_PointDataFormat1 p;
                    LaserPoint lp;
                    int col = 0;
                    for (col = 0; col < FileHeader.NumCols; col++)
                    {
                        for (int row = 0; row < FileHeader.NumRows; row++)
                        {
                            if (m_UseThread)
                            {
                                // Because i starts at 0, the first cell already posts 0%. After
                                // that, text goes out every 1000 cells.
                                if (i % 1000 == 0)
                                {
                                    percent = 100 * i / recordCount;
                                    text = GeneralClient.GetLedText(GeneralClient.Application, "jalmevio_GRIDFile", "Read_Record", GeneralClient.UserLanguage) + percent.ToString() + "%";
                                    m_form.Invoke(m_form.m_DelegateAddString, new object[] { text });

                                    // Windows declares a thread to be hung if message handling takes more that 5 seconds, so
                                    // any lengthy message handling must allow the form to process messages periodically.  
                                    // Remove this statement and see what happens in the UI thread for this program while the delegate
                                    // above executes in the main thread.
                                    Thread.Sleep(1);
                                }
                            }

                            // Coordinates are not stored in the records; each is rebuilt from the
                            // header. For example, XLL_Corner 1000, CellSize 2 and col 3 give x =
                            // 1006.
                            x = FileHeader.getXKoord(col);
                            y = FileHeader.getYKoord(row);

                            p = this.Read_jalmevioFileRecord(stream);

                            // X and Y go through CommonFunctions.GetScaleInt with the global
                            // LaserData scale and offset, while Z is copied from the record
                            // unchanged.
                            lp = new LaserPoint(
                            CommonFunctions.GetScaleInt(x, LaserData.LASERDATA_X_SCALE, LaserData.LASERDATA_X_OFFSET),
                            CommonFunctions.GetScaleInt(y, LaserData.LASERDATA_Y_SCALE, LaserData.LASERDATA_Y_OFFSET),
                            p.Z);
                            lp.BaseGroundZ = p.BasegroundZ;
                            lp.ClassificationBitField = p.ClassificationBitField;
                            lp.DifferentBitNumbers = p.DifferentBitNumbers;
                            lp.Intensity = p.Intensity;
                            lp.IsHeightComplementedPoint = p.IsHeightComplementet;

                            // Cells not reached because of a stop or an IOException keep the
                            // array's default value.
                            laserGRIDPoints[col, row] = lp;

                            i++;
                        }

                        // Stop is polled once per finished column, so a stop request waits until
                        // all rows of the current column have been read.
                        if (m_UseThread)
                        {
                            // Check pause.
                            if (m_EventStop.WaitOne(0, true))
                            {
                                m_PointDataRecords.Clear();
                                // On stop, the caller's reference is replaced with an empty 0 × 0
                                // array, so no partly filled grid is handed back.
                                laserGRIDPoints = new LaserPoint[0, 0];
                                m_EventStopped.Set();
                                return;
                            }
                        }
                    }
                    return;
                }
                catch (IOException)
                {
                    // Since we don't know the number of point data records at the time the file header
                    // is read, it is possible we expect a point record that wasn't written before thr
                    // file was finalized.  If this happens, we'll get an IO exception when trying to read
                    // the non-existent point; the reaction is simply to stop reading.
                    return;
                }
            }
        }

        /// <summary>
        /// Fields must be read in exactly the order Write_jalmevio_FileHeader writes them.
        /// </summary>
        public void Read_jalmevio_GRIDFileHeader(Stream stream)
        {
            // Reads as many bytes as the current FileSignature array holds (8 by default), so the
            // stream must be positioned at the start of the file.
            m_FileHeader.FileSignature = CommonFunctions.ReadSBytes(stream, m_FileHeader.FileSignature.Length);
            String signature = CommonFunctions.SByte2String(m_FileHeader.FileSignature);

            // Any signature other than the expected constant is refused with FileLoadException
            // before further bytes are read.
            if (signature != jalmevio_GRID_FileHeader.EXPECTED_FILE_SIGNATUR)
            {
                String text = String.Format(CultureInfo.InvariantCulture,
                "Invalid FileCode encountered. Expecting {0}.", jalmevio_GRID_FileHeader.EXPECTED_FILE_SIGNATUR);
                throw new FileLoadException(text);
            }
            m_FileHeader.VersionMajor = CommonFunctions.ReadByte(stream);
            // Versions higher than the supported ones are rejected and equal or lower ones pass.
            // For example, major 1 passes against VERSION_MAJOR 1.
            if (m_FileHeader.VersionMajor > jalmevio_GRID_FileHeader.VERSION_MAJOR)
            {
                String text = String.Format(CultureInfo.InvariantCulture,
                "Invalid major fileversion encountered. Expecting {0}.", jalmevio_GRID_FileHeader.VERSION_MAJOR);
                throw new IOException(text);
            }

            m_FileHeader.VersionMinior = CommonFunctions.ReadByte(stream);
            if (m_FileHeader.VersionMinior > jalmevio_GRID_FileHeader.VERSION_MINIOR)
            {
                String text = String.Format(CultureInfo.InvariantCulture,
                "Invalid minior fileversion encountered. Expecting not bigger than {0}.", jalmevio_GRID_FileHeader.VERSION_MINIOR);
                throw new IOException(text);
            }

            // All multi-byte values from here on are little-endian. The field order is the layout,
            // so inserting or reordering a read shifts every later field.
            m_FileHeader.GeneratingSoftware = CommonFunctions.ReadSBytes(stream, 32);
            String softwareName = CommonFunctions.SByte2String(m_FileHeader.GeneratingSoftware);
            m_FileHeader.FileCreationDayOfYear = CommonFunctions.ReadUInt16_LE(stream);
            m_FileHeader.FileCreationYear = CommonFunctions.ReadUInt16_LE(stream);
            m_FileHeader.HeaderSize = CommonFunctions.ReadUInt16_LE(stream);

            // The record readers seek to OffsetToPointData. They do not stop at
            // NumberOfPointRecords, which serves for progress percentages.
            m_FileHeader.OffsetToPointData = CommonFunctions.ReadUInt32_LE(stream);
            m_FileHeader.PointDataFormatID = CommonFunctions.ReadByte(stream);
            m_FileHeader.PointDataRecordLength = CommonFunctions.ReadUInt16_LE(stream);
            m_FileHeader.NumberOfPointRecords = CommonFunctions.ReadUInt32_LE(stream);
            // Z Scale Factor.
            m_FileHeader.ZScaleFactor = CommonFunctions.ReadDouble64_LE(stream);
            // Z offset.
            m_FileHeader.ZOffset = CommonFunctions.ReadDouble64_LE(stream);
            // Environment information
            m_FileHeader.NumCols = CommonFunctions.ReadInt32_LE(stream);
            m_FileHeader.NumRows = CommonFunctions.ReadInt32_LE(stream);
            m_FileHeader.XLL_Corner = CommonFunctions.ReadDouble64_LE(stream);
            m_FileHeader.YLL_Corner = CommonFunctions.ReadDouble64_LE(stream);
            m_FileHeader.CellSize = CommonFunctions.ReadInt32_LE(stream);
            m_FileHeader.NodataValue = CommonFunctions.ReadDouble64_LE(stream);
            // These last three single bytes end the header at 114 bytes, matching HEADER_SIZE.
            m_FileHeader.HasBaseGrounGRID = CommonFunctions.ReadByte(stream);
            m_FileHeader.Reserved1 = CommonFunctions.ReadByte(stream);
            m_FileHeader.Reserved2 = CommonFunctions.ReadByte(stream);
        }

        /// <summary>
        /// Reads only the header into a new object and closes the file, leaving this instance's
        /// FileHeader untouched. The checks and field order are those of the stream overload.
        /// </summary>
        public jalmevio_GRID_FileHeader Read_jalmevio_GRIDFileHeader(String fileName)
        {
            jalmevio_GRID_FileHeader fileHeader = new jalmevio_GRID_FileHeader();
            // Open the file and snatch the file header.
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                // The new header's default 8-element signature array fixes how many bytes are
                // read.
                fileHeader.FileSignature = CommonFunctions.ReadSBytes(stream, fileHeader.FileSignature.Length);
                String signature = CommonFunctions.SByte2String(fileHeader.FileSignature);

                if (signature != jalmevio_GRID_FileHeader.EXPECTED_FILE_SIGNATUR)
                {
                    String text = String.Format(CultureInfo.InvariantCulture,
                    "Invalid FileCode encountered. Expecting {0}.", jalmevio_GRID_FileHeader.EXPECTED_FILE_SIGNATUR);
                    throw new FileLoadException(text);
                }
                fileHeader.VersionMajor = CommonFunctions.ReadByte(stream);
                if (fileHeader.VersionMajor > jalmevio_GRID_FileHeader.VERSION_MAJOR)
                {
                    String text = String.Format(CultureInfo.InvariantCulture,
                    "Invalid major fileversion encountered. Expecting {0}.", jalmevio_GRID_FileHeader.VERSION_MAJOR);
                    throw new IOException(text);
                }

                fileHeader.VersionMinior = CommonFunctions.ReadByte(stream);
                if (fileHeader.VersionMinior > jalmevio_GRID_FileHeader.VERSION_MINIOR)
                {
                    String text = String.Format(CultureInfo.InvariantCulture,
                    "Invalid minior fileversion encountered. Expecting not bigger than {0}.", jalmevio_GRID_FileHeader.VERSION_MINIOR);
                    throw new IOException(text);
                }

                fileHeader.GeneratingSoftware = CommonFunctions.ReadSBytes(stream, 32);
                String softwareName = CommonFunctions.SByte2String(fileHeader.GeneratingSoftware);
                fileHeader.FileCreationDayOfYear = CommonFunctions.ReadUInt16_LE(stream);
                fileHeader.FileCreationYear = CommonFunctions.ReadUInt16_LE(stream);
                fileHeader.HeaderSize = CommonFunctions.ReadUInt16_LE(stream);
                fileHeader.OffsetToPointData = CommonFunctions.ReadUInt32_LE(stream);
                fileHeader.PointDataFormatID = CommonFunctions.ReadByte(stream);
                fileHeader.PointDataRecordLength = CommonFunctions.ReadUInt16_LE(stream);
                fileHeader.NumberOfPointRecords = CommonFunctions.ReadUInt32_LE(stream);
                // Z Scale Factor.
                fileHeader.ZScaleFactor = CommonFunctions.ReadDouble64_LE(stream);
                // Z offset.
                fileHeader.ZOffset = CommonFunctions.ReadDouble64_LE(stream);
                // Environment information
                fileHeader.NumCols = CommonFunctions.ReadInt32_LE(stream);
                fileHeader.NumRows = CommonFunctions.ReadInt32_LE(stream);
                fileHeader.XLL_Corner = CommonFunctions.ReadDouble64_LE(stream);
                fileHeader.YLL_Corner = CommonFunctions.ReadDouble64_LE(stream);
                fileHeader.CellSize = CommonFunctions.ReadInt32_LE(stream);
                fileHeader.NodataValue = CommonFunctions.ReadDouble64_LE(stream);
                fileHeader.HasBaseGrounGRID = CommonFunctions.ReadByte(stream);
                fileHeader.Reserved1 = CommonFunctions.ReadByte(stream);
                fileHeader.Reserved2 = CommonFunctions.ReadByte(stream);
            }

            // The method throws FileLoadException or IOException before reaching this return when
            // the signature or a version fails its check.
            return fileHeader;
        }

        /// <summary>
        /// Field order and sizes must match Write_jalmevio_FileRecord; a short stream makes a reader
        /// throw.
        /// </summary>
        public jalmevio_GRID_PointDataFormat1 Read_jalmevioFileRecord(Stream stream)
        {
            // Does not seek; each call consumes the next record from the current position.
            return new jalmevio_GRID_PointDataFormat1
            {
                Z = CommonFunctions.ReadInt32_LE(stream),
                BasegroundZ = CommonFunctions.ReadInt32_LE(stream),
                Intensity = CommonFunctions.ReadUInt16_LE(stream),
                DifferentBitNumbers = CommonFunctions.ReadByte(stream),
                ClassificationBitField = CommonFunctions.ReadByte(stream),
                IsHeightComplementet = CommonFunctions.ReadBoolean(stream),
            };
        }

        /// <summary>
        /// Record index in the column-major order used for writing and reading: col × NumRows +
        /// row. For example, col 2 and row 3 with NumRows 5 give 13.
        /// </summary>
        public int GetRecordIndex(int col, int row)
        {
            int NumberOfPoints = (int)FileHeader.NumberOfPointRecords;
            int NumCols = FileHeader.NumCols;
            int NumRows = FileHeader.NumRows;
            int PointIndex = 0;

            return col * FileHeader.NumRows + row;
        }

        /// <summary>
        /// Indices of column 0, which occupies the first NumRows records. For NumRows 3 the result
        /// is 0, 1, 2.
        /// </summary>
        public int[] GetRecordIndexLeft()
        {
            int[] LeftPoints = new int[FileHeader.NumRows];
            int NumberOfPoints = (int)FileHeader.NumberOfPointRecords;
            int NumCols = FileHeader.NumCols;
            int NumRows = FileHeader.NumRows;
            int Start = 0;
            int PointIndex = 0;
            int CounterArray = 0;

            for (int counter = Start; counter < NumRows; counter++)
            {
                PointIndex = counter;
                LeftPoints[counter] = PointIndex;
            }

            return LeftPoints;
        }

        /// <summary>
        /// Indices of the last column, which is the final NumRows records. With NumCols 4 and
        /// NumRows 3, the loop runs from 9 to NumberOfPointRecords − 1 and gives 9, 10, 11. It
        /// fills exactly NumRows entries only when NumberOfPointRecords equals NumCols × NumRows.
        /// </summary>
        public int[] GetRecordIndexRight()
        {
            int[] RightPoints = new int[FileHeader.NumRows];
            int NumberOfPoints = (int)FileHeader.NumberOfPointRecords;

            int NumCols = FileHeader.NumCols;
            int NumRows = FileHeader.NumRows;
            int Start = (NumCols - 1) * NumRows;
            int PointIndex = 0;
            int CounterArray = 0;

            for (int counter = Start; counter < NumberOfPoints; counter++)
            {
                PointIndex = counter;
                RightPoints[CounterArray] = PointIndex;
                CounterArray++;
            }
            return RightPoints;
        }

        /// <summary>
        /// Indices of row NumRows − 1 in each column, the row with the largest y, since getYKoord
        /// grows with the row. With NumCols 4 and NumRows 3, the counter takes 0, 3, 6, 9 and the
        /// result is 2, 5, 8, 11. This relies on NumberOfPointRecords being NumCols × NumRows.
        /// </summary>
        public int[] GetRecordIndexTop()
        {
            int[] TopPoints = new int[FileHeader.NumCols];
            int NumberOfPoints = (int)FileHeader.NumberOfPointRecords;

            int NumCols = FileHeader.NumCols;
            int NumRows = FileHeader.NumRows;
            int Start = (NumCols - 1) * NumRows;
            int PointIndex = 0;
            int CounterArray = 0;

            for (int counter = 0; counter < NumberOfPoints; counter += FileHeader.NumRows)
            {
                PointIndex = FileHeader.NumRows - 1 + counter;
                TopPoints[CounterArray] = PointIndex;
                CounterArray++;
            }
            return TopPoints;
        }

        /// <summary>
        /// Indices of row 0 in each column, the first record of every column. With NumRows 3 and 12
        /// records the result is 0, 3, 6, 9.
        /// </summary>
        public int[] GetRecordIndexBottom()
        {
            int[] BottomPoints = new int[FileHeader.NumCols];
            int NumberOfPoints = (int)FileHeader.NumberOfPointRecords;
            int NumCols = FileHeader.NumCols;
            int NumRows = FileHeader.NumRows;
            int Start = (NumCols - 1) * NumRows;
            int PointIndex = 0;
            int CounterArray = 0;

            for (int counter = 0; counter < NumberOfPoints; counter += FileHeader.NumRows)
            {
                PointIndex = counter;
                BottomPoints[CounterArray] = PointIndex;
                CounterArray++;
            }
            return BottomPoints;
        }

        /// <summary>
        /// Assures that the grid dimensions are not negative and fit the point data in the stream
        /// </summary>
        private void CheckGridDimensions(Stream stream)
        {
            int numCols = m_FileHeader.NumCols;
            int numRows = m_FileHeader.NumRows;
            // Bytes after the point-data offset. The value is clamped to 0 when the offset lies
            // past the end of the stream.
            long available = stream.Length - (long)m_FileHeader.OffsetToPointData;
            if (available < 0)
                available = 0;

            // The cast to long keeps the product from overflowing int. For example, 100 columns ×
            // 50 rows × 13 bytes need 65000 bytes, so with offset 115 the file must be at least
            // 65115 bytes long. Zero columns or rows pass.
            if (numCols >= 0 && numRows >= 0 &&
                (long)numCols * numRows * jalmevio_GRID_PointDataFormat1.POINT_DATA_RECORD_LENGTH <= available)
                return;

            String text = String.Format(CultureInfo.InvariantCulture,
                "Invalid grid dimensions {0} x {1} encountered.", numCols, numRows);

            throw new FileLoadException(text);
        }

        /// <summary>
        /// Assures that the point data format is supported
        /// </summary>
        private void CheckPointDataFormatID()
        {

            // Only the format ID that Read_jalmevioFileRecord understands is accepted. Anything
            // else throws before any seek or record read.
            Int32 pointDataFormatID = m_FileHeader.PointDataFormatID;

            if (pointDataFormatID == jalmevio_GRID_PointDataFormat1.POINT_DATA_FORMAT_ID)
                return;

            String text = String.Format(CultureInfo.InvariantCulture,
                "jalmevio_GRIDPointDataRecordFormat {0} is not supported.", (int)m_FileHeader.PointDataFormatID);

            throw new FileLoadException(text);
        }

        /// <summary>
        /// Writes this file with the given header and point data records
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="laserGRID"></param>
        public void Write(String fileName, LaserGRID laserGRID)
        {
            LaserGRIDTINSettings settings = laserGRID.LaserGRIDSettings;

            if (String.IsNullOrEmpty(fileName)) throw new ArgumentNullException("fileName");

            // Clear empties the old collection object itself, so any outside reference obtained
            // through PointDataRecords is emptied too before the new collection replaces it.
            m_PointDataRecords.Clear();
            m_PointDataRecords = this.create_jalmevio_FileRecords(laserGRID);
            if (m_PointDataRecords == null) 
                return;

            // Must follow the record build, because the header's NumberOfPointRecords is taken
            // from m_PointDataRecords.Count.
            m_FileHeader = this.create_jalmevio_FileHeader(laserGRID);
            Write_jalmevio_GRID(fileName, m_FileHeader, m_PointDataRecords);
        }

        /// <summary>
        /// Writes this file with the given header and point data records
        /// </summary>
        /// <param name="fileName"></param>
        public void Write(String fileName)
        {
            if (String.IsNullOrEmpty(fileName)) throw new ArgumentNullException("fileName");

            // Writes whatever header and records the instance holds, for example after a Read. If
            // either is null, an error message box is shown and nothing is written.
            if (m_FileHeader != null && m_PointDataRecords != null)
            {
                Write_jalmevio_GRID(fileName, m_FileHeader, m_PointDataRecords);
            }
            else
            {
                CommonFunctions.ShowMessageBox_Error("Missing jalmevio_GRID_Points", GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);
            }
        }

        public void Write_jalmevio_GRID(string fileName, jalmevio_GRID_FileHeader m_FileHeader, Collection<jalmevio_GRID_PointDataFormat1> records)
        {
            // FileMode.Create truncates an existing file of the same name.
            using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                this.Write_jalmevio_GRID(stream, m_FileHeader, records);
            }
        }

        public void Write_jalmevio_GRID(Stream stream, jalmevio_GRID_FileHeader m_FileHeader, Collection<jalmevio_GRID_PointDataFormat1> records)
        {
            try
            {
                // IOExceptions from writing the header or the records reach the caller unchanged,
                // leaving the stream partly written.
                Write_jalmevio_FileHeader(stream);
            }
            catch (IOException)
            {
                throw;
            }

            // Zero bytes fill the gap between the end of the header and the first record. With
            // HEADER_SIZE 114 and OFFSET_TO_POINT_DATA 115 this is a single byte. Its size comes
            // from this instance's FileHeader property.
            byte[] test = new byte[(int)this.FileHeader.OffsetToPointData - this.FileHeader.HeaderSize];
            CommonFunctions.WriteBytes(stream, test);

            try
            {
                // Records come from m_PointDataRecords, in collection order.
                this.Write_jalmevio_FileRecord(stream);
            }
            catch (IOException)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Writes this instance's header, not the one passed to Write_jalmevio_GRID.
        /// </summary>
        public void Write_jalmevio_FileHeader(Stream stream)
        {
            // The order and widths here are the file layout and must mirror
            // Read_jalmevio_GRIDFileHeader exactly.
            CommonFunctions.WriteSbyte(stream, m_FileHeader.FileSignature);
            CommonFunctions.WriteByte(stream, m_FileHeader.VersionMajor);
            CommonFunctions.WriteByte(stream, m_FileHeader.VersionMinior);
            CommonFunctions.WriteSbyte(stream, m_FileHeader.GeneratingSoftware);
            CommonFunctions.WriteUInt16_LE(stream, m_FileHeader.FileCreationDayOfYear);
            CommonFunctions.WriteUInt16_LE(stream, m_FileHeader.FileCreationYear);
            CommonFunctions.WriteUInt16_LE(stream, m_FileHeader.HeaderSize);
            CommonFunctions.WriteUInt32_LE(stream, m_FileHeader.OffsetToPointData);
            CommonFunctions.WriteByte(stream, m_FileHeader.PointDataFormatID);
            CommonFunctions.WriteUInt16_LE(stream, m_FileHeader.PointDataRecordLength);
            CommonFunctions.WriteUInt32_LE(stream, m_FileHeader.NumberOfPointRecords);
            CommonFunctions.WriteDouble64_LE(stream, m_FileHeader.ZScaleFactor);
            CommonFunctions.WriteDouble64_LE(stream, m_FileHeader.ZOffset);
            CommonFunctions.WriteInt32_LE(stream, m_FileHeader.NumCols);
            CommonFunctions.WriteInt32_LE(stream, m_FileHeader.NumRows);
            CommonFunctions.WriteDouble64_LE(stream, m_FileHeader.XLL_Corner);
            CommonFunctions.WriteDouble64_LE(stream, m_FileHeader.YLL_Corner);
            CommonFunctions.WriteInt32_LE(stream, m_FileHeader.CellSize);
            CommonFunctions.WriteDouble64_LE(stream, m_FileHeader.NodataValue);
            CommonFunctions.WriteByte(stream, m_FileHeader.HasBaseGrounGRID);
            CommonFunctions.WriteByte(stream, m_FileHeader.Reserved1);
            CommonFunctions.WriteByte(stream, m_FileHeader.Reserved2);
        }

        /// <summary>
        /// Writes every record of PointDataRecords back to back, in the field order
        /// Read_jalmevioFileRecord reads them.
        /// </summary>
        public void Write_jalmevio_FileRecord(Stream stream)
        {
            string text;
            int icounter = 0;
            int percent = 0;
            int count = this.PointDataRecords.Count;

            foreach (jalmevio_GRID_PointDataFormat1 record in m_PointDataRecords)
            {
                icounter++;

                if (m_UseThread)
                {
                    if (icounter % 10000 == 0)
                    {
                        // With 120000 records, the 60000th posts 100 × 60000 / 120000 = 50%.
                        percent = 100 * icounter / count;
                        text = GeneralClient.GetLedText(GeneralClient.Application, "jalmevio_GRIDFile", "Write_Record", GeneralClient.UserLanguage) + percent.ToString() + "%";
                        m_form.Invoke(m_form.m_DelegateAddString, new object[] { text });

                        // Windows declares a thread to be hung if message handling takes more that 5 seconds, so
                        // any lengthy message handling must allow the form to process messages periodically.  
                        // Remove this statement and see what happens in the UI thread for this program while the delegate
                        // above executes in the main thread.
                        Thread.Sleep(1);
                    }
                }

                CommonFunctions.WriteInt32_LE(stream, record.Z);
                CommonFunctions.WriteInt32_LE(stream, record.BasegroundZ);
                CommonFunctions.WriteUInt16_LE(stream, record.Intensity);
                CommonFunctions.WriteByte(stream, record.DifferentBitNumbers);
                CommonFunctions.WriteByte(stream, record.ClassificationBitField);
                CommonFunctions.WriteBoolean(stream, record.IsHeightComplementet);

                // Polled after each record. A stop leaves the records written so far in the stream
                // and does not clear the collection.
                if (m_UseThread)
                {
                    // Check pause.
                    if (m_EventStop.WaitOne(0, true))
                    {
                        m_EventStopped.Set();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Walks the grid column by column, with the rows inside, which is the order GetRecordIndex
        /// and the readers assume. Only the heights, intensity, the two bit bytes and the flag are
        /// kept. X and Y are dropped because the reader rebuilds them from the corner and the cell
        /// size.
        /// </summary>
        private Collection<jalmevio_GRID_PointDataFormat1> create_jalmevio_FileRecords(LaserGRID laserGRID)
        {
            Collection<jalmevio_GRID_PointDataFormat1> records = new Collection<jalmevio_GRID_PointDataFormat1>();
            LaserPoint lp;
            for (int col = 0; col < laserGRID.NumberOfColumns; col++)
            {
                for (int row = 0; row < laserGRID.NumberOfRows; row++)
                {
                    jalmevio_GRID_PointDataFormat1 jalmevio_Point_record = new jalmevio_GRID_PointDataFormat1();

                    lp = laserGRID.GRID_LaserPoints[col, row];

                    jalmevio_Point_record.Z = lp.Z;
                    jalmevio_Point_record.BasegroundZ = lp.BaseGroundZ;
                    jalmevio_Point_record.Intensity = lp.Intensity;
                    jalmevio_Point_record.DifferentBitNumbers = lp.DifferentBitNumbers;
                    jalmevio_Point_record.ClassificationBitField = lp.ClassificationBitField;
                    jalmevio_Point_record.IsHeightComplementet = lp.IsHeightComplementedPoint;

                    records.Add(jalmevio_Point_record);
                }

            }
            return records;
        }

        /// <summary>
        /// Builds the header for a write. It takes layout constants from the header and record
        /// classes, the creation date from the local clock, grid geometry from laserGRID, and Z
        /// scale, Z offset and no-data value from the global LaserData settings.
        /// </summary>
        private jalmevio_GRID_FileHeader create_jalmevio_FileHeader(LaserGRID laserGRID)
        {
            // NumberOfPointRecords reads m_PointDataRecords.Count, so create_jalmevio_FileRecords
            // must run first. Signature and software name are sized to the current header's arrays
            // (8 and 32 by default). HasBaseGrounGRID is not set and is written as 0.
            return new jalmevio_GRID_FileHeader
            {
                FileSignature = CommonFunctions.String2SByte(jalmevio_GRID_FileHeader.EXPECTED_FILE_SIGNATUR, m_FileHeader.FileSignature.Length),
                VersionMajor = jalmevio_GRID_FileHeader.VERSION_MAJOR,
                VersionMinior = jalmevio_GRID_FileHeader.VERSION_MINIOR,
                GeneratingSoftware = CommonFunctions.String2SByte(jalmevio_GRID_FileHeader.SOFTWARE_NAME, m_FileHeader.GeneratingSoftware.Length),
                FileCreationDayOfYear = (UInt16)DateTime.Now.DayOfYear,
                FileCreationYear = (UInt16)DateTime.Now.Year,
                HeaderSize = jalmevio_GRID_FileHeader.HEADER_SIZE,
                OffsetToPointData = jalmevio_GRID_FileHeader.OFFSET_TO_POINT_DATA,
                PointDataFormatID = jalmevio_GRID_PointDataFormat1.POINT_DATA_FORMAT_ID,
                PointDataRecordLength = jalmevio_GRID_PointDataFormat1.POINT_DATA_RECORD_LENGTH,
                NumberOfPointRecords = (UInt32)m_PointDataRecords.Count,
                ZScaleFactor = LaserData.LASERDATA_Z_SCALE,
                ZOffset = LaserData.LASERDATA_Z_OFFSET,
                NumCols = laserGRID.NumberOfColumns,
                NumRows = laserGRID.NumberOfRows,
                XLL_Corner = laserGRID.GRIDXMin,
                YLL_Corner = laserGRID.GRIDYMin,
                CellSize = laserGRID.GRIDSize,
                NodataValue = LaserData.Z_NO_VALUE,
                Reserved1 = 0,
                Reserved2 = 0
            };
        }

        #endregion
    }
}
