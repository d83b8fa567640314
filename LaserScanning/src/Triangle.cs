namespace LaserScanning
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

	/// <summary>
	/// Represents a triangle within a multipoint object.
	/// </summary>
	public class Triangle
	{
		/// <summary>
		/// Holds the index of the first vertex.
		/// </summary>
		public int IndexV1;

		/// <summary>
		/// Holds the index of the second vertex.
		/// </summary>
		public int IndexV2;

		/// <summary>
		/// Holds the index of the final vertex.
		/// </summary>
		public int IndexV3;

		/// <summary>
		/// Holds the maximum points X coordinate value.
		/// </summary>
		public double maxX;

		/// <summary>
		/// Holds the minimum points X coordinate value.
		/// </summary>
		public double minX;

		/// <summary>
		/// Holds the maximum points Y coordinate value.
		/// </summary>
		public double maxY;

		/// <summary>
		/// Holds the minimum points Y coordinate value.
		/// </summary>
		public double minY;

		/// <summary>
		/// Constructor for the Triangle class
		/// </summary>
		/// <param name="indexV1">Point index</param>
		/// <param name="indexV2">Point index</param>
		/// <param name="indexV3">Point index</param>
		public Triangle(int indexV1, int indexV2, int indexV3)
		{
			this.IndexV1 = indexV1;
			this.IndexV2 = indexV2;
			this.IndexV3 = indexV3;
		}

        public Triangle()
        { 
        
        }

		/// <summary>
		/// Calculates and stores the max and min of the X and Y coordinate values.
		/// </summary>
		/// <param name="points">The list of points that these indices refer to</param>
		public void calcMaxMin(List<Point> points)
		{
			// Caches the plan bounding box of the three vertices; the min/max fields stay zero
			// until this is called.
			double max = Math.Max(points[this.IndexV1].X, points[this.IndexV2].X);
			this.maxX = Math.Max(max, points[this.IndexV3].X);
			double min = Math.Min(points[this.IndexV1].X, points[this.IndexV2].X);
			this.minX = Math.Min(min, points[this.IndexV3].X);

			max = Math.Max(points[this.IndexV1].Y, points[this.IndexV2].Y);
			this.maxY = Math.Max(max, points[this.IndexV3].Y);
			min = Math.Min(points[this.IndexV1].Y, points[this.IndexV2].Y);
			this.minY = Math.Min(min, points[this.IndexV3].Y);
		}

		/// <summary>
		/// Gets the circumcircle of the triangle and checks whether the point parameter is within its circumcircle.
		/// </summary>
		/// <param name="points">The list of points that these indices refer to</param>
		/// <param name="point">The point to check</param>
		/// <returns>Returns true if the point parameter is within its circumcircle</returns>
		public bool ContainsInCircumcircle(List<Point> points, Point point)
		{
			// Vertex coordinates are shifted so the tested point becomes the origin, which reduces
			// the in-circle test to a 3x3 determinant.
			double px = (points[this.IndexV1].X - point.X);
			double py = (points[this.IndexV1].Y - point.Y);

			double qx = (points[this.IndexV2].X - point.X);
			double qy = (points[this.IndexV2].Y - point.Y);

			double rx = (points[this.IndexV3].X - point.X);
			double ry = (points[this.IndexV3].Y - point.Y);

			double a = (px * qy) - (qx * py);
			double b = (qx * ry) - (rx * qy);
			double c = (rx * py) - (px * ry);

			double pl = (px * px) + (py * py);
			double ql = (qx * qx) + (qy * qy);
			double rl = (rx * rx) + (ry * ry);

			// The determinant is positive for a point strictly inside the circumcircle only when
			// the vertices run counter-clockwise; clockwise order flips the sign.
			double det = (pl * b) + (ql * c) + (rl * a);

			// A point exactly on the circle gives zero and counts as outside.
			if (det > 0)
				return true;

			return false;
		}

		/// <summary>
		/// Checks whether triangle parameter contains the same vertex.
		/// </summary>
		/// <param name="points">The list of points that these indices refer to</param>
		/// <param name="triangle">The triangle to compare vertexes</param>
		/// <returns>Returns true if the triangles share a vertex</returns>
		public bool SharesVertexWith(List<Point> points, Triangle triangle)
		{
			//Check Index V1
			if (points[triangle.IndexV1].X == points[this.IndexV1].X && points[triangle.IndexV1].Y == points[this.IndexV1].Y)
				return true;
			// Vertices are matched by X and Y values, not by index, so two indices of the same
			// plan position count as shared; Z is ignored.
			if (points[triangle.IndexV1].X == points[this.IndexV2].X && points[triangle.IndexV1].Y == points[this.IndexV2].Y)
				return true;
			if (points[triangle.IndexV1].X == points[this.IndexV3].X && points[triangle.IndexV1].Y == points[this.IndexV3].Y)
				return true;

			//Check Index V2
			if (points[triangle.IndexV2].X == points[this.IndexV1].X && points[triangle.IndexV2].Y == points[this.IndexV1].Y)
				return true;
			if (points[triangle.IndexV2].X == points[this.IndexV2].X && points[triangle.IndexV2].Y == points[this.IndexV2].Y)
				return true;
			if (points[triangle.IndexV2].X == points[this.IndexV3].X && points[triangle.IndexV2].Y == points[this.IndexV3].Y)
				return true;

			//Check Index V3
			if (points[triangle.IndexV3].X == points[this.IndexV1].X && points[triangle.IndexV3].Y == points[this.IndexV1].Y)
				return true;
			if (points[triangle.IndexV3].X == points[this.IndexV2].X && points[triangle.IndexV3].Y == points[this.IndexV2].Y)
				return true;
			if (points[triangle.IndexV3].X == points[this.IndexV3].X && points[triangle.IndexV3].Y == points[this.IndexV3].Y)
				return true;

			return false;
		}

        public double GetSlopeValue(List<Point> points)
        {
            double value = 0.0;
            // Only the squared X and Y components are used below, so their sign does not matter
            // here.
            double[] normal = CalculateTriangleNormal(points);
            // A zero horizontal component means a flat triangle, or a degenerate one whose whole
            // normal is zero; both return pi/2.
            if (normal[0] == 0.0 && normal[1] == 0.0)
            {
                value = Math.PI / 2.0;
            }
            else
            {
                double nX = normal[0];
                double nY = normal[1];
                double nZ = normal[2];

                // Gives the elevation angle of the normal in radians: pi/2 for flat ground, near 0
                // for a near-vertical face. A normal of (1, 0, 1) gives pi/4.
                value = Math.Atan(nZ / Math.Sqrt(nX * nX + nY * nY));
            }
            return value;
        }

        public int GetIntensityValue(List<Point> points, double xValue, double yValue)
        {
            int intensity = 0;
            // Each row is [x, y, 1]. The constant column makes the three vertex weights sum to
            // one, so they are barycentric weights.
            double[,] abc = new double[,] { { 0.0, 0.0, 1.0 }, { 0.0, 0.0, 1.0 }, { 0.0, 0.0, 1.0 } };
            abc[0, 0] = points[this.IndexV1].X;
            abc[0, 1] = points[this.IndexV1].Y;
            abc[1, 0] = points[this.IndexV2].X;
            abc[1, 1] = points[this.IndexV2].Y;
            abc[2, 0] = points[this.IndexV3].X;
            abc[2, 1] = points[this.IndexV3].Y;

            CommonClasses.Matrix m = new CommonClasses.Matrix(abc);
            // m1 is used as the inverse of m. Collinear vertices make m singular.
            CommonClasses.Matrix m1 = 1.0 / m;
            double[,] xy = new double[,] { { 0.0, 0.0, 1.0 } };
            xy[0, 0] = xValue;
            xy[0, 1] = yValue;
            CommonClasses.Matrix m2 = new CommonClasses.Matrix(xy);
            // The weights are valid for any point; outside the triangle some are negative and the
            // value is extrapolated.
            CommonClasses.Matrix m3 = m2 * m1;
            // The cast truncates toward zero: a weighted sum of 12.9 becomes 12, and -0.5 becomes
            // 0.
            intensity = (int)(m3.Data[0, 0] * points[this.IndexV1].Intense + m3.Data[0, 1] * points[this.IndexV2].Intense + m3.Data[0, 2] * points[this.IndexV3].Intense);

            return intensity;
        }

        public double GetHeightValue(List<Point> points, double xValue, double yValue)
        {
            double height = 0.0;
            // Same barycentric weighting as GetIntensityValue, applied to Z and returned without
            // rounding.
            double[,] abc = new double[,] { { 0.0, 0.0, 1.0 }, { 0.0, 0.0, 1.0 }, { 0.0, 0.0, 1.0 } };
            abc[0, 0] = points[this.IndexV1].X;
            abc[0, 1] = points[this.IndexV1].Y;
            abc[1, 0] = points[this.IndexV2].X;
            abc[1, 1] = points[this.IndexV2].Y;
            abc[2, 0] = points[this.IndexV3].X;
            abc[2, 1] = points[this.IndexV3].Y;

            CommonClasses.Matrix m = new CommonClasses.Matrix(abc);
            CommonClasses.Matrix m1 = 1.0 / m;
            double[,] xy = new double[,] { { 0.0, 0.0, 1.0 } };
            xy[0, 0] = xValue;
            xy[0, 1] = yValue;
            CommonClasses.Matrix m2 = new CommonClasses.Matrix(xy);
            CommonClasses.Matrix m3 = m2 * m1;
            height = m3.Data[0, 0] * points[this.IndexV1].Z + m3.Data[0, 1] * points[this.IndexV2].Z + m3.Data[0, 2] * points[this.IndexV3].Z;

            return height;
        }


        public double[] CalculateTriangleNormal(List<Point> points)
        {
            double[] normal = new double[3];

            // The components are the cross product of two edges in shoelace form. nZ is twice the
            // signed plan area.
            double nX = points[this.IndexV1].Y * (points[this.IndexV2].Z - points[this.IndexV3].Z)
                + points[this.IndexV2].Y * (points[this.IndexV3].Z - points[this.IndexV1].Z)
                + points[this.IndexV3].Y * (points[this.IndexV1].Z - points[this.IndexV2].Z);
            double nY = points[this.IndexV1].Z * (points[this.IndexV2].X - points[this.IndexV3].X)
                + points[this.IndexV2].Z * (points[this.IndexV3].X - points[this.IndexV1].X)
                + points[this.IndexV3].Z * (points[this.IndexV1].X - points[this.IndexV2].X);
            double nZ = points[this.IndexV1].X * (points[this.IndexV2].Y - points[this.IndexV3].Y)
                + points[this.IndexV2].X * (points[this.IndexV3].Y - points[this.IndexV1].Y)
                + points[this.IndexV3].X * (points[this.IndexV1].Y - points[this.IndexV2].Y);

            normal[0] = nX;
            normal[1] = nY;
            // Only Z is made non-negative, so the normal always points upward whatever the vertex
            // order. X and Y keep the sign of that order.
            normal[2] = Math.Abs(nZ);

            return normal;
        }

	}
}
