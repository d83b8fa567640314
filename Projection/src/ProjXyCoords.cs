/*
 * Plain holders with public fields for a longitude/latitude pair and a planar X/Y pair.
 */
namespace Projection
{
	public class GEODETIC_COORD
	{
		public GEODETIC_COORD()
		{ }
		/// <summary>
		/// Takes longitude first, then latitude.
		/// </summary>
		public GEODETIC_COORD(double lon, double lat)
		{
			Longitude = lon;
			Latitude = lat;
		}

		public double Latitude;
		public double Longitude;
	}

	/// <summary>
	/// ProjPlaneCoords (real XY-Coordinates)
	/// </summary>
	public class PLANE_COORD
	{
		public PLANE_COORD()
		{ }
		public PLANE_COORD(double x, double y)
		{
			X = x;
			Y = y;
		}

		public double X;
		public double Y;
	}

}
