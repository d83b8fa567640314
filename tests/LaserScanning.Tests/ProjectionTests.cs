/*
 * Checks the projection code by handing WKT text to ProjectedCoordinateSystem, either written to a
 * temporary .prj and read back through ProjFile or built inline, then running a Project method and
 * its inverse. Results are compared with reference coordinates or with the starting point. Project
 * fills its output through ref parameters, with angles in radians that are turned into degrees
 * only for the asserts. xUnit makes a new instance for each test, so each test gets its own temp
 * folder from the constructor, and Dispose removes it.
 */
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
        /// The SWEREF99 TM definition: GRS 1980, central meridian 15°, scale 0.9996 and false
        /// easting 500000. The refusal test reuses it by cutting off its PROJCS head.
        /// </summary>
        private const string SWEREF99TM = "PROJCS[\"SWEREF99_TM\",GEOGCS[\"GCS_SWEREF99\",DATUM[\"D_SWEREF99\",SPHEROID[\"GRS_1980\",6378137.0,298.257222101]],"
            + "PRIMEM[\"Greenwich\",0.0],UNIT[\"Degree\",0.0174532925199433]],PROJECTION[\"Transverse_Mercator\"],PARAMETER[\"False_Easting\",500000.0],"
            + "PARAMETER[\"False_Northing\",0.0],PARAMETER[\"Central_Meridian\",15.0],PARAMETER[\"Scale_Factor\",0.9996],PARAMETER[\"Latitude_Of_Origin\",0.0],UNIT[\"Meter\",1.0]]";

        /// <summary>
        /// The Guid in "N" format (32 hex digits, no hyphens) gives each instance a folder no other
        /// run shares, which keeps the fixed file name used by WritePrj apart.
        /// </summary>
        private readonly string m_Dir = Path.Combine(Path.GetTempPath(), "ProjectionTests_" + Guid.NewGuid().ToString("N"));

        public ProjectionTests()
        {
            Directory.CreateDirectory(m_Dir);
        }

        public void Dispose()
        {
            // The recursive flag is needed because area.prj is still inside; without it Delete
            // throws on a folder that is not empty.
            Directory.Delete(m_Dir, true);
        }

        private string WritePrj(string text)
        {
            // The name is always the same, so a second call within one test overwrites the first
            // file.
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
            // The first argument is the easting and the second the northing, as the SWEREF99
            // values near 674000 / 6580000 show.
            PLANE_COORD plane = new PLANE_COORD(674000.0, 6580000.0);
            GEODETIC_COORD geodetic = new GEODETIC_COORD();
            project.ProjPlaneToGeodetic_TM(plane, cs, ref geodetic);

            // Worked out apart from the library with the Gauss-Krüger (Krüger n-series) formulas on GRS 80.
            Assert.Equal(59.322873217631184, geodetic.Latitude * 180 / Math.PI, 7);
            // Seven decimals of a degree is about 1 cm on the ground (1e-7 × 111 km ≈ 1.1 cm).
            Assert.Equal(18.057965336782978, geodetic.Longitude * 180 / Math.PI, 7);

            PLANE_COORD back = new PLANE_COORD();
            project.ProjGeodeticToPlane_TM(geodetic, cs, ref back);
            // The way back must land within a millimetre of the starting plane point.
            Assert.Equal(plane.X, back.X, 3);
            Assert.Equal(plane.Y, back.Y, 3);
        }

        /// <summary>
        /// Only the spheroid body, the prime meridian body, the projection name and the parameters
        /// vary. Units are fixed at degrees and metres, so parameter values are read as degrees and
        /// metres.
        /// </summary>
        private static ProjectedCoordinateSystem CoordinateSystem(string datum, string primem, string projection, string parameters)
        {
            return new ProjectedCoordinateSystem("PROJCS[\"Test\",GEOGCS[\"GCS\",DATUM[\"D\",SPHEROID[" + datum + "]],PRIMEM[" + primem
                + "],UNIT[\"Degree\",0.0174532925199433]],PROJECTION[\"" + projection + "\"]," + parameters + ",UNIT[\"Meter\",1.0]]");
        }

        private static string Parameter(string name, double value)
        {
            // InvariantCulture keeps '.' as the decimal point. Under a culture such as Swedish,
            // 0.9996 would print as "0,9996", and the comma would split the WKT value in two.
            return "PARAMETER[\"" + name + "\"," + value.ToString(System.Globalization.CultureInfo.InvariantCulture) + "]";
        }

        /// <summary>
        /// The oblique stereographic (RD New) and the closed-form transverse Mercator with a latitude of
        /// origin (British National Grid), each on the worked example of its published definition.
        /// </summary>
        [Fact]
        public void StereographicAndDirectTM_WorkedExamples_BothWays()
        {
            Project project = new Project();
            ProjectedCoordinateSystem rd = CoordinateSystem("\"Bessel_1841\",6377397.155,299.1528128", "\"Greenwich\",0.0", "Double_Stereographic",
                Parameter("False_Easting", 155000) + "," + Parameter("False_Northing", 463000) + "," + Parameter("Central_Meridian", 5.38763888888889)
                + "," + Parameter("Scale_Factor", 0.9999079) + "," + Parameter("Latitude_Of_Origin", 52.15616055555555));
            GEODETIC_COORD geodetic = new GEODETIC_COORD();
            // The RD New plane point of the worked example should come back as exactly 53° N, 6°
            // E.
            project.ProjPlaneToGeodetic_ObliqueAndEquatorialStereographic(new PLANE_COORD(196105.283, 557057.739), rd, ref geodetic);
            Assert.Equal(53.0, geodetic.Latitude * 180 / Math.PI, 7);
            Assert.Equal(6.0, geodetic.Longitude * 180 / Math.PI, 7);
            PLANE_COORD plane = new PLANE_COORD();
            project.ProjGeodeticToPlane_ObliqueAndEquatorialStereographic(geodetic, rd, ref plane);
            // Two decimals: the forward stereographic must give the published plane point back to
            // the centimetre.
            Assert.Equal(196105.283, plane.X, 2);
            Assert.Equal(557057.739, plane.Y, 2);

            ProjectedCoordinateSystem bng = CoordinateSystem("\"Airy_1830\",6377563.396,299.3249646", "\"Greenwich\",0.0", "Transverse_Mercator",
                Parameter("False_Easting", 400000) + "," + Parameter("False_Northing", -100000) + "," + Parameter("Central_Meridian", -2)
                + "," + Parameter("Scale_Factor", 0.9996012717) + "," + Parameter("Latitude_Of_Origin", 49));
            // GEODETIC_COORD takes longitude first: 1°43'4.5177" E, then 52°39'27.2531" N, both
            // converted from degrees, minutes and seconds to radians.
            geodetic = new GEODETIC_COORD((1 + 43 / 60.0 + 4.5177 / 3600) * Math.PI / 180, (52 + 39 / 60.0 + 27.2531 / 3600) * Math.PI / 180);
            project.ProjGeodeticToPlane_TM_DirectProjection(geodetic, bng, ref plane);
            Assert.Equal(651409.903, plane.X, 2);
            Assert.Equal(313177.270, plane.Y, 2);
            GEODETIC_COORD back = new GEODETIC_COORD();
            // The inverse is checked against the input point rather than fixed numbers, so it
            // tests that the two closed-form directions agree.
            project.ProjPlaneToGeodetic_TM_DirectProjection(plane, bng, ref back);
            Assert.Equal(geodetic.Latitude * 180 / Math.PI, back.Latitude * 180 / Math.PI, 7);
            Assert.Equal(geodetic.Longitude * 180 / Math.PI, back.Longitude * 180 / Math.PI, 7);
        }

        /// <summary>
        /// Krovak with a rotated plane and Hotine, both on a datum whose prime meridian is not
        /// Greenwich: plane coordinates of a point give that point back.
        /// </summary>
        [Theory]
        [InlineData("Krovak")]
        [InlineData("Hotine_Oblique_Mercator_Azimuth_Center")]
        public void ObliqueProjection_OffGreenwich_GeodeticToPlaneAndBack(string projection)
        {
            Project project = new Project();
            GEODETIC_COORD geodetic = new GEODETIC_COORD(16.85 * Math.PI / 180, 50.2 * Math.PI / 180);
            PLANE_COORD plane = new PLANE_COORD();
            GEODETIC_COORD back = new GEODETIC_COORD();
            if (projection == "Krovak")
            {
                // Prime meridian Ferro at -17.67°, with nonzero X_Scale sign, Y_Scale and plane
                // rotation. A round trip only shows that forward and inverse handle these the same
                // way, not that the plane values are right.
                ProjectedCoordinateSystem cs = CoordinateSystem("\"Bessel_1841\",6377397.155,299.1528128", "\"Ferro\",-17.66666666666667", projection,
                    Parameter("False_Easting", 0) + "," + Parameter("False_Northing", 0) + "," + Parameter("Pseudo_Standard_Parallel_1", 78.5)
                    + "," + Parameter("Scale_Factor", 0.9999) + "," + Parameter("Azimuth", 30.28813975277778) + "," + Parameter("Longitude_Of_Center", 42.5)
                    + "," + Parameter("Latitude_Of_Center", 49.5) + "," + Parameter("X_Scale", -1) + "," + Parameter("Y_Scale", 1) + "," + Parameter("XY_Plane_Rotation", 30));
                project.ProjGeodeticToPlane_KrovakObliqueConformalConic(geodetic, cs, ref plane);
                project.ProjPlaneToGeodetic_KrovakObliqueConformalConic(plane, cs, ref back);
            }
            else
            {
                // Paris prime meridian with Rectified_Grid_Angle equal to the azimuth (30°); as
                // with Krovak, only agreement between the two directions is tested.
                ProjectedCoordinateSystem cs = CoordinateSystem("\"Clarke_1880_IGN\",6378249.2,293.4660212936269", "\"Paris\",2.337229166666667", projection,
                    Parameter("False_Easting", 600000) + "," + Parameter("False_Northing", 200000) + "," + Parameter("Scale_Factor", 0.9996)
                    + "," + Parameter("Azimuth", 30) + "," + Parameter("Longitude_Of_Center", 12) + "," + Parameter("Latitude_Of_Center", 48)
                    + "," + Parameter("Rectified_Grid_Angle", 30));
                project.ProjGeodeticToPlane_HotineObliqueConformalConic(geodetic, cs, ref plane);
                project.ProjPlaneToGeodetic_HotineObliqueConformalConic(plane, cs, ref back);
            }
            // Both branches must give back the starting point of 50.2° N, 16.85° E.
            Assert.Equal(50.2, back.Latitude * 180 / Math.PI, 7);
            Assert.Equal(16.85, back.Longitude * 180 / Math.PI, 7);
        }

        [Fact]
        public void PrjWithoutProjcs_IsRefusedWithMessage()
        {
            // Cutting at the first GEOGCS removes only the PROJCS["SWEREF99_TM", head; the
            // projection, parameters and trailing brackets stay in the text.
            string geogcsOnly = SWEREF99TM.Substring(SWEREF99TM.IndexOf("GEOGCS"));
            ProjFile prj;
            // The closer is active only while the ProjFile is built, and exactly one message text
            // must be seen there.
            using (MessageBoxCloser closer = new MessageBoxCloser())
            {
                prj = new ProjFile(WritePrj(geogcsOnly));
                Assert.Single(closer.Texts);
            }
            // After the refusal neither property holds partial text: both stay null.
            Assert.Null(prj.ProjectCoordSystemString);
            Assert.Null(prj.ProjName);
        }
    }
}
