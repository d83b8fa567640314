/*
 * Checks the laser-data processing chain from end to end: each test writes a small xyz text file,
 * reads it through LaserData.ReadInFile, then builds a GRID, a Delaunay TIN, contours, cliffs or
 * OCAD output from it and compares the result with the known surface. xUnit creates a new instance
 * for each test, so the constructor makes a fresh temporary folder and points GeneralClient's
 * static target and temp paths at it, and Dispose deletes it. Most surfaces are the plane z =
 * 100.2 + 0.3 i over a 1 m lattice starting at X0, Y0, so expected heights, contour positions and
 * cliff places follow by simple arithmetic. Tests that need a window create frmMain and read its
 * Handle before passing it on.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using Xunit;

namespace LaserScanning.Tests
{
    /// <summary>
    /// GRID, jalmevio GRID file, Delaunay TIN, contours and cliffs, on small xyz files the tests write.
    /// </summary>
    public class ProcessingTests : IDisposable
    {
        /// <summary>
        /// Lattice origin in metres; node (i, j) of every written lattice lies at X0 + i, Y0 + j.
        /// </summary>
        private const double X0 = 500000, Y0 = 6500000;
        /// <summary>
        /// The GUID gives each test instance its own folder, so files written by one test cannot
        /// meet another's.
        /// </summary>
        private readonly string m_Dir = Path.Combine(Path.GetTempPath(), "ProcessingTests_" + Guid.NewGuid().ToString("N"));

        public ProcessingTests()
        {
            Directory.CreateDirectory(m_Dir);
            // These GeneralClient paths are static and are set again for every test, which also
            // undoes the TargetDir change made in the first OCAD test.
            GeneralClient.TargetDir = m_Dir;
            GeneralClient.TempFolderPath = m_Dir;
        }

        public void Dispose()
        {
            // Cleanup is best effort: an IOException is swallowed so a leftover file cannot fail
            // the test.
            try { Directory.Delete(m_Dir, true); } catch (IOException) { }
        }

        /// <summary>Writes an xyz file with one point on every node of a 1 m lattice, z = height(i, j).</summary>
        private LaserData ReadLattice(string name, int n, Func<int, int, double> height)
        {
            // i runs along X and j along Y, so n = 10 writes 11 x 11 = 121 points; the invariant
            // culture keeps '.' as the decimal separator whatever the machine's locale.
            var sb = new StringBuilder();
            for (int i = 0; i <= n; i++)
                for (int j = 0; j <= n; j++)
                    sb.AppendLine(string.Format(CultureInfo.InvariantCulture, "{0:0.00} {1:0.00} {2:0.00}", X0 + i, Y0 + j, height(i, j)));
            return ReadText(name, sb.ToString());
        }

        private LaserData ReadText(string name, string text)
        {
            // The same ".xyz" name is used for the written file and for the name passed to
            // ReadInFile.
            string path = Path.Combine(m_Dir, name + ".xyz");
            File.WriteAllText(path, text);
            LaserData laserData = new LaserData();
            // The working areas are passed in as null by ref, and no test reads them afterwards.
            WorkingAreas was = null;
            laserData.ReadInFile(path, name + ".xyz", ref was);
            return laserData;
        }

        private static LaserGRIDTINSettings DefaultGRIDSettings()
        {
            LaserGRIDTINSettings settings = new LaserGRIDTINSettings();
            // Tests start from the defaults and override only the fields they vary.
            settings.SetDefaultSetting();
            return settings;
        }

        private static LaserGRID CreateGRID(LaserData laserData, bool deleteHeightOutliers = true, int gridSize = 1, bool createBaseGround = false)
        {
            LaserGRIDTINSettings settings = DefaultGRIDSettings();
            settings.DeleteHeightOutliers = deleteHeightOutliers;
            settings.GRID_Size = gridSize;
            settings.CreateBaseGroundGRID = createBaseGround;
            LaserGRID laserGRID = new LaserGRID(laserData, settings);
            // CreateGRID fills GRID_LaserPoints, which the tests index as [column, row].
            laserGRID.CreateGRID();
            return laserGRID;
        }

        /// <summary>
        /// Rises 0.3 m for each metre in X and is flat in Y, so on a 0..10 lattice the heights run
        /// from 100.2 to 103.2.
        /// </summary>
        private static double Plane(int i, int j) { return 100.2 + 0.3 * i; }

        /// <summary>
        /// With or without removing height outliers, the relative height domain keeps every point;
        /// the base ground pass weights its points by their distance to the node too.
        /// </summary>
        [Theory]
        [InlineData(true, false)]
        [InlineData(false, false)]
        [InlineData(true, true)]
        public void GRID_FromLatticePoints_EveryNodeGetsTheHeightOfItsPoint(bool deleteHeightOutliers, bool createBaseGround)
        {
            // A 10 m lattice with a 1 m GRID size gives 11 columns and 11 rows, one node on each
            // written point.
            LaserGRID laserGRID = CreateGRID(ReadLattice("plane", 10, Plane), deleteHeightOutliers, 1, createBaseGround);

            Assert.Equal(11, laserGRID.NumberOfColumns);
            Assert.Equal(11, laserGRID.NumberOfRows);
            for (int c = 0; c < 11; c++)
                for (int r = 0; r < 11; r++)
                {
                    LaserPoint p = laserGRID.GRID_LaserPoints[c, r];
                    Assert.Equal(X0 + c, p.getX(), 6);
                    Assert.Equal(Y0 + r, p.getY(), 6);
                    Assert.Equal(Plane(c, r), p.getZ(), 6);
                    // BaseGroundZ is a scaled integer, so it is unscaled with the Z scale and
                    // offset before it is compared in metres.
                    if (createBaseGround)
                        Assert.Equal(Plane(c, r), CommonFunctions.GetUnscaleDouble(p.BaseGroundZ, LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET), 6);
                }
        }

        /// <summary>An absolute height domain leaves out the points above its maximum height.</summary>
        [Fact]
        public void GRID_AbsoluteDomain_LeavesOutPointsAboveItsMaxHeight()
        {
            LaserGRIDTINSettings settings = DefaultGRIDSettings();
            // The X and Y bounds match the lattice; with MaxZ 102 the points from column 7 up
            // (100.2 + 0.3 * 7 = 102.3) are outside the domain.
            settings.Type_DOMAIN = LaserGRIDTINSettings.DOMAIN_Type.ABSOLUT;
            settings.AbsolutMinX = (int)X0;
            settings.AbsolutMaxX = (int)X0 + 10;
            settings.AbsolutMinY = (int)Y0;
            settings.AbsolutMaxY = (int)Y0 + 10;
            settings.AbsolutMinZ = 0;
            settings.AbsolutMaxZ = 102;
            LaserGRID laserGRID = new LaserGRID(ReadLattice("plane", 10, Plane), settings);
            laserGRID.CreateGRID();

            Assert.Equal(Plane(0, 0), laserGRID.GRID_LaserPoints[0, 0].getZ(), 6);
            // Cast flattens the 2-D array so every node is checked; the message shows the height
            // that failed.
            Assert.All(laserGRID.GRID_LaserPoints.Cast<LaserPoint>(), p => Assert.True(p.getZ() <= 102, p.getZ().ToString()));
        }

        /// <summary>Stop while the points are collected, in the surface or the base ground pass, ends the job without an error box.</summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void GRID_Stopped_EndsWithoutErrorBox(bool createBaseGround)
        {
            LaserData laserData = ReadLattice("plane", 10, Plane);
            LaserGRIDTINSettings settings = DefaultGRIDSettings();
            settings.CreateBaseGroundGRID = createBaseGround;
            // Starts unset; the test expects CreateGRID to have signalled it by the time it
            // returns.
            ManualResetEvent stopped = new ManualResetEvent(false);
            using (frmMain form = new frmMain())
            using (MessageBoxCloser closer = new MessageBoxCloser())
            {
                // Reading Handle creates the window handle, which Invoke on the form needs.
                IntPtr handle = form.Handle;
                // The first event is passed already set; together with the stop event, the run is
                // expected to end with no GRID points.
                LaserGRID laserGRID = new LaserGRID(new ManualResetEvent(true), stopped, form, laserData, settings);
                laserGRID.CreateGRID();

                // The closer would have kept the text of any modal box shown during CreateGRID, so
                // an empty list means none appeared.
                Assert.Empty(closer.Texts);
                Assert.Null(laserGRID.GRID_LaserPoints);
                Assert.True(stopped.WaitOne(0));
            }
        }

        [Fact]
        public void JalmevioGRID_WrittenAndReadBack_KeepsNodesAndHeights()
        {
            LaserGRID laserGRID = CreateGRID(ReadLattice("plane", 4, Plane));
            // Heights are copied from the GRID as built so the file's contents can be compared
            // with them after reading back.
            double[,] written = new double[5, 5];
            for (int c = 0; c < 5; c++)
                for (int r = 0; r < 5; r++)
                    written[c, r] = laserGRID.GRID_LaserPoints[c, r].getZ();
            string path = Path.Combine(m_Dir, "plane.jalmevioGRID");

            laserGRID.WriteGRID(path, false);
            LaserData read = new LaserData();
            WorkingAreas was = null;
            read.ReadInFile(path, "plane.jalmevioGRID", ref was);

            Assert.Equal(LaserData.FileType.jalmevio_Gridfile, read.LaserFileType);
            // One metre matches the default gridSize of CreateGRID.
            Assert.Equal(1, read.CellSize);
            Assert.Equal(5, read.LaserGRIDPoints.GetLength(0));
            Assert.Equal(5, read.LaserGRIDPoints.GetLength(1));
            for (int c = 0; c < 5; c++)
                for (int r = 0; r < 5; r++)
                {
                    Assert.Equal(X0 + c, read.LaserGRIDPoints[c, r].getX(), 3);
                    Assert.Equal(Y0 + r, read.LaserGRIDPoints[c, r].getY(), 3);
                    Assert.Equal(written[c, r], read.LaserGRIDPoints[c, r].getZ(), 3);
                }
        }

        [Fact]
        public void Delaunay_SixPoints_GiveTwoNMinusHullMinusTwoTriangles()
        {
            // Four hull corners and two inside points: 2 * 6 - 4 - 2 = 6 triangles. Shared edges
            // are found with Edge ==, in either direction; if not, the count goes wrong.
            LaserData laserData = ReadText("tin", "500000 6500000 100\n500010 6500001 101\n500011 6500012 102\n"
                + "500001 6500010 103\n500003 6500004 104\n500007 6500006 105\n");
            // The form only supplies the window that Delaunay reports through.
            using (frmMain form = new frmMain())
            {
                IntPtr handle = form.Handle;   // Invoke needs the window handle; on this thread it runs at once.
                Delaunay delaunay = new Delaunay(new ManualResetEvent(false), new ManualResetEvent(false), form);
                delaunay.CreateDelaunayTriangles(laserData, DefaultGRIDSettings());

                Assert.Equal(6, delaunay.m_Triangles.Count);
                // Every vertex index refers to one of the six points, in the order they were read.
                Assert.All(delaunay.m_Triangles, t => Assert.True(t.IndexV1 < 6 && t.IndexV2 < 6 && t.IndexV3 < 6));
                // This point lies inside the hull, so some triangle must contain it.
                Assert.NotNull(delaunay.GetTriangle(500005, 6500005));
            }
        }

        [Fact]
        public void Contour_OfSlopedGRID_OneStraightIsobarPerEquidistance()
        {
            LaserData laserData = ReadLattice("plane", 10, Plane);
            LaserGRID laserGRID = CreateGRID(laserData);
            ContourSettings contourSettings = new ContourSettings();
            contourSettings.SetDefaultSetting();     // equidistance 0.5

            // Contours come from the GRID here; the later test passes a triangle list and a null
            // GRID.
            Contour contour = new Contour(laserData, laserGRID, null, contourSettings);
            contour.CreateContoures();

            // Heights 100.2 .. 103.2 hold the contours 100.5, 101.0 .. 103.0.
            List<Contour.Isobar> isobars = contour.Isobars;
            // Isobar heights are whole thousandths of a metre: 100500 is 100.5 m.
            Assert.Equal(new[] { 100500, 101000, 101500, 102000, 102500, 103000 }, isobars.Select(i => i.Height).OrderBy(h => h).ToArray());
            foreach (Contour.Isobar isobar in isobars)
            {
                // The inverse of Plane: for 101.0 m, (101.0 - 100.2) / 0.3 = 2.667, so that isobar
                // runs along X0 + 2.667.
                double x = X0 + (isobar.Height / 1000.0 - 100.2) / 0.3;
                foreach (Contour.IsobarPoint p in isobar.Points)
                    Assert.Equal(x, CommonFunctions.GetUnscaleDouble(p.Coordinate.X, LaserData.LASERDATA_X_SCALE, LaserData.LASERDATA_X_OFFSET), 1);
                // GetMaxMin fills the extent through ref in scaled units; each straight isobar
                // should span the whole Y range from Y0 to Y0 + 10.
                int maxX = 0, minX = 0, maxY = 0, minY = 0;
                isobar.GetMaxMin(ref maxX, ref minX, ref maxY, ref minY);
                Assert.Equal(Y0, CommonFunctions.GetUnscaleDouble(minY, LaserData.LASERDATA_Y_SCALE, LaserData.LASERDATA_Y_OFFSET), 2);
                Assert.Equal(Y0 + 10, CommonFunctions.GetUnscaleDouble(maxY, LaserData.LASERDATA_Y_SCALE, LaserData.LASERDATA_Y_OFFSET), 2);
            }
            // The lowest contour, 100.5 m, lies at (100.5 - 100.2) / 0.3 = 1 m from X0, while Ymin
            // is the lattice's bottom edge.
            Assert.Equal(X0 + 1, contour.Xmin, 2);
            Assert.Equal(Y0, contour.Ymin, 2);
        }

        /// <summary>Generalizing drops every middle point of a straight isobar, each one tested in turn.</summary>
        [Fact]
        public void Contour_Generalized_StraightIsobarsKeepOnlyTheirEnds()
        {
            LaserData laserData = ReadLattice("plane", 10, Plane);
            ContourSettings contourSettings = new ContourSettings();
            contourSettings.SetDefaultSetting();
            contourSettings.IsGeneralize = true;
            contourSettings.Ordinata = 0.1f;
            Contour contour = new Contour(laserData, CreateGRID(laserData), null, contourSettings);
            contour.CreateContoures();

            // The same six isobars as without generalizing; being straight, each keeps only its
            // first and last point.
            Assert.Equal(6, contour.Isobars.Count);
            Assert.All(contour.Isobars, i => Assert.Equal(2, i.Points.Count));
        }

        [Fact]
        public void Contour_FromGivenTriangles_UsesTheirVerticesInMetres()
        {
            // Two triangles over four points of the same sloped plane; heights are unscaled before
            // the equidistance is applied (stored integers are centimetres here).
            LaserData laserData = ReadText("tri", "500000 6500000 100.2\n500010 6500000 103.2\n500010 6500010 103.2\n500000 6500010 100.2\n");
            ContourSettings contourSettings = new ContourSettings();
            contourSettings.SetDefaultSetting();

            // Indices refer to the points in file order; both triangles share the diagonal 0-2.
            Contour contour = new Contour(laserData, null, new List<Triangle> { new Triangle(0, 1, 2), new Triangle(0, 2, 3) }, contourSettings);
            contour.CreateContoures();

            Assert.Equal(new[] { 100500, 101000, 101500, 102000, 102500, 103000 }, contour.Isobars.Select(i => i.Height).OrderBy(h => h).ToArray());
            // Each contour crosses edge 0-1, the shared diagonal 0-2 and edge 2-3, giving three
            // points; edges 1-2 and 3-0 are level and are never crossed.
            Assert.All(contour.Isobars, i => Assert.Equal(3, i.Points.Count));
        }

        /// <summary>
        /// CallerFilePath gives this source file's path, and two levels up from its folder is the
        /// repository root.
        /// </summary>
        private static string RepoDir([CallerFilePath] string path = "")
        {
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(path), "..", ".."));
        }

        [Fact]
        public void OCAD_ContoursWrittenOnTemplate_AreReadBackWithTheirSymbols()
        {
            LaserData laserData = ReadLattice("plane", 10, Plane);
            ContourSettings contourSettings = new ContourSettings();
            contourSettings.SetDefaultSetting();
            Contour contour = new Contour(laserData, CreateGRID(laserData), null, contourSettings);
            contour.CreateContoures();
            OCADFileSettings ocadSettings = new OCADFileSettings();
            ocadSettings.SetDefaultSetting();
            // The default OCAD template is looked up under TargetDir, as the next test shows by
            // copying the template to m_Dir\Etc\OCAD, so TargetDir points at the project folder
            // that holds it.
            GeneralClient.TargetDir = Path.Combine(RepoDir(), "LaserScanning");
            GeneralClient.InitOCADDefaultFileName("ENG");
            string path = Path.Combine(m_Dir, "contour.ocd");

            OCADfile writer = new OCADfile();
            writer.Read(GeneralClient.GetOCADDefaultFileNamePath());
            // The template's own objects are counted so that Skip can leave them out and keep only
            // the written contours.
            int templateObjects = Objects67(writer).Count;
            writer.WriteCurves678(path, contour, ocadSettings);
            OCADfile reader = new OCADfile();
            reader.Read(path);

            List<OCADObject67> objects = Objects67(reader).Skip(templateObjects).ToList();
            Assert.Equal(6, objects.Count);
            int[] heights = { 100500, 101000, 101500, 102000, 102500, 103000 };
            // Symbols are compared as sorted lists because the order of the written objects is not
            // checked; GetOCADContourCode takes the height in metres.
            Assert.Equal(heights.Select(h => (short)ocadSettings.GetOCADContourCode(h / 1000f)).OrderBy(c => c), objects.Select(o => o.Sym).OrderBy(c => c));
            // Origin at the contours' lower left corner, 1:15000: 10 m is 66.67 units of 0.01 mm.
            Assert.All(objects, o => Assert.Equal(new[] { 0, 67 }, new[] { o.Poly.Min(c => c.yc), o.Poly.Max(c => c.yc) }));
            // The leftmost contour starts at the origin.
            Assert.Equal(0, objects.Min(o => o.Poly[0].xc));
        }

        /// <summary>
        /// A template that already holds objects, first in one index block and then in two apart:
        /// each write keeps them and links its own block after the last one.
        /// </summary>
        [Fact]
        public void OCAD_ContoursWrittenOnTemplateHoldingObjects_AreAddedToThem()
        {
            LaserData laserData = ReadLattice("plane", 10, Plane);
            ContourSettings contourSettings = new ContourSettings();
            contourSettings.SetDefaultSetting();
            Contour contour = new Contour(laserData, CreateGRID(laserData), null, contourSettings);
            contour.CreateContoures();
            OCADFileSettings ocadSettings = new OCADFileSettings();
            ocadSettings.SetDefaultSetting();
            // The template is copied where InitOCADDefaultFileName looks for it under m_Dir, so
            // the rounds below can overwrite it.
            string template = Path.Combine(m_Dir, "Etc", "OCAD", "Eng_OL_Laser_OCAD_Default_ver6.ocd");
            Directory.CreateDirectory(Path.GetDirectoryName(template));
            File.Copy(Path.Combine(RepoDir(), "LaserScanning", "Etc", "OCAD", "Eng_OL_Laser_OCAD_Default_ver6.ocd"), template);
            GeneralClient.InitOCADDefaultFileName("ENG");
            string path = Path.Combine(m_Dir, "contour.ocd");

            // The assertion 6 * written expects the copied template itself to hold no objects;
            // rounds 2 and 3 write onto 6 and 12 objects that are already there.
            for (int written = 1; written <= 3; written++)
            {
                OCADfile writer = new OCADfile();
                writer.Read(template);
                writer.WriteCurves678(path, contour, ocadSettings);
                OCADfile reader = new OCADfile();
                reader.Read(path);
                List<OCADObject67> objects = Objects67(reader);
                Assert.Equal(6 * written, objects.Count);
                Assert.All(objects, o => Assert.Equal(new[] { 0, 67 }, new[] { o.Poly.Min(c => c.yc), o.Poly.Max(c => c.yc) }));
                // The output becomes the next round's template, so each round reads back 6 more
                // objects than the one before.
                File.Copy(path, template, true);
            }
        }

        private static List<OCADObject67> Objects67(OCADfile file)
        {
            // m_Objects67 is private and is read by reflection; ToList copies it into a list that
            // the tests can count and skip.
            return ((IEnumerable<OCADObject67>)typeof(OCADfile).GetField("m_Objects67", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(file)).ToList();
        }

        /// <summary>On a 2 m GRID the join distance of one GRID cell is 2 m.</summary>
        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        public void Cliff_OnAStep_FollowsTheStep_AndNotAGentleSlope(int gridSize)
        {
            CliffSettings cliffSettings = new CliffSettings();
            cliffSettings.SetDefaultSetting();       // 45 degrees, 1 m high, 2 m long, joined within 1 cell

            // Columns 0 to 4 are at 100 m and columns 5 to 10 at 97 m, a 3 m drop between X0 + 4
            // and X0 + 5.
            Cliff cliff = new Cliff(CreateGRID(ReadLattice("step", 10, (i, j) => i <= 4 ? 100.0 : 97.0), true, gridSize), cliffSettings);
            cliff.CreateCliffs();

            Assert.NotEmpty(cliff.CliffSlopeArrowPartList);
            foreach (Cliff.CliffSlopeArrowPart part in cliff.CliffSlopeArrowPartList)
            {
                // The highest cliff is the whole 3 m step.
                Assert.Equal(3.0, part.GetCliffMaxHeight(), 2);
                // At least the 2 m minimum length of the default settings.
                Assert.True(part.GetCliffLength() >= 2);
                // Cliff points must lie within one GRID cell of the top edge at X0 + 4, a band
                // that is 2 m wide on a 2 m GRID.
                Assert.All(part.GetCliffPoints(), p => Assert.InRange(p.X, X0 + 4, X0 + 4 + gridSize));
            }

            // The plane slopes at atan(0.3), about 17 degrees, below the 45 degree default, so no
            // cliff is found.
            Cliff gentle = new Cliff(CreateGRID(ReadLattice("plane", 10, Plane), true, gridSize), cliffSettings);
            gentle.CreateCliffs();
            Assert.Empty(gentle.CliffSlopeArrowPartList);
        }

        /// <summary>121 slope lines along a long step, split into cells to be joined: each one lies in one cell only.</summary>
        [Fact]
        public void Cliff_LongStepSplitIntoCells_EachSlopeLineOnce()
        {
            CliffSettings cliffSettings = new CliffSettings();
            cliffSettings.SetDefaultSetting();
            var sb = new StringBuilder();
            // 11 columns by 121 rows: the step runs the full 120 m in Y, one slope line for each
            // row.
            for (int i = 0; i <= 10; i++)
                for (int j = 0; j <= 120; j++)
                    sb.AppendLine(string.Format(CultureInfo.InvariantCulture, "{0:0.00} {1:0.00} {2:0.00}", X0 + i, Y0 + j, i <= 4 ? 100.0 : 97.0));

            Cliff cliff = new Cliff(CreateGRID(ReadText("longstep", sb.ToString())), cliffSettings);
            cliff.CreateCliffs();

            Assert.Equal(121, cliff.SlopeArrowPartList.Count);
            // Distinct also finding 121 means no element appears twice in the list.
            Assert.Equal(121, cliff.SlopeArrowPartList.Distinct().Count());
        }
    }
}
