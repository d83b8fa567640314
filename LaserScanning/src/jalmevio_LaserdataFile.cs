using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Threading;

namespace LaserScanning
{
    /// <summary>
    /// Reads and writes the jalmevio laserdata file, the temp file of a working area. It holds
    /// no header, only records of 16 bytes, all little endian: X, Y, Z (Int32, scaled integers of
    /// the WorkingAreas scale and offset), Intensity (UInt16), DifferentBitNumbers (byte) and
    /// ClassificationBitField (byte), the same bytes as the start of a LAS point record.
    /// </summary>
    public class jalmevio_LaserdataFile
    {
        #region Fields
        /// <summary>
        /// Bytes of one record: 4 + 4 + 4 + 2 + 1 + 1.
        /// </summary>
        public const int POINT_DATA_RECORD_LENGTH = 16;

        private bool m_UseThread;
        private ManualResetEvent m_EventStop;
        private ManualResetEvent m_EventStopped;
        private frmMain m_form;
        #endregion

        #region Constructors
        public jalmevio_LaserdataFile()
        {
            m_UseThread = false;
        }

        /// <summary>
        /// Threaded: reports progress to the form and stops when eventStop is set.
        /// </summary>
        public jalmevio_LaserdataFile(ManualResetEvent eventStop, ManualResetEvent eventStopped, frmMain form)
        {
            m_UseThread = true;
            m_EventStop = eventStop;
            m_EventStopped = eventStopped;
            m_form = form;
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Reads all records of the file into laserPoints, without scaling and offset (the
        /// integers stay in the WorkingAreas scale and offset).
        /// </summary>
        public void ReadInFileToLaserData(string filename, ref Collection<LaserPoint> laserPoints)
        {
            if (String.IsNullOrEmpty(filename))
                throw new ArgumentNullException("filename");

            using (Stream stream = new BufferedStream(new FileStream(filename, FileMode.Open, FileAccess.Read)))
            {
                long totalRecords = stream.Length / POINT_DATA_RECORD_LENGTH;
                long i = 0;
                while (true)
                {
                    try
                    {
                        laserPoints.Add(ReadLaserdataRecord(stream));
                    }
                    catch (IOException)
                    {
                        // Quits the loop when the processing reaches the end of the stream
                        break;
                    }
                    i++;

                    if (m_UseThread)
                    {
                        if (i % 10000 == 0)
                        {
                            int recordsProcessed = (int)(100 * i / totalRecords);
                            string s = GeneralClient.GetLedText(GeneralClient.Application, "jalmevio_LaserdataFile",
                                "Read_Read", GeneralClient.UserLanguage) + recordsProcessed.ToString() + "%";
                            m_form.Invoke(m_form.m_DelegateAddString, new object[] { s });
                            Thread.Sleep(1);
                        }

                        // Thread stop option
                        if (m_EventStop.WaitOne(0, true))
                        {
                            laserPoints.Clear();
                            m_EventStopped.Set();
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads one record; throws an IOException at the end of the stream.
        /// </summary>
        public static LaserPoint ReadLaserdataRecord(Stream stream)
        {
            int x = CommonFunctions.ReadInt32_LE(stream);
            int y = CommonFunctions.ReadInt32_LE(stream);
            int z = CommonFunctions.ReadInt32_LE(stream);
            ushort intensity = CommonFunctions.ReadUInt16_LE(stream);
            byte differentBitNumbers = CommonFunctions.ReadByte(stream);
            byte classificationBitField = CommonFunctions.ReadByte(stream);
            return new LaserPoint(x, y, z, intensity, differentBitNumbers, classificationBitField);
        }

        /// <summary>
        /// Writes one record.
        /// </summary>
        public static void WriteLaserdataRecord(Stream stream, LaserPoint lp)
        {
            CommonFunctions.WriteInt32_LE(stream, lp.X);
            CommonFunctions.WriteInt32_LE(stream, lp.Y);
            CommonFunctions.WriteInt32_LE(stream, lp.Z);
            CommonFunctions.WriteUInt16_LE(stream, lp.Intensity);
            CommonFunctions.WriteByte(stream, lp.DifferentBitNumbers);
            CommonFunctions.WriteByte(stream, lp.ClassificationBitField);
        }
        #endregion
    }
}
