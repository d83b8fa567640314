namespace LaserScanning
{
	/// <summary>
	/// Represents a point object.
	/// </summary>
	public class Point
	{
		/// <summary>
		/// Holds the point's X coordinate.
		/// </summary>
		public double X;

		/// <summary>
		/// Holds the point's Y coordinate.
		/// </summary>
		public double Y;

		/// <summary>
		/// Holds the point's Z coordinate.
		/// </summary>
		public double Z;

        /// <summary>
        /// Holds the intensity value of the point when using Lidar data.
        /// </summary>
        public int Intense;

		/// <summary>
		/// Holds the points index value within it's super object (polygon etc).
		/// </summary>
		public int Index;

		/// <summary>
		/// Constructor for the Point class
		/// </summary>
		/// <param name="x">Inital X Coordinate</param>
		/// <param name="y">Inital Y Coordinate</param>
		/// <param name="z">Inital Z Cooridnate</param>
		/// <param name="index">Inital Index Value</param>
		public Point(double x, double y, double z,int Intense, int index)
		{
			this.X = x;
			this.Y = y;
			this.Z = z;
			this.Index = index;
            this.Intense = Intense;
		}

		/// <summary>
		/// Gets a hash code for the point.
		/// </summary>
		/// <returns>Returns the hash code number</returns>
		public override int GetHashCode()
		{
			// The hash mixes the string forms of X and Y only, matching equality below, which
			// compares only X and Y.
			int hashX = this.X.ToString().GetHashCode();
			int hashY = this.Y.ToString().GetHashCode();

			return hashX ^ hashY;
              
		}

		/// <summary>
		/// Checks whether two objects are the same point
		/// </summary>
		/// <param name="obj">The object to check against if this is equal</param>
		/// <returns>Returns true if the object and this are equal</returns>
		public override bool Equals(object obj)
		{
			// A non-Point argument throws InvalidCastException. A null argument returns false.
			return this == (Point)obj;
		}

		/// <summary>
		/// Equal operator for the point class
		/// </summary>
		/// <param name="left">left point to check</param>
		/// <param name="right">right point to check</param>
		/// <returns>Returns true if the points are equal</returns>
		public static bool operator ==(Point left, Point right)
		{
			// Reference check first, so a point equals itself, and two nulls compare equal.
			if ((object)left == (object)right) // same object reference
			{
				return true;
			}

			if (((object)left == null) || ((object)right == null)) // one or both are null
			{
				return false;
			}

			// Equality is by plan position only; Z, Intense and Index are ignored.
			if (left.X != right.X)
				return false;

			if (left.Y != right.Y)
				return false;

			return true;
		}

		/// <summary>
		/// Inequal operator for the point class
		/// </summary>
		/// <param name="left">left point</param>
		/// <param name="right">right point</param>
		/// <returns>Returns false if the points are equal</returns>
		public static bool operator !=(Point left, Point right)
		{
			return !(left == right);
		}
	}
}
