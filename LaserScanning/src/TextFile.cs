/*
 * Converts between whitespace-separated point text files and LaserPoint collections. Reading
 * parses each non-blank line into a TextPoint, with the line layout chosen from the current file's
 * extension. ReadInFileToLaserData then takes the X/Y extents, sets the shared static LaserData
 * scales and offsets, decides from the first point which LAS attributes exist, and builds scaled
 * integer LaserPoints. Writing goes through Write or WriteGRID, which store the LaserData and
 * points in fields before WritePoints formats each point. Instances built with the threaded
 * constructor post progress text to the form and poll a stop event after every line or point.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Reflection;


namespace LaserScanning
{



    public class TextFile
    {

        #region VARIABLES

        /// <summary>
        /// True only after the three-argument constructor. It gates every form message and
        /// stop-event check, so with the default constructor m_EventStop, m_EventStopped and m_form
        /// stay null and are never touched.
        /// </summary>
        private bool m_UseThread;

        private string[] m_ColumnNames;
        /// <summary>
        /// Its extension picks the line parser in the TextPoint ReadPoints overload, so it must be
        /// set before that overload runs.
        /// </summary>
        private FileInfo m_FileInfo;
        private string m_Filepath;
        /// <summary>
        /// The denominator of the read progress percent. ReadInFileToLaserData sets it to each
        /// file's byte length before that file is read.
        /// </summary>
        private long m_FileLength;
        private int m_LineLength;
        private LaserData m_LaserData;
        /// <summary>
        /// Receives parsed points from the LaserPoint ReadPoints overload only when
        /// m_ReadDirectToLaserData is false. That overload clears it at its start.
        /// </summary>
        private Collection<TextPoint> m_TextPoints = new Collection<TextPoint>();
        /// <summary>
        /// The points WritePoints(StreamWriter) iterates. Write and WriteGRID set it, so it must be
        /// assigned before either public WritePoints overload is called.
        /// </summary>
        private Collection<LaserPoint> m_LaserPoints;

        /// <summary>
        /// GetMaxMin fills the X and Y minima and maxima, and the minima feed the LaserData
        /// offsets. The Z pair is not filled anywhere in this class.
        /// </summary>
        private double mXmin;
        private double mXmax;
        private double mYmin;
        private double mYmax;
        private double mZmin;
        private double mZmax;
        /// <summary>
        /// Chooses, in the LaserPoint ReadPoints overload, between building LaserPoints at once and
        /// keeping TextPoints in m_TextPoints. Every assignment in this class sets it true.
        /// </summary>
        private bool m_ReadDirectToLaserData = true;
        /// <summary>
        /// Polled with a zero timeout, so checking it never blocks the reading or writing loop.
        /// </summary>
        private System.Threading.ManualResetEvent m_EventStop;
        /// <summary>
        /// Set by a loop that leaves early because of the stop request, as the signal that it has
        /// stopped.
        /// </summary>
        private System.Threading.ManualResetEvent m_EventStopped;
        /// <summary>
        /// Status strings go through Invoke on this form's m_DelegateAddString, so they run on the
        /// form's own thread.
        /// </summary>
        private frmMain m_form;
        #endregion

        #region PROPERTIES

        /// <summary>
        /// Unthreaded use: no progress messages, no stop polling, and read errors come out as
        /// frmBatch.ProcessException carrying the line number.
        /// </summary>
        public TextFile()
        {
            m_UseThread = false;
        }

        /// <summary>
        /// Threaded use: both events and the form must be non-null, because every loop polls
        /// eventStop and sends progress through the form.
        /// </summary>
        public TextFile(System.Threading.ManualResetEvent eventStop, System.Threading.ManualResetEvent eventStopped, frmMain form)
        {
            m_UseThread = true;
            m_EventStop = eventStop;
            m_EventStopped = eventStopped;
            m_form = form;
        }

        public Collection<TextPoint> TextPoints
        {
            get { return m_TextPoints; }
            set { m_TextPoints = value; }
        }

        public string[] ColumnNames
        {
            get { return m_ColumnNames; }
            set { m_ColumnNames = value; }
        }

        public string FilePath
        {
            get { return m_Filepath; }
            set { m_Filepath = value; }
        }

        public long FileLength
        {
            get { return m_FileLength; }
            set { m_FileLength = value; }
        }

        #endregion

        #region READ



        /// <summary>
        /// Order matters here: all lines are parsed first, then the extents are taken, then the
        /// static scales and offsets are set, and only then are LaserPoints built, because the
        /// conversion reads those static values. The results are appended to laserPoints.
        /// </summary>
        public void ReadInFileToLaserData(string fileName, ref Collection<LaserPoint> laserPoints, ref bool[] isExtendetWithLAS)
        {
            m_ReadDirectToLaserData = true;
            m_FileLength = new FileInfo(fileName).Length;
            m_FileInfo = new FileInfo(fileName);

            Collection<TextPoint> textPoints = new Collection<TextPoint>();
            ReadInFileToTextPoints(fileName, ref textPoints);
            // After a stop, ReadPoints has already cleared textPoints and set the stopped event.
            // Returning here keeps the code from indexing textPoints[0] in an empty collection.
            if (m_UseThread && m_EventStop.WaitOne(0, true)) return;

            CommonFunctions.GetMaxMin(textPoints, ref mXmax, ref mXmin, ref mYmax, ref mYmin);

            // The same 0.01 step is used on all three axes and is written to static fields, so it
            // affects every later conversion that reads LaserData scales.
            double scale = 0.01;
            LaserData.LASERDATA_Z_SCALE = scale;
            LaserData.LASERDATA_Y_SCALE = scale;
            LaserData.LASERDATA_X_SCALE = scale;
            LaserData.setLaserDataOffsetFromMin(mXmin, mYmin, 0);

            // Presence is judged from the first point only, and NO_VALUE there marks the attribute
            // absent for the whole set. Slots 0–3 are intensity, return number, number of returns
            // and class, so the array needs at least four entries. An empty file makes
            // textPoints[0] throw.
            if (textPoints[0].Intensity == LaserData.NO_VALUE) isExtendetWithLAS[0] = false; else isExtendetWithLAS[0] = true;
            if (textPoints[0].ReturnNumber == LaserData.NO_VALUE) isExtendetWithLAS[1] = false; else isExtendetWithLAS[1] = true;
            if (textPoints[0].NumberOfReturns == LaserData.NO_VALUE) isExtendetWithLAS[2] = false; else isExtendetWithLAS[2] = true;
            if (textPoints[0].PointClass == LaserData.NO_VALUE) isExtendetWithLAS[3] = false; else isExtendetWithLAS[3] = true;

            CreateLaserPointsFromTextPoints(textPoints, ref laserPoints, isExtendetWithLAS);

        }

        /// <summary>
        /// Reads all files into one shared TextPoint list, so the extents and the presence flags
        /// cover the combined set.
        /// </summary>
        public void ReadInFileToLaserData(string[] fileNames, ref Collection<LaserPoint> laserPoints, ref bool[] isExtendetWithLAS)
        {
            m_ReadDirectToLaserData = true;

            Collection<TextPoint> textPoints = new Collection<TextPoint>();
            foreach (string fileName in fileNames)
            {
                // Both are reset per file, so each file's progress uses its own length and its own
                // extension chooses its parser.
                m_FileLength = new FileInfo(fileName).Length;
                m_FileInfo = new FileInfo(fileName);
                ReadInFileToTextPoints(fileName, ref textPoints);
                if (m_UseThread && m_EventStop.WaitOne(0, true)) return;
            }

            CommonFunctions.GetMaxMin(textPoints, ref mXmax, ref mXmin, ref mYmax, ref mYmin);



            double scale = 0.01;
            LaserData.LASERDATA_Z_SCALE = scale;
            LaserData.LASERDATA_Y_SCALE = scale;
            LaserData.LASERDATA_X_SCALE = scale;
            LaserData.setLaserDataOffsetFromMin(mXmin, mYmin, 0);

            if (textPoints[0].Intensity == LaserData.NO_VALUE) isExtendetWithLAS[0] = false; else isExtendetWithLAS[0] = true;
            if (textPoints[0].ReturnNumber == LaserData.NO_VALUE) isExtendetWithLAS[1] = false; else isExtendetWithLAS[1] = true;
            if (textPoints[0].NumberOfReturns == LaserData.NO_VALUE) isExtendetWithLAS[2] = false; else isExtendetWithLAS[2] = true;
            if (textPoints[0].PointClass == LaserData.NO_VALUE) isExtendetWithLAS[3] = false; else isExtendetWithLAS[3] = true;

            CreateLaserPointsFromTextPoints(textPoints, ref laserPoints, isExtendetWithLAS);
        }

        /// <summary>
        /// Checks the name, posts the start message, opens a reader and hands it to ReadPoints.
        /// ReadPoints closes the reader when it reaches the end of the file or when it fails in
        /// threaded mode.
        /// </summary>
        private void ReadInFileToTextPoints(string fileName, ref Collection<TextPoint> textPoints)
        {

            if (string.IsNullOrEmpty(fileName))
                throw new ArgumentNullException("fileName");

            string mess;
            if (m_UseThread)
            {
                mess = GeneralClient.GetLedText(GeneralClient.Application, "TextFile", "Read_Read", GeneralClient.UserLanguage);
                m_form.Invoke(m_form.m_DelegateAddString, new object[] { mess });
            }

            StreamReader stream = new StreamReader(fileName);

            ReadPoints(stream, ref textPoints);
        }

        /// <summary>
        /// Reads all the points from the specified stream into the
        /// specified collection.
        /// </summary>
        /// <param name="stream">The stream to read the points from.</param>
        /// <param name="textPoints">The collection receiving the points.</param>
        public void ReadPoints(StreamReader stream, ref Collection<TextPoint> textPoints)
        {
            // Counts every physical line, blank ones included, so the 1-based number in an error
            // message matches the file.
            int linenumber = 0;
            long lengthTotalLines = 0;
            long ledPercent = 0;

            try
            {
                string line, message;
                while ((line = stream.ReadLine()) != null)
                {
                    linenumber++;


                    // Only truly empty lines are skipped. A line holding only spaces reaches the
                    // parser, where parseTextPoint and parseCzechTextPoint find no tokens and
                    // throw.
                    if (line == "") continue;

                    else
                    {

                        // The layout is chosen from m_FileInfo's extension, so m_FileInfo must be
                        // set before this call. The comparison ignores case, as the file's reader
                        // was chosen the same way.
                        if (m_FileInfo.Extension.ToLowerInvariant() == ".czechxyz")
                        {
                            // The cast holds for readers opened from a file name, as in
                            // ReadInFileToTextPoints. Its Name is the path whose suffix sets the
                            // point class.
                            FileStream fs = (FileStream)stream.BaseStream;
                            textPoints.Add(this.parseCzechTextPoint(line, fs.Name));
                        }
                        else if (m_FileInfo.Extension.ToLowerInvariant() == ".esttxt") textPoints.Add(this.parseEstoniaTextPoint(line));
                        else textPoints.Add(this.parseTextPoint(line));

                        if (m_UseThread)
                        {
                            // Counts characters without line terminators against the file length
                            // in bytes. Example: after 2,500,000 characters of a 10,000,000-byte
                            // file, 100 * 2,500,000 / 10,000,000 gives 25, using integer division.
                            lengthTotalLines += line.Length;

                            if (linenumber % 10000 == 0)
                            {
                                ledPercent = 100 * lengthTotalLines / m_FileLength;
                                message = GeneralClient.GetLedText(GeneralClient.Application, "TextFile", "Read_Point", GeneralClient.UserLanguage) + ledPercent.ToString() + "%";
                                m_form.Invoke(m_form.m_DelegateAddString, new object[] { message });
                                // Sleeps for one millisecond after each progress message.
                                System.Threading.Thread.Sleep(1);
                            }

                            // On a stop request the points collected so far are discarded, so the
                            // caller sees an empty list, and the stopped event is set before
                            // returning.
                            if (m_EventStop.WaitOne(0, true))
                            {
                                textPoints.Clear();
                                m_EventStopped.Set();
                                return;
                            }

                        }

                    }

                }
                stream.Close();

            }
            catch (Exception ex)
            {
                // In threaded mode, the message box shows the original message and the line
                // number, then a bare IOException is thrown without the inner exception. In batch
                // mode the original becomes the inner exception. Errors already raised by the
                // Czech or Estonian parsers are caught again here.
                if (m_UseThread)
                {
                    MessageBox.Show(ex.Message + " Error on line: " + linenumber.ToString());
                    stream.Close();
                    throw new System.IO.IOException();
                }
                else throw new frmBatch.ProcessException("Error on line: " + linenumber.ToString(), ex);
            }
        }

        /// <summary>
        /// Appends to laserPoints without clearing it. Coordinates and BaseGroundZ are scaled with
        /// the static LaserData scale and offset, and each LAS attribute is copied only when its
        /// flag is set. The return bits need both flag 1 and flag 2.
        /// </summary>
        private void CreateLaserPointsFromTextPoints(Collection<TextPoint> textPoints, ref Collection<LaserPoint> laserPoints, bool[] isExtendetWithLAS)
        {
            LaserPoint lp;
            foreach (TextPoint tp in textPoints)
            {
                lp = new LaserPoint(CommonFunctions.GetScaleInt(tp.X, LaserData.LASERDATA_X_SCALE, LaserData.LASERDATA_X_OFFSET),
                    CommonFunctions.GetScaleInt(tp.Y, LaserData.LASERDATA_Y_SCALE, LaserData.LASERDATA_Y_OFFSET),
                    CommonFunctions.GetScaleInt(tp.Z, LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET));

                lp.BaseGroundZ = CommonFunctions.GetScaleInt(LaserData.Z_NO_VALUE, LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET);

                if (isExtendetWithLAS[0]) lp.Intensity = tp.Intensity;
                if (isExtendetWithLAS[1] && isExtendetWithLAS[2]) lp.setDifferentBitNumber(tp.ReturnNumber, tp.NumberOfReturns, 0, 0);
                if (isExtendetWithLAS[3]) lp.setClassificationBitField(tp.PointClass, 0, 0, 0);

                lp.IsHeightComplementedPoint = false;
                laserPoints.Add(lp);
            }
            string mess;
            if (m_UseThread)
            {
                // The count is laserPoints.Count, which includes any points the list held before
                // this call.
                mess = GeneralClient.GetLedText(GeneralClient.Application, "TextFile", "Read_Ready", GeneralClient.UserLanguage) + laserPoints.Count;
                m_form.Invoke(m_form.m_DelegateAddString, new object[] { mess });
            }
        }


        /// <summary>
        /// Uses the LaserPoint ReadPoints overload, which always parses with parseTextPoint
        /// whatever the extension. Any failure, including the IOException that ReadPoints throws in
        /// threaded mode, shows an error box and becomes a new bare IOException.
        /// </summary>
        public void Read(string fileName, ref Collection<LaserPoint> laserPoints)
        {
            if (string.IsNullOrEmpty(fileName))
                throw new ArgumentNullException("fileName");

            string mess;
            if (m_UseThread)
            {
                mess = GeneralClient.GetLedText(GeneralClient.Application, "TextFile", "Read_Read", GeneralClient.UserLanguage);
                m_form.Invoke(m_form.m_DelegateAddString, new object[] { mess });
            }
            StreamReader stream;
            m_LineLength = 29;

            m_FileInfo = new FileInfo(fileName);

            try
            {
                stream = new StreamReader(fileName);
                ReadPoints(stream, ref laserPoints);
            }
            catch
            {
                CommonFunctions.ShowMessageBox_Error("Invalid texfile format", GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);
                throw new System.IO.IOException();
            }
            finally
            {
            }

            if (m_UseThread)
            {
                // Reports m_TextPoints.Count, the points ReadPoints kept as TextPoints rather than
                // converted to LaserPoints.
                mess = GeneralClient.GetLedText(GeneralClient.Application, "TextFile", "Read_Ready", GeneralClient.UserLanguage) + m_TextPoints.Count;
                m_form.Invoke(m_form.m_DelegateAddString, new object[] { mess });
            }
        }
        /// <summary>
        /// Reads all the points from the specified stream into the
        /// specified collection.
        /// </summary>
        /// <param name="stream">The stream to read the points from.</param>
        /// <param name="laserPoints">The collection receiving the points.</param>
        public void ReadPoints(StreamReader stream, ref Collection<LaserPoint> laserPoints)
        {
            // Unlike CreateLaserPointsFromTextPoints, the direct branch copies all four attributes
            // without checking presence. A three-column line therefore stores NO_VALUE in
            // intensity, return bits and class.
            int linenumber = 0;
            long lengthTotalLines = 0;
            long ledPercent = 0;
            m_TextPoints.Clear();
            LaserPoint lp;
            TextPoint tp;
            try
            {
                string line, message;
                while ((line = stream.ReadLine()) != null)
                {
                    linenumber++;


                    if (line == "") continue;

                    else
                    {
                        tp = this.parseTextPoint(line);

                        if (m_ReadDirectToLaserData)
                        {
                            lp = new LaserPoint(CommonFunctions.GetScaleInt(tp.X, LaserData.LASERDATA_X_SCALE, LaserData.LASERDATA_X_OFFSET),
                                                CommonFunctions.GetScaleInt(tp.Y, LaserData.LASERDATA_Y_SCALE, LaserData.LASERDATA_Y_OFFSET), 
                                                CommonFunctions.GetScaleInt(tp.Z, LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET));

                            lp.BaseGroundZ = CommonFunctions.GetScaleInt(LaserData.Z_NO_VALUE, LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET);
                            lp.Intensity = tp.Intensity;
                            lp.setDifferentBitNumber(tp.ReturnNumber, tp.NumberOfReturns, 0, 0);
                            lp.setClassificationBitField(tp.PointClass, 0, 0, 0);
                            lp.IsHeightComplementedPoint = false;
                            laserPoints.Add(lp);
                        }
                        else m_TextPoints.Add(tp);

                     
                        if (m_UseThread)
                        {
                            lengthTotalLines += line.Length;

                            if (linenumber % 10000 == 0)
                            {
                                ledPercent = 100 * lengthTotalLines / m_FileLength;
                                message = GeneralClient.GetLedText(GeneralClient.Application, "TextFile", "Read_Point", GeneralClient.UserLanguage) + ledPercent.ToString() + "%";
                                m_form.Invoke(m_form.m_DelegateAddString, new object[] { message });
                                System.Threading.Thread.Sleep(1);
                            }

                            if (m_EventStop.WaitOne(0, true))
                            {
                                // Clears the caller's whole list, so points that were in it before
                                // this call are removed too.
                                laserPoints.Clear();
                                m_TextPoints.Clear();
                                m_EventStopped.Set();
                                return;
                            }

                        }

                    }

                }
                stream.Close();

            }
            catch (Exception ex)
            {
                if (m_UseThread)
                {
                    MessageBox.Show(ex.Message + " Error on line: " + linenumber.ToString());
                    stream.Close();
                    throw new System.IO.IOException();
                }
                else throw new frmBatch.ProcessException("Error on line: " + linenumber.ToString(), ex); 
            }
        }

        #endregion

        #region WRITE




        /// <summary>
        /// parseLaserPoint reads the presence flags from m_LaserData, so both fields are set before
        /// writing starts.
        /// </summary>
        public void Write(string filename, LaserData laserData, Collection<LaserPoint> laserPoints, bool append)
        {
            m_LaserData = laserData;
            m_LaserPoints = laserPoints;
            Write(filename, append);
        }

        /// <summary>
        /// Writes the points the grid returns from GetLaserPointCollection, in that collection's
        /// order.
        /// </summary>
        public void WriteGRID(string filename, LaserData laserData, LaserGRID laserGRID, bool append)
        {
            m_LaserData = laserData;
            m_LaserPoints = laserGRID.GetLaserPointCollection();
            Write(filename, append);
        }
        /// <summary>
        /// Writes the current points to the specified file.
        /// </summary>
        /// <param name="fileName">The file to write the points to.</param>

        private void Write(string fileName, bool append)
        {

            if (string.IsNullOrEmpty(fileName))
                throw new ArgumentNullException("fileName");

            string mess;
            if (m_UseThread)
            {
                mess = GeneralClient.GetLedText(GeneralClient.Application, "TextFile", "Write_Write", GeneralClient.UserLanguage);
                m_form.Invoke(m_form.m_DelegateAddString, new object[] { mess });
            }

            WritePoints(fileName, append);

            if (m_UseThread)
            {
                mess = GeneralClient.GetLedText(GeneralClient.Application, "TextFile", "Write_Ready", GeneralClient.UserLanguage) + m_LaserPoints.Count;
                m_form.Invoke(m_form.m_DelegateAddString, new object[] { mess });
            }
        }



        /// <summary>
        /// Writes the current points to the specified file
        /// </summary>
        public void WritePoints(String fileName, Boolean append)
        {
            try
            {

                // A 64 KiB buffered UTF-8 writer that appends or overwrites as asked. Any
                // exception is shown in a box and swallowed, so the caller, and Write's ready
                // message, go on as if the write worked.
                using (StreamWriter writer = new StreamWriter(fileName, append, System.Text.Encoding.UTF8, 65536))
                {
                    this.WritePoints(writer);
                }
            }
            catch
            {
                CommonFunctions.ShowMessageBox_Error("Error when try to write to textfile", GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);
            }
            finally
            {
            }
        }


        /// <summary>
        /// Writes all the current points to a stream.
        /// </summary>
        /// <param name="stream">The stream to write the points to.</param>
        public void WritePoints(StreamWriter stream)
        {
            // Each point becomes one line. The percent is computed only at multiples of 10000
            // points, so an empty m_LaserPoints never divides by zero. Example: at point 30,000 of
            // 120,000, 100 * 30000 / 120000 gives 25.
            int linenumber = 0;
            int maxlinenumber = m_LaserPoints.Count;
            int ledPercent = 0;
            string mess, l_line;
            foreach (LaserPoint p in m_LaserPoints)
            {
                l_line = parseLaserPoint(p);
                stream.WriteLine(l_line);
                linenumber++;
                if (m_UseThread)
                {
                    if (linenumber % 10000 == 0)
                    {
                        ledPercent = 100 * linenumber / maxlinenumber;
                        mess = GeneralClient.GetLedText(GeneralClient.Application, "TextFile", "Write_Point", GeneralClient.UserLanguage) + ledPercent.ToString() + "%";
                        m_form.Invoke(m_form.m_DelegateAddString, new object[] { mess });
                        System.Threading.Thread.Sleep(1);
                    }

                    // A stop skips stream.Close below. When called from WritePoints(string, bool),
                    // the using block still disposes the writer, keeping the lines already
                    // written.
                    if (m_EventStop.WaitOne(0, true))
                    {
                        m_EventStopped.Set();
                        return;
                    }

                }
            }
            // Closes the writer it was given, so a caller-supplied stream can't be written to
            // after this.
            stream.Close();
        }
        #endregion


        #region PARSE
        /// <summary>
        /// Drops the empty tokens that Split(' ') yields for repeated spaces. Example: "1  2 3"
        /// splits into "1", "", "2", "3", and RemoveAll leaves three tokens.
        /// </summary>
        private static Predicate<string> mx = item => item == "";

        /// <summary>
        /// Parses the specified line as a text value.
        /// </summary>
        /// <param name="line">The unparsed line.</param>
        /// <returns>The parsed point; throws if the line is invalid.</returns>
        private TextPoint parseTextPoint(String line)
        {
            // Splits on spaces only, so a tab-separated line stays one token and fails the count
            // check. For coordinates, commas become dots before an invariant parse, so "12,5"
            // reads as 12.5.
            TextPoint TextPoint = new TextPoint();

            int commaCounter = 0;
            char separator = ' ';
            List<string> laserValues = new List<string>(line.Split(separator));
            laserValues.RemoveAll(mx);


            if (laserValues.Count < 3) throw new Exception("Missing x,y,z value");
            TextPoint.X = double.Parse(laserValues[0].Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
            TextPoint.Y = double.Parse(laserValues[1].Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
            TextPoint.Z = double.Parse(laserValues[2].Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);


            // Only 3 or 7 tokens pass: 4 to 6, or more than 7, throw. The extended fields are
            // parsed with the current culture, and intensity must fit UInt16 (0–65535) or the
            // parse throws.
            if (laserValues.Count > 3 && laserValues.Count != 7) throw new Exception("Missing extended value");
            if (laserValues.Count > 3)
            {
                TextPoint.Intensity = UInt16.Parse(laserValues[3]);
                TextPoint.ReturnNumber = int.Parse(laserValues[4]);
                TextPoint.NumberOfReturns = int.Parse(laserValues[5]);
                TextPoint.PointClass = int.Parse(laserValues[6]);
            }
            else
            {
                // Every attribute becomes NO_VALUE, which the callers test on the first point to
                // mark the attribute absent.
                TextPoint.Intensity = LaserData.NO_VALUE;
                TextPoint.ReturnNumber = LaserData.NO_VALUE;
                TextPoint.NumberOfReturns = LaserData.NO_VALUE;
                TextPoint.PointClass = LaserData.NO_VALUE;
            }

            return TextPoint;
        }


        /// <summary>
        /// Parses the specified line as an Estonia text value.
        /// </summary>
        /// <param name="line">The unparsed line.</param>
        /// <returns>The parsed point; throws if the line is invalid.</returns>
        private TextPoint parseEstoniaTextPoint(String line)
        {


            // Fixed layout: class, x, y, z, intensity, return label. Empty tokens are not removed,
            // so a double space shifts every later field and usually makes a parse throw. Tokens
            // after the sixth are ignored.
            TextPoint TextPoint = new TextPoint();



            try
            {
                char separator = ' ';
                string[] split = line.Split(separator);

                TextPoint.PointClass = Int32.Parse(split[0]);
                TextPoint.X = double.Parse(split[1].Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                TextPoint.Y = double.Parse(split[2].Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                TextPoint.Z = double.Parse(split[3].Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                TextPoint.Intensity = UInt16.Parse(split[4]);
                string rnr = split[5];

                // Labels map onto a three-return pulse: First is 1 of 3, Intermediate 2 of 3 and
                // Last 3 of 3. "Only" and any other text, matched case-sensitively, give 1 of 1.
                switch (rnr)
                {
                    case "Only":
                        {
                            TextPoint.ReturnNumber = 1;
                            TextPoint.NumberOfReturns = 1;
                            break;
                        }
                    case "First":
                        {
                            TextPoint.ReturnNumber = 1;
                            TextPoint.NumberOfReturns = 3;
                            break;
                        }
                    case "Last":
                        {
                            TextPoint.ReturnNumber = 3;
                            TextPoint.NumberOfReturns = 3;
                            break;
                        }
                    case "Intermediate":
                        {
                            TextPoint.ReturnNumber = 2;
                            TextPoint.NumberOfReturns = 3;
                            break;
                        }
                    default:
                        {
                            TextPoint.ReturnNumber = 1;
                            TextPoint.NumberOfReturns = 1;
                            break;
                        }
                }


                return TextPoint;
            }
            catch
            {
                // Every error, including a missing field, is replaced: threaded mode shows a box
                // and throws a bare IOException, and batch mode throws a ProcessException with no
                // inner exception.
                if (m_UseThread)
                {
                    CommonFunctions.ShowMessageBox_Error("Error when parsing textfile", GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);
                    throw new System.IO.IOException();
                }
                else throw new frmBatch.ProcessException("Error when parsing textfile");
            }
        }

        /// <summary>
        /// Reads only x, y and z and ignores further tokens. It fixes return 1 of 1 and takes the
        /// class from the file name rather than the line.
        /// </summary>
        private TextPoint parseCzechTextPoint(String line, string file)
        {


            TextPoint TextPoint = new TextPoint();

            try
            {
                int commaCounter = 0;
                char separator = ' ';
                List<string> laserValues = new List<string>(line.Split(separator));
                laserValues.RemoveAll(mx);


                if (laserValues.Count < 3) throw new Exception("Missing x,y,z value");
                TextPoint.X = double.Parse(laserValues[0].Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                TextPoint.Y = double.Parse(laserValues[1].Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                TextPoint.Z = double.Parse(laserValues[2].Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                TextPoint.Intensity = LaserData.NO_VALUE;
                TextPoint.ReturnNumber = 1;
                TextPoint.NumberOfReturns = 1;
                // The two characters come just before the nine-character extension. Example:
                // "tile_g.czechxyz" has length 15, and Substring(4, 2) is "_g". A path shorter
                // than 11 characters throws and ends in the catch below.
                if (file.Substring(file.Length - 11, 2) == "_g") TextPoint.PointClass = 2; // terrain
                else if (file.Substring(file.Length - 11, 2) == "_v") TextPoint.PointClass = 5; // high veg
                else if (file.Substring(file.Length - 11, 2) == "_b") TextPoint.PointClass = 6; // buildings
                else TextPoint.PointClass = 1; //unclassified


                return TextPoint;
            }
            catch
            {
                if (m_UseThread)
                {
                    CommonFunctions.ShowMessageBox_Error("Error when parsing textfile", GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);
                    throw new System.IO.IOException();
                }
                else throw new frmBatch.ProcessException("Error when parsing textfile");
            }
        }
        /// <summary>
        /// Parses the specified laserpoint as string line 
        /// </summary>
        /// <param name="laserPoint">The point to parse.</param>
        /// <returns>The string line.</returns>
        private string parseLaserPoint(LaserPoint laserPoint)
        {
            // Always writes seven space-separated fields, the count parseTextPoint accepts as
            // extended. Absent attributes are written as NO_VALUE.
            System.Text.StringBuilder line = new System.Text.StringBuilder(1000);
            char separator = ' ';


            // Unscales with the same static LaserData scale and offset used on reading, and rounds
            // to two decimals, the same step as the 0.01 scale set there.
            line.Append(CommonFunctions.GetUnscaleDouble(laserPoint.X, LaserData.LASERDATA_X_SCALE, LaserData.LASERDATA_X_OFFSET).ToString("0.00") + separator);
            line.Append(CommonFunctions.GetUnscaleDouble(laserPoint.Y, LaserData.LASERDATA_Y_SCALE, LaserData.LASERDATA_Y_OFFSET).ToString("0.00") + separator);
            line.Append(CommonFunctions.GetUnscaleDouble(laserPoint.Z, LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET).ToString("0.00") + separator);
            if (m_LaserData.IsIntensityValuePresent) line.Append(laserPoint.Intensity.ToString() + separator); else line.Append(LaserData.NO_VALUE.ToString() + separator);
            if (m_LaserData.IsReturnNumberValuePresent) line.Append(laserPoint.getReturnNumber().ToString() + separator); else line.Append(LaserData.NO_VALUE.ToString() + separator);
            if (m_LaserData.IsNumerOfReturnsValuePresent) line.Append(laserPoint.getNumberOfReturns().ToString() + separator); else line.Append(LaserData.NO_VALUE.ToString() + separator);
            if (m_LaserData.IsClassificationValuePresent) line.Append(laserPoint.getClassification().ToString()); else line.Append(LaserData.NO_VALUE.ToString());
            // ToString("0.00") uses the current culture's decimal mark. This turns "12,34" into
            // "12.34", matching the dot that parseTextPoint expects.
            line.Replace(',', '.');
            return line.ToString();
        }

        #endregion

    }
}
