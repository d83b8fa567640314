/*
 * Converts a plane coordinate to latitude and longitude with the transverse Mercator parameters of
 * a .prj file, then projects that result back to the plane, so the printed round trip shows how
 * closely the two conversions agree. The .prj text is read by ProjFile and parsed by
 * ProjectedCoordinateSystem, and both conversions run through one Project with that system.
 */
using System;
using System.Globalization;
using System.IO;
using Projection;

namespace ProjectionExample
{
    /// <summary>
    /// Reads a .prj file (transverse Mercator), converts a plane coordinate to latitude/longitude and back.
    /// Usage: ProjectionExample.exe [file.prj] [easting northing]. Without a .prj a SWEREF 99 TM one is written to the temp folder.
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            string prjPath = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "SWEREF99_TM.prj");
            // The file is written only when no arguments are given, so a .prj passed on the
            // command line is never overwritten.
            if (args.Length == 0)
                File.WriteAllText(prjPath, "PROJCS[\"SWEREF99_TM\",GEOGCS[\"GCS_SWEREF99\",DATUM[\"D_SWEREF99\",SPHEROID[\"GRS_1980\",6378137.0,298.257222101]],"
                    + "PRIMEM[\"Greenwich\",0.0],UNIT[\"Degree\",0.0174532925199433]],PROJECTION[\"Transverse_Mercator\"],PARAMETER[\"False_Easting\",500000.0],"
                    + "PARAMETER[\"False_Northing\",0.0],PARAMETER[\"Central_Meridian\",15.0],PARAMETER[\"Scale_Factor\",0.9996],PARAMETER[\"Latitude_Of_Origin\",0.0],UNIT[\"Meter\",1.0]]");
            // Both numbers must be given: with one or two arguments the default coordinate is
            // used. Invariant culture makes a decimal point parse in any locale.
            double x = args.Length > 2 ? double.Parse(args[1], CultureInfo.InvariantCulture) : 674000.0;
            double y = args.Length > 2 ? double.Parse(args[2], CultureInfo.InvariantCulture) : 6580000.0;

            ProjFile prj = new ProjFile(prjPath);
            ProjectedCoordinateSystem cs = new ProjectedCoordinateSystem(prj.ProjectCoordSystemString);
            Console.WriteLine("Coordinate system: {0} ({1})", prj.ProjName, cs._Projection.Name);

            Project project = new Project();
            PLANE_COORD plane = new PLANE_COORD(x, y);
            GEODETIC_COORD geodetic = new GEODETIC_COORD();
            // Results come back through the ref arguments; latitude and longitude are in radians
            // and are turned into degrees only for printing.
            project.ProjPlaneToGeodetic_TM(plane, cs, ref geodetic);
            PLANE_COORD back = new PLANE_COORD();
            // Projecting the geodetic result again gives a plane coordinate whose difference from
            // the input shows the round-trip error.
            project.ProjGeodeticToPlane_TM(geodetic, cs, ref back);

            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "Plane     X (E) = {0:F3}  Y (N) = {1:F3}", plane.X, plane.Y));
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "Geodetic  lat = {0:F9}  lon = {1:F9} (degrees)", geodetic.Latitude * 180 / Math.PI, geodetic.Longitude * 180 / Math.PI));
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "Back      X (E) = {0:F3}  Y (N) = {1:F3}", back.X, back.Y));
        }
    }
}
