/*
 * Writes small laser files of each kind the reader takes into a per-instance temp folder and reads
 * them through LaserData.ReadInFile. The kinds are LAS in point formats 0-3, with and without
 * extra bytes per record, plain and LAS-column text files, an Esri ASCII grid, and a point
 * shapefile. The tests then check point counts, coordinates, bounds, intensity range and class and
 * return counts. WriteLasFile builds the binary header field by field and scales the test points
 * into integer records. The working-area test reads the header first to size a WorkingAreas, reads
 * the file into it, then reads one area's temp file back and grids it. Two tests check that a bad
 * LAS signature and an unknown extension are reported.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace LaserScanning.Tests
{
    /// <summary>
    /// Reading laser data files through LaserData.ReadInFile as the main window does (was = null,
    /// unthreaded LaserData). The readers set the static LaserData scale and offset, so these
    /// tests share one collection with the other tests that use them.
    /// </summary>
    [Collection("LaserData statics")]
    public class LaserDataReaderTests : IDisposable
    {
        /// <summary>
        /// Created fresh for each test and deleted with its contents in Dispose.
        /// </summary>
        private readonly string m_Dir;

        public LaserDataReaderTests()
        {
            m_Dir = Path.Combine(Path.GetTempPath(), "LaserDataReaderTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_Dir);
            // A static setting; the collection keeps these tests from running alongside others
            // that set it.
            GeneralClient.TempFolderPath = m_Dir;
        }

        public void Dispose()
        {
            try { Directory.Delete(m_Dir, true); } catch (IOException) { }
        }

        #region LAS file writer (LAS 1.2 layout: 227-byte header, points right after it)

        /// <summary>
        /// Coordinates are in metres before scaling; the two return fields are packed into one byte
        /// when written.
        /// </summary>
        private struct LasTestPoint
        {
            public double X, Y, Z;
            public ushort Intensity;
            public int ReturnNumber, NumberOfReturns, PointClass;
            public LasTestPoint(double x, double y, double z, ushort intensity, int returnNumber, int numberOfReturns, int pointClass)
            {
                X = x; Y = y; Z = z; Intensity = intensity;
                ReturnNumber = returnNumber; NumberOfReturns = numberOfReturns; PointClass = pointClass;
            }
        }

        /// <summary>
        /// Bounds X 1000-1010.5, Y 2000-2020, Z 99-105.5 and intensity 10-200; classes 2, 5, 2;
        /// returns 1 of 2, 2 of 2 and 1 of 1.
        /// </summary>
        private static readonly LasTestPoint[] LasPoints =
        {
            new LasTestPoint(1000.00, 2000.00, 100.00, 50, 1, 2, 2),
            new LasTestPoint(1010.50, 2005.25, 105.50, 200, 2, 2, 5),
            new LasTestPoint(1004.00, 2020.00, 99.00, 10, 1, 1, 2),
        };

        /// <summary>
        /// The signature parameter lets a test write a wrong one, and extraBytes pads each point
        /// record past its format's size.
        /// </summary>
        private string WriteLasFile(string name, byte pointFormat, LasTestPoint[] points, string signature = "LASF", int extraBytes = 0)
        {
            const double scale = 0.01, xOffset = 1000, yOffset = 2000, zOffset = 0;
            // A 20-byte base record, plus 8 bytes of GPS time for formats 1 and 3 and 6 bytes of
            // RGB for formats 2 and 3; format 3 gives 34, and format 1 with 4 extra bytes gives
            // 32.
            ushort recordLength = (ushort)(extraBytes + 20 + (pointFormat == 1 || pointFormat == 3 ? 8 : 0) + (pointFormat == 2 || pointFormat == 3 ? 6 : 0));
            string path = Path.Combine(m_Dir, name);
            using (var w = new BinaryWriter(File.Create(path)))
            {
                w.Write(Encoding.ASCII.GetBytes(signature));     // File signature
                w.Write((ushort)0);                               // File source ID
                w.Write((ushort)0);                               // Global encoding
                w.Write(new byte[16]);                            // Project ID (GUID)
                w.Write((byte)1);                                 // Version major
                w.Write((byte)2);                                 // Version minor
                w.Write(new byte[32]);                            // System identifier
                w.Write(new byte[32]);                            // Generating software
                w.Write((ushort)1);                               // Creation day of year
                w.Write((ushort)2020);                            // Creation year
                w.Write((ushort)227);                             // Header size
                // With no variable length records, the points start right after the 227-byte
                // header.
                w.Write((uint)227);                               // Offset to point data
                w.Write((uint)0);                                 // Number of variable length records
                w.Write(pointFormat);                             // Point data format ID
                w.Write(recordLength);                            // Point data record length
                w.Write((uint)points.Length);                     // Number of point records
                // For LasPoints the five counts are 2, 1, 0, 0, 0.
                for (int r = 1; r <= 5; r++)                      // Number of points by return
                    w.Write((uint)points.Count(p => p.ReturnNumber == r));
                // The same 0.01 scale for x, y and z, followed by the three offsets.
                w.Write(scale); w.Write(scale); w.Write(scale);
                w.Write(xOffset); w.Write(yOffset); w.Write(zOffset);
                // Each axis is written as maximum then minimum.
                w.Write(points.Max(p => p.X)); w.Write(points.Min(p => p.X));
                w.Write(points.Max(p => p.Y)); w.Write(points.Min(p => p.Y));
                w.Write(points.Max(p => p.Z)); w.Write(points.Min(p => p.Z));
                // The fields written above must add up to exactly 227 bytes, or every point offset
                // would be wrong.
                Assert.Equal(227, w.BaseStream.Position);

                foreach (LasTestPoint p in points)
                {
                    // Each coordinate is stored as a whole count of scale steps from its offset:
                    // (1010.50 - 1000) / 0.01 = 1050; rounding keeps a value such as 1049.9999
                    // from truncating to 1049.
                    w.Write((int)Math.Round((p.X - xOffset) / scale));
                    w.Write((int)Math.Round((p.Y - yOffset) / scale));
                    w.Write((int)Math.Round((p.Z - zOffset) / scale));
                    w.Write(p.Intensity);
                    // Return 2 of 2 gives 2 | (2 << 3) = 18.
                    w.Write((byte)(p.ReturnNumber | (p.NumberOfReturns << 3)));   // bits 0-2 return, 3-5 number of returns
                    w.Write((byte)p.PointClass);                                  // bits 0-4 class
                    w.Write((sbyte)-5);                                           // Scan angle rank
                    w.Write((byte)7);                                             // User data
                    w.Write((ushort)3);                                           // Point source ID
                    if (pointFormat == 1 || pointFormat == 3)
                        w.Write(123456.5);                                        // GPS time
                    if (pointFormat == 2 || pointFormat == 3)
                    {
                        w.Write((ushort)1); w.Write((ushort)2); w.Write((ushort)3);   // Red, green, blue
                    }
                    // Zero padding. The reads with extraBytes > 0 only come out right if each
                    // record is stepped by the header's record length.
                    w.Write(new byte[extraBytes]);                                // Extra bytes the record length allows
                }
            }
            return path;
        }

        #endregion

        /// <summary>
        /// Passes the file name without its folder as the second argument.
        /// </summary>
        private static LaserData ReadInFile(string path)
        {
            LaserData laserData = new LaserData();
            WorkingAreas was = null;
            laserData.ReadInFile(path, Path.GetFileName(path), ref was);
            return laserData;
        }

        /// <summary>Each record format, and records longer than their format (extra bytes).</summary>
        [Theory]
        [InlineData(0, 0)]
        [InlineData(1, 0)]
        [InlineData(2, 0)]
        [InlineData(3, 0)]
        [InlineData(1, 4)]
        public void LasFile_GivesPointsBoundsAndClassAndReturnCounts(byte pointFormat, int extraBytes)
        {
            string path = WriteLasFile("points" + pointFormat + ".las", pointFormat, LasPoints, "LASF", extraBytes);

            LaserData laserData = ReadInFile(path);

            Assert.Equal(LaserData.FileType.LASfile, laserData.LaserFileType);
            Assert.Equal(3, laserData.NumberOfLaserPoints);
            Assert.Equal(3, laserData.LaserPoints.Count);
            // The second point written comes back unscaled: 1050 * 0.01 + 1000 = 1010.5.
            Assert.Equal(1010.50, laserData.LaserPoints[1].getX(), 6);
            Assert.Equal(2005.25, laserData.LaserPoints[1].getY(), 6);
            Assert.Equal(105.50, laserData.LaserPoints[1].getZ(), 6);

            Assert.Equal(1000.00, laserData.XMin, 6);
            Assert.Equal(1010.50, laserData.XMax, 6);
            Assert.Equal(2000.00, laserData.YMin, 6);
            Assert.Equal(2020.00, laserData.YMax, 6);
            Assert.Equal(99.00, laserData.ZMin, 6);
            Assert.Equal(105.50, laserData.ZMax, 6);
            Assert.Equal(10, laserData.IntensityMin);
            Assert.Equal(200, laserData.IntensityMax);

            Assert.Equal(2, laserData.GetNumberOfClassification(2));
            Assert.Equal(1, laserData.GetNumberOfClassification(5));
            Assert.Equal(0, laserData.GetNumberOfClassification(1));
            // First returns are those with return number 1, the first and third points; last
            // returns are those whose return equals the number of returns, which are 2 of 2 and 1
            // of 1.
            Assert.Equal(2, laserData.NumberOfFirstReturns);
            Assert.Equal(2, laserData.NumberOfLastReturns);
            // Counted by return number, as the file's header counts them (the information window shows both).
            Assert.Equal(2u, laserData.GetNumberOfReturns(1));
            Assert.Equal(1u, laserData.GetNumberOfReturns(2));
            // The header's own counts by return number must match the counts from the points.
            Assert.Equal(new LASFile().ReadLASFileHeader(path).NumberOfPointsByReturn.Take(2), new[] { laserData.GetNumberOfReturns(1), laserData.GetNumberOfReturns(2) });
        }

        [Theory]
        [InlineData(0)]
        [InlineData(4)]
        public void LasFile_ReadIntoWorkingAreas_EachAreaReadsBackItsOwnPoints(int extraBytes)
        {
            string path = WriteLasFile("area.las", 1, LasPoints, "LASF", extraBytes);
            LaserData header = new LaserData();
            // Reading only the header gives the bounds needed to lay out the working areas.
            header.ReadInFileHeader(path, "area.las");
            // 2 x 2 areas of 10 m from (1000, 2000): the points fall in (0,0), (1,0) and (0,1).
            WorkingAreas was = new WorkingAreas(header.XMin, header.XMax, header.YMin, header.YMax, 10);

            // With a working-area layout given, each point is written to its area's temp file,
            // which is read back below through LaserdataTempFilePath.
            LaserData laserData = new LaserData();
            laserData.ReadInFile(path, "area.las", ref was);

            Assert.True(was.IsLaserdataOK);
            // X spans 10.5 m, giving 2 columns; Y spans 20 m, giving 2 rows, not 3, because y =
            // 2020 goes into the last row.
            Assert.Equal(2, was.NumberOfColumns);
            Assert.Equal(2, was.NumberOfRows);
            Assert.Equal(2, laserData.GetNumberOfClassification(2));
            Assert.Equal(2, laserData.NumberOfFirstReturns);

            LaserData area = new LaserData();
            // Area [1, 0] is column 1 and row 0, which covers x 1010-1020 and y 2000-2010 and
            // holds only (1010.5, 2005.25).
            area.ReadIn_jalmevio_LaserdataFile(was.WorkingAreaArray[1, 0].LaserdataTempFilePath);
            Assert.Equal(1, area.NumberOfLaserPoints);
            Assert.Equal(1010.50, area.LaserPoints[0].getWorkinAreasX(), 6);
            Assert.Equal(2005.25, area.LaserPoints[0].getWorkinAreasY(), 6);
            Assert.Equal(105.50, area.LaserPoints[0].getWorkinAreasZ(), 6);
            Assert.Equal(5, area.LaserPoints[0].getClassification());

            // The area's points gridded over the area: 10 m of 1 m cells.
            LaserGRIDTINSettings gridSettings = new LaserGRIDTINSettings();
            gridSettings.SetDefaultSetting();
            gridSettings.PointClasses[5] = true;
            gridSettings.ReturnNumbers[2] = true;
            // This GRID is built from the area's point list, and CreateGRID is given the working
            // area whose extent it covers.
            LaserGRID areaGRID = new LaserGRID(area.LaserPoints.ToList(), gridSettings);
            areaGRID.CreateGRID(was.WorkingAreaArray[1, 0]);
            // 10 m of 1 m cells has nodes on both edges, which gives 11 columns.
            Assert.Equal(11, areaGRID.NumberOfColumns);
            // Node [0, 5] is at (1010, 2005), next to the point; its Z is stored scaled and is
            // unscaled with the working-area Z scale and offset before comparing.
            Assert.Equal(105.50, CommonFunctions.GetUnscaleDouble(areaGRID.GRID_LaserPoints[0, 5].Z, WorkingAreas.WORKING_AREAS_Z_SCALE, WorkingAreas.WORKING_AREAS_Z_OFFSET), 1);

            // (1004, 2020) lies on the top edge and goes to the last row.
            area = new LaserData();
            area.ReadIn_jalmevio_LaserdataFile(was.WorkingAreaArray[0, 1].LaserdataTempFilePath);
            Assert.Equal(1, area.NumberOfLaserPoints);
            Assert.Equal(2020.00, area.LaserPoints[0].getWorkinAreasY(), 6);
        }

        [Fact]
        public void TextXyzFile_GivesPointsAndBounds()
        {
            string path = Path.Combine(m_Dir, "points.xyz");
            // A blank line, several spaces between columns, and a comma as decimal sign in
            // "6400005,00" are all accepted. With only three columns there is no intensity or
            // class.
            File.WriteAllText(path, "500000.25 6400000.50 120.75\n\n500010.00 6400005,00 118.5\n500004.5   6400020.00 125\n");

            LaserData laserData = ReadInFile(path);

            Assert.Equal(LaserData.FileType.Textfile, laserData.LaserFileType);
            Assert.Equal(3, laserData.NumberOfLaserPoints);
            Assert.False(laserData.IsIntensityValuePresent);
            Assert.False(laserData.IsClassificationValuePresent);
            Assert.Equal(500000.25, laserData.XMin, 6);
            Assert.Equal(500010.00, laserData.XMax, 6);
            Assert.Equal(6400000.50, laserData.YMin, 6);
            Assert.Equal(6400020.00, laserData.YMax, 6);
            Assert.Equal(118.5, laserData.ZMin, 6);
            Assert.Equal(125.0, laserData.ZMax, 6);
            // The comma-decimal value is read as 6400005.00.
            Assert.Equal(6400005.00, laserData.LaserPoints[1].getY(), 6);
        }

        [Fact]
        public void TextFileWithLasColumns_GivesIntensityClassAndReturnCounts()
        {
            string path = Path.Combine(m_Dir, "points.txt");
            // Columns as in LAS: x y z intensity return returns class. Records 1 and 3 are first
            // returns, records 2 (2 of 2) and 3 (1 of 1) are last returns, and one record has
            // return number 2.
            File.WriteAllText(path, "100 200 10 30 1 2 2\n101 201 11 90 2 2 6\n102 202 12 60 1 1 2\n");

            LaserData laserData = ReadInFile(path);

            Assert.True(laserData.IsIntensityValuePresent);
            Assert.True(laserData.IsClassificationValuePresent);
            Assert.Equal(30, laserData.IntensityMin);
            Assert.Equal(90, laserData.IntensityMax);
            Assert.Equal(2, laserData.GetNumberOfClassification(2));
            Assert.Equal(1, laserData.GetNumberOfClassification(6));
            Assert.Equal(2, laserData.NumberOfFirstReturns);
            Assert.Equal(2, laserData.NumberOfLastReturns);
            Assert.Equal(1u, laserData.GetNumberOfReturns(2));
        }

        [Fact]
        public void EsriAsciiGrid_GivesCellsAtCellCentresWithTopRowFirst()
        {
            string path = Path.Combine(m_Dir, "grid.asc");
            // 3 x 2 cells of 2 m from the lower-left corner (1000, 2000), so the cell centres are
            // x 1001, 1003, 1005 and y 2001, 2003.
            File.WriteAllText(path,
                "ncols 3\nnrows 2\nxllcorner 1000\nyllcorner 2000\ncellsize 2\nNODATA_value -9999\n" +
                "10.5 11 12\n" +
                "7 8 9.25\n");

            LaserData laserData = ReadInFile(path);

            Assert.Equal(LaserData.FileType.ESRI_AscII_Gridfile, laserData.LaserFileType);
            Assert.Equal(6, laserData.NumberOfLaserPoints);
            Assert.Equal(2, laserData.CellSize);
            Assert.Equal(1001, laserData.XMin, 6);
            Assert.Equal(1005, laserData.XMax, 6);
            Assert.Equal(2001, laserData.YMin, 6);
            Assert.Equal(2003, laserData.YMax, 6);
            Assert.Equal(7, laserData.ZMin, 6);
            Assert.Equal(12, laserData.ZMax, 6);
            // The first data line is the northern row: row index 1 of [column, row].
            Assert.Equal(10.5, laserData.LaserGRIDPoints[0, 1].getZ(), 6);
            Assert.Equal(2003, laserData.LaserGRIDPoints[0, 1].getY(), 6);
            // Column 2 of the bottom row, the last value of the last line, at x = 1000 + 2 * 2 + 1
            // = 1005.
            Assert.Equal(9.25, laserData.LaserGRIDPoints[2, 0].getZ(), 6);
            Assert.Equal(1005, laserData.LaserGRIDPoints[2, 0].getX(), 6);
        }

        /// <summary>
        /// A point shape file with a short name: its .dbf is found beside it, and the columns that the
        /// user picks give the heights and the integer intensities.
        /// </summary>
        [Fact]
        public void ShapeFile_ShortName_GivesPointsAndTheChosenColumns()
        {
            string path = Path.Combine(m_Dir, "pts.shp");
            // Writes the three test points as point features, with height, integer intensity and
            // class as attributes.
            NetTopologySuite.IO.Esri.Shapefile.WriteAllFeatures(LasPoints.Select(p => new NetTopologySuite.Features.Feature(
                new NetTopologySuite.Geometries.Point(p.X, p.Y),
                new NetTopologySuite.Features.AttributesTable { { "HOJD", p.Z }, { "INTENSITET", (int)p.Intensity }, { "KLASS", p.PointClass } })), path);
            using (frmMain form = new frmMain())
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                // Polls every 50 ms for a column-name dialog the reader opens, picks the three
                // columns and presses OK, so the read does not wait on a user.
                timer.Tick += (s, e) =>
                {
                    foreach (frmShapeFileColumnNames dialog in System.Windows.Forms.Application.OpenForms.OfType<frmShapeFileColumnNames>().ToList())
                    {
                        foreach (string[] pick in new[] { new[] { "cmbHeight", "HOJD" }, new[] { "cmbIntensity", "INTENSITET" }, new[] { "cmbClass", "KLASS" } })
                            ((System.Windows.Forms.ComboBox)dialog.Controls.Find(pick[0], true)[0]).SelectedItem = pick[1];
                        ((System.Windows.Forms.Button)dialog.Controls.Find("btnOK", true)[0]).PerformClick();
                    }
                };
                timer.Start();
                form.Show();
                // Unlike the helper above, this instance is given two unset events and the shown
                // form.
                LaserData laserData = new LaserData(new System.Threading.ManualResetEvent(false), new System.Threading.ManualResetEvent(false), form);
                WorkingAreas was = null;

                laserData.ReadInFile(path, "", ref was);

                Assert.Equal(3, laserData.NumberOfLaserPoints);
                Assert.Equal(1010.50, laserData.XMax, 6);
                Assert.Equal(2020.00, laserData.YMax, 6);
                Assert.Equal(99.00, laserData.ZMin, 6);
                // The maximum comes from the INTENSITET column, so the chosen intensity column is
                // the one read.
                Assert.Equal(200, laserData.IntensityMax);
            }
        }

        [Fact]
        public void LasFileWithBadSignature_IsRejectedAsProcessError()
        {
            // Only the signature differs from a valid format 0 file.
            string path = WriteLasFile("bad.las", 0, LasPoints, "LASX");

            // The read error is wrapped in frmBatch.ProcessException with the FileLoadException
            // inside, and that message names the expected "LASF".
            var ex = Assert.Throws<frmBatch.ProcessException>(() => ReadInFile(path));

            Assert.IsType<FileLoadException>(ex.InnerException);
            Assert.Contains("LASF", ex.InnerException.Message);
        }

        [Fact]
        public void UnknownExtension_ShowsErrorBoxOfReadInFile()
        {
            // .abc is not one of the extensions the reader handles.
            string path = Path.Combine(m_Dir, "points.abc");
            File.WriteAllText(path, "1 2 3\n");
            LaserData laserData = new LaserData();

            // Closes each message box that opens and keeps its text in Texts.
            using (var closer = new MessageBoxCloser())
            {
                WorkingAreas was = null;
                // The unthreaded instance has no form to report the end to; only the message counts here.
                Record.Exception(() => laserData.ReadInFile(path, "points.abc", ref was));

                // The box ("Invalid file extension") is captioned with the application and method.
                Assert.Contains(closer.Texts, t => t.Contains(GeneralClient.Application + "-ReadInFile"));
            }
            // No points are read from the rejected file.
            Assert.Empty(laserData.LaserPoints);
        }
    }
}
