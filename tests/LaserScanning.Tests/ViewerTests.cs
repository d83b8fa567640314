/*
 * Tests for the laser-file viewer, run against real files in a fresh temporary folder. The
 * constructor points GeneralClient's static paths at that folder and creates its XML files, so
 * settings saved by one test never reach another. Two helpers supply input: one writes a minimal
 * LAS 1.2 header with a chosen extent, the other builds a LaserDataFileToView directly with a
 * SWEREF99 TM .prj. The tests then check the lat/lon polygon built from an extent, reading a
 * file's extent and projection from disk, and a saved view being restored and then saved again
 * when the viewer closes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using csmapcontrol;
using Projection;
using Xunit;

namespace LaserScanning.Tests
{
    /// <summary>
    /// The laser-file viewer of the main window: a file's extent drawn as a polygon through the
    /// projection library, a file added from its header and .prj, and the saved view shown again.
    /// </summary>
    [Collection("LaserData statics")]
    public class ViewerTests : IDisposable
    {
        /// <summary>
        /// WKT text of the projection, written out as .prj files and compared after a settings
        /// round trip.
        /// </summary>
        private const string SWEREF99TM = "PROJCS[\"SWEREF99_TM\",GEOGCS[\"GCS_SWEREF99\",DATUM[\"D_SWEREF99\",SPHEROID[\"GRS_1980\",6378137.0,298.257222101]],"
            + "PRIMEM[\"Greenwich\",0.0],UNIT[\"Degree\",0.0174532925199433]],PROJECTION[\"Transverse_Mercator\"],PARAMETER[\"False_Easting\",500000.0],"
            + "PARAMETER[\"False_Northing\",0.0],PARAMETER[\"Central_Meridian\",15.0],PARAMETER[\"Scale_Factor\",0.9996],PARAMETER[\"Latitude_Of_Origin\",0.0],UNIT[\"Meter\",1.0]]";

        /// <summary>
        /// A new folder name per instance, and xUnit makes a new instance for each test.
        /// </summary>
        private readonly string m_Dir = Path.Combine(Path.GetTempPath(), "ViewerTests_" + Guid.NewGuid().ToString("N"));

        public ViewerTests()
        {
            Directory.CreateDirectory(m_Dir);
            // GeneralClient keeps these paths in static state, so they must be set before
            // InitXmlFileNames builds names from them.
            GeneralClient.TargetDir = AppDomain.CurrentDomain.BaseDirectory;
            GeneralClient.TempFolderPath = m_Dir;
            GeneralClient.InitXmlFileNames();
            GeneralClient.CreateXmlFolder();
            foreach (GeneralClient.XmlFileType xmlFileType in Enum.GetValues(typeof(GeneralClient.XmlFileType)))
                GeneralClient.CreateXmlFile(xmlFileType, true);
        }

        public void Dispose()
        {
            // An IOException here is ignored, so a file still held open cannot fail a test that
            // has already passed.
            try { Directory.Delete(m_Dir, true); } catch (IOException) { }
        }

        /// <summary>A LAS 1.2 file whose header holds the given extent (its points do not matter here).</summary>
        private string WriteLasHeader(string name, double xMin, double yMin, double xMax, double yMax)
        {
            string path = Path.Combine(m_Dir, name);
            using (var w = new BinaryWriter(File.Create(path)))
            {
                // Byte layout of the LAS 1.2 public header. The declared header size and point
                // offset are both 227 with zero points, so only the header fields matter.
                w.Write(Encoding.ASCII.GetBytes("LASF"));
                w.Write((ushort)0); w.Write((ushort)0); w.Write(new byte[16]);
                w.Write((byte)1); w.Write((byte)2);
                w.Write(new byte[64]);
                // The creation day and year, then the header size, the offset to point data and
                // the record count.
                w.Write((ushort)1); w.Write((ushort)2020);
                w.Write((ushort)227); w.Write((uint)227); w.Write((uint)0);
                w.Write((byte)0); w.Write((ushort)20); w.Write((uint)0);
                for (int r = 0; r < 5; r++)
                    w.Write((uint)0);
                // The X, Y and Z scale factors, then the offsets, which are set to the minimum
                // corner.
                w.Write(0.01); w.Write(0.01); w.Write(0.01);
                w.Write(xMin); w.Write(yMin); w.Write(0.0);
                // LAS stores the bounds as max X, min X, max Y, min Y, max Z, min Z, not as
                // min/max pairs.
                w.Write(xMax); w.Write(xMin); w.Write(yMax); w.Write(yMin); w.Write(50.0); w.Write(10.0);
                // This makes the file 247 bytes long, which is 20 more than the declared header
                // size.
                w.Write(new byte[20]);                            // the header reader reads on 2 bytes
            }
            return path;
        }

        private LaserDataFileToView FileToView(string name, double xMin, double yMin, double xMax, double yMax)
        {
            // Writes the .prj under a fixed name. The .las itself is not created here, and the
            // tests that need one on disk write it themselves.
            string prj = Path.Combine(m_Dir, "sweref.prj");
            File.WriteAllText(prj, SWEREF99TM);
            LaserDataFileToView file = new LaserDataFileToView();
            file.File = Path.Combine(m_Dir, name);
            file.FileName = name;
            file.ProjFile = new ProjFile(prj);
            file.XMin = xMin; file.YMin = yMin; file.XMax = xMax; file.YMax = yMax;
            return file;
        }

        [Fact]
        public void Extent_BecomesLatLonPolygonThroughPrj()
        {
            // This is a 1000 m by 1500 m extent in SWEREF99 TM metres.
            LaserDataFileToView file = FileToView("a.las", 674000, 6580000, 675000, 6581500);

            LaserDataFilePolygon polygon = frmMain.GetLaserDataFilePolygon(file);

            // The corners converted apart from the program (PROJ, EPSG:3006 to EPSG:4326).
            double[,] expected = { { 59.322873218, 18.057965337 }, { 59.322460019, 18.075510570 },
                                   { 59.335910882, 18.076727270 }, { 59.336324301, 18.059175122 } };
            Assert.Equal(file.File, polygon.Path);
            Assert.Equal(4, polygon.LaserDataFilePoints.Count);
            for (int i = 0; i < 4; i++)
            {
                // Each point must match to 7 decimal places, which is about a centimetre in
                // latitude.
                Assert.Equal(expected[i, 0], polygon.LaserDataFilePoints[i].Lat, 7);
                Assert.Equal(expected[i, 1], polygon.LaserDataFilePoints[i].Lon, 7);
            }
        }

        [Fact]
        public void AddedFile_ExtentFromHeader_RefusedWithoutPrj()
        {
            string withPrj = WriteLasHeader("with.las", 676000, 6579000, 677200, 6580200);
            // The .prj shares the base name of its .las file, and that is how the reader finds it.
            File.WriteAllText(Path.Combine(m_Dir, "with.prj"), SWEREF99TM);
            string withoutPrj = WriteLasHeader("without.las", 676000, 6579000, 677200, 6580200);

            using (frmMain main = new frmMain())
            using (MessageBoxCloser closer = new MessageBoxCloser())
            {
                LaserDataFileToView file = main.ReadLaserDataFileToView(withPrj);
                // A successful read must show no message box at all.
                Assert.Empty(closer.Texts);
                Assert.Equal(new[] { 676000.0, 6579000, 677200, 6580200 }, new[] { file.XMin, file.YMin, file.XMax, file.YMax });
                Assert.Equal("SWEREF99_TM", file.ProjFile.ProjName);

                // No .prj beside it: the chooser (closed here), then ProjFile's own message box.
                Assert.Null(main.ReadLaserDataFileToView(withoutPrj));
                // There must be exactly two boxes, and the first must mention the PRJ.
                Assert.Equal(2, closer.Texts.Count);
                Assert.Contains("PRJ", closer.Texts[0]);
            }
        }

        [Fact]
        public void SavedView_ShownAgainAndSavedOnClose()
        {
            // Only a.las exists on disk, even as an empty file, while gone.las never does.
            File.WriteAllText(Path.Combine(m_Dir, "a.las"), "");
            LaserDataFilesToViewSettings settings = new LaserDataFilesToViewSettings();
            settings.LaserDataFilesToView.Add(FileToView("a.las", 674000, 6580000, 675000, 6581500));
            settings.LaserDataFilesToView.Add(FileToView("gone.las", 676000, 6579000, 677200, 6580200));
            // Scale is an index into MapControl.DiscreteScales, not a scale value, as the LonScale
            // check shows.
            settings.Scale = 20;
            settings.LatOrigo = 59.33;
            settings.LonOrigo = 18.08;
            settings.SaveSettings(settings);

            using (frmMain main = new frmMain())
            {
                main.Show();
                main.ShowLaserFileViewer();
                // Both files get a polygon, including the missing one.
                Assert.Equal(2, main.m_ViewerMap.LaserDataFilePolygons.Count);
                Assert.Equal(59.33, main.m_ViewerMap.Latitude);
                Assert.Equal(18.08, main.m_ViewerMap.Longitude);
                Assert.Equal(MapControl.DiscreteScales[20], main.m_ViewerMap.LonScale);
                // The list marks a file that is not on disk with a trailing " *".
                Assert.Equal(new[] { "a.las", "gone.las *" }, main.m_lbViewerFiles.Items.Cast<object>().Select(o => o.ToString()));

                // Moving the map before closing checks that closing saves the current view rather
                // than the loaded one.
                main.m_ViewerMap.Latitude = 59.4;
                main.m_ViewerForm.Close();
            }

            List<LaserDataFilesToViewSettings> saved = LaserDataFilesToViewSettings.GetLaserDataFilesToViewSettings();
            // After the earlier save and the save on close there is still one entry, so closing
            // replaces the stored view instead of adding another.
            Assert.Single(saved);
            Assert.Equal(59.4, saved[0].LatOrigo);
            Assert.Equal(20, saved[0].Scale);
            Assert.Equal(2, saved[0].LaserDataFilesToView.Count);
            Assert.Equal(6581500, saved[0].LaserDataFilesToView[0].YMax);
            // The WKT of the second file must round-trip through the saved XML unchanged.
            Assert.Equal(SWEREF99TM, saved[0].LaserDataFilesToView[1].ProjFile.ProjectCoordSystemString);
        }
    }
}
