using System;
using System.IO;
using Projection;
using Xunit;

namespace LaserScanning.Tests
{
    /// <summary>
    /// Projection library: a .prj read with ProjFile, parsed with ProjectedCoordinateSystem, and
    /// transverse Mercator both ways through Project.
    /// </summary>
    public class ProjectionTests : IDisposable
    {
        /// <summary>
        /// Transverse Mercator on GRS 1980 with central meridian 15, false easting 500000 and scale
        /// 0.9996. ProjName is expected to be the PROJCS name.
        /// </summary>
        private const string SWEREF99TM = "PROJCS[\"SWEREF99_TM\",GEOGCS[\"GCS_SWEREF99\",DATUM[\"D_SWEREF99\",SPHEROID[\"GRS_1980\",6378137.0,298.257222101]],"
            + "PRIMEM[\"Greenwich\",0.0],UNIT[\"Degree\",0.0174532925199433]],PROJECTION[\"Transverse_Mercator\"],PARAMETER[\"False_Easting\",500000.0],"
            + "PARAMETER[\"False_Northing\",0.0],PARAMETER[\"Central_Meridian\",15.0],PARAMETER[\"Scale_Factor\",0.9996],PARAMETER[\"Latitude_Of_Origin\",0.0],UNIT[\"Meter\",1.0]]";

        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own folder, and
        /// Dispose removes it with its contents.
        /// </summary>
        private readonly string m_Dir = Path.Combine(Path.GetTempPath(), "ProjectionTests_" + Guid.NewGuid().ToString("N"));

        public ProjectionTests()
        {
            Directory.CreateDirectory(m_Dir);
        }

        public void Dispose()
        {
            Directory.Delete(m_Dir, true);
        }

        private string WritePrj(string text)
        {
            string path = Path.Combine(m_Dir, "area.prj");
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void Sweref99TmPrj_PlaneToGeodeticAndBack()
        {
            ProjFile prj = new ProjFile(WritePrj(SWEREF99TM));
            Assert.Equal("SWEREF99_TM", prj.ProjName);
            ProjectedCoordinateSystem cs = new ProjectedCoordinateSystem(prj.ProjectCoordSystemString);

            Project project = new Project();
            // X is easting and Y northing: 674000 lies 174000 m east of the false easting, so the
            // longitude comes out east of 15°.
            PLANE_COORD plane = new PLANE_COORD(674000.0, 6580000.0);
            GEODETIC_COORD geodetic = new GEODETIC_COORD();
            project.ProjPlaneToGeodetic_TM(plane, cs, ref geodetic);

            // Worked out apart from the library with the Gauss-Krüger (Krüger n-series) formulas on GRS 80.
            Assert.Equal(59.322873217631184, geodetic.Latitude * 180 / Math.PI, 7);
            Assert.Equal(18.057965336782978, geodetic.Longitude * 180 / Math.PI, 7);

            PLANE_COORD back = new PLANE_COORD();
            project.ProjGeodeticToPlane_TM(geodetic, cs, ref back);
            // Three decimals asks the round trip to come back within a millimetre.
            Assert.Equal(plane.X, back.X, 3);
            Assert.Equal(plane.Y, back.Y, 3);
        }

        [Fact]
        public void PrjWithoutProjcs_IsRefusedWithMessage()
        {
            // Cutting at GEOGCS drops the PROJCS wrapper and leaves only the geographic system.
            string geogcsOnly = SWEREF99TM.Substring(SWEREF99TM.IndexOf("GEOGCS"));
            ProjFile prj;
            // ProjFile reports the refusal in a message box; the closer shuts it and keeps its
            // text, and exactly one is expected.
            using (MessageBoxCloser closer = new MessageBoxCloser())
            {
                prj = new ProjFile(WritePrj(geogcsOnly));
                Assert.Single(closer.Texts);
            }
            // A refused file leaves both values null instead of throwing.
            Assert.Null(prj.ProjectCoordSystemString);
            Assert.Null(prj.ProjName);
        }
    }
}
