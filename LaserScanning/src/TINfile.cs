/*
 * Reads and writes a binary triangulated-network file. The file holds a header (a five-char mark,
 * vertex and triangle counts, a data-start value, a CRS length and a CRS char block), then vertex
 * records (two doubles and a float), then triangle records (three Int32 indices). Write turns
 * laser points and a Delaunay triangle list into the vertex and triangle collections, builds the
 * header from their counts and streams the three blocks. Read parses the same layout and, when
 * m_ReadDirectToLaserData is set, converts the vertices into scaled LaserPoint values using the
 * shared LaserData scale and offset. Progress text reaches the form through m_form.Invoke every
 * 10000 records, and each record loop polls m_EventStop and sets m_EventStopped when it stops
 * early.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using System.IO;
using System.Globalization;
using Projection;
using System.Threading;

namespace LaserScanning
{
    /// <summary>
    /// The header, the vertex and triangle collections and the CRS block are per-instance fields:
    /// Write replaces them and Read refills them, and the properties hand out those same objects.
    /// </summary>
    class TINfile
    {
        /// <summary>
        /// Written as the first five chars of every file and compared char by char on read; any
        /// mismatch ends the read with a FileLoadException.
        /// </summary>
        private char[] EXSPECTED_FILE_MARK = { 't', 'i', 'n', '0', '1' };
        /// <summary>
        /// Count of chars in the CRS block; each char takes two bytes, so the block is 800 bytes on
        /// disk.
        /// </summary>
        private const int CRS_LENGTH = 400;
        private TINFileHeader tinFileHeader = new TINFileHeader();
        private Collection<TINVertice> tinVertices = new Collection<TINVertice>();
        private Collection<TINTriangle> tinTriangles = new Collection<TINTriangle>();
        /// <summary>
        /// Given as the CRS of every header createTINFileHeader builds; nothing in this class
        /// assigns it after construction.
        /// </summary>
        private char[] CRS_description = new char[CRS_LENGTH];
        /// <summary>
        /// Receives the points converted from vertices in ReadTIN; ReadInFileToLaserData swaps in
        /// the caller's collection.
        /// </summary>
        private Collection<LaserPoint> m_LaserPoints = new Collection<LaserPoint>();

        /// <summary>
        /// Polled with a zero timeout after each record; once it is set, the running loop returns
        /// early and sets m_EventStopped.
        /// </summary>
        private ManualResetEvent m_EventStop;
        private ManualResetEvent m_EventStopped;

        // Zur Übergabe des Handlings der Thread-Umschaltung vom Parent-Thread.
        private frmMain m_form;

        private string m_Filepath;
        /// <summary>
        /// Defaults to true, so a plain Read also converts vertices into m_LaserPoints and empties
        /// tinVertices afterwards.
        /// </summary>
        private bool m_ReadDirectToLaserData = true;
        private bool m_ReadDirectToDelaunay = true;

        /// <summary>
        /// Write, Read and the vertex and triangle loops reach m_form or the two events, which this
        /// constructor leaves null.
        /// </summary>
        public TINfile()
            : base()
        {
        }
        // Parameterübergabe Handle
        public TINfile(ManualResetEvent eventStop, ManualResetEvent eventStopped, frmMain form)
        {
            m_EventStop = eventStop;
            m_EventStopped = eventStopped;
            m_form =form;
        }

        #region Properties

        public TINFileHeader TINFileHeader
        {
            get { return tinFileHeader; }
            set { tinFileHeader = value; }
        }

        public Collection<TINVertice> TINVertices
        {
            get { return tinVertices; }
            set { tinVertices = value; }
        }

        public Collection<TINTriangle> TINTriangles
        {
            get { return tinTriangles; }
            set { tinTriangles = value; }
        }

        public string FilePath { get { return m_Filepath; } set { m_Filepath = value; } }
        #endregion

        #region Public Methods

        // Ausgabe von tin-File
        public void Write(string fileName, Collection<LaserPoint> laserPoints, Delaunay delaunay)
        {
            // Filename=null ist ein Fehler
            if (string.IsNullOrEmpty(fileName))
                throw new ArgumentNullException("fileName");


            // Ledmeldung erzeugen in zwei Schritten
            string s = GeneralClient.GetLedText(GeneralClient.Application, "TINfile", "Write_Write", GeneralClient.UserLanguage);
            // Invoke runs m_DelegateAddString on the form's thread and waits for it to finish;
            // Sleep(1) then yields the rest of this thread's time slice.
            m_form.Invoke(m_form.m_DelegateAddString, new object[] { s });
            System.Threading.Thread.Sleep(1);


            // The fields are replaced by fresh collections, and createTINFileHeader reads their
            // counts, so these steps must run before the header is built. A stop inside either
            // create step returns an empty collection, and the header then records zero for that
            // count.
            tinTriangles.Clear();
            tinTriangles = createTINTriangles(delaunay.m_Triangles);
            tinVertices.Clear();
            tinVertices = createTINVertices(laserPoints);


            // vor WriteTIN muss der FileHeader generiert werden
            tinFileHeader = createTINFileHeader();
          

            // An aborted write still returns normally here, so the ready message below also
            // appears after a stop.
            WriteTIN(fileName, tinFileHeader, tinVertices, tinTriangles);


            // success-Ledmeldung erzeugen
            s = GeneralClient.GetLedText(GeneralClient.Application, "TINfile", "Write_Ready", GeneralClient.UserLanguage) + TINTriangles.Count.ToString();
            m_form.Invoke(m_form.m_DelegateAddString, new object[] { s });
        }

        public void WriteTIN(string fileName, TINFileHeader fileHeader, Collection<TINVertice> vertices, Collection<TINTriangle> triangles)
        {
            // FileMode.Create überschreibt die Datei, falls vorhanden
            using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                WriteTIN(stream, fileHeader, vertices, triangles);
            }
        }

        public void WriteTIN(Stream stream, TINFileHeader fileHeader, Collection<TINVertice> vertices, Collection<TINTriangle> triangles)
        {
            // Each block is written in its own try; an IOException in any block is passed on to
            // the caller and no later block is written.
            try
            {
                WriteTINFileHeader(stream, fileHeader);
            }
            catch (System.IO.IOException)
            {
                throw;
            }

            try
            {
                // A stop seen in WriteTINVertices does not end this sequence; the manual-reset
                // event stays set, so WriteTINTriangles writes one triangle and returns at its
                // first check.
                WriteTINVertices(stream, vertices);
            }
            catch (System.IO.IOException)
            {
                throw;
            }

            try
            {
                WriteTINTriangles(stream, triangles);
            }
            catch (System.IO.IOException)
            {
                throw;
            }
        }

        /// <summary>
        /// Byte layout: 10 bytes for the five mark chars, 16 for the four Int32 values, then two
        /// bytes per CRS char, which makes 800 bytes and 826 in all for a header from
        /// createTINFileHeader.
        /// </summary>
        public void WriteTINFileHeader(Stream stream, TINFileHeader tinFileHeader)
        {
            WriteCharArray_LE(stream, tinFileHeader.FileMark);
            WriteInt32_LE(stream, tinFileHeader.NumVertices);
            WriteInt32_LE(stream, tinFileHeader.NumTriangles);
            WriteInt32_LE(stream, tinFileHeader.DataStart);
            WriteInt32_LE(stream, tinFileHeader.CRSLength);
            WriteCharArray_LE(stream, tinFileHeader.CRS);
        }

        /// <summary>
        /// Each vertex takes 20 bytes: X and Y as 8-byte doubles and Z as a 4-byte float, with no
        /// separator or padding.
        /// </summary>
        public void WriteTINVertices(Stream stream, Collection<TINVertice> tinVertices)
        {
            int i = 0;

            foreach (TINVertice tinVertice in tinVertices)
            {
                WriteDouble64_LE(stream, tinVertice.X);
                WriteDouble64_LE(stream, tinVertice.Y);
                WriteFloat32_LE(stream, tinVertice.Z);

                // Anzeige nicht zu häufig
                i++;
                // With 25000 vertices this posts progress at 10000 and 20000, but not at the end.
                if (i % 10000 == 0)
                {
                    string s = GeneralClient.GetLedText(GeneralClient.Application, "TINfile", "Write_Vertex", GeneralClient.UserLanguage) + i.ToString();
                    m_form.Invoke(m_form.m_DelegateAddString, new object[] { s });
                    System.Threading.Thread.Sleep(1);
                }

                // The check follows each record, so a stopped file ends after a whole vertex and
                // holds fewer records than the header count.
                if (m_EventStop.WaitOne(0, true))
                {
                    m_EventStopped.Set();
                    return;
                }
            }
        }

        /// <summary>
        /// Each triangle takes 12 bytes: three Int32 vertex indices in the order stored.
        /// </summary>
        public void WriteTINTriangles(Stream stream, Collection<TINTriangle> tinTriangles)
        {
            int i = 0;

            foreach (TINTriangle tinTriangle in tinTriangles)
            {
                WriteInt32_LE(stream, tinTriangle.Vertex1);
                WriteInt32_LE(stream, tinTriangle.Vertex2);
                WriteInt32_LE(stream, tinTriangle.Vertex3);

                // Anzeige nicht zu häufig
                i++;
                if (i % 10000 == 0)
                {
                    string s = GeneralClient.GetLedText(GeneralClient.Application, "TINfile", "Write_Triangle", GeneralClient.UserLanguage) + i.ToString();
                    m_form.Invoke(m_form.m_DelegateAddString, new object[] { s });
                    System.Threading.Thread.Sleep(1);
                }

                if (m_EventStop.WaitOne(0, true))
                {
                    m_EventStopped.Set();
                    return;
                }
            }
        }

        // Setzt die Variausen zum direkten Einlesen in LaserDaten
        public void ReadInFileToLaserData(string filename, ref Collection<LaserPoint> laserpoints)
        {
            // Converted points are added to the caller's own collection, and the entries it
            // already holds are kept.
            m_LaserPoints = laserpoints;
            m_ReadDirectToLaserData = true;
            m_ReadDirectToDelaunay = false;

            Read(filename);
        }

        public void Read(string fileName)
        {
            // Filename=null ist ein Fehler
            if (string.IsNullOrEmpty(fileName))
                throw new ArgumentNullException("fileName");

            // Ledmeldung erzeugen in zwei Schritten
            string s = GeneralClient.GetLedText(GeneralClient.Application, "TINfile", "Read_Read", GeneralClient.UserLanguage);
            m_form.Invoke(m_form.m_DelegateAddString, new object[] { s });

            // Exceptions from opening the file or from the mark check pass through. A read cut
            // short by a stop or by a truncated file still returns, so the ready message follows
            // it.
            ReadTIN(fileName);

            // success-Ledmeldung erzeugen
            s = GeneralClient.GetLedText(GeneralClient.Application, "TINfile", "Read_Ready", GeneralClient.UserLanguage) + TINTriangles.Count.ToString();
            m_form.Invoke(m_form.m_DelegateAddString, new object[] { s });
        }

        public void ReadTIN(string fileName)
        {
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                ReadTIN(stream);
            }
        }

        public void ReadTIN(Stream stream)
        {
            // Einlesen File Header
            ReadTINFileHeader(stream);

            // Einlesen TIN-Vertices
            tinVertices.Clear();

            // An IOException, including the EndOfStreamException the byte helpers throw at end of
            // data, ends the loop quietly and keeps the vertices read so far.
            for (int i = 0; i < tinFileHeader.NumVertices; i++)
            {
                try
                {
                    // With m_ReadDirectToLaserData set, the vertices go on to m_LaserPoints after
                    // the loop and tinVertices is emptied again.
                    ReadTINVertices(stream);

                    if (m_EventStop.WaitOne(0, true))
                    {
                        m_EventStopped.Set();
                        // Returning here skips both the conversion into laser points and the whole
                        // triangle block.
                        return;
                    }

                }
                catch (IOException)
                {
                    break;
                }
            }

            // wenn TIN gelesen wird, werden die TINvertices direkt in LaserdatenArray gestellt
            if (m_ReadDirectToLaserData)
            {
                // No other read sets the shared scale and offset for a TIN, so, as the text reader
                // does, they are set here from the minimum of the vertices before the conversion.
                double xMin = double.MaxValue, yMin = double.MaxValue;
                // With no vertices, xMin and yMin stay at double.MaxValue when they are passed to
                // setLaserDataOffsetFromMin.
                foreach (TINVertice tinVertice in tinVertices)
                {
                    xMin = Math.Min(xMin, tinVertice.X);
                    yMin = Math.Min(yMin, tinVertice.Y);
                }
                // The scale is fixed at 0.01 for all three axes, and 0 is passed as the Z minimum.
                LaserData.LASERDATA_X_SCALE = LaserData.LASERDATA_Y_SCALE = LaserData.LASERDATA_Z_SCALE = 0.01;
                LaserData.setLaserDataOffsetFromMin(xMin, yMin, 0);
                foreach (TINVertice tinVertice in tinVertices)
                {
                    LaserPoint LaserPoint;
                    // Z is widened from the float stored in the file.
                    int XI = CommonFunctions.GetScaleInt(tinVertice.X, LaserData.LASERDATA_X_SCALE, LaserData.LASERDATA_X_OFFSET);
                    int YI = CommonFunctions.GetScaleInt(tinVertice.Y, LaserData.LASERDATA_Y_SCALE, LaserData.LASERDATA_Y_OFFSET);
                    int ZI = CommonFunctions.GetScaleInt(tinVertice.Z, LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET);
                    LaserPoint = new LaserPoint(XI, YI, ZI);
                    m_LaserPoints.Add(LaserPoint);
                }
                // After this, the vertices exist only in m_LaserPoints: TINVertices is empty while
                // TINTriangles is filled by the loop below.
                tinVertices.Clear();
            }

            // Einlesen TIN-Triangles
            tinTriangles.Clear();

            // Triangle records follow the vertex block directly; DataStart is kept in the header
            // but never used to position the stream.
            for (int i = 0; i < tinFileHeader.NumTriangles; i++)
            {
                try
                {
                    ReadTINTriangles(stream);

                    if (m_EventStop.WaitOne(0, true))
                    {
                        m_EventStopped.Set();
                        return;
                    }
                }
                catch (IOException)
                {
                    break;
                }
            }
        }

        public void ReadTINFileHeader(Stream stream)
        {
            // ReadCharArray_LE always returns the exact number of chars asked for, so the length
            // test below passes whenever the read succeeds, and only the char comparison can
            // reject a file.
            tinFileHeader.FileMark = ReadCharArray_LE(stream, 5);

            if (tinFileHeader.FileMark.Length == EXSPECTED_FILE_MARK.Length)
            {
                for (int i = 0; i < tinFileHeader.FileMark.Length; i++)
                {
                    if (tinFileHeader.FileMark[i] != EXSPECTED_FILE_MARK[i])
                    {
                        string message = string.Format(CultureInfo.InvariantCulture, "Invalid FileCode encountered. Expecting {0}.", new string(EXSPECTED_FILE_MARK));
                        throw new FileLoadException(message);
                    }
                }
            }

            tinFileHeader.NumVertices = ReadInt32_LE(stream);
            tinFileHeader.NumTriangles = ReadInt32_LE(stream);
            tinFileHeader.DataStart = ReadInt32_LE(stream);
            tinFileHeader.CRSLength = ReadInt32_LE(stream);
            // CRSLength from the file is stored, but the block is always read as CRS_LENGTH chars.
            tinFileHeader.CRS = ReadCharArray_LE(stream, CRS_LENGTH);
        }

        /// <summary>
        /// Reads one 20-byte vertex record and appends it; if the stream ends partway through, the
        /// helper throws before anything is added.
        /// </summary>
        public void ReadTINVertices(Stream stream)
        {
            TINVertice tinVertice = new TINVertice();

            tinVertice.X = ReadDouble64_LE(stream);
            tinVertice.Y = ReadDouble64_LE(stream);
            tinVertice.Z = ReadFloat32_LE(stream);

            tinVertices.Add(tinVertice);
        }

        /// <summary>
        /// Reads one 12-byte triangle record; a record cut short throws before it is added.
        /// </summary>
        public void ReadTINTriangles(Stream stream)
        {
            TINTriangle tinTriangle = new TINTriangle();

            tinTriangle.Vertex1 = ReadInt32_LE(stream);
            tinTriangle.Vertex2 = ReadInt32_LE(stream);
            tinTriangle.Vertex3 = ReadInt32_LE(stream);

            tinTriangles.Add(tinTriangle);
        }
        #endregion

        #region Private Helpers

        /// <summary>
        /// The counts come from the tinVertices and tinTriangles fields at call time. FileMark and
        /// CRS refer to this instance's arrays, because array assignment copies only the reference.
        /// </summary>
        private TINFileHeader createTINFileHeader()
        {
            TINFileHeader tinFileHeader = new TINFileHeader();

            tinFileHeader.FileMark = EXSPECTED_FILE_MARK;
            tinFileHeader.NumVertices = tinVertices.Count;
            tinFileHeader.NumTriangles = tinTriangles.Count;
            tinFileHeader.DataStart = 421;  // 5+4+4+4+4+400=421
            tinFileHeader.CRSLength = CRS_LENGTH;
            tinFileHeader.CRS = CRS_description;

            return tinFileHeader;
        }

        /// <summary>
        /// Copies the three vertex indices of each Triangle unchanged. A stop clears the partial
        /// result, so the caller gets either every triangle or none.
        /// </summary>
        private Collection<TINTriangle> createTINTriangles(List<Triangle> triangles)
        {
            Collection<TINTriangle> tinTriangles = new Collection<TINTriangle>();

            int i = 0;

            foreach (Triangle triangle in triangles)
            {
                TINTriangle tinTriangle = new TINTriangle();

                tinTriangle.Vertex1 = triangle.IndexV1;
                tinTriangle.Vertex2 = triangle.IndexV2;
                tinTriangle.Vertex3 = triangle.IndexV3;

                tinTriangles.Add(tinTriangle);

                // Anzeige nicht zu häufig
                i++;
                if (i % 10000 == 0)
                {
                    string s = GeneralClient.GetLedText(GeneralClient.Application, "TINfile", "Create_Trangle", GeneralClient.UserLanguage) + i.ToString();
                    m_form.Invoke(m_form.m_DelegateAddString, new object[] { s });
                    System.Threading.Thread.Sleep(1);
                }

                if (m_EventStop.WaitOne(0, true))
                {
                    tinTriangles.Clear();
                    m_EventStopped.Set();
                    return tinTriangles;
                }
            }

            return tinTriangles;
        }

        /// <summary>
        /// Builds one TINVertice per laser point, in the order of the laser points, and clears the
        /// result on a stop just as createTINTriangles does.
        /// </summary>
        private Collection<TINVertice> createTINVertices(Collection<LaserPoint> laserPoints)
        {
            Collection<TINVertice> tinVertices = new Collection<TINVertice>();

            int i = 0;

            foreach (LaserPoint laserPoint in laserPoints)
            {
                // Z is narrowed to float because the file stores it in four bytes; float keeps
                // about seven significant digits, so a Z of 1234.5678 comes back as about
                // 1234.568.
                TINVertice tinVertice = new TINVertice(laserPoint.getX(), laserPoint.getY(), (float)laserPoint.getZ());

                tinVertices.Add(tinVertice);

                // Anzeige nicht zu häufig
                i++;
                if (i % 10000 == 0)
                {
                    string s = GeneralClient.GetLedText(GeneralClient.Application, "TINfile", "Create_Vertex", GeneralClient.UserLanguage) + i.ToString();
                    m_form.Invoke(m_form.m_DelegateAddString, new object[] { s } );
                    System.Threading.Thread.Sleep(1);

                }

                if (m_EventStop.WaitOne(0, true))
                {
                    tinVertices.Clear();
                    m_EventStopped.Set();
                    return tinVertices;
                }
            }

            return tinVertices;
        }

        /// <summary>
        /// Every write helper uses BitConverter.GetBytes, which follows the host byte order
        /// (little-endian on x86 and x64).
        /// </summary>
        private static void WriteInt32_LE(Stream stream, int value)
        {
            byte[] bytes = null;
            bytes = BitConverter.GetBytes(value);
            stream.Write(bytes, 0, bytes.Length);
        }

        private static void WriteFloat32_LE(Stream stream, float value)
        {
            byte[] bytes = null;
            bytes = BitConverter.GetBytes(value);
            stream.Write(bytes, 0, bytes.Length);
        }

        private static void WriteDouble64_LE(Stream stream, double value)
        {
            byte[] bytes = null;
            bytes = BitConverter.GetBytes(value);
            stream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// Each char becomes two bytes, its UTF-16 code unit, so N chars take 2N bytes; no length
        /// prefix is written.
        /// </summary>
        private static void WriteCharArray_LE(Stream stream, char[] value)
        {
            foreach (char c in value)
            {
                byte[] bytes = null;
                bytes = BitConverter.GetBytes(c);
                stream.Write(bytes, 0, bytes.Length);
            }
        }

        /// <summary>
        /// These buffers are shared by every call and every instance; each read overwrites them,
        /// and the value is converted before the helper returns.
        /// </summary>
        private static byte[] charBytes = new byte[2];
        private static byte[] intBytes = new byte[4];
        private static byte[] doubleBytes = new byte[8];

        /// <summary>
        /// Reading byte by byte turns an end of stream, seen as ReadByte returning -1, into an
        /// EndOfStreamException. That exception derives from IOException, so it ends the record
        /// loops in ReadTIN.
        /// </summary>
        private static int ReadInt32_LE(Stream stream)
        {
            for (int i = 0; i < 4; i++)
            {
                int b = stream.ReadByte();

                if (b == -1)
                    throw new System.IO.EndOfStreamException();

                intBytes[i] = (byte)b;
            }

            return BitConverter.ToInt32(intBytes, 0);
        }

        private static float ReadFloat32_LE(Stream stream)
        {
            for (int i = 0; i < 4; i++)
            {
                int b = stream.ReadByte();

                if (b == -1)
                    throw new System.IO.EndOfStreamException();

                // A float is also four bytes, so the Int32 buffer is reused.
                intBytes[i] = (byte)b;
            }

            return BitConverter.ToSingle(intBytes, 0);
        }

        private static double ReadDouble64_LE(Stream stream)
        {
            for (int i = 0; i < 8; i++)
            {
                int b = stream.ReadByte();

                if (b == -1)
                    throw new System.IO.EndOfStreamException();

                doubleBytes[i] = (byte)b;
            }

            return BitConverter.ToDouble(doubleBytes, 0);
        }

        /// <summary>
        /// A char_len of 5 consumes 10 bytes and 400 consumes 800; each pair of bytes becomes one
        /// char through BitConverter.ToChar.
        /// </summary>
        private static char[] ReadCharArray_LE(Stream stream, int char_len)
        {
            char[] charData = new char[char_len];

            for (int i = 0; i < char_len; i++)
            {
                for (int j = 0; j < 2; j++)
                {
                    int b = stream.ReadByte();

                    if (b == -1)
                        throw new System.IO.EndOfStreamException();

                    charBytes[j] = (byte)b;
                }

                charData[i] = BitConverter.ToChar(charBytes, 0);
            }

            return charData;
        }
        #endregion
    } //End of class TINfile
}
