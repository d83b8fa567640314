/*
 * Drives frmMain's job methods as the menus would. Each job starts a worker thread, and the test
 * waits it out by pumping messages. It then checks the written files, the progress text and the
 * data the form holds, read by reflection. Each test instance gets its own temp folder, freshly
 * created settings files, a shown form and a MessageBoxCloser. Most tests first open a generated
 * 144-point surface and build its GRID/TIN; saved files are read back through the form or a new
 * LaserData.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace LaserScanning.Tests
{
    /// <summary>
    /// The jobs of the main window's File and Process menus, each through frmMain on its worker thread,
    /// on a small surface with a slope and a 3 m step.
    /// </summary>
    [Collection("LaserData statics")]
    public class MainWindowJobTests : IDisposable
    {
        private readonly string m_Dir = Path.Combine(Path.GetTempPath(), "MainWindowJobTests_" + Guid.NewGuid().ToString("N"));
        private readonly frmMain m_Form;
        /// <summary>
        /// Created before the form and disposed after it. This closes boxes from every job and from
        /// the form's teardown and keeps their texts for the asserts.
        /// </summary>
        private readonly MessageBoxCloser m_MessageBoxes = new MessageBoxCloser();

        public MainWindowJobTests()
        {
            Directory.CreateDirectory(m_Dir);
            // The program's folder is the target, so the OCAD template comes from the build output
            // until a test switches TargetDir.
            GeneralClient.TargetDir = AppDomain.CurrentDomain.BaseDirectory;
            GeneralClient.TempFolderPath = m_Dir;
            GeneralClient.InitOCADDefaultFileName("SWE");
            GeneralClient.InitXmlFileNames();
            GeneralClient.CreateXmlFolder();
            // Recreated for each test, so a setting saved by an earlier test does not carry over.
            foreach (GeneralClient.XmlFileType xmlFileType in Enum.GetValues(typeof(GeneralClient.XmlFileType)))
                GeneralClient.CreateXmlFile(xmlFileType, true);
            m_Form = new frmMain();
            m_Form.Show();
        }

        public void Dispose()
        {
            m_Form.Dispose();
            m_MessageBoxes.Dispose();
            try { Directory.Delete(m_Dir, true); } catch (IOException) { }
        }

        private string Progress
        {
            // The form's single TextBox holds the progress log; Single throws if a second one
            // appears.
            get { return m_Form.Controls.OfType<TextBox>().Single().Text; }
        }

        private void Run(bool started)
        {
            // Each job method returns whether it started; false fails here instead of waiting on a
            // thread.
            Assert.True(started);
            // The worker's updates reach the form only while messages are pumped; the last
            // DoEvents handles any posted as it ended.
            while (m_Form.m_WorkerThread.IsAlive)
                Application.DoEvents();
            Application.DoEvents();
        }

        private string OpenSurface()
        {
            StringBuilder sb = new StringBuilder();
            // 12 × 12 points 1 m apart. Z climbs 0.3 per column and jumps 3 more from column 5
            // (101.5) to column 6 (104.8), reaching 100 + 3.3 + 3 = 106.3. The invariant culture
            // keeps decimal points.
            for (int i = 0; i <= 11; i++)
                for (int j = 0; j <= 11; j++)
                    sb.AppendLine(string.Format(CultureInfo.InvariantCulture, "{0} {1} {2:0.00}", 500000 + i, 6500000 + j, 100 + 0.3 * i + (i >= 6 ? 3 : 0)));
            string path = Path.Combine(m_Dir, "surface.xyz");
            File.WriteAllText(path, sb.ToString());
            Run(m_Form.OpenLaserFiles(new[] { path }));
            Run(m_Form.CreateGRIDTIN());
            return path;
        }

        [Fact]
        public void OpenLaserFile_ShowsPointCountAndExtent()
        {
            OpenSurface();

            // 144 points, largest X 500011, formatted in the current culture.
            Assert.Contains("144", Progress);
            Assert.Contains((500011.0).ToString("0.00"), Progress);
        }

        [Fact]
        public void OpenLaserFile_UpperCaseExtension_IsReadAsLowerCase()
        {
            string upper = Path.Combine(m_Dir, "SURFACE.XYZ");
            // The already loaded file is renamed; reopening it must give a new LaserData with all
            // 144 points and no box.
            File.Move(OpenSurface(), upper);
            LaserData loaded = LoadedData();

            Run(m_Form.OpenLaserFiles(new[] { upper }));

            Assert.Empty(m_MessageBoxes.Texts);
            Assert.NotSame(loaded, LoadedData());
            Assert.Equal(144, LoadedData().NumberOfLaserPoints);
        }

        [Fact]
        public void SaveLaserFile_KeepsOnlyTheChosenClassesAndReturns()
        {
            string path = Path.Combine(m_Dir, "classes.xyz");
            // Only the rows starting 102 and 103 have equal fifth and sixth values and a last
            // value of 2.
            File.WriteAllText(path, "100 200 10 30 1 2 2\n101 201 11 90 2 2 6\n102 202 12 60 1 1 2\n103 203 13 60 2 2 2\n");
            Run(m_Form.OpenLaserFiles(new[] { path }));
            LaserData laserData = LoadedData();
            // The defaults keep last returns of ground points (class 2).
            SaveLaserFileSettings settings = new SaveLaserFileSettings(laserData);
            string file = Path.Combine(m_Dir, "saved.xyz");

            Run(m_Form.SaveLaserFile(file, settings));

            string[] lines = File.ReadAllLines(file).Where(l => l.Trim() != "").ToArray();
            Assert.Equal(2, lines.Length);
            Assert.StartsWith("102", lines[0]);
            Assert.StartsWith("103", lines[1]);
        }

        private LaserData LoadedData()
        {
            return (LaserData)typeof(frmMain).GetField("m_LaserData", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(m_Form);
        }

        private string SaveClassesAsLAS()
        {
            string path = Path.Combine(m_Dir, "classes.xyz");
            File.WriteAllText(path, "100 200 10 30 1 2 2\n101 201 11 90 2 2 6\n102 202 12 60 1 1 2\n103 203 13 60 2 2 2\n");
            Run(m_Form.OpenLaserFiles(new[] { path }));
            string file = Path.Combine(m_Dir, "saved.las");
            Run(m_Form.SaveLaserFile(file, new SaveLaserFileSettings(LoadedData())));
            return file;
        }

        [Fact]
        public void SaveLaserFile_AsLAS_OpensAgainWithTheKeptPoints()
        {
            string file = SaveClassesAsLAS();
            LaserData saved = new LaserData();
            WorkingAreas was = null;
            // A fresh LaserData reads the LAS outside the form; X and Z come back exactly.
            saved.ReadInFile(file, "", ref was);

            Assert.Equal(new[] { 102.0, 103.0 }, saved.LaserPoints.Select(p => p.getX()).ToArray());
            Assert.Equal(new[] { 12.0, 13.0 }, saved.LaserPoints.Select(p => p.getZ()).ToArray());
        }

        /// <summary>
        /// A junk file, and a LAS read stopped at its first progress report, leave the loaded data
        /// with the scale and offset that its GRID is saved with.
        /// </summary>
        [Fact]
        public void OpenFailedOrStopped_KeepsTheLoadedDataAndItsOffset()
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < 20000; i++)
                sb.AppendLine(string.Format("{0} {1} 10 30 1 1 2", 1000 + i % 100, 2000 + i / 100));
            string xyz = Path.Combine(m_Dir, "many.xyz"), las = Path.Combine(m_Dir, "many.las"), junk = Path.Combine(m_Dir, "junk.las");
            File.WriteAllText(xyz, sb.ToString());
            File.WriteAllText(junk, "junk");
            Run(m_Form.OpenLaserFiles(new[] { xyz }));
            Run(m_Form.SaveLaserFile(las, new SaveLaserFileSettings(LoadedData())));
            OpenSurface();
            LaserData loaded = LoadedData();
            // The static X offset from the surface read; a failed or stopped read must leave it as
            // it is.
            double offset = LaserData.LASERDATA_X_OFFSET;

            // A four-character file cannot be read; its error box is closed by m_MessageBoxes.
            Run(m_Form.OpenLaserFiles(new[] { junk }));
            Assert.Same(loaded, LoadedData());

            ToolStripMenuItem mnuStop = (ToolStripMenuItem)typeof(frmMain).GetField("mnuStop", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(m_Form);
            // Stop is pressed at the first progress line ending in %, cancelling the LAS read
            // partway.
            m_Form.Controls.OfType<TextBox>().Single().TextChanged += (sender, e) => { if (Progress.TrimEnd().EndsWith("%")) mnuStop.PerformClick(); };
            Run(m_Form.OpenLaserFiles(new[] { las }));

            Assert.Same(loaded, LoadedData());
            Assert.Equal(offset, LaserData.LASERDATA_X_OFFSET);
        }

        [Fact]
        public void GRID_SavedAsJalmevioGRID_OpensAgain()
        {
            OpenSurface();
            string grid = Path.Combine(m_Dir, "surface.jalmevioGRID");

            Run(m_Form.SaveGRID(grid));
            Run(m_Form.OpenLaserFiles(new[] { grid }));

            Assert.Contains("144", Progress.Substring(Progress.LastIndexOf("144") - 1));
            Assert.Empty(m_MessageBoxes.Texts);
        }

        /// <summary>The ESRI ASCII grid has decimal points whatever the culture of the worker thread.</summary>
        [Fact]
        public void GRID_SavedAsESRIGrid_UnderSwedishCulture_HasDecimalPoints()
        {
            CultureInfo culture = CultureInfo.DefaultThreadCurrentCulture;
            // DefaultThreadCurrentCulture applies to threads with no culture of their own, so the
            // worker runs Swedish, which uses a decimal comma.
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("sv-SE");
            try
            {
                OpenSurface();
                string grid = Path.Combine(m_Dir, "surface.asc");

                Run(m_Form.SaveGRID(grid));

                Assert.Contains("cellsize 1.000", File.ReadAllText(grid));
                Assert.DoesNotContain(",", File.ReadAllText(grid));
            }
            finally
            {
                CultureInfo.DefaultThreadCurrentCulture = culture;
            }
        }

        [Fact]
        public void TIN_ByTheActiveSetting_IsMadeAndSaved()
        {
            LaserGRIDTINSettings tin = new LaserGRIDTINSettings();
            tin.SetDefaultSetting();
            tin.Id = 1;
            tin.Name = "TIN";
            tin.Type_GRID_TIN = LaserGRIDTINSettings.GRID_TIN_Type.TIN;
            tin.ActiveSetting = true;
            // Saved as the only, active GRID/TIN setting before OpenSurface, so CreateGRIDTIN
            // builds a TIN.
            new Settings_XmlAccess().SaveSettings(new List<LaserGRIDTINSettings> { tin }, GeneralClient.XmlFileType.GRID_TIN);
            OpenSurface();
            string file = Path.Combine(m_Dir, "surface.itf");

            Run(m_Form.SaveTIN(file));
            // As at the start, before any read has set the shared scale and offset.
            LaserData.LASERDATA_X_SCALE = LaserData.LASERDATA_Y_SCALE = LaserData.LASERDATA_Z_SCALE = 0;
            LaserData.LASERDATA_X_OFFSET = LaserData.LASERDATA_Y_OFFSET = LaserData.LASERDATA_Z_OFFSET = 0;
            Run(m_Form.OpenLaserFiles(new[] { file }));

            // Opened again, the TIN has the extent of the points it was made of.
            Assert.EndsWith(string.Format("X {0:0.00} - {1:0.00}, Y {2:0.00} - {3:0.00}, Z {4:0.00} - {5:0.00}", 500000, 500011, 6500000, 6500011, 100, 106.3),
                Progress.TrimEnd());
        }

        [Fact]
        public void ContoursAndCliffs_SavedAsOCADAndShape()
        {
            OpenSurface();
            Run(m_Form.CreateContours(new ElevationCurveSettings(m_Form)));
            Run(m_Form.CreateCliffs());
            var contour = typeof(frmMain).GetField("m_Contour", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(m_Form);
            var cliff = typeof(frmMain).GetField("m_Cliff", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(m_Form);

            // Each .shp also gets a .dbf of the same name, even with a space in the name.
            foreach (string name in new[] { "contours.ocd", "contours.shp", "my map.shp" })
                Run(m_Form.SaveObjects(Path.Combine(m_Dir, name), contour));
            foreach (string name in new[] { "cliffs.ocd", "cliffs.shp" })
                Run(m_Form.SaveObjects(Path.Combine(m_Dir, name), cliff));

            Assert.Empty(m_MessageBoxes.Texts);
            foreach (string name in new[] { "contours.ocd", "contours.shp", "contours.dbf", "my map.dbf", "cliffs.ocd", "cliffs.shp", "cliffs.dbf" })
                Assert.True(File.Exists(Path.Combine(m_Dir, name)), name);
            // A .txt file is refused: false is returned and one error box is shown.
            Assert.False(m_Form.SaveObjects(Path.Combine(m_Dir, "contours.txt"), contour));
            Assert.Single(m_MessageBoxes.Texts);
        }

        /// <summary>When the template can't be copied to the chosen file, nothing is written into the template.</summary>
        [Fact]
        public void ContoursSavedAsOCAD_IntoMissingFolder_LeaveTheTemplateAlone()
        {
            OpenSurface();
            Run(m_Form.CreateContours(new ElevationCurveSettings(m_Form)));
            var contour = typeof(frmMain).GetField("m_Contour", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(m_Form);
            // The template is copied before TargetDir moves, so GetOCADDefaultFileNamePath still
            // reads the build output's copy.
            string template = Path.Combine(m_Dir, "Etc", "OCAD", GeneralClient.GetOCADDefaultFileName());
            Directory.CreateDirectory(Path.GetDirectoryName(template));
            File.Copy(GeneralClient.GetOCADDefaultFileNamePath(), template);
            GeneralClient.TargetDir = m_Dir;
            byte[] before = File.ReadAllBytes(template);

            // Copying the template into a folder that does not exist fails; unchanged template
            // bytes and one box show nothing was written.
            Run(m_Form.SaveObjects(Path.Combine(m_Dir, "missing", "contours.ocd"), contour));

            Assert.Equal(before, File.ReadAllBytes(template));
            Assert.Single(m_MessageBoxes.Texts);
        }

        [Fact]
        public void Images_EachSavedAndOpens()
        {
            OpenSurface();
            // The first two enum values are skipped; every other image type is saved as PNG and
            // must load.
            foreach (CommonEnums.ObjectImageTypes type in Enum.GetValues(typeof(CommonEnums.ObjectImageTypes)).Cast<CommonEnums.ObjectImageTypes>().Skip(2))
            {
                string file = Path.Combine(m_Dir, type + ".png");
                Run(m_Form.SaveImage(type, file));
                using (Image image = Image.FromFile(file))
                    Assert.True(image.Width > 0, type.ToString());
            }
        }
    }
}
