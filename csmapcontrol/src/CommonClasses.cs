/*
 * Plain data types for the map control: a latitude/longitude point, a polygon of such points read
 * from a named data file, and a marker that pairs a position with any caller object.
 */
using System.Collections.Generic;

namespace csmapcontrol
{
    public class CommonClasses
    {
    }

    public class LatLonPoint
    {
        private double m_Lat = 0;
        private double m_Lon = 0;

        /// <summary>
        /// Leaves the point at latitude 0, longitude 0.
        /// </summary>
        public LatLonPoint() { }

        public LatLonPoint(double lat, double lon)
        {
            m_Lat = lat;
            m_Lon = lon;
        }

        public double Lon { get { return m_Lon; } set { m_Lon = value; } }
        public double Lat { get { return m_Lat; } set { m_Lat = value; } }
    }

    public class LaserDataFilePolygon
    {
        private string m_Name; // the name of the datafile
        private string m_Path; // the full path of the datafile

        // the points of the polygon
        private List<LatLonPoint> m_LaserDataFilePoints = new List<LatLonPoint>();

        /// <summary>
        /// The list reference is kept as given and replaces the empty initial list, so later
        /// changes the caller makes to that list appear here.
        /// </summary>
        public LaserDataFilePolygon(string fileFullPath, string fileName, List<LatLonPoint> laserDataFilePoints)
        {
            m_Name = fileName;
            m_Path = fileFullPath;
            m_LaserDataFilePoints = laserDataFilePoints;
        }

        /// <summary>
        /// Gives only the file name and leaves out the path.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        public string Name { get { return m_Name; } }
        public string Path { get { return m_Path; } }
        public List<LatLonPoint> LaserDataFilePoints { get { return m_LaserDataFilePoints; } set { m_LaserDataFilePoints = value; } }
    }

    public class Marker
    {
        public double lat;
        public double lon;
        public object Tag;
    }
}
