/*
 * Reads and writes ESRI ASCII grid files. Each file has a six-line header of key and value pairs,
 * then rows of space-separated heights, with the first row being the top of the grid. Readers
 * parse the header into the stored ESRI_GRID_FileHeader and set the static LaserData scale, offset
 * and no-data value from it. They then turn each cell into either a double or a scaled LaserPoint.
 * Writers take a LaserGRID or a ready grid and emit the same layout, and readers and writers alike
 * index their arrays as [column, row] with row 0 at the bottom. Long loops post progress text to
 * the form from the threaded constructor and poll the stop event after each row, and a very large
 * file can instead be cut into four quarter files, each made by rereading the whole source.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Globalization;
using System.Windows.Forms;

namespace LaserScanning
{
    class ESRI_GRIDFile
    {
        /// <summary>
        /// Chosen by the constructor. True makes most header and split errors show a message box
        /// and return, and lets the readers post progress and poll the stop event. False makes
        /// those errors throw frmBatch.ProcessException instead, and the readers skip progress.
        /// </summary>
        private bool m_UseThread;
        /// <summary>
        /// Heights as [column, row], filled by Write from a LaserGRID or by Read from a file, and
        /// set to null when a read is stopped.
        /// </summary>
        private double[,] m_ESRI_GRID_Records;
        private string m_Filepath;
        /// <summary>
        /// The only separator the data readers split on. Two spaces in a row give an empty field,
        /// so a row such as "1 2  3" yields four fields and fails the column-count check.
        /// </summary>
        private char EXSPECTED_DATA_SPLITTER = ' ';

        /// <summary>
        /// Polled with a zero timeout after each row, so checking it never blocks. When it is set,
        /// the loop sets m_EventStopped and returns early.
        /// </summary>
        ManualResetEvent m_EventStop;
        /// <summary>
        /// Set by this class to tell the waiting side that a stopped loop has returned.
        /// </summary>
        ManualResetEvent m_EventStopped;

        /// <summary>
        /// Target of progress text. The writers and the threaded read paths call Invoke on it,
        /// which runs the delegate on the form's UI thread and waits for it. Only the threaded
        /// constructor assigns it.
        /// </summary>
        frmMain m_form = null;

        /// <summary>
        /// Batch mode: header and split errors throw instead of showing message boxes, and the stop
        /// events and form are not assigned.
        /// </summary>
        public ESRI_GRIDFile()
        {
            m_UseThread = false;
        }

        /// <summary>
        /// Threaded mode: the caller owns both events and the form. This object only polls
        /// eventStop and sets eventStopped.
        /// </summary>
        public ESRI_GRIDFile(ManualResetEvent eventStop, ManualResetEvent eventStopped, frmMain form)
        {
            m_UseThread = true;
            m_EventStop = eventStop;
            m_EventStopped = eventStopped;
            m_form = form;
        }

        /// <summary>
        /// The header used by Read, the record readers and the split logic.
        /// Read_ESRI_GRID_FileHeader fills this object field by field, so values the file does not
        /// mention keep whatever they held before.
        /// </summary>
        public ESRI_GRID_FileHeader FileHeader
        {
            get
            {
                return m_ESRI_GRID_FileHeader;
            }
            set
            {
                m_ESRI_GRID_FileHeader = value;
            }
        }

        private ESRI_GRID_FileHeader m_ESRI_GRID_FileHeader = new ESRI_GRID_FileHeader();

        public string FilePath
        {
            get
            {
                return m_Filepath;
            }
            set
            {
                m_Filepath = value;
            }
        }

        /// <summary>
        /// Converts a LaserGRID to a header and a double grid, stores both in the fields and writes
        /// them out, with a start and an end message to the form around the work. m_form is used
        /// without a check, so this needs the threaded constructor. An empty name throws
        /// ArgumentNullException before anything is sent to the form.
        /// </summary>
        public void Write(string fileName, LaserGRID laserGRID)
        {
            string progressStr = GeneralClient.GetLedText(GeneralClient.Application, "ESRI_GRIDFile", "Write_Create", GeneralClient.UserLanguage);
            string progressStrEnd = GeneralClient.GetLedText(GeneralClient.Application, "ESRI_GRIDFile", "Write_Ready", GeneralClient.UserLanguage);
            if (String.IsNullOrEmpty(fileName)) throw new ArgumentNullException("fileName");

            string s = progressStr;
            m_form.Invoke(m_form.m_DelegateAddString, new object[] { s });
            // The one-millisecond sleep yields the worker thread after each progress message.
            System.Threading.Thread.Sleep(1);

            // Both results replace the stored header and records, so FileHeader afterwards
            // describes the written grid.
            m_ESRI_GRID_FileHeader = create_ESRI_GRID_FileHeader(laserGRID);
            m_ESRI_GRID_Records = create_ESRI_GRID_Records(laserGRID.GRID_LaserPoints);

            // Errors while writing are shown in a message box by the file-name overload and are
            // not passed back here, so the end message is sent even after a failed write.
            Write_ESRI_GRID_File(fileName, m_ESRI_GRID_FileHeader, m_ESRI_GRID_Records);

            s = progressStrEnd;
            m_form.Invoke(m_form.m_DelegateAddString, new object[] { s });
        }

        /// <summary>
        /// Creates or overwrites the file, writes the header and then the rows, and closes the file
        /// through the using block even when writing stops early. Every exception, including a bad
        /// path, is shown as an error box and swallowed, so the caller gets no signal of failure.
        /// </summary>
        public void Write_ESRI_GRID_File(string fileName, ESRI_GRID_FileHeader fileHeader, double[,] records)
        {
            try
            {
                using (StreamWriter stream = new StreamWriter(fileName))
                {
                    Write_ESRI_GRID_File(stream, fileHeader, records);
                }
            }
            catch (Exception ex)
            {
                CommonFunctions.ShowMessageBox_Error(ex.ToString(), GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            finally
            {
            }
        }

        /// <summary>
        /// IOExceptions from the header or the data are passed on to the caller. A failed header
        /// write does not go on to write the data.
        /// </summary>
        public void Write_ESRI_GRID_File(StreamWriter stream, ESRI_GRID_FileHeader fileHeader, double[,] records)
        {
            try
            {
                Write_ESRI_GRID_FileHeader(stream, fileHeader);
            }
            catch (IOException)
            {
                throw;
            }

            try
            {
                Write_ESRI_GRID_Data(stream, records);
            }
            catch (IOException)
            {
                throw;
            }
        }

        /// <summary>
        /// Same as the double overload but for grids of raw text cells, as produced by
        /// SplitFileAndWriteToDisc. Cells are written exactly as they were read, so their number
        /// format is kept.
        /// </summary>
        public void Write_ESRI_GRID_File(string fileName, ESRI_GRID_FileHeader fileHeader, string[,] records)
        {
            try
            {
                using (StreamWriter stream = new StreamWriter(fileName))
                {
                    Write_ESRI_GRID_File(stream, fileHeader, records);
                }
            }
            catch (Exception ex)
            {
                CommonFunctions.ShowMessageBox_Error(ex.ToString(), GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Writes the header and then the text rows. IOExceptions are rethrown to the file-name
        /// overload, which shows them.
        /// </summary>
        public void Write_ESRI_GRID_File(StreamWriter stream, ESRI_GRID_FileHeader fileHeader, string[,] records)
        {
            try
            {
                Write_ESRI_GRID_FileHeader(stream, fileHeader);
            }
            catch (IOException)
            {
                throw;
            }

            try
            {
                Write_ESRI_GRID_Data(stream, records);
            }
            catch (IOException)
            {
                throw;
            }
        }

        /// <summary>
        /// Keys are written in lower case. Corner or center keys are chosen by IsLLCorner, so only
        /// one pair is ever written. Real values use the invariant culture with three decimals, so
        /// a point is always the decimal mark. The readers below also accept commas by replacing
        /// them with points.
        /// </summary>
        public void Write_ESRI_GRID_FileHeader(StreamWriter stream, ESRI_GRID_FileHeader fileHeader)
        {
            // Each line is the key, one space and the value, which matches the readers because
            // they take everything after the first space.
            stream.WriteLine("NCOLS".ToLower() + " " + fileHeader.NumCols.ToString());
            stream.WriteLine("NROWS".ToLower() + " " + fileHeader.NumRows.ToString());
            if (fileHeader.IsLLCorner)
            {
                // A corner of 100.5 is written as "100.500".
                stream.WriteLine("XLLCORNER".ToLower() + " " + fileHeader.XLL_Corner.ToString("0.000", CultureInfo.InvariantCulture));
                stream.WriteLine("YLLCORNER".ToLower() + " " + fileHeader.YLL_Corner.ToString("0.000", CultureInfo.InvariantCulture));
            }
            else
            {
                stream.WriteLine("XLLCENTER".ToLower() + " " + fileHeader.XLL_Center.ToString("0.000", CultureInfo.InvariantCulture));
                stream.WriteLine("YLLCENTER".ToLower() + " " + fileHeader.YLL_Center.ToString("0.000", CultureInfo.InvariantCulture));
            }
            stream.WriteLine("CELLSIZE".ToLower() + " " + fileHeader.CellSize.ToString("0.000", CultureInfo.InvariantCulture));
            // With a no-data value of -9999 the line reads "nodata_value -9999.000".
            stream.WriteLine("NODATA_VALUE".ToLower() + " " + fileHeader.NodataValue.ToString("0.000", CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// The first array dimension is the column count and the second the row count. Rows go out
        /// from the highest index down, so the file's first line is the grid's top row and a reread
        /// puts every value back at the same [column, row]. Values use the invariant culture's
        /// default format.
        /// </summary>
        public void Write_ESRI_GRID_Data(StreamWriter stream, double[,] records)
        {
            int numCols = records.GetLength(0);
            int numRows = records.GetLength(1);

            int numGrid = numCols * numRows;
            int numGridProgress = 0;

            string progressStr;
            string progressStrData = GeneralClient.GetLedText(GeneralClient.Application, "ESRI_GRIDFile", "Write_Geometri", GeneralClient.UserLanguage);

            // Skriver data
            for (int j = numRows - 1; j >= 0; j--)
            {
                // One StringBuilder per row keeps each row to a single WriteLine.
                StringBuilder str = new StringBuilder("");
                for (int i = 0; i < numCols; i++)
                {
                    // The first cell has no leading space, so each line holds exactly as many
                    // fields as there are columns, and no trailing space.
                    if (i == 0)
                        str.Append(records[i, j].ToString(CultureInfo.InvariantCulture));
                    else
                        str.Append(" " + records[i, j].ToString(CultureInfo.InvariantCulture));

                    numGridProgress++;
                    // A message is sent every 10,000 cells. For a 1000 by 500 grid that is 50
                    // messages, the first reading 2% after 10,000 of 500,000 cells.
                    if (numGridProgress % 10000 == 0)
                    {
                        int progress = 100 * numGridProgress / numGrid;
                        progressStr = progressStrData + progress + "%";
                        m_form.Invoke(m_form.m_DelegateAddString, new object[] { progressStr });
                        System.Threading.Thread.Sleep(1);
                    }
                }

                stream.WriteLine(str.ToString());

                // Stop is checked only between rows, after the row is written, so a stopped file
                // ends on a complete row and the caller's using block closes it.
                if (m_EventStop.WaitOne(0, true))
                {
                    m_EventStopped.Set();
                    return;
                }
            }
        }

        /// <summary>
        /// Text-cell version. Each cell is followed by a space, including the last, and the readers
        /// trim each line before splitting, so that trailing space does not add a field.
        /// </summary>
        public void Write_ESRI_GRID_Data(StreamWriter stream, string[,] records)
        {
            int numCols = records.GetLength(0);
            int numRows = records.GetLength(1);

            int numGrid = numCols * numRows;
            int numGridProgress = 0;

            string progressStr;
            string progressStrData = GeneralClient.GetLedText(GeneralClient.Application, "ESRI_GRIDFile", "Write_Geometry", GeneralClient.UserLanguage);

            // Skriver data
            for (int rowi = numRows - 1; rowi >= 0; rowi--)
            {
                for (int colj = 0; colj < numCols; colj++)
                {
                    stream.Write(records[colj, rowi]);
                    stream.Write(" ");
                    numGridProgress++;

                    if (numGridProgress % 10000 == 0)
                    {
                        int progress = 100 * numGridProgress / numGrid;
                        progressStr = progressStrData + progress + "%";
                        m_form.Invoke(m_form.m_DelegateAddString, new object[] { progressStr });
                        System.Threading.Thread.Sleep(1);
                    }
                }
                // A bare "\n" ends the row, and ReadLine in the readers accepts it as a line end.
                stream.Write("\n");

                if (m_EventStop.WaitOne(0, true))
                {
                    m_EventStopped.Set();
                    return;
                }
            }
        }

        /// <summary>
        /// Writes one quarter of the file at filePath, selected by splitNumber 1 to 4, to a new
        /// file beside it named with "_" and the number, so grid.asc with 2 becomes grid_2.asc.
        /// FileHeader must already hold the source header, because sizes and origins come from it,
        /// and the file's own header is read again only to step past it. Each call rereads the
        /// whole source, so splitting into four reads it four times.
        /// </summary>
        public void SplitFileAndWriteToDisc(string filePath, int splitNumber)
        {
            string fileNamePart1 = Path.GetFileNameWithoutExtension(filePath);
            string fileExtension = Path.GetExtension(filePath);

            string fileNamePart3 = fileNamePart1 + "_" + splitNumber.ToString() + fileExtension;
            string newFileFullPath = Path.Combine(Path.GetDirectoryName(filePath), fileNamePart3);

            //Lite större del blir kvar.
            int cols_SplittMin;
            // Both branches give NumCols / 2 rounded down. With 7 columns, quarters 1 and 3 get 3
            // columns and quarters 2 and 4 get 4, so the odd column goes to the right-hand
            // quarters.
            if (this.FileHeader.NumCols % 2 == 0)
                cols_SplittMin = this.FileHeader.NumCols / 2;
            else
                cols_SplittMin = (int)Math.Floor((decimal)this.FileHeader.NumCols / 2);

            int rows_SplittMin;
            // For any non-negative count both branches give NumRows / 2 rounded down. With 5 rows
            // the lower quarters get 2 rows and the upper quarters 3.
            if (this.FileHeader.NumCols % 2 == 0)
                rows_SplittMin = this.FileHeader.NumRows / 2;
            else
                rows_SplittMin = (int)Math.Floor((decimal)this.FileHeader.NumRows / 2);

            ESRI_GRID_FileHeader newFileESRI_GRID_FileHeader = new ESRI_GRID_FileHeader();
            // Stays null for a split number outside 1 to 4, which leaves nothing to write at the
            // end.
            string[,] newFileRecord = null;

            // Row 0 is the bottom, so quarter 1 is lower left, 2 lower right, 3 upper left and 4
            // upper right. Origins move right by cols_SplittMin cells and up by rows_SplittMin
            // cells as needed. With 7 by 5 cells of size 2 and a corner at (100, 200), quarter 4
            // holds 4 by 3 cells with its corner at (106, 204).
            switch (splitNumber)
            {
                case 1:
                    newFileRecord = new string[cols_SplittMin, rows_SplittMin];

                    // Cell size and the corner or center choice are copied from the source so the
                    // quarter lines up with it.
                    newFileESRI_GRID_FileHeader.CellSize = this.FileHeader.CellSize;
                    newFileESRI_GRID_FileHeader.NumCols = cols_SplittMin;
                    newFileESRI_GRID_FileHeader.NumRows = rows_SplittMin;
                    if (this.FileHeader.IsLLCorner)
                    {
                        newFileESRI_GRID_FileHeader.IsLLCorner = true;
                        newFileESRI_GRID_FileHeader.XLL_Corner = this.FileHeader.XLL_Corner;
                        newFileESRI_GRID_FileHeader.YLL_Corner = this.FileHeader.YLL_Corner;
                    }
                    else
                    {
                        newFileESRI_GRID_FileHeader.IsLLCorner = false;
                        newFileESRI_GRID_FileHeader.XLL_Center = this.FileHeader.XLL_Center;
                        newFileESRI_GRID_FileHeader.YLL_Center = this.FileHeader.YLL_Center;
                    }
                    break;
                case 2:
                    newFileRecord = new string[this.FileHeader.NumCols - cols_SplittMin, rows_SplittMin];

                    newFileESRI_GRID_FileHeader.CellSize = this.FileHeader.CellSize;
                    newFileESRI_GRID_FileHeader.NumCols = this.FileHeader.NumCols - cols_SplittMin;
                    newFileESRI_GRID_FileHeader.NumRows = rows_SplittMin;
                    if (this.FileHeader.IsLLCorner)
                    {
                        newFileESRI_GRID_FileHeader.IsLLCorner = true;
                        newFileESRI_GRID_FileHeader.XLL_Corner = this.FileHeader.XLL_Corner + cols_SplittMin * newFileESRI_GRID_FileHeader.CellSize;
                        newFileESRI_GRID_FileHeader.YLL_Corner = this.FileHeader.YLL_Corner;
                    }
                    else
                    {
                        newFileESRI_GRID_FileHeader.IsLLCorner = false;
                        newFileESRI_GRID_FileHeader.XLL_Center = this.FileHeader.XLL_Center + cols_SplittMin * newFileESRI_GRID_FileHeader.CellSize;
                        newFileESRI_GRID_FileHeader.YLL_Center = this.FileHeader.YLL_Center;
                    }
                    break;
                case 3:
                    newFileRecord = new string[cols_SplittMin, this.FileHeader.NumRows - rows_SplittMin];

                    newFileESRI_GRID_FileHeader.CellSize = this.FileHeader.CellSize;
                    newFileESRI_GRID_FileHeader.NumCols = cols_SplittMin;
                    newFileESRI_GRID_FileHeader.NumRows = this.FileHeader.NumRows - rows_SplittMin;
                    if (this.FileHeader.IsLLCorner)
                    {
                        newFileESRI_GRID_FileHeader.IsLLCorner = true;
                        newFileESRI_GRID_FileHeader.XLL_Corner = this.FileHeader.XLL_Corner;
                        newFileESRI_GRID_FileHeader.YLL_Corner = this.FileHeader.YLL_Corner + rows_SplittMin * newFileESRI_GRID_FileHeader.CellSize;
                    }
                    else
                    {
                        newFileESRI_GRID_FileHeader.IsLLCorner = false;
                        newFileESRI_GRID_FileHeader.XLL_Center = this.FileHeader.XLL_Center;
                        newFileESRI_GRID_FileHeader.YLL_Center = this.FileHeader.YLL_Center + rows_SplittMin * newFileESRI_GRID_FileHeader.CellSize;
                    }
                    break;
                case 4:
                    newFileRecord = new string[this.FileHeader.NumCols - cols_SplittMin, this.FileHeader.NumRows - rows_SplittMin];

                    newFileESRI_GRID_FileHeader.CellSize = this.FileHeader.CellSize;
                    newFileESRI_GRID_FileHeader.NumCols = this.FileHeader.NumCols - cols_SplittMin;
                    newFileESRI_GRID_FileHeader.NumRows = this.FileHeader.NumRows - rows_SplittMin;
                    if (this.FileHeader.IsLLCorner)
                    {
                        newFileESRI_GRID_FileHeader.IsLLCorner = true;
                        newFileESRI_GRID_FileHeader.XLL_Corner = this.FileHeader.XLL_Corner + cols_SplittMin * newFileESRI_GRID_FileHeader.CellSize;
                        newFileESRI_GRID_FileHeader.YLL_Corner = this.FileHeader.YLL_Corner + rows_SplittMin * newFileESRI_GRID_FileHeader.CellSize;
                    }
                    else
                    {
                        newFileESRI_GRID_FileHeader.IsLLCorner = false;
                        newFileESRI_GRID_FileHeader.XLL_Center = this.FileHeader.XLL_Center + cols_SplittMin * newFileESRI_GRID_FileHeader.CellSize;
                        newFileESRI_GRID_FileHeader.YLL_Center = this.FileHeader.YLL_Center + rows_SplittMin * newFileESRI_GRID_FileHeader.CellSize;
                    }
                    break;
            }

            #region Read in the gridfile
            // Process input file
            int j = 0;
            long num = 0;
            string progressStr;
            string progressStrDataSplit = GeneralClient.GetLedText(GeneralClient.Application, "ESRI_GRIDFile", "Read_Geometry_Split", GeneralClient.UserLanguage);
            string fieldData;
            string[] fieldDataSplit;
            char[] splitter = { EXSPECTED_DATA_SPLITTER };
            int rowi = 0;

            try
            {
                string gridValue;
                using (StreamReader inputStreamReader = new StreamReader(filePath))
                {
                    // Read only to move the reader past the six header lines. The sizes used below
                    // come from FileHeader, not from this copy.
                    ESRI_GRID_FileHeader fileHeaderOld = Read_And_Return_ESRI_GRID_FileHeader(inputStreamReader);

                    // The first data line is the top row, so the row index counts down while lines
                    // are read in order.
                    for (int latGridi = this.FileHeader.NumRows - 1; latGridi >= 0; latGridi--)
                    {
                        // When the file has too few lines, threaded mode shows a message box and
                        // batch mode throws a ProcessException.
                        if ((fieldData = inputStreamReader.ReadLine()) == null)
                        {
                            if (m_UseThread)
                            {
                                CommonFunctions.ShowMessageBox_Error("Error numbers of rows in the file", GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
                            }
                            else
                                throw new frmBatch.ProcessException("Error numbers of rows in the file");
                        }

                        // Leading and trailing spaces are trimmed first, so only the spacing
                        // between values has to be single.
                        fieldDataSplit = fieldData.Trim().Split(splitter);
                        if (fieldDataSplit.Length == this.FileHeader.NumCols)
                        {
                            for (int longGridi = 0; longGridi < this.FileHeader.NumCols; longGridi++)
                            {
                                gridValue = fieldDataSplit[longGridi];
                                // Each cell is tested against its quarter's bounds and shifted to
                                // the quarter's own origin. In quarter 4 of a 7 by 5 grid, source
                                // cell [5, 3] lands at [2, 1].
                                switch (splitNumber)
                                {
                                    case 1:
                                        if (longGridi < cols_SplittMin && latGridi < rows_SplittMin)
                                        {
                                            newFileRecord[longGridi, latGridi] = gridValue;
                                        }
                                        break;
                                    case 2:
                                        if (longGridi >= cols_SplittMin && latGridi < rows_SplittMin)
                                            newFileRecord[longGridi - cols_SplittMin, latGridi] = gridValue;
                                        break;
                                    case 3:
                                        if (longGridi < cols_SplittMin && latGridi >= rows_SplittMin)
                                            newFileRecord[longGridi, latGridi - rows_SplittMin] = gridValue;
                                        break;
                                    case 4:
                                        if (longGridi >= cols_SplittMin && latGridi >= rows_SplittMin)
                                            newFileRecord[longGridi - cols_SplittMin, latGridi - rows_SplittMin] = gridValue;
                                        break;
                                    default:
                                        // Reached for a bad split number at the first row of the
                                        // right length. The catch below then shows or rethrows it.
                                        throw new Exception("Error: Wrong splitt number.");
                                }
                            }
                        }
                        else
                        {
                            // For a row of the wrong length, the message names the row counted
                            // from the top, starting at 0. In threaded mode reading goes on with
                            // the next line and that row's cells stay unset.
                            if (m_UseThread)
                            {
                                CommonFunctions.ShowMessageBox_Error("Error in row: " + rowi, GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
                            }
                            else
                                throw new frmBatch.ProcessException("Error in row: " + rowi);
                        }

                        rowi++;
                        if (m_UseThread)
                        {
                            if (j % 10000 == 0)
                            {
                                // Percent of rows done, taken from the same header object as
                                // FileHeader: 100 of 400 rows read gives 25.
                                num = (100 * rowi) / m_ESRI_GRID_FileHeader.NumRows;
                                progressStr = progressStrDataSplit + splitNumber.ToString() + ": " + num + "%";
                                m_form.Invoke(m_form.m_DelegateAddString, new object[] { progressStr });
                                System.Threading.Thread.Sleep(1);
                            }
                            // Cancel sets eventStopped and stops reading. The quarter is not
                            // written.
                            if (m_EventStop.WaitOne(0, true))
                            {
                                // The double grid from any earlier read is also cleared on stop.
                                m_ESRI_GRID_Records = null;
                                m_EventStopped.Set();
                                return;
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // Threaded mode reports any failure, including a missing file, in a message box
                // and returns without writing. Batch mode rethrows the original exception.
                if (m_UseThread)
                {
                    CommonFunctions.ShowMessageBox_Error("Error in Read_ESRI_GRID", GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
                    return;
                }
                throw;
            }
            #endregion

            // Null only for a split number outside 1 to 4. Any write error is shown by the
            // file-name overload.
            if (newFileRecord != null)
                Write_ESRI_GRID_File(newFileFullPath, newFileESRI_GRID_FileHeader, newFileRecord);
        }
        /// <summary>
        /// Loads the file into laserGRIDPoints as scaled LaserPoints, after first setting the
        /// static LaserData scale, offset and no-data value that the conversion depends on, so
        /// these steps must stay in this order. On a header or read failure the array is set to
        /// null and an exception is thrown. If the user chooses to split a large file, the four
        /// quarter files are written and the method returns with the array untouched.
        /// </summary>
        public void ReadInFileToLaserData(string filename, ref LaserPoint[,] laserGRIDPoints)
        {
            if (String.IsNullOrEmpty(filename))
            {
                laserGRIDPoints = null;
                throw new ArgumentNullException("fileName");
            }
            using (StreamReader a = new StreamReader(filename))
            {
                if (this.Read_ESRI_GRID_FileHeader(a))
                {
                    int numGridCells = FileHeader.NumCols * FileHeader.NumRows;
                    // Above 18,500,000 cells, for example 5000 by 4000 = 20,000,000, the user is
                    // offered a four-way split. Answering No carries on with the full load.
                    if (numGridCells > 18500000)
                    {
                        DialogResult DialogOK = MessageBox.Show("It is " + numGridCells.ToString() + "laserpoints in the file. Recomend that you split the file" + Environment.NewLine +
                            "Yes - Split the file in four parts." + Environment.NewLine +
                            "No - Try and hope.", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                        if (DialogOK == DialogResult.Yes)
                        {
                            // The reader is closed before splitting because each quarter opens the
                            // file again with its own reader.
                            a.Close();
                            for (int i = 1; i <= 4; i++)
                            {
                                SplitFileAndWriteToDisc(filename, i);
                            }
                            return;
                        }
                    }

                    // The same 0.01 scale is used for X, Y and Z and must be in place before the
                    // records are converted.
                    double oneMM = 0.01;
                    // The Scale of X, Y and Z
                    LaserData.LASERDATA_Z_SCALE = oneMM;
                    LaserData.LASERDATA_Y_SCALE = oneMM;
                    LaserData.LASERDATA_X_SCALE = oneMM;
                    
                    // The offset is given the center of the lower-left cell in either header form.
                    // A corner of 100 with cell size 2 gives 101, the same value a center header
                    // would state.
                    if(m_ESRI_GRID_FileHeader.IsLLCorner)
                        LaserData.setLaserDataOffsetFromMin(m_ESRI_GRID_FileHeader.XLL_Corner + (m_ESRI_GRID_FileHeader.CellSize / 2), m_ESRI_GRID_FileHeader.YLL_Corner + (m_ESRI_GRID_FileHeader.CellSize / 2), 0);
                    else
                        LaserData.setLaserDataOffsetFromMin(m_ESRI_GRID_FileHeader.XLL_Center, m_ESRI_GRID_FileHeader.YLL_Center, 0);
                    
                    // Each point's BaseGroundZ is later derived from this no-data value.
                    LaserData.Z_NO_VALUE = m_ESRI_GRID_FileHeader.NodataValue;

                    // Sized [columns, rows] from the header just read. The record reader either
                    // fills every cell or ends with a null array.
                    laserGRIDPoints = new LaserPoint[FileHeader.NumCols, FileHeader.NumRows];

                    // False means the stop event was seen, and that too ends in a null array and
                    // an exception.
                    if (!this.Read_ESRI_GRID_Records(a, ref laserGRIDPoints))
                    {
                        laserGRIDPoints = null;
                        throw new Exception();
                    }
                }
                else
                {
                    laserGRIDPoints = null;
                    throw new Exception();
                }
            }
        }
        /// <summary>
        /// Loads the file into the double grid m_ESRI_GRID_Records after setting the LaserData
        /// scale, offset and no-data value. Exceptions from the record reader are not caught here
        /// and reach the caller.
        /// </summary>
        public void Read(string filename)
        {
            if (String.IsNullOrEmpty(filename)) throw new ArgumentNullException("fileName");
            using (StreamReader a = new StreamReader(filename))
            {
                this.Read_ESRI_GRID_FileHeader(a);
                double oneMM = 0.01;
                // The Scale of X, Y and Z
                LaserData.LASERDATA_Z_SCALE = oneMM;
                LaserData.LASERDATA_Y_SCALE = oneMM;
                LaserData.LASERDATA_X_SCALE = oneMM;
                double minX;
                double minY;
                // With a corner header, minX is one cell right of the corner and minY lies NumRows
                // cells below it. With YLL_Corner 50, cell size 2 and 5 rows, minY is 40.
                if (m_ESRI_GRID_FileHeader.IsLLCorner)
                {
                    minX = m_ESRI_GRID_FileHeader.XLL_Corner + m_ESRI_GRID_FileHeader.CellSize;
                    minY = m_ESRI_GRID_FileHeader.YLL_Corner - (m_ESRI_GRID_FileHeader.CellSize * m_ESRI_GRID_FileHeader.NumRows);
                }
                else
                {
                    // With a center header, minY is NumRows - 1 cells below YLL_Center. With 50,
                    // cell size 2 and 5 rows, minY is 42.
                    minX = m_ESRI_GRID_FileHeader.XLL_Center;
                    minY = m_ESRI_GRID_FileHeader.YLL_Center - (m_ESRI_GRID_FileHeader.CellSize * (m_ESRI_GRID_FileHeader.NumRows - 1));
                }
                LaserData.setLaserDataOffsetFromMin(minX, minY, 0);
                LaserData.Z_NO_VALUE = m_ESRI_GRID_FileHeader.NodataValue;
                this.Read_ESRI_GRID_Records(a);
            }
        }

        /// <summary>
        /// Parses the six header lines into the stored header in a fixed order: ncols, nrows, two
        /// origin lines, cellsize, nodata_value. Keys must be all upper or all lower case, except
        /// nodata_value, which is matched in any case, and the value is everything after the first
        /// space. In threaded mode it returns false after a message, and in batch mode it throws
        /// ProcessException. With fewer lines in the stream, ReadLine returns null and the Contains
        /// call throws.
        /// </summary>
        public bool Read_ESRI_GRID_FileHeader(StreamReader stream)
        {
            ////filhuvud
            string currentValueInColumn = stream.ReadLine();

            if (currentValueInColumn.Contains("NCOLS") || currentValueInColumn.Contains("NCOLS".ToLower()))
                m_ESRI_GRID_FileHeader.NumCols = int.Parse(currentValueInColumn.Substring(currentValueInColumn.IndexOf(" ") + 1));
            else
            {
                if (m_UseThread)
                {
                    CommonFunctions.ShowMessageBox_Error("Error in filehead-NUMCOLS", GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
                    return false;
                }
                throw new frmBatch.ProcessException("Error in filehead-NUMCOLS");
            }

            currentValueInColumn = stream.ReadLine();
            if (currentValueInColumn.Contains("NROWS") || currentValueInColumn.Contains("NROWS".ToLower()))
                m_ESRI_GRID_FileHeader.NumRows = Int32.Parse(currentValueInColumn.Substring(currentValueInColumn.IndexOf(" ") + 1));
            else
            {
                if (m_UseThread)
                {
                    CommonFunctions.ShowMessageBox_Error("Error in filehead-NUMROWS", GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
                    return false;
                }
                throw new frmBatch.ProcessException("Error in filehead-NUMROWS");
            }

            // Either origin key may come on the third or fourth line, so X and Y can be in either
            // order. Each origin line sets IsLLCorner, so if the two lines disagree the fourth
            // line decides.
            currentValueInColumn = stream.ReadLine();
            if (currentValueInColumn.Contains("XLLCORNER") || currentValueInColumn.Contains("XLLCORNER".ToLower()))
            {
                m_ESRI_GRID_FileHeader.IsLLCorner = true;
                // Commas become points before parsing with the invariant culture, so "100,5" reads
                // as 100.5.
                m_ESRI_GRID_FileHeader.XLL_Corner = Double.Parse(currentValueInColumn.Substring(currentValueInColumn.IndexOf(" ") + 1).Replace(',', '.'), CultureInfo.InvariantCulture.NumberFormat);
            }
            else if (currentValueInColumn.Contains("XLLCENTER") || currentValueInColumn.Contains("XLLCENTER".ToLower()))
            {
                m_ESRI_GRID_FileHeader.IsLLCorner = false;
                m_ESRI_GRID_FileHeader.XLL_Center = Double.Parse(currentValueInColumn.Substring(currentValueInColumn.IndexOf(" ") + 1).Replace(',', '.'), CultureInfo.InvariantCulture.NumberFormat);
            }
            else if (currentValueInColumn.Contains("YLLCORNER") || currentValueInColumn.Contains("YLLCORNER".ToLower()))
            {
                m_ESRI_GRID_FileHeader.IsLLCorner = true;
                m_ESRI_GRID_FileHeader.YLL_Corner = Double.Parse(currentValueInColumn.Substring(currentValueInColumn.IndexOf(" ") + 1).Replace(',', '.'), CultureInfo.InvariantCulture.NumberFormat);
            }
            else if (currentValueInColumn.Contains("YLLCENTER") || currentValueInColumn.Contains("YLLCENTER".ToLower()))
            {
                m_ESRI_GRID_FileHeader.IsLLCorner = false;
                m_ESRI_GRID_FileHeader.YLL_Center = Double.Parse(currentValueInColumn.Substring(currentValueInColumn.IndexOf(" ") + 1).Replace(',', '.'), CultureInfo.InvariantCulture.NumberFormat);
            }
            else
            {                        
                if (m_UseThread)
                {
                    CommonFunctions.ShowMessageBox_Error("Error in filehead-missing XCORNER or YCORNER", GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
                    return false;
                }
                throw new frmBatch.ProcessException("Error in filehead-XCORNER or YCORNER");
            }

            currentValueInColumn = stream.ReadLine();
            if (currentValueInColumn.Contains("XLLCORNER") || currentValueInColumn.Contains("XLLCORNER".ToLower()))
            {
                m_ESRI_GRID_FileHeader.IsLLCorner = true;
                m_ESRI_GRID_FileHeader.XLL_Corner = Double.Parse(currentValueInColumn.Substring(currentValueInColumn.IndexOf(" ") + 1).Replace(',', '.'), CultureInfo.InvariantCulture.NumberFormat);
            }
            else if (currentValueInColumn.Contains("XLLCENTER") || currentValueInColumn.Contains("XLLCENTER".ToLower()))
            {
                m_ESRI_GRID_FileHeader.IsLLCorner = false;
                m_ESRI_GRID_FileHeader.XLL_Center = Double.Parse(currentValueInColumn.Substring(currentValueInColumn.IndexOf(" ") + 1).Replace(',', '.'), CultureInfo.InvariantCulture.NumberFormat);
            }
            else if (currentValueInColumn.Contains("YLLCORNER") || currentValueInColumn.Contains("YLLCORNER".ToLower()))
            {
                m_ESRI_GRID_FileHeader.IsLLCorner = true;
                m_ESRI_GRID_FileHeader.YLL_Corner = Double.Parse(currentValueInColumn.Substring(currentValueInColumn.IndexOf(" ") + 1).Replace(',', '.'), CultureInfo.InvariantCulture.NumberFormat);
            }
            else if (currentValueInColumn.Contains("YLLCENTER") || currentValueInColumn.Contains("YLLCENTER".ToLower()))
            {
                m_ESRI_GRID_FileHeader.IsLLCorner = false;
                m_ESRI_GRID_FileHeader.YLL_Center = Double.Parse(currentValueInColumn.Substring(currentValueInColumn.IndexOf(" ") + 1).Replace(',', '.'), CultureInfo.InvariantCulture.NumberFormat);
            }
            else
            {
                if (m_UseThread)
                {
                    CommonFunctions.ShowMessageBox_Error("Error in filehead-YCORNER or XCORNER", GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
                    return false;
                }
                throw new frmBatch.ProcessException("Error in filehead-YCORNER or XCORNER");
            }

            currentValueInColumn = stream.ReadLine();
            // Unlike the other keys, a missing cellsize shows a message box and returns false even
            // in batch mode.
            if (currentValueInColumn.Contains("CELLSIZE") || currentValueInColumn.Contains("CELLSIZE".ToLower()))
                m_ESRI_GRID_FileHeader.CellSize = Double.Parse(currentValueInColumn.Substring(currentValueInColumn.IndexOf(" ") + 1).Replace(',', '.'), CultureInfo.InvariantCulture.NumberFormat);
            else
            {
                CommonFunctions.ShowMessageBox_Error("Error in filehead-CELLSIZE", GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
                return false;
            }

            currentValueInColumn = stream.ReadLine();
            // Matched after upper-casing, so "NoData_Value" is also accepted here.
            if (currentValueInColumn.ToUpper().Contains("NODATA_VALUE"))
                m_ESRI_GRID_FileHeader.NodataValue = Double.Parse(currentValueInColumn.Substring(currentValueInColumn.IndexOf(" ") + 1).Replace(',', '.'), CultureInfo.InvariantCulture.NumberFormat);
            else
            {
                if (m_UseThread)
                {
                    CommonFunctions.ShowMessageBox_Error("Error in filehead-NODATAVALUE", GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
                    return false;
                }
                throw new frmBatch.ProcessException("Error in filehead-NODATAVALUE");
            }
            return true;
        }

        /// <summary>
        /// Same parse as Read_ESRI_GRID_FileHeader, but into a new header that is returned, leaving
        /// FileHeader untouched, and with no UI: every bad line throws a plain Exception. The split
        /// code uses it only to move past the header.
        /// </summary>
        public ESRI_GRID_FileHeader Read_And_Return_ESRI_GRID_FileHeader(StreamReader stream)
        {
            ESRI_GRID_FileHeader fileHeader = new ESRI_GRID_FileHeader();

            ////filhuvud
            string currentValueInColumn = stream.ReadLine();

            if (currentValueInColumn.Contains("NCOLS") || currentValueInColumn.Contains("NCOLS".ToLower()))
                fileHeader.NumCols = int.Parse(currentValueInColumn.Substring(currentValueInColumn.IndexOf(" ") + 1));
            else
            {
                throw new Exception("Error in filehead-NUMCOLS");
            }

            currentValueInColumn = stream.ReadLine();
            if (currentValueInColumn.Contains("NROWS") || currentValueInColumn.Contains("NROWS".ToLower()))
                fileHeader.NumRows = Int32.Parse(currentValueInColumn.Substring(currentValueInColumn.IndexOf(" ") + 1));
            else
            {
                throw new Exception("Error in filehead-NUMROWS");
            }

            currentValueInColumn = stream.ReadLine();
            if (currentValueInColumn.Contains("XLLCORNER") || currentValueInColumn.Contains("XLLCORNER".ToLower()))
            {
                fileHeader.IsLLCorner = true;
                fileHeader.XLL_Corner = Double.Parse(currentValueInColumn.Substring(currentValueInColumn.IndexOf(" ") + 1).Replace(',', '.'), CultureInfo.InvariantCulture.NumberFormat);
            }
            else if (currentValueInColumn.Contains("XLLCENTER") || currentValueInColumn.Contains("XLLCENTER".ToLower()))
            {
                fileHeader.IsLLCorner = false;
                fileHeader.XLL_Center = Double.Parse(currentValueInColumn.Substring(currentValueInColumn.IndexOf(" ") + 1).Replace(',', '.'), CultureInfo.InvariantCulture.NumberFormat);
            }
            else if (currentValueInColumn.Contains("YLLCORNER") || currentValueInColumn.Contains("YLLCORNER".ToLower()))
            {
                fileHeader.IsLLCorner = true;
                fileHeader.YLL_Corner = Double.Parse(currentValueInColumn.Substring(currentValueInColumn.IndexOf(" ") + 1).Replace(',', '.'), CultureInfo.InvariantCulture.NumberFormat);
            }
            else if (currentValueInColumn.Contains("YLLCENTER") || currentValueInColumn.Contains("YLLCENTER".ToLower()))
            {
                fileHeader.IsLLCorner = false;
                fileHeader.YLL_Center = Double.Parse(currentValueInColumn.Substring(currentValueInColumn.IndexOf(" ") + 1).Replace(',', '.'), CultureInfo.InvariantCulture.NumberFormat);
            }
            else
            {
                throw new Exception("Error in filehead-YLLCORNER, XLLCORNER, YLLCENTER or XLLCENTER is missing");
            }

            currentValueInColumn = stream.ReadLine();
            if (currentValueInColumn.Contains("XLLCORNER") || currentValueInColumn.Contains("XLLCORNER".ToLower()))
            {
                fileHeader.IsLLCorner = true;
                fileHeader.XLL_Corner = Double.Parse(currentValueInColumn.Substring(currentValueInColumn.IndexOf(" ") + 1).Replace(',', '.'), CultureInfo.InvariantCulture.NumberFormat);
            }
            else if (currentValueInColumn.Contains("XLLCENTER") || currentValueInColumn.Contains("XLLCENTER".ToLower()))
            {
                fileHeader.IsLLCorner = false;
                fileHeader.XLL_Center = Double.Parse(currentValueInColumn.Substring(currentValueInColumn.IndexOf(" ") + 1).Replace(',', '.'), CultureInfo.InvariantCulture.NumberFormat);
            }
            else if (currentValueInColumn.Contains("YLLCORNER") || currentValueInColumn.Contains("YLLCORNER".ToLower()))
            {
                fileHeader.IsLLCorner = true;
                fileHeader.YLL_Corner = Double.Parse(currentValueInColumn.Substring(currentValueInColumn.IndexOf(" ") + 1).Replace(',', '.'), CultureInfo.InvariantCulture.NumberFormat);
            }
            else if (currentValueInColumn.Contains("YLLCENTER") || currentValueInColumn.Contains("YLLCENTER".ToLower()))
            {
                fileHeader.IsLLCorner = false;
                fileHeader.YLL_Center = Double.Parse(currentValueInColumn.Substring(currentValueInColumn.IndexOf(" ") + 1).Replace(',', '.'), CultureInfo.InvariantCulture.NumberFormat);
            }
            else
            {
                throw new Exception("Error in filehead-YLLCORNER, XLLCORNER, YLLCENTER or XLLCENTER is missing");
            }

            currentValueInColumn = stream.ReadLine();
            if (currentValueInColumn.Contains("CELLSIZE") || currentValueInColumn.Contains("CELLSIZE".ToLower()))
                fileHeader.CellSize = Double.Parse(currentValueInColumn.Substring(currentValueInColumn.IndexOf(" ") + 1).Replace(',', '.'), CultureInfo.InvariantCulture.NumberFormat);
            else
            {
                throw new Exception("Error in filehead-CELLSIZE");
            }

            currentValueInColumn = stream.ReadLine();
            if (currentValueInColumn.ToUpper().Contains("NODATA_VALUE"))
                fileHeader.NodataValue = Double.Parse(currentValueInColumn.Substring(currentValueInColumn.IndexOf(" ") + 1).Replace(',', '.'), CultureInfo.InvariantCulture.NumberFormat);
            else
            {
                throw new Exception("Error in filehead-NODATAVALUE");
            }

            return fileHeader;
        }


        /// <summary>
        /// Return true if the records are read presently.
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="laserGRIDPoints"></param>
        /// <returns></returns>
        private bool Read_ESRI_GRID_Records(StreamReader stream, ref LaserPoint[,] laserGRIDPoints)
        {
            // Process input file
            int j = 0;
            long num = 0;
            string progressStr;
            string progressStrData = GeneralClient.GetLedText(GeneralClient.Application, "ESRI_GRIDFile", "Read_Geometry", GeneralClient.UserLanguage);
            string fieldData;
            string[] fieldDataSplit;
            char[] splitter = { EXSPECTED_DATA_SPLITTER };
            int rowi = 0;

            // Every failure inside, including a short file, a wrong row length, a bad number or a
            // UI call, is wrapped in one Exception whose message starts with "Error in
            // Read_ESRI_GRID." and the array is set to null.
            try
            {
                double x;
                double y;
                double z;
                int grid_x;
                int grid_y;
                int grid_z;
                LaserPoint laserPoint;

                // Lines run top row first, so the row index counts down from NumRows - 1.
                for (int latGridi = this.FileHeader.NumRows - 1; latGridi >= 0; latGridi--)
                {
                    if ((fieldData = stream.ReadLine()) == null)
                    {
                        laserGRIDPoints = null;
                        throw new Exception("Error numbers of rows in the file");
                    }

                    fieldDataSplit = fieldData.Trim().Split(splitter);
                    if (fieldDataSplit.Length == this.FileHeader.NumCols)
                    {
                        for (int longGridi = 0; longGridi < m_ESRI_GRID_FileHeader.NumCols; longGridi++)
                        {
                            // Each point gets its cell's center. With a corner at x 100, cell size
                            // 2 and column 3, x is 100 + 6 + 1 = 107, and a center header gives
                            // the center directly, so column 3 from 101 is also 107.
                            if (m_ESRI_GRID_FileHeader.IsLLCorner)
                            {
                                x = m_ESRI_GRID_FileHeader.XLL_Corner + (m_ESRI_GRID_FileHeader.CellSize * longGridi) + (m_ESRI_GRID_FileHeader.CellSize / 2);
                                y = m_ESRI_GRID_FileHeader.YLL_Corner + (m_ESRI_GRID_FileHeader.CellSize * latGridi) + (m_ESRI_GRID_FileHeader.CellSize / 2);
                            }
                            else
                            {
                                x = m_ESRI_GRID_FileHeader.XLL_Center + (m_ESRI_GRID_FileHeader.CellSize * longGridi);
                                y = m_ESRI_GRID_FileHeader.YLL_Center + (m_ESRI_GRID_FileHeader.CellSize * latGridi);
                            }
                            // Commas are turned into points, so "12,34" reads as 12.34. A
                            // non-numeric field throws and ends the read.
                            z = Double.Parse(fieldDataSplit[longGridi].Replace(",", "."), CultureInfo.InvariantCulture);

                            // The conversion uses the static scale and offsets set by the caller
                            // beforehand.
                            grid_x = CommonFunctions.GetScaleInt(x, LaserData.LASERDATA_X_SCALE, LaserData.LASERDATA_X_OFFSET);
                            grid_y = CommonFunctions.GetScaleInt(y, LaserData.LASERDATA_Y_SCALE, LaserData.LASERDATA_Y_OFFSET);
                            grid_z = CommonFunctions.GetScaleInt(z, LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET);

                             laserPoint = new LaserPoint(grid_x, grid_y, grid_z);
                             // Every point gets the same scaled no-data value as its BaseGroundZ.
                             laserPoint.BaseGroundZ = CommonFunctions.GetScaleInt(LaserData.Z_NO_VALUE, LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET);
                             laserPoint.IsHeightComplementedPoint = false;

                            laserGRIDPoints[longGridi, latGridi] = laserPoint;
                        }
                    }
                    else
                    {
                        laserGRIDPoints = null;
                        // j counts rows already read, so 0 means the first line after the header.
                        throw new Exception("Error in row: " + j.ToString() + " Missmatch number of columns.");
                    }

                    j++;
                    if (m_UseThread)
                    {
                        if (rowi % 10000 == 0)
                        {
                            // Percent of rows done: 100 of 400 gives 25.
                            num = (100 * j) / m_ESRI_GRID_FileHeader.NumRows;
                            progressStr = progressStrData + num + "%";
                            m_form.Invoke(m_form.m_DelegateAddString, new object[] { progressStr });
                            System.Threading.Thread.Sleep(1);
                        }
                        // On stop the array keeps the rows read so far, and the caller turns the
                        // false result into a null array.
                        if (m_EventStop.WaitOne(0, true))
                        {
                            m_ESRI_GRID_Records = null;
                            m_EventStopped.Set();
                            return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                laserGRIDPoints = null;
                throw new Exception("Error in Read_ESRI_GRID. " + ex.Message, ex);
            }
            return true;
        }

        /// <summary>
        /// Måste ha en try catch runt sig.
        /// Return true if the records are read presently.
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        private bool Read_ESRI_GRID_Records(StreamReader stream)
        {
            // Sized from the stored header, replacing any earlier grid. Unlike the point reader,
            // an exception leaves this partly filled array in place.
            m_ESRI_GRID_Records = new double[m_ESRI_GRID_FileHeader.NumCols, m_ESRI_GRID_FileHeader.NumRows];

            // Process input file
            int j = 0;
            long num = 0;
            string progressStr;
            string progressStrData = GeneralClient.GetLedText(GeneralClient.Application, "ESRI_GRIDFile", "Read_Geometry", GeneralClient.UserLanguage);
            string fieldData;
            string[] fieldDataSplit;
            char[] splitter = { EXSPECTED_DATA_SPLITTER };
            int rowi = 0;

            for (int latGridi = m_ESRI_GRID_FileHeader.NumRows - 1; latGridi >= 0; latGridi--)
            {
                if ((fieldData = stream.ReadLine()) == null)
                {
                    throw new Exception("Error numbers of rows in the file");
                }

                fieldDataSplit = fieldData.Trim().Split(splitter);
                if (fieldDataSplit.Length == this.FileHeader.NumCols)
                {
                    for (int longGridi = 0; longGridi < m_ESRI_GRID_FileHeader.NumCols; longGridi++)
                    {
                        // Cells go to [column, row], with the row counting down from the top line,
                        // the same layout the double writer reads back out.
                        m_ESRI_GRID_Records[longGridi, latGridi] = Double.Parse(fieldDataSplit[longGridi].Replace(",", "."), CultureInfo.InvariantCulture);
                    }
                }
                else
                {
                    // Thrown straight to the caller, because this overload has no catch of its
                    // own.
                    throw new Exception("Error in row: " + j.ToString());
                }

                j++;
                if (m_UseThread)
                {
                    if (rowi % 10000 == 0)
                    {
                        num = (100 * j) / m_ESRI_GRID_FileHeader.NumRows;
                        progressStr = progressStrData + num + "%";
                        m_form.Invoke(m_form.m_DelegateAddString, new object[] { progressStr });
                        System.Threading.Thread.Sleep(1);
                    }
                    if (m_EventStop.WaitOne(0, true))
                    {
                        m_ESRI_GRID_Records = null;
                        m_EventStopped.Set();
                        return false;
                    }
                }
            }

            return true;
        }
        
        /// <summary>
        /// Both corner and center origins are filled, with the center half a cell in from the
        /// corner: GRIDXMin 100 and GRIDSize 2 give a center of 101. IsLLCorner and NodataValue are
        /// not set here and keep the values a new header starts with.
        /// </summary>
        private ESRI_GRID_FileHeader create_ESRI_GRID_FileHeader(LaserGRID laserGRID)
        {
            ESRI_GRID_FileHeader fileHeader = new ESRI_GRID_FileHeader();

            fileHeader.NumCols = laserGRID.NumberOfColumns;
            fileHeader.NumRows = laserGRID.NumberOfRows;
            fileHeader.XLL_Corner = laserGRID.GRIDXMin;
            fileHeader.YLL_Corner = laserGRID.GRIDYMin;
            fileHeader.XLL_Center = laserGRID.GRIDXMin + laserGRID.GRIDSize / 2;
            fileHeader.YLL_Center = laserGRID.GRIDYMin + laserGRID.GRIDSize / 2;
            fileHeader.CellSize = laserGRID.GRIDSize;

            return fileHeader;
        }
        /// <summary>
        /// Converts the Z of each point back to a real height with the static Z scale and offset.
        /// The first dimension stays first, so the result has the input's layout, and the writer
        /// treats that first dimension as columns.
        /// </summary>
        private double[,] create_ESRI_GRID_Records(LaserPoint[,] laserPointsGRID)
        {
            int numRows = laserPointsGRID.GetLength(0);
            int numCols = laserPointsGRID.GetLength(1);
            double[,] records = new double[numRows, numCols];

            for (int rowi = 0; rowi < numRows; rowi++)
            {
                for (int colj = 0; colj < numCols; colj++)
                {
                    records[rowi, colj] = CommonFunctions.GetUnscaleDouble(laserPointsGRID[rowi, colj].Z, LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET);
                }
            }
            return records;
        }
    }
}
