/*
 * A single track sample with a position in degrees, an elevation and a time, copied through Clone.
 */
namespace csmapcontrol
{
	using System;

	public class TrackPoint : ICloneable
	{
		public double Lat;
		public double Lon;
		public double Elevation;
		public DateTime Time;

		#region ICloneable Members

		/// <summary>
		/// All fields are value types, so the copy is independent.
		/// </summary>
		public object Clone()
		{
			TrackPoint tackpoint = new TrackPoint();
			tackpoint.Lat		= this.Lat;
			tackpoint.Lon		= this.Lon;
			tackpoint.Elevation	= this.Elevation;
			tackpoint.Time		= this.Time;
			return tackpoint;
		}

		#endregion

	}
}
