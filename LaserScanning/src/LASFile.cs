/*
 * Reads LAS point-cloud files with point formats 0 to 3 (major version 1, minor version at most 2)
 * and writes them back, optionally as a background worker that reports progress to a form and
 * polls a stop event. Reading parses the header into m_FileHeader, copies its scales and offsets
 * into static LaserData fields, seeks to the point data and decodes records until an IOException
 * ends the loop. The results go to m_PointDataRecords, to a LaserPoint collection, or straight
 * into working-area cells along with class and return counts. Writing converts LaserPoints to
 * records, fills the header and emits the header followed by the records. WriteLaz passes an
 * already written LAS file to an external compressor.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Threading;
using System.Globalization;


namespace LaserScanning
{
    /// <summary>
    /// One instance holds the header and the record collection left by its last read or write, and
    /// the private Write reuses that state directly. The constructor used decides whether progress
    /// reporting and stop checks run at all.
    /// </summary>
    public class LASFile
    {
        /// <summary>
        /// ReadLASFileHeader(Stream) and ReadInLASFileHeader fill this object in place, and Write
        /// resets it through Initialize. The length of its FileSignature array also sets how many
        /// signature bytes every header reader consumes.
        /// </summary>
        private LASFileHeader m_FileHeader = new LASFileHeader();
        /// <summary>
        /// Receives the decoded records in ReadLASPoints when m_ReadDirectToLaserData is false, and
        /// the converted records in Write. A stop request during reading clears it.
        /// </summary>
        private Collection<LASPointDataRecordFormatTotal> m_PointDataRecords = new Collection<LASPointDataRecordFormatTotal>();
        private LaserPointClass m_PointClass = LaserPointClass.NeverClassified;

        /// <summary>
        /// Only ReadInFileToLaserData sets this, and nothing in this class resets it. Once it is
        /// set, later Read calls on the same instance also send points to the LaserPoint collection
        /// instead of m_PointDataRecords.
        /// </summary>
        private bool m_ReadDirectToLaserData;

        /// <summary>
        /// Chosen from the header's format ID during reading; it decides whether GPS time and
        /// colour fields are read for each record.
        /// </summary>
        private LASPointDataRecordFormat m_RecordFormat;
        private string m_Filepath;
        /// <summary>
        /// True only when the three-argument constructor is used. When it is false, every progress
        /// message, Invoke call and stop check is skipped, so m_form and the events may stay null.
        /// </summary>
        private bool m_UseThread = false;

        // Thread
        private ManualResetEvent m_EventStop;
        /// <summary>
        /// Set after a stop request has been honoured and the partial results have been cleared.
        /// </summary>
        private ManualResetEvent m_EventStopped;
        /// <summary>
        /// Receives progress strings through Invoke with m_DelegateAddString, and receives the
        /// thread-finished delegate from WriteLaz.
        /// </summary>
        private frmMain m_form;

        /// <summary>
        /// Non-threaded use: there is no progress reporting and no stop polling.
        /// </summary>
        public LASFile() { }

        /// <summary>
        /// Threaded use: the progress and stop code uses all three arguments without null checks,
        /// so each must be non-null.
        /// </summary>
        public LASFile(ManualResetEvent eventStop, ManualResetEvent eventStopped, frmMain form)
        {
            m_UseThread = true;
            m_EventStop = eventStop;
            m_EventStopped = eventStopped;
            m_form = form;
        }

        /// <summary>
        /// Reading writes into the existing header object rather than replacing it, so a reference
        /// taken from this getter also sees later header reads.
        /// </summary>
        public LASFileHeader FileHeader
        {
            get { return m_FileHeader; }
            set { m_FileHeader = value; }
        }

        /// <summary>
        /// Write replaces this collection with a new one, so a reference obtained before a Write
        /// keeps the old records.
        /// </summary>
        public Collection<LASPointDataRecordFormatTotal> PointDataRecords
        {
            get { return m_PointDataRecords; }
            set { m_PointDataRecords = value; }
        }

        public LASPointDataRecordFormat RecordFormat
        {
            get { return m_RecordFormat; }
            set { m_RecordFormat = value; }
        }

        public string FilePath // The input file path
        {
            get { return m_Filepath; }
            set { m_Filepath = value; }
        }

        /// <summary>
        /// Reads in the LAS file to a collection of LaserPoints
        /// </summary>
        /// <param name="laserPoints">Collection to read in points to</param>
        public void ReadInFileToLaserData(string filename, ref Collection<LaserPoint> laserPoints)
        {
            // The flag must be set before Read so that ReadLASPoints adds LaserPoints to
            // laserPoints instead of storing raw records.
            m_ReadDirectToLaserData = true;
            Read(filename, ref laserPoints);
        }

        /// <summary>
        /// Reads in the LASFile file to memory 
        /// </summary>
        public void Read(string fileName, ref Collection<LaserPoint> laserPoints)
        {
            // Null and empty names are both rejected with ArgumentNullException.
            if (String.IsNullOrEmpty(fileName))
                throw new ArgumentNullException("fileName");

            // FileMode.Open makes a missing file fail before any parsing starts. The using block
            // closes the stream whether ReadLASPoints returns or throws.
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                ReadLASPoints(fs, ref laserPoints);
            }
        }

        /// <summary>
        /// Reads from a stream
        /// </summary>
        /// <param name="stream">.The stream to read from</param>
        public void ReadLASPoints(Stream stream, ref Collection<LaserPoint> laserPoints)
        {
            // Header parsing starts at the stream's current position, so the stream must be at the
            // start of the file. A bad signature or version throws here, outside the loop's
            // IOException handler, so that error reaches the caller.
            ReadLASFileHeader(stream);
            // Only point formats 0 to 3 are recognised. The header's record length is not checked
            // against the format; any bytes beyond the format's own size are skipped using
            // PointDataRecordLength.
            switch (m_FileHeader.PointDataFormatID)
            {
                case 0:
                    m_RecordFormat = LASPointDataRecordFormat.Format_0;
                    break;
                case 1:
                    m_RecordFormat = LASPointDataRecordFormat.Format_1;
                    break;
                case 2:
                    m_RecordFormat = LASPointDataRecordFormat.Format_2;
                    break;
                case 3:
                    m_RecordFormat = LASPointDataRecordFormat.Format_3;
                    break;
                default:
                    string message = string.Format(CultureInfo.InvariantCulture,
                        "PointDataRecordFormat {0} is not supported.", (int)m_FileHeader.PointDataFormatID);
                    // A format ID above 3 aborts the read before any record is touched.
                    throw new FileLoadException(message);
            }

            // Get the scalefactors into laserdata
            LaserData.LASERDATA_X_SCALE = FileHeader.XScaleFactor;
            // Together with the X scale set just above, these six static fields are shared by all
            // code that reads LaserData scales and offsets. Reading any other file overwrites them
            // for every user.
            LaserData.LASERDATA_Y_SCALE = FileHeader.YScaleFactor;
            LaserData.LASERDATA_Z_SCALE = FileHeader.ZScaleFactor;
            LaserData.LASERDATA_X_OFFSET = FileHeader.XOffset;
            LaserData.LASERDATA_Y_OFFSET = FileHeader.YOffset;
            LaserData.LASERDATA_Z_OFFSET = FileHeader.ZOffset;

            // Go directly to the start of data records
            stream.Seek(m_FileHeader.OffsetToPointData, SeekOrigin.Begin);

            // i counts the records read so far. NumberOfPointRecords only feeds the percentage and
            // does not bound the loop.
            int i = 0; // The counter
            int recordsProcessed = 0;
            int totalRecords = (int)m_FileHeader.NumberOfPointRecords;
            // Example: if the format's fields take 20 bytes and the header gives 28, each record
            // is followed by a seek over the remaining 8 bytes. A header length shorter than the
            // format's fields causes no seek back.
            int recordLength = m_FileHeader.PointDataRecordLength;

            // This is cleared even when points go to laserPoints, so after a direct read this
            // collection is empty.
            m_PointDataRecords.Clear();
            // Read all records
            while (true)
            {
                // The loop ends only when a read throws IOException or a stop request is found.
                // Any IOException in the body, not just end of stream, leaves the loop and keeps
                // the records gathered so far.
                try
                {
                    // recordStart is taken before each record so that padding is skipped relative
                    // to it, whatever the format's own size.
                    long recordStart = stream.Position;
                    LASPointDataRecordFormatTotal rec = ReadLASFileRecord(stream, m_RecordFormat);
                    if (stream.Position - recordStart < recordLength)
                        stream.Seek(recordStart + recordLength, SeekOrigin.Begin);

                    // Store information in the lasPoints
                    if (m_ReadDirectToLaserData)
                    {
                        // Only X, Y, Z, intensity and the two bit-field bytes reach the
                        // LaserPoint. Scan angle, user data, source ID, GPS time and colour are
                        // dropped on this path.
                        laserPoints.Add(new LaserPoint(rec.X, rec.Y, rec.Z, rec.Intensity, rec.DifferentBitNumbers, rec.ClassificationBitField));
                    }
                    else
                        m_PointDataRecords.Add(rec);

                    // The counter is incremented after the point is stored, so the progress and
                    // stop checks below see the number of records already kept.
                    i++;

                    if (m_UseThread)
                    {
                        // Progress is reported once every 10000 records. Example: with 80000
                        // records, i = 20000 gives 100L * 20000 / 80000 = 25 percent. The 100L
                        // keeps the product in long arithmetic.
                        if (i % 10000 == 0)
                        {
                            recordsProcessed = (int)(100L * i / totalRecords); // calculate the progress of the processing
                            // The message is the localized prefix that GetLedText returns for
                            // section "LASFile" and key "Read_Read", with the percentage and a
                            // percent sign appended.
                            string s = GeneralClient.GetLedText(GeneralClient.Application, "LASFile",
                                "Read_Read", GeneralClient.UserLanguage) + recordsProcessed.ToString() + "%";
                            m_form.Invoke(m_form.m_DelegateAddString, new object[] { s });
                            //Update the dialog and message queue, so the application will not be frozen while the method executes.
                            Thread.Sleep(1);
                        }

                        // Thread stop option
                        if (m_EventStop.WaitOne(0, true))
                        {
                            // Reached only when the zero-timeout WaitOne poll finds the stop event
                            // set, so the poll does not block while no stop is pending. Both
                            // result collections are emptied before m_EventStopped is set, so the
                            // caller is not left holding part of a file.
                            m_PointDataRecords.Clear();
                            laserPoints.Clear();
                            m_EventStopped.Set();
                            return;
                        }
                    }
                }
                catch (System.IO.IOException)
                {
                    // Quits the loop when the procesing reaches the end of the stream
                    break;
                }
            }
        }

        /// <summary>
        /// Read a las file directly to the workingareas as tempfile
        /// </summary>
        /// <param name="fileName">Inputfile name</param>
        /// <param name="was">Array with the Working areas</param>
        public void ReadLasPointsToWorkingAreasTempFile(string fileName, ref WorkingAreas was, ref ushort maxIntensity, ref ushort minIntensity, ref int[] numberOfClassificationArray, ref uint[] numberOfReturnsArray, ref int numberOfFirstReturns, ref int numberOfLastReturns)
        {
            // This runs the same header parsing, format selection and record loop as
            // ReadLASPoints, but each point goes into the working-area cell that covers it and is
            // not kept here. Statistics are added onto the caller's ref arguments, which are not
            // reset first.
            if (String.IsNullOrEmpty(fileName))
                throw new ArgumentNullException("fileName");
            // These hold the current point's classification, return number and return count
            // between the read and the statistics update.
            int class_nr = 0;
            int return_nr = 0;
            int return_tot = 0;
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {

                // localvars
                int numRows = was.NumberOfRows;
                int numCols = was.NumberOfColumns;

                // The header is read from the freshly opened stream at position 0 into
                // m_FileHeader, which replaces whatever an earlier read left there.
                ReadLASFileHeader(fs);
                switch (m_FileHeader.PointDataFormatID)
                {
                    case 0:
                        m_RecordFormat = LASPointDataRecordFormat.Format_0;
                        break;
                    case 1:
                        m_RecordFormat = LASPointDataRecordFormat.Format_1;
                        break;
                    case 2:
                        m_RecordFormat = LASPointDataRecordFormat.Format_2;
                        break;
                    case 3:
                        m_RecordFormat = LASPointDataRecordFormat.Format_3;
                        break;
                    default:
                        string message = string.Format(CultureInfo.InvariantCulture,
                            "PointDataRecordFormat {0} is not supported.", (int)m_FileHeader.PointDataFormatID);
                        throw new FileLoadException(message);
                }

                // Get the scalefactors into laserdata
                LaserData.LASERDATA_X_SCALE = FileHeader.XScaleFactor;
                // As in ReadLASPoints, these static fields are overwritten here. The extent
                // conversions below depend on them, so this assignment must come first.
                LaserData.LASERDATA_Y_SCALE = FileHeader.YScaleFactor;
                LaserData.LASERDATA_Z_SCALE = FileHeader.ZScaleFactor;
                LaserData.LASERDATA_X_OFFSET = FileHeader.XOffset;
                LaserData.LASERDATA_Y_OFFSET = FileHeader.YOffset;
                LaserData.LASERDATA_Z_OFFSET = FileHeader.ZOffset;

                // Scaled coordinate extents
                int xMin = CommonFunctions.GetScaleInt(was.XMin, LaserData.LASERDATA_X_SCALE, LaserData.LASERDATA_X_OFFSET);
                // With xMin above, the working-area bounds are converted with the same scale and
                // offset as the stored integer coordinates, so they compare directly with rec.X
                // and rec.Y.
                int xMax = CommonFunctions.GetScaleInt(was.XMax, LaserData.LASERDATA_X_SCALE, LaserData.LASERDATA_X_OFFSET);
                int yMin = CommonFunctions.GetScaleInt(was.YMin, LaserData.LASERDATA_Y_SCALE, LaserData.LASERDATA_Y_OFFSET);
                int yMax = CommonFunctions.GetScaleInt(was.YMax, LaserData.LASERDATA_Y_SCALE, LaserData.LASERDATA_Y_OFFSET);

                // Cell size in file units is ExtractValue divided by the scale, truncated.
                // Example: ExtractValue 500 with scale 0.01 gives 50000 units per cell.
                // ExtractValue must be at least one scale step, because a zero cell size makes the
                // integer divisions below throw DivideByZeroException.
                int xSize = (int)(was.ExtractValue / LaserData.LASERDATA_X_SCALE);
                int ySize = (int)(was.ExtractValue / LaserData.LASERDATA_Y_SCALE);

                // Go directly to the start of data records
                fs.Seek(m_FileHeader.OffsetToPointData, SeekOrigin.Begin);

                // Unlike in ReadLASPoints this counter is a long, so 100 * i is computed in long
                // arithmetic for the percentage.
                long i = 0; // The counter
                int recordsProcessed = 0;
                int totalRecords = (int)m_FileHeader.NumberOfPointRecords;
                int recordLength = m_FileHeader.PointDataRecordLength;
                int iCol = 0;
                int iRow = 0;
            
                // Read all records
                m_PointDataRecords.Clear();
                while (true)
                {
                    try
                    {
                        // Padding beyond the format's fields is skipped exactly as in
                        // ReadLASPoints.
                        long recordStart = fs.Position;
                        LASPointDataRecordFormatTotal rec = ReadLASFileRecord(fs, m_RecordFormat);
                        if (fs.Position - recordStart < recordLength)
                            fs.Seek(recordStart + recordLength, SeekOrigin.Begin);
                        //You need to calculate which Workingarea it has to be placed in
                        iCol = (rec.X - xMin) / xSize;
                        // With the column line above, integer division picks the cell. Example:
                        // with xMin 0 and xSize 50000, rec.X = 123456 gives column 2. Division
                        // truncates toward zero, so points just left of or below the area give 0
                        // and points further out give negatives. The clamps below move every
                        // outside point into the nearest edge cell instead of dropping it.
                        iRow = (rec.Y - yMin) / ySize;
                        if (iCol > was.NumberOfColumns - 1) iCol = was.NumberOfColumns - 1;
                        if (iRow > was.NumberOfRows - 1) iRow = was.NumberOfRows - 1;
                        if (iCol < 0) iCol = 0;
                        if (iRow < 0) iRow = 0;
                        // Built from the same six fields as in ReadLASPoints.
                        LaserPoint lp = new LaserPoint(rec.X, rec.Y, rec.Z, rec.Intensity, rec.DifferentBitNumbers, rec.ClassificationBitField);
                        // WorkingAreaArray is indexed column first, then row.
                        was.WorkingAreaArray[iCol, iRow].WriteLaserdataPoint(lp);

                        // Get the stats
                        class_nr = lp.getClassification();
                        return_nr = lp.getReturnNumber();
                        return_tot = lp.getNumberOfReturns();
                        // A classification is counted only when it is not NO_VALUE and is a valid
                        // index into numberOfClassificationArray; any other value is skipped.
                        if (class_nr != LaserData.NO_VALUE && class_nr >= 0 && class_nr < numberOfClassificationArray.Length)
                            numberOfClassificationArray[class_nr]++;
                        // Return statistics need both values present and a non-zero total. A point
                        // that is return 1 of 1 counts as both a first and a last return.
                        // numberOfReturnsArray is indexed by the total minus one, so a point with
                        // 3 returns increments element 2, and totals beyond the array length are
                        // not counted.
                        if (return_nr != LaserData.NO_VALUE && return_tot != LaserData.NO_VALUE && return_tot != 0)
                        {                            
                            if (return_nr == 1) numberOfFirstReturns++;
                            if (return_nr == return_tot) numberOfLastReturns++;
                            if (return_tot > 0 && return_tot <= numberOfReturnsArray.Length)
                                numberOfReturnsArray[return_tot - 1]++;
                        }

                        
                        i++;

                        if (m_UseThread)
                        {
                            if (i % 10000 == 0)
                            {
                                recordsProcessed = (int)(100 * i / totalRecords); // calculate the progress of the processing
                                string s = GeneralClient.GetLedText(GeneralClient.Application, "LASFile",
                                    "Read_Read", GeneralClient.UserLanguage) + recordsProcessed.ToString() + "%";
                                m_form.Invoke(m_form.m_DelegateAddString, new object[] { s });
                                //Update the dialog and message queue, so the application will not be frozen while the method executes.
                                Thread.Sleep(1);
                            }

                            // Thread stop option
                            if (m_EventStop.WaitOne(0, true))
                            {
                                // Unlike ReadLASPoints there is no LaserPoint collection to clear
                                // here. Points already written to working areas stay there after a
                                // stop.
                                m_PointDataRecords.Clear();
                                m_EventStopped.Set();
                                return;
                            }
                        }
                    }
                    catch (System.IO.IOException)
                    {
                        // Quits the loop when the procesing reaches the end of the stream
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Reads in the full LAS file header
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public LASFileHeader ReadLASFileHeader(string fileName)
        {
            // Parses into a new header object and returns it, leaving m_FileHeader's fields and
            // the static scale fields unchanged. The stream is opened only for the header and
            // closed before returning.
            LASFileHeader fileHeader = new LASFileHeader();
            using (FileStream fsHeader = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                // The signature length comes from m_FileHeader's signature array, not from the new
                // object.
                fileHeader.FileSignature = CommonFunctions.ReadSBytes(fsHeader, m_FileHeader.FileSignature.Length);
                string fileSignature = CommonFunctions.SByte2String(fileHeader.FileSignature);
                // A wrong signature throws FileLoadException while the version checks below throw
                // IOException, so callers can tell the two failures apart by type.
                if (fileSignature != LASFileHeader.EXPECTED_FILE_SIGNATUR)
                {
                    string message = string.Format(CultureInfo.InvariantCulture,
                        "Invalid FileCode encountered. Expecting {0}.", LASFileHeader.EXPECTED_FILE_SIGNATUR);
                    throw new FileLoadException(message);
                }
                // The source ID, encoding, project ID parts and system identifier are read only to
                // advance the stream and are not stored. Dropping any of these reads would
                // misalign every field after it.
                ushort fileSourceID = CommonFunctions.ReadUInt16_LE(fsHeader);
                ushort globalEncoding = CommonFunctions.ReadUInt16_LE(fsHeader);
                uint projectID1 = CommonFunctions.ReadUInt32_LE(fsHeader);
                ushort projectID2 = CommonFunctions.ReadUInt16_LE(fsHeader);
                ushort projectID3 = CommonFunctions.ReadUInt16_LE(fsHeader);
                byte[] projectID4 = new byte[8];
                projectID4 = CommonFunctions.ReadBytes(fsHeader, 8);
                fileHeader.VersionMajor = CommonFunctions.ReadByte(fsHeader);
                // Only major version 1 is accepted.
                if (fileHeader.VersionMajor != 1)
                {
                    string message = string.Format(CultureInfo.InvariantCulture,
                        "Invalid major fileversion encountered. Expecting {0}.", (byte)1);
                    throw new IOException(message);
                }
                fileHeader.VersionMinior = CommonFunctions.ReadByte(fsHeader);
                // Minor versions 0 to 2 pass; 3 or higher throws.
                if (fileHeader.VersionMinior > 2)
                {
                    string message = string.Format(CultureInfo.InvariantCulture,
                        "Invalid minior fileversion encountered. Expecting not bigger than {0}.", (byte)2);
                    throw new IOException(message);
                }
                sbyte[] systemIdentifier = new sbyte[32];
                systemIdentifier = CommonFunctions.ReadSBytes(fsHeader, 32);
                sbyte[] generatingSoftware = new sbyte[32];
                generatingSoftware = CommonFunctions.ReadSBytes(fsHeader, 32);
                string creationSoftware = CommonFunctions.SByte2String(generatingSoftware);
                fileHeader.FileCreationDayOfYear = CommonFunctions.ReadUInt16_LE(fsHeader);
                fileHeader.FileCreationYear = CommonFunctions.ReadUInt16_LE(fsHeader);
                fileHeader.HeaderSize = CommonFunctions.ReadUInt16_LE(fsHeader);
                // The record readers seek to OffsetToPointData, so any bytes between the header
                // and the points are skipped rather than parsed.
                fileHeader.OffsetToPointData = CommonFunctions.ReadUInt32_LE(fsHeader);
                fileHeader.NumberOfVariableLengthRecords = CommonFunctions.ReadUInt32_LE(fsHeader);
                fileHeader.PointDataFormatID = CommonFunctions.ReadByte(fsHeader);
                fileHeader.PointDataRecordLength = CommonFunctions.ReadUInt16_LE(fsHeader);
                fileHeader.NumberOfPointRecords = CommonFunctions.ReadUInt32_LE(fsHeader);
                // Five per-return counts follow the total point count.
                fileHeader.NumberOfPointsByReturn = CommonFunctions.ReadUInt32Array_LE(fsHeader, 5);
                fileHeader.XScaleFactor = CommonFunctions.ReadDouble64_LE(fsHeader);
                fileHeader.YScaleFactor = CommonFunctions.ReadDouble64_LE(fsHeader);
                fileHeader.ZScaleFactor = CommonFunctions.ReadDouble64_LE(fsHeader);
                fileHeader.XOffset = CommonFunctions.ReadDouble64_LE(fsHeader);
                fileHeader.YOffset = CommonFunctions.ReadDouble64_LE(fsHeader);
                fileHeader.ZOffset = CommonFunctions.ReadDouble64_LE(fsHeader);
                fileHeader.MaxX = CommonFunctions.ReadDouble64_LE(fsHeader);
                fileHeader.MinX = CommonFunctions.ReadDouble64_LE(fsHeader);
                fileHeader.MaxY = CommonFunctions.ReadDouble64_LE(fsHeader);
                fileHeader.MinY = CommonFunctions.ReadDouble64_LE(fsHeader);
                fileHeader.MaxZ = CommonFunctions.ReadDouble64_LE(fsHeader);
                fileHeader.MinZ = CommonFunctions.ReadDouble64_LE(fsHeader);
                // The header read stops after these two bytes; nothing beyond them is consumed
                // here.
                fileHeader.Rest = CommonFunctions.ReadBytes(fsHeader, 2);
            }
            return fileHeader;
        }

        /// <summary>
        /// Uses the same field sequence as ReadLASFileHeader(string) but stores into m_FileHeader,
        /// so FileHeader reflects the file without reading any points. The static LaserData scale
        /// fields are not changed.
        /// </summary>
        public void ReadInLASFileHeader(string fileName)
        {
            using (FileStream fsHeader = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                m_FileHeader.FileSignature = CommonFunctions.ReadSBytes(fsHeader, m_FileHeader.FileSignature.Length);
                string fileSignature = CommonFunctions.SByte2String(m_FileHeader.FileSignature);
                if (fileSignature != LASFileHeader.EXPECTED_FILE_SIGNATUR)
                {
                    string message = string.Format(CultureInfo.InvariantCulture,
                        "Invalid FileCode encountered. Expecting {0}.", LASFileHeader.EXPECTED_FILE_SIGNATUR);
                    throw new FileLoadException(message);
                }
                ushort fileSourceID = CommonFunctions.ReadUInt16_LE(fsHeader);
                ushort globalEncoding = CommonFunctions.ReadUInt16_LE(fsHeader);
                uint projectID1 = CommonFunctions.ReadUInt32_LE(fsHeader);
                ushort projectID2 = CommonFunctions.ReadUInt16_LE(fsHeader);
                ushort projectID3 = CommonFunctions.ReadUInt16_LE(fsHeader);
                byte[] projectID4 = new byte[8];
                projectID4 = CommonFunctions.ReadBytes(fsHeader, 8);
                m_FileHeader.VersionMajor = CommonFunctions.ReadByte(fsHeader);
                if (m_FileHeader.VersionMajor != 1)
                {
                    string message = string.Format(CultureInfo.InvariantCulture,
                        "Invalid major fileversion encountered. Expecting {0}.", (byte)1);
                    throw new IOException(message);
                }
                m_FileHeader.VersionMinior = CommonFunctions.ReadByte(fsHeader);
                if (m_FileHeader.VersionMinior > 2)
                {
                    string message = string.Format(CultureInfo.InvariantCulture,
                        "Invalid minior fileversion encountered. Expecting not bigger than {0}.", (byte)2);
                    throw new IOException(message);
                }
                sbyte[] systemIdentifier = new sbyte[32];
                systemIdentifier = CommonFunctions.ReadSBytes(fsHeader, 32);
                sbyte[] generatingSoftware = new sbyte[32];
                generatingSoftware = CommonFunctions.ReadSBytes(fsHeader, 32);
                string creationSoftware = CommonFunctions.SByte2String(generatingSoftware);
                m_FileHeader.FileCreationDayOfYear = CommonFunctions.ReadUInt16_LE(fsHeader);
                m_FileHeader.FileCreationYear = CommonFunctions.ReadUInt16_LE(fsHeader);
                m_FileHeader.HeaderSize = CommonFunctions.ReadUInt16_LE(fsHeader);
                // ReadLASPoints and ReadLasPointsToWorkingAreasTempFile parse the header again
                // from their own stream, so the values stored here are replaced when they run.
                m_FileHeader.OffsetToPointData = CommonFunctions.ReadUInt32_LE(fsHeader);
                m_FileHeader.NumberOfVariableLengthRecords = CommonFunctions.ReadUInt32_LE(fsHeader);
                m_FileHeader.PointDataFormatID = CommonFunctions.ReadByte(fsHeader);
                m_FileHeader.PointDataRecordLength = CommonFunctions.ReadUInt16_LE(fsHeader);
                m_FileHeader.NumberOfPointRecords = CommonFunctions.ReadUInt32_LE(fsHeader);
                m_FileHeader.NumberOfPointsByReturn = CommonFunctions.ReadUInt32Array_LE(fsHeader, 5);
                m_FileHeader.XScaleFactor = CommonFunctions.ReadDouble64_LE(fsHeader);
                m_FileHeader.YScaleFactor = CommonFunctions.ReadDouble64_LE(fsHeader);
                m_FileHeader.ZScaleFactor = CommonFunctions.ReadDouble64_LE(fsHeader);
                m_FileHeader.XOffset = CommonFunctions.ReadDouble64_LE(fsHeader);
                m_FileHeader.YOffset = CommonFunctions.ReadDouble64_LE(fsHeader);
                m_FileHeader.ZOffset = CommonFunctions.ReadDouble64_LE(fsHeader);
                m_FileHeader.MaxX = CommonFunctions.ReadDouble64_LE(fsHeader);
                m_FileHeader.MinX = CommonFunctions.ReadDouble64_LE(fsHeader);
                m_FileHeader.MaxY = CommonFunctions.ReadDouble64_LE(fsHeader);
                m_FileHeader.MinY = CommonFunctions.ReadDouble64_LE(fsHeader);
                m_FileHeader.MaxZ = CommonFunctions.ReadDouble64_LE(fsHeader);
                m_FileHeader.MinZ = CommonFunctions.ReadDouble64_LE(fsHeader);
                m_FileHeader.Rest = CommonFunctions.ReadBytes(fsHeader, 2);
            }
        }

        // Reading las file header from a stream
        public void ReadLASFileHeader(Stream stream)
        {
            // Starts at the stream's current position and leaves it just after the header fields,
            // which need not be OffsetToPointData. The record loops therefore seek there before
            // reading points.
            m_FileHeader.FileSignature = CommonFunctions.ReadSBytes(stream, m_FileHeader.FileSignature.Length);
            string fileSignature = CommonFunctions.SByte2String(m_FileHeader.FileSignature);
            if (fileSignature != LASFileHeader.EXPECTED_FILE_SIGNATUR)
            {
                string message = string.Format(CultureInfo.InvariantCulture,
                    "Invalid FileCode encountered. Expecting {0}.", LASFileHeader.EXPECTED_FILE_SIGNATUR);
                throw new FileLoadException(message);
            }
            ushort fileSourceID = CommonFunctions.ReadUInt16_LE(stream);
            ushort globalEncoding = CommonFunctions.ReadUInt16_LE(stream);
            uint projectID1 = CommonFunctions.ReadUInt32_LE(stream);
            ushort projectID2 = CommonFunctions.ReadUInt16_LE(stream);
            ushort projectID3 = CommonFunctions.ReadUInt16_LE(stream);
            byte[] projectID4 = new byte[8];
            projectID4 = CommonFunctions.ReadBytes(stream, 8);
            // A failed version check throws after m_FileHeader has already received the signature
            // and major version, so the object is left partly updated.
            m_FileHeader.VersionMajor = CommonFunctions.ReadByte(stream);
            if (m_FileHeader.VersionMajor != 1)
            {
                string message = string.Format(CultureInfo.InvariantCulture,
                    "Invalid major fileversion encountered. Expecting {0}.", (byte)1);
                throw new IOException(message);
            }
            m_FileHeader.VersionMinior = CommonFunctions.ReadByte(stream);
            if (m_FileHeader.VersionMinior > 2)
            {
                string message = string.Format(CultureInfo.InvariantCulture,
                    "Invalid minior fileversion encountered. Expecting not bigger than {0}.", (byte)2);
                throw new IOException(message);
            }
            sbyte[] systemIdentifier = new sbyte[32];
            systemIdentifier = CommonFunctions.ReadSBytes(stream, 32);
            sbyte[] generatingSoftware = new sbyte[32];
            generatingSoftware = CommonFunctions.ReadSBytes(stream, 32);
            string creationSoftware = CommonFunctions.SByte2String(generatingSoftware);
            m_FileHeader.FileCreationDayOfYear = CommonFunctions.ReadUInt16_LE(stream);
            m_FileHeader.FileCreationYear = CommonFunctions.ReadUInt16_LE(stream);
            m_FileHeader.HeaderSize = CommonFunctions.ReadUInt16_LE(stream);
            m_FileHeader.OffsetToPointData = CommonFunctions.ReadUInt32_LE(stream);
            m_FileHeader.NumberOfVariableLengthRecords = CommonFunctions.ReadUInt32_LE(stream);
            m_FileHeader.PointDataFormatID = CommonFunctions.ReadByte(stream);
            m_FileHeader.PointDataRecordLength = CommonFunctions.ReadUInt16_LE(stream);
            m_FileHeader.NumberOfPointRecords = CommonFunctions.ReadUInt32_LE(stream);
            m_FileHeader.NumberOfPointsByReturn = CommonFunctions.ReadUInt32Array_LE(stream, 5);
            m_FileHeader.XScaleFactor = CommonFunctions.ReadDouble64_LE(stream);
            m_FileHeader.YScaleFactor = CommonFunctions.ReadDouble64_LE(stream);
            m_FileHeader.ZScaleFactor = CommonFunctions.ReadDouble64_LE(stream);
            m_FileHeader.XOffset = CommonFunctions.ReadDouble64_LE(stream);
            m_FileHeader.YOffset = CommonFunctions.ReadDouble64_LE(stream);
            m_FileHeader.ZOffset = CommonFunctions.ReadDouble64_LE(stream);
            m_FileHeader.MaxX = CommonFunctions.ReadDouble64_LE(stream);
            m_FileHeader.MinX = CommonFunctions.ReadDouble64_LE(stream);
            m_FileHeader.MaxY = CommonFunctions.ReadDouble64_LE(stream);
            m_FileHeader.MinY = CommonFunctions.ReadDouble64_LE(stream);
            m_FileHeader.MaxZ = CommonFunctions.ReadDouble64_LE(stream);
            m_FileHeader.MinZ = CommonFunctions.ReadDouble64_LE(stream);
            m_FileHeader.Rest = CommonFunctions.ReadBytes(stream, 2);
        }

        // Broken down reading of LAS Point data records, by format
        public LASPointDataRecordFormatTotal ReadLASFileRecord(Stream stream, LASPointDataRecordFormat recordFormat)
        {
            // Reads the fields common to formats 0 to 3 in file order, then GPS time for formats 1
            // and 3 and colour for formats 2 and 3. Fields a format lacks are set to zero, so the
            // result carries every field for every format. Example: format 3 reads the common
            // part, one double and then three ushorts. The callers' loops rely on these reads
            // throwing IOException at end of stream to stop.
            LASPointDataRecordFormatTotal record = new LASPointDataRecordFormatTotal();
            record.X = CommonFunctions.ReadInt32_LE(stream);
            record.Y = CommonFunctions.ReadInt32_LE(stream);
            record.Z = CommonFunctions.ReadInt32_LE(stream);
            record.Intensity = CommonFunctions.ReadUInt16_LE(stream);
            record.DifferentBitNumbers = CommonFunctions.ReadByte(stream);
            record.ClassificationBitField = CommonFunctions.ReadByte(stream);
            record.ScanAngleRank = CommonFunctions.ReadSByte(stream);
            record.UserData = CommonFunctions.ReadByte(stream);
            record.PointSourceID = CommonFunctions.ReadUInt16_LE(stream);
            // GPS time sits after the common fields and before the colour, so format 3 reads the
            // time first.
            if (recordFormat == LASPointDataRecordFormat.Format_1 || recordFormat == LASPointDataRecordFormat.Format_3)
                record.GPSTime = CommonFunctions.ReadDouble64_LE(stream);
            else
                record.GPSTime = 0.0;

            if (recordFormat == LASPointDataRecordFormat.Format_2 || recordFormat == LASPointDataRecordFormat.Format_3)
            {
                record.Red = CommonFunctions.ReadUInt16_LE(stream);
                record.Green = CommonFunctions.ReadUInt16_LE(stream);
                record.Blue = CommonFunctions.ReadUInt16_LE(stream);
            }
            else
            {
                record.Red = 0;
                record.Green = 0;
                record.Blue = 0;
            }
            return record;
        }

        /// <summary>
        /// Writes the LAS input collection of LaserPoints to a file
        /// </summary>
        /// <param name="fileName">The file to write to</param>
        /// <param name="outSortedLaserPoints">The collection holding the items to write</param>
        /// <param name="recordFormat">The desired record format</param>
        public void Write(string fileName, Collection<LaserPoint> outSortedLaserPoints,
            LASPointDataRecordFormat recordFormat)
        {
            // A null or empty name is rejected before any message is sent or the header is
            // changed.
            if (String.IsNullOrEmpty(fileName))
                throw new ArgumentNullException("fileName");

            if (m_UseThread)
            {
                string s = GeneralClient.GetLedText(GeneralClient.Application, "LASFile",
                            "Write_Write", GeneralClient.UserLanguage);
                m_form.Invoke(m_form.m_DelegateAddString, new object[] { s });
            }

            // Initialize resets the header before the format-specific length and ID are set, and
            // SetHeaderInfo then fills the rest from the points.
            m_FileHeader.Initialize();
            // There is no default branch, so an enum value outside formats 0 to 3 keeps whatever
            // Initialize set.
            switch (recordFormat)
            {
                case LASPointDataRecordFormat.Format_0:
                    m_FileHeader.PointDataRecordLength = LASPointDataRecordFormat0.POINT_DATA_RECORD_LENGTH;
                    m_FileHeader.PointDataFormatID = LASPointDataRecordFormat0.POINT_DATA_FORMAT_ID;
                    break;
                case LASPointDataRecordFormat.Format_1:
                    m_FileHeader.PointDataRecordLength = LASPointDataRecordFormat1.POINT_DATA_RECORD_LENGTH;
                    m_FileHeader.PointDataFormatID = LASPointDataRecordFormat1.POINT_DATA_FORMAT_ID;
                    break;
                case LASPointDataRecordFormat.Format_2:
                    m_FileHeader.PointDataRecordLength = LASPointDataRecordFormat2.POINT_DATA_RECORD_LENGTH;
                    m_FileHeader.PointDataFormatID = LASPointDataRecordFormat2.POINT_DATA_FORMAT_ID;
                    break;
                case LASPointDataRecordFormat.Format_3:
                    m_FileHeader.PointDataRecordLength = LASPointDataRecordFormat3.POINT_DATA_RECORD_LENGTH;
                    m_FileHeader.PointDataFormatID = LASPointDataRecordFormat3.POINT_DATA_FORMAT_ID;
                    break;
            }
            m_FileHeader.SetHeaderInfo(outSortedLaserPoints); // Filling the header with necessary data
            // Rest becomes two zero bytes for the header's trailing field.
            m_FileHeader.Rest = new byte[2];
            m_PointDataRecords.Clear();
            // The records are rebuilt from outSortedLaserPoints, so any records read earlier into
            // this instance are discarded.
            m_PointDataRecords = createLASFileRecords(outSortedLaserPoints);
            // WriteLAS catches and displays its own exceptions, so write errors do not reach this
            // method's caller as exceptions.
            WriteLAS(fileName, m_FileHeader, PointDataRecords, recordFormat);

            if (m_UseThread)
            {
                string s = GeneralClient.GetLedText(GeneralClient.Application, "LASFile",
                            "Write_Ready", GeneralClient.UserLanguage) + outSortedLaserPoints.Count.ToString();
                m_form.Invoke(m_form.m_DelegateAddString, new object[] { s });
            }
        }
        
        public void WriteLaz(string inFile, Collection<LaserPoint> outSortedLaserPoints,
            LASPointDataRecordFormat recordFormat, string outFile)
        {
            try
            {
               
                if (m_UseThread)
                {
                    string s = GeneralClient.GetLedText(GeneralClient.Application, "LaserData", "ReadIn_LazFile_Start", GeneralClient.UserLanguage);
                    m_form.Invoke(m_form.m_DelegateAddString, new object[] { s });
                }

                laszip_exe laz = new laszip_exe();
                string message = laz.CompressLasfile(inFile, outFile);

                // An empty message from CompressLasfile means success, and the uncompressed input
                // is then deleted. Any other message deletes the output and raises
                // ProcessException.
                if (message == "")
                {
                    File.Delete(inFile);
                }
                else
                {
                    File.Delete(outFile);
                    throw new frmBatch.ProcessException("Error: " + message);
                }

            }
            catch (Exception ex)
            {
                // The ProcessException thrown above also lands here. In threaded mode the error is
                // shown, the form's thread-finished delegate is invoked and the method returns
                // normally. Otherwise the error is wrapped in a new ProcessException with the
                // original as its inner exception.
                if (m_UseThread)
                {
                    CommonFunctions.ShowMessageBox_Error(ex.Message);
                    m_form.Invoke(m_form.m_DelegateThreadFinished);                    
                    return;
                }                
                throw new frmBatch.ProcessException("Unexpected error! ",ex);
            }
        }

        /// <summary>
        /// Writes the LAS File (fileheader and record collection) to a file
        /// </summary>
        /// <param name="fileName">The file to write to</param>
        /// <param name="recordFormat">The desired record format</param>
        private void Write(string fileName, LASPointDataRecordFormat recordFormat)
        {
            // Writes the header and records this instance already holds, without Initialize or
            // SetHeaderInfo, so the header's counts and bounds must already match
            // PointDataRecords.
            if (String.IsNullOrEmpty(fileName))
                throw new ArgumentNullException("fileName");

            // When the header or records are missing, a message box reports it instead of an
            // exception.
            if (m_FileHeader != null && PointDataRecords != null)
            {
                if (m_UseThread)
                {
                    string s = GeneralClient.GetLedText(GeneralClient.Application, "LASFile",
                                "Write_Write", GeneralClient.UserLanguage);
                    m_form.Invoke(m_form.m_DelegateAddString, new object[] { s });
                }

                WriteLAS(fileName, m_FileHeader, PointDataRecords, recordFormat);

                if (m_UseThread)
                {
                    string s = GeneralClient.GetLedText(GeneralClient.Application, "LASFile",
                                "Write_Ready", GeneralClient.UserLanguage) + PointDataRecords.Count.ToString();
                    m_form.Invoke(m_form.m_DelegateAddString, new object[] { s });
                }
            }
            else
            {
                CommonFunctions.ShowMessageBox_Error("Missing LAS file", GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Waves the las file records to output stream, with given data
        /// </summary>
        /// <param name="fileName">Output stream name</param>
        /// <param name="m_FileHeader">Output fileHeader</param>
        /// <param name="records">Output Collection with LaserPointData</param>
        /// <param name="recordFormat">Output Format</param>
        private void WriteLAS(string fileName, LASFileHeader m_FileHeader, Collection<LASPointDataRecordFormatTotal> records,
            LASPointDataRecordFormat recordFormat)
        {
            try
            {
                // FileMode.Create truncates an existing file or creates a new one, and the stream
                // is closed even when writing fails.
                using (FileStream fs = new FileStream(fileName, FileMode.Create))
                {
                    WriteLAS(fs, m_FileHeader, records, recordFormat);
                }
            }
            catch (Exception caught)
            {
                // Every exception from the header and record writers ends up here. It is shown
                // with its full ToString text and is not rethrown.
                CommonFunctions.ShowMessageBox_Error("Error creating las-file: " + caught.ToString(),
                    GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Waves the las file records to output stream, with given data
        /// </summary>
        /// <param name="stream">Output stream</param>
        /// <param name="m_FileHeader">Output fileHeader</param>
        /// <param name="records">Output Collection with LaserPointData</param>
        /// <param name="recordFormat">Output Format</param>
        private void WriteLAS(Stream stream, LASFileHeader m_FileHeader, Collection<LASPointDataRecordFormatTotal> records,
            LASPointDataRecordFormat recordFormat)
        {
            // An IOException in the header or record write is passed on. Exceptions reach the
            // caller's catch, which shows a message box instead of throwing.
            try
            {
                // The header goes first; records are written only if it completes without
                // throwing.
                WriteLASFileHeader(stream);
            }
            catch (System.IO.IOException)
            {
                throw;
            }
            try
            {
                WriteLASFileRecord(stream, recordFormat);
            }
            catch (System.IO.IOException)
            {
                throw;
            }
        }

        /// <summary>
        /// Writes the Lasfileheader to a output stream
        /// </summary>
        /// <param name="stream">Output stream</param>
        private void WriteLASFileHeader(Stream stream)
        {
            // Field order and sizes mirror the three header readers, so a written header reads
            // back with the same values. No padding or variable-length records follow, so
            // OffsetToPointData must equal the header's byte count for readers that seek to it.
            CommonFunctions.WriteSbyte(stream, m_FileHeader.FileSignature);
            CommonFunctions.WriteUInt16_LE(stream, m_FileHeader.FileSourceID);
            CommonFunctions.WriteUInt16_LE(stream, m_FileHeader.GlobalEncoding);
            CommonFunctions.WriteUInt32_LE(stream, m_FileHeader.ProjectID1);
            CommonFunctions.WriteUInt16_LE(stream, m_FileHeader.ProjectID2);
            CommonFunctions.WriteUInt16_LE(stream, m_FileHeader.ProjectID3);
            CommonFunctions.WriteBytes(stream, m_FileHeader.ProjectID4);
            CommonFunctions.WriteByte(stream, m_FileHeader.VersionMajor);
            CommonFunctions.WriteByte(stream, m_FileHeader.VersionMinior);
            CommonFunctions.WriteSbyte(stream, m_FileHeader.SystemIdentifier);
            CommonFunctions.WriteSbyte(stream, m_FileHeader.GeneratingSoftware);
            CommonFunctions.WriteUInt16_LE(stream, m_FileHeader.FileCreationDayOfYear);
            CommonFunctions.WriteUInt16_LE(stream, m_FileHeader.FileCreationYear);
            CommonFunctions.WriteUInt16_LE(stream, m_FileHeader.HeaderSize);
            CommonFunctions.WriteUInt32_LE(stream, m_FileHeader.OffsetToPointData);
            CommonFunctions.WriteUInt32_LE(stream, m_FileHeader.NumberOfVariableLengthRecords);
            CommonFunctions.WriteByte(stream, m_FileHeader.PointDataFormatID);
            CommonFunctions.WriteUInt16_LE(stream, m_FileHeader.PointDataRecordLength);
            CommonFunctions.WriteUInt32_LE(stream, m_FileHeader.NumberOfPointRecords);
            CommonFunctions.WriteUInt32Array_LE(stream, m_FileHeader.NumberOfPointsByReturn);
            CommonFunctions.WriteDouble64_LE(stream, m_FileHeader.XScaleFactor);
            CommonFunctions.WriteDouble64_LE(stream, m_FileHeader.YScaleFactor);
            CommonFunctions.WriteDouble64_LE(stream, m_FileHeader.ZScaleFactor);
            CommonFunctions.WriteDouble64_LE(stream, m_FileHeader.XOffset);
            CommonFunctions.WriteDouble64_LE(stream, m_FileHeader.YOffset);
            CommonFunctions.WriteDouble64_LE(stream, m_FileHeader.ZOffset);
            CommonFunctions.WriteDouble64_LE(stream, m_FileHeader.MaxX);
            CommonFunctions.WriteDouble64_LE(stream, m_FileHeader.MinX);
            CommonFunctions.WriteDouble64_LE(stream, m_FileHeader.MaxY);
            CommonFunctions.WriteDouble64_LE(stream, m_FileHeader.MinY);
            CommonFunctions.WriteDouble64_LE(stream, m_FileHeader.MaxZ);
            CommonFunctions.WriteDouble64_LE(stream, m_FileHeader.MinZ);
            CommonFunctions.WriteBytes(stream, m_FileHeader.Rest);
        }

        /// <summary>
        /// Writes the LASfileEecord (LaserPointData) to an output stream
        /// </summary>
        /// <param name="stream">Output stream</param>
        /// <param name="recordFormat">Output Format</param>
        private void WriteLASFileRecord(Stream stream, LASPointDataRecordFormat recordFormat)
        {
            string s;
            int i = 0; // The counter
            int recordsProcessed = 0; // Progress counter
            // totalRecords is used only for the percentage.
            int totalRecords = PointDataRecords.Count;

            foreach (LASPointDataRecordFormatTotal record in PointDataRecords)
            {
                i++;
                if (m_UseThread)
                {
                    if (i % 10000 == 0)
                    {
                        // Same formula as in reading. Example: record 10000 of 40000 gives 100L *
                        // 10000 / 40000 = 25 percent.
                        recordsProcessed = (int)(100L * i / totalRecords); // calculate the progress of the processing
                        s = GeneralClient.GetLedText(GeneralClient.Application, "LASFile",
                            "Write_Point", GeneralClient.UserLanguage) + recordsProcessed.ToString() + "%";
                        m_form.Invoke(m_form.m_DelegateAddString, new object[] { s });
                        //Update the dialog and message queue, so the application will not be frozen while the method executes.
                        Thread.Sleep(1);
                    }
                }
                CommonFunctions.WriteInt32_LE(stream, record.X);
                CommonFunctions.WriteInt32_LE(stream, record.Y);
                CommonFunctions.WriteInt32_LE(stream, record.Z);
                CommonFunctions.WriteUInt16_LE(stream, record.Intensity);
                CommonFunctions.WriteByte(stream, record.DifferentBitNumbers);
                CommonFunctions.WriteByte(stream, record.ClassificationBitField);
                // WriteSbyte takes an array, so the single scan-angle byte is wrapped in a
                // one-element array.
                CommonFunctions.WriteSbyte(stream, new sbyte[] { record.ScanAngleRank });
                CommonFunctions.WriteByte(stream, record.UserData);
                CommonFunctions.WriteUInt16_LE(stream, record.PointSourceID);
                // Formats 0 and 2 write no GPS time, and formats 0 and 1 write no colour, which
                // matches the layout ReadLASFileRecord reads back.
                if (recordFormat == LASPointDataRecordFormat.Format_1 || recordFormat == LASPointDataRecordFormat.Format_3)
                    CommonFunctions.WriteDouble64_LE(stream, record.GPSTime);
                if (recordFormat == LASPointDataRecordFormat.Format_2 || recordFormat == LASPointDataRecordFormat.Format_3)
                {
                    CommonFunctions.WriteUInt16_LE(stream, record.Red);
                    CommonFunctions.WriteUInt16_LE(stream, record.Green);
                    CommonFunctions.WriteUInt16_LE(stream, record.Blue);
                }
                // Thread stop option
                if (m_UseThread)
                {
                    // The stop check runs after the current record is written, so a stop leaves
                    // every record up to and including it in the stream. Unlike in reading,
                    // nothing is cleared.
                    if (m_EventStop.WaitOne(0, true))
                    {
                        m_EventStopped.Set();                        
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Copies coordinates, intensity and both bit-field bytes from each LaserPoint in input
        /// order, and sets scan angle, user data, source ID, GPS time and colour to zero. Formats 1
        /// to 3 are therefore written with zero time and colour. An empty input yields an empty
        /// collection.
        /// </summary>
        private Collection<LASPointDataRecordFormatTotal> createLASFileRecords(Collection<LaserPoint> laserPoints)
        {
            Collection<LASPointDataRecordFormatTotal> records = new Collection<LASPointDataRecordFormatTotal>();
            LASPointDataRecordFormatTotal record;
            foreach (LaserPoint lp in laserPoints)
            {
                record = new LASPointDataRecordFormatTotal();
                record.X = lp.X;
                record.Y = lp.Y;
                record.Z = lp.Z;
                record.Intensity = lp.Intensity;
                record.DifferentBitNumbers = lp.DifferentBitNumbers;
                record.ClassificationBitField = lp.ClassificationBitField;
                record.ScanAngleRank = 0;
                record.UserData = 0;
                record.PointSourceID = 0;
                record.GPSTime = 0.0;
                record.Red = 0;
                record.Green = 0;
                record.Blue = 0;
                records.Add(record);
            }
            return records;
        }
    }
}
