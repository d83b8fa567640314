/*
 * Holds a GPS track as an ordered list of points with a name, loads it from a GPX 1.0 or 1.1 file
 * and writes it back as GPX 1.1 text. Points keep the order they were read or added in, and
 * StartTime, EndTime and the length all depend on that order. Split and RemovePoint select points
 * by their times, and the length adds ellipsoidal distances in meters between neighbouring points.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;
using System.Globalization;

namespace csmapcontrol
{
	public class Track
	{
		public List<TrackPoint> Points;

		public string Name;

		/// <summary>
		/// Leaves Name null; Split sets a name on each track it builds this way.
		/// </summary>
		public Track()
		{
			Points = new List<TrackPoint>();
		}

		/// <summary>
		/// Reads every trkpt in the file, across all tracks and segments, into one flat list in
		/// document order; Load or the root-element check throws on bad input.
		/// </summary>
		public Track(string gpxfile)
		{
			Points = new List<TrackPoint>();
			XmlDocument xml = new XmlDocument();
			xml.Load(gpxfile);
			if (xml.DocumentElement.Name != "gpx")
				throw new ApplicationException("Document element should be 'gpx'");
			// The version attribute picks the namespace: only "1.1" selects the 1/1 URI, and any
			// other value or none falls back to 1/0. A trkpt in any other namespace is not found.
			string xmlns = "http://www.topografix.com/GPX/1/0";
			if (xml.DocumentElement.GetAttribute("version") == "1.1")
				xmlns = "http://www.topografix.com/GPX/1/1";

			XmlNamespaceManager nsmgr = new XmlNamespaceManager(xml.NameTable);
			nsmgr.AddNamespace("gpx", xmlns);

			// Takes the first element named name anywhere in the document; when there is none, a
			// file "walk.gpx" gives the name "walk".
			if (xml.GetElementsByTagName("name").Count > 0)
				Name = xml.GetElementsByTagName("name")[0].InnerText;
			else
				Name = Path.GetFileNameWithoutExtension(gpxfile);

			foreach (XmlNode node in xml.SelectNodes("//gpx:trkpt", nsmgr))
			{
				TrackPoint point = new TrackPoint();

				// Parsing uses the invariant culture, as GPX numbers always use a decimal point;
				// ele and time are optional.
				point.Lat = Double.Parse( node.SelectSingleNode("@lat").Value, CultureInfo.InvariantCulture );
				// A trkpt without lat or lon makes SelectSingleNode return null, so reading Value
				// throws.
				point.Lon = Double.Parse( node.SelectSingleNode("@lon").Value, CultureInfo.InvariantCulture );
				XmlNode elenode = node.SelectSingleNode("gpx:ele", nsmgr);
				if (elenode != null)
					point.Elevation = Double.Parse(elenode.InnerText, CultureInfo.InvariantCulture);
				// Time is kept in UTC, which ToGPX relies on when it appends Z.
				XmlNode timenode = node.SelectSingleNode("gpx:time", nsmgr);
				if (timenode != null)
					point.Time = DateTime.Parse(timenode.InnerText).ToUniversalTime();
				Points.Add(point);
			}
		}

		/// <summary>
		/// Builds a single trk with one trkseg holding every point, preceded by bounds when the
		/// track has points, and returns the XML as a string.
		/// </summary>
		public string ToGPX()
		{
			StringBuilder xmlstr = new StringBuilder();
			// The writer must be disposed before the builder is read, so that its buffered output
			// is flushed.
			using (XmlWriter w = XmlWriter.Create(xmlstr))
			{
				w.WriteStartElement("gpx", "http://www.topografix.com/GPX/1/1");
				w.WriteAttributeString("version", "1.1");
				w.WriteAttributeString("creator", "CSMapControl");
				
				Bounds bounds = CalculateBounds();
				if (bounds != null)
				{
					w.WriteStartElement("bounds", "http://www.topografix.com/GPX/1/1");
					w.WriteAttributeString("minlat", bounds.MinLat.ToString(CultureInfo.InvariantCulture));
					w.WriteAttributeString("maxlat", bounds.MaxLat.ToString(CultureInfo.InvariantCulture));
					w.WriteAttributeString("minlon", bounds.MinLon.ToString(CultureInfo.InvariantCulture));
					w.WriteAttributeString("maxlon", bounds.MaxLon.ToString(CultureInfo.InvariantCulture));
					w.WriteEndElement();
				}

				w.WriteStartElement("trk", "http://www.topografix.com/GPX/1/1");
				w.WriteStartElement("name", "http://www.topografix.com/GPX/1/1");
				w.WriteValue(Name);
				w.WriteEndElement();
				
				w.WriteStartElement("trkseg", "http://www.topografix.com/GPX/1/1");
				foreach (TrackPoint point in Points)
				{
					w.WriteStartElement("trkpt", "http://www.topografix.com/GPX/1/1");
					w.WriteAttributeString("lat", point.Lat.ToString(CultureInfo.InvariantCulture));
					w.WriteAttributeString("lon", point.Lon.ToString(CultureInfo.InvariantCulture));

					// ele and time are written for every point, so a point read without them is
					// written with elevation 0 and the default time.
					w.WriteStartElement("ele", "http://www.topografix.com/GPX/1/1");
					// ToString uses the invariant culture, so the written numbers always use a
					// decimal point.
					w.WriteValue(point.Elevation.ToString(CultureInfo.InvariantCulture));
					w.WriteEndElement();
					w.WriteStartElement("time", "http://www.topografix.com/GPX/1/1");
					// Format "s" gives a yyyy-MM-ddTHH:mm:ss value with no offset, and the
					// appended Z marks it as UTC.
					w.WriteValue(point.Time.ToString("s") + "Z");
					w.WriteEndElement();

					w.WriteEndElement();
				}
				w.WriteEndElement();
			}

			return xmlstr.ToString();
		}


		/// <summary>
		/// This is the first point's time in list order, not the earliest time; it is
		/// DateTime.MinValue when there are no points.
		/// </summary>
		public DateTime StartTime
		{
			get
			{
				if (Points.Count == 0)
					return DateTime.MinValue;

				return Points[0].Time;
			}
		}

		/// <summary>
		/// This is the last point's time in list order; it is DateTime.MinValue when there are no
		/// points.
		/// </summary>
		public DateTime EndTime
		{
			get
			{
				if (Points.Count == 0)
					return DateTime.MinValue;

				return Points[Points.Count - 1].Time;
			}
		}

		/// <summary>
		/// Returns two new tracks of cloned points, so changing them leaves this track intact. A
		/// point whose Time equals splittime goes to Part 1, and either part may be empty. With
		/// times 10:00, 10:05 and 10:10 and a splittime of 10:05, Part 1 gets two points and Part 2
		/// gets one.
		/// </summary>
		public Track[] Split(DateTime splittime)
		{
			Track[] tracks = new Track[2];
			tracks[0] = new Track();
			tracks[1] = new Track();

			tracks[0].Name = this.Name + " Part 1";
			tracks[1].Name = this.Name + " Part 2";

			foreach (TrackPoint point in Points)
				if (point.Time <= splittime)
					tracks[0].Points.Add( (TrackPoint)point.Clone() );
				else
					tracks[1].Points.Add( (TrackPoint)point.Clone() );

			return tracks; 
		}

		public void RemovePoint(DateTime removetime)
		{
			// Matches are collected first because removing from Points inside its own foreach
			// would throw InvalidOperationException. Every point with exactly that time is
			// removed, and when none match the list is unchanged.
			List<TrackPoint> removePoints = new List<TrackPoint>();
			TrackPoint remove;
			foreach (TrackPoint point in Points)
			{
				remove = point;
				if (remove.Time == removetime)
					removePoints.Add(remove);
			}

			foreach (TrackPoint point in removePoints)
			{
				remove = point;
				Points.Remove(remove);
			}
		}

		/// <summary>
		/// Returns null for an empty track; otherwise the first point sets all four limits. For
		/// example, points (10, 20) and (12, 18) give latitudes 10 to 12 and longitudes 18 to 20.
		/// </summary>
		public Bounds CalculateBounds()
		{
			Bounds bounds = null;

			foreach (TrackPoint point in Points)
			{
				if (bounds == null)
				{
					bounds = new Bounds();
					bounds.MaxLat = bounds.MinLat = point.Lat;
					bounds.MaxLon = bounds.MinLon = point.Lon;
				}
				else
				{
					if (point.Lat < bounds.MinLat) bounds.MinLat = point.Lat;
					if (point.Lat > bounds.MaxLat) bounds.MaxLat = point.Lat;
					if (point.Lon < bounds.MinLon) bounds.MinLon = point.Lon;
					if (point.Lon > bounds.MaxLon) bounds.MaxLon = point.Lon;
				}
			}

			return bounds;
		}

		public class Bounds
		{
			public double MinLat;
			public double MinLon;
			public double MaxLat;
			public double MaxLon;
		}

		/// <summary>
		/// Adds the distances between each pair of neighbouring points in list order, in meters;
		/// fewer than two points give 0.
		/// </summary>
		public double CalculateLength()
		{
			TrackPoint previouspoint = null;
			double distance = 0;

			foreach (TrackPoint point in Points)
			{
				if (previouspoint != null)
				{
					distance += this.distance(previouspoint.Lat, previouspoint.Lon, point.Lat, point.Lon);
				}

				previouspoint = point;
			}

			return distance;													
		}

		/// <summary>
		/// Iterates on lambda, starting from the longitude difference, until it changes by at most
		/// 1E-12 or 20 passes are used, then applies series corrections for the ellipsoid with
		/// radii a and b. Returns meters, and returns 0 both for coincident points and when the
		/// loop count runs out.
		/// </summary>
		private double distance(double lat1, double lon1, double lat2, double lon2)
		{
			double a = 6378137;									// earth radius in meters at equator (semi-major radius)
			double b = 6356752.3142;								// earth's radius in meters at poles (semi-minor radius)
			double f = 0.0033528106647474805;				// flattening (f) are ratio of the difference in the earth's radii to its equatorial radius (a)
			double deg_rad = 0.017453292519943295;	// degree to radian conversion ratio (pi * 2 / 360)

			// All the trigonometry below works in radians.
			lat1 = lat1 * deg_rad;
			lon1 = lon1 * deg_rad;
			lat2 = lat2 * deg_rad;
			lon2 = lon2 * deg_rad;

			double dLon = lon2 - lon1;
			// tU1 and tU2 use the flattening to map each latitude onto the auxiliary sphere.
			double tU1 = Math.Atan((1 - f) * Math.Tan(lat1));
			double tU2 = Math.Atan((1 - f) * Math.Tan(lat2));
			double sU1 = Math.Sin(tU1);
			double cU1 = Math.Cos(tU1);
			double sU2 = Math.Sin(tU2);
			double cU2 = Math.Cos(tU2);
			double lambda = dLon; 
			// Starting prevlambda at 2π makes the loop condition hold on the first pass for any
			// ordinary longitude difference.
			double prevlambda = 2 * Math.PI;
			int loopcount = 20;
			double sin_adist = 0, cos_adist = 0, sinsq_seaz = 0, azimuth = 0, cos2sm = 0, meandist = 0;
			double oneminuseccentricity;
			double aux_cosm_offset;
			double z, temp;
			double sqrtmeandist;
			double bigAadjust, bigBadjust;


			while ((System.Math.Abs((lambda - prevlambda)) > 1E-12) && (loopcount > 0))
			{
				sin_adist = Math.Sin(lambda);                 // SIN(LAMBDA)
				cos_adist = Math.Cos(lambda);                 // COS(LAMBDA)
				sin_adist = Math.Sqrt((Math.Pow((cU2 * sin_adist),2.0) + Math.Pow((cU1 * sU2 - sU1 * cU2 * cos_adist),2.0)));
				if (sin_adist == 0) return 0;                      // Co-incident points
				cos_adist = sU1 * sU2 + cU1 * cU2 * cos_adist;
				// azimuth holds the angle given by atan2 of the sine and cosine just computed; the
				// final distance scales this angle.
				azimuth = Math.Atan2(sin_adist,cos_adist);

				aux_cosm_offset = cU1 * cU2 * Math.Sin(lambda) / sin_adist;  // SIN(ALPHA)
				sinsq_seaz = (1 - Math.Pow(aux_cosm_offset,2));            // C2ALPHA
				try
				{
					cos2sm = cos_adist - 2 * sU1 * sU2 / sinsq_seaz;           // COS(2SM)
				}
				catch (Exception)
				{
					cos2sm = 0;
				}
				temp = f / 16 * sinsq_seaz * (4 + f * (4 - 3 * sinsq_seaz));
				prevlambda = lambda;
				lambda = dLon + (1 - temp) * f * aux_cosm_offset * (azimuth + temp * sin_adist * (cos2sm + temp * cos_adist * (-1 + 2 * Math.Pow(cos2sm,2))));
				loopcount--;
			}

			if (loopcount == 0) return 0;     // no convergence of lambda

			oneminuseccentricity = sinsq_seaz * (Math.Pow(a,2) - Math.Pow(b,2)) / Math.Pow(b,2);
			z = 1 + oneminuseccentricity / 16384 * (4096 + oneminuseccentricity * (-768 + oneminuseccentricity * (320 - 175 * oneminuseccentricity)));
			meandist = oneminuseccentricity / 1024 * (256 + oneminuseccentricity * (-128 + oneminuseccentricity * (74 - 47 * oneminuseccentricity)));
			sqrtmeandist = meandist * sin_adist * (cos2sm + meandist / 4 * (cos_adist * (-1 + 2 * Math.Pow(cos2sm,2)) - meandist / 6 * cos2sm * (-3 + 4 * Math.Pow(sin_adist,2)) * (-3 + 4 * Math.Pow(cos2sm,2))));
			bigAadjust = z;
			bigBadjust = sqrtmeandist;
			// b times z times the corrected angle gives the length in meters along the ellipsoid.
			double distance = b * bigAadjust * (azimuth - bigBadjust);


			return distance;
		}
	}
}
