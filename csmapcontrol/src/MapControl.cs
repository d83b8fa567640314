using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;

namespace csmapcontrol
{
	/// <summary>
	/// This is the main control - this is the only class that need be accessed from
	/// an application that references this DLL. E.g. initially tried to derive from
	/// PictureBox - but that auto-downloads resources from URL's which isn't what I want.
	/// 
	/// The TileManager class uses a background thread to fetch tiles from OpenStreetMap
	/// http://www.openstreetmap.org/
	/// </summary>

	public class MapControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// The initial mScale of 0.001953125 gives zoom 9 with tiles drawn 360 pixels wide.
		/// </summary>
		private double mLat = 60.0, mLon = 17.0, mScale = 0.001953125;
		private double mMouseLat = 0.0, mMouseLon = 0.0;
		private int mMouseMovingFromX, mMouseMovingFromY,
			mMouseMovingStartX, mMouseMovingStartY;
		private List<LaserDataFilePolygon> m_LaserDataFilePolygons = new List<LaserDataFilePolygon>();
        private List<Marker> mMarkers = new List<Marker>();
		private List<Track> mTracks = new List<Track>();
		private bool mHighlightEntities = false;
		private EntityInfo mHighlightedEntity = null;
		/// <summary>
		/// Static, so every MapControl instance shares one tile cache and fetcher. Each instance
		/// subscribes in its constructor and must unsubscribe in Dispose.
		/// </summary>
		private static TileManager mTileManager = new TileManager();
		
		
		// cached geometry info for faster view generation
		private GeometryInfo mGI = new GeometryInfo();
		class GeometryInfo
		{
			public int Width = -1, Height;
			public double Lat, Lon, Scale;
			public int CentreTileNumX, CentreTileNumY, ViewYTileYPos, ViewTileSizePixels, ViewTileZoom;
			public double CentreTileLonT, CentreTileLonB;
		}

		public List<LaserDataFilePolygon> LaserDataFilePolygons
		{
			get {return m_LaserDataFilePolygons;}
		}

		public List<Marker> Markers
		{
			get {return mMarkers;}
		}

		public List<Track> Tracks
		{
			get {return mTracks;}
		}

		public double Latitude
		{
			get {return mLat;}
			set {mLat = value; this.Invalidate(); }
		}

		public double Longitude
		{
			get {return mLon;}
			set {mLon = value; this.Invalidate(); }
		}

		public double LonScale
		{
			get {return mScale;}
			set {mScale = value; this.Invalidate(); }
		}

		public double MouseLatitude
		{
			get {return mMouseLat;}
			set {mMouseLat = value; this.Invalidate(); }
		}

		public double MouseLongitude
		{
			get {return mMouseLon;}
			set {mMouseLon = value; this.Invalidate(); }
		}

		public bool HighlightEntities
		{
			get {return mHighlightEntities;}
			set {mHighlightEntities = value; this.Invalidate(); }
		}

		/// <summary>
		/// Degrees of longitude per pixel, in ascending order. Index 25 is the threshold at which
		/// polygon labels appear.
		/// </summary>
		public static double[] DiscreteScales = {
													 1.953125e-07, 1.953125e-06, 3.125e-06, 7.8125e-06,
													 7.8125e-06, 1.171875e-05, 1.5625e-05, 1.953125e-05,
													 2.34375e-05, 2.734375e-05, 3.125e-05, 3.515625e-05,
													 3.90625e-05, 5.859375e-05, 7.8125e-05, 9.765625e-05,
													 0.0001171875, 0.00013671875, 0.00015625, 0.00017578125,
													 0.0001953125, 0.00021484375, 0.000234375, 0.00025390625,
													 0.0002734375, 0.00029296875, 0.0003125, 0.00033203125,
													 0.0003515625, 0.00037109375, 0.000390625, 0.00078125,
													 0.001171875, 0.0015625, 0.001953125, 0.001953125,
													 0.00234375, 0.002734375, 0.003125, 0.003515625,
													 0.00390625, 0.0078125, 0.01171875, 0.015625,
													 0.01953125, 0.0234375, 0.02734375, 0.03125,
													 0.03515625, 0.0390625, 0.05859375, 0.078125,
													 0.1171875, 0.15625, 0.1953125, 0.234375,
													 0.2734375, 0.3125, 0.3515625, 0.390625,
													 0.4296875, 0.5078125, 0.5859375, 0.6640625,
													 0.7421875, 0.8203125, 0.9375, 1
											 };

		bool mUpdateView = false;
		/// <summary>
		/// This only sets a flag. Timer1Tick does the actual repaint, so a burst of tile arrivals
		/// causes at most one Invalidate per tick.
		/// </summary>
		private void UpdateView()
		{
			mUpdateView = true;
		}

		/// <summary>
		/// Raised by the shared TileManager, possibly from its background thread. BeginInvoke moves
		/// the call onto the UI thread. The handle check matters because BeginInvoke needs a window
		/// handle to exist.
		/// </summary>
		private void NewTileDataAvailable()
		{
			if (!this.IsHandleCreated)
				return;
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new MethodInvoker(() => UpdateView()));
			}
			else
			{
				UpdateView();
			}
		}

		public MapControl()
		{
			InitializeComponent();

			mTileManager.NewDataAvailable += new TileManager.NewDataAvailableHandler(NewTileDataAvailable);
		}

		//
		// table functions for zoom, pixel<->lat/long etc
		// http://wiki.openstreetmap.org/wiki/Slippy_map_tilenames
		//#
		private void GetTileXYFromLatLon(double lat, double lon, int zoom, out int x, out int y)
		{
			x = (int)((lon + 180.0) / 360.0 * Math.Pow(2, zoom));
			y = (int)((1.0 - Math.Log(Math.Tan(lat * Math.PI / 180.0) + 1 / Math.Cos(lat * Math.PI / 180.0)) / Math.PI) / 2.0 * Math.Pow(2, zoom));
		}
		private void GetLatLonFromTileXY(int x, int y, int zoom, out double lat, out double lon)
		{
			lon = x / Math.Pow(2, zoom) * 360.0 - 180.0;
			double n = Math.PI - 2.0 * Math.PI * y / Math.Pow(2, zoom);
			lat = 180.0 / Math.PI * Math.Atan(Math.Sinh(n));
		}

		//#
		// public function to get the lat/long limits to the map view
		//#
		public void GetDisplayBounds(out double lat1, out double lon1, out double lat2, out double lon2)
		{
			// The bounds are the corners of the client area: the top-left pixel and the
			// bottom-right pixel.
			ClientPosToLatLon(0, 0, out lat1, out lon1);
			ClientPosToLatLon(Width-1, Height-1, out lat2, out lon2);
		}
		#region conversion functions: map pixel X/Y to lat/long, vice versa
		//#
		// conversion functions between display position and lat/long
		//#
		private void ClientPosToLatLon(int x, int y, out double lat, out double lon)
		{
			CalcGeometry();

			double yf, ytilef, n;
			// Before any valid geometry exists (for example a zero-size control), conversions
			// report 0,0 instead of dividing by a zero tile size.
			if (mGI.ViewTileSizePixels == 0)
			{
				lat = lon = 0;
				return;
			}
			// Width / 2 is integer division, so on an odd width the centre falls on the left-hand
			// pixel of the middle pair.
			lon = mLon + mScale * (x - Width / 2);
			// Longitude is linear in pixels, but latitude is not. The pixel row becomes a
			// fractional tile row at the view zoom, which is then run through the inverse Web
			// Mercator formula.
			yf = (y - mGI.ViewYTileYPos) / (double)mGI.ViewTileSizePixels;
			ytilef = mGI.CentreTileNumY + yf;
			n = Math.PI - 2.0 * Math.PI * ytilef / Math.Pow(2, mGI.ViewTileZoom);
			lat = 180.0 / Math.PI * Math.Atan(Math.Sinh(n));
		}

		private void ClientPosToLatLon(List<Point> xyPoints, out List<LatLonPoint> latlonPoints)
		{
			double lat, lon, yf, ytilef, n;
			latlonPoints = new List<LatLonPoint>();
			
			CalcGeometry();

			// With no usable geometry, the list is returned empty.
			if (mGI.ViewTileSizePixels == 0)
				return;

			foreach(Point p in xyPoints)
			{
				lon = mLon + mScale * (p.X - Width / 2);
				yf = (p.Y - mGI.ViewYTileYPos) / (double)mGI.ViewTileSizePixels;
				ytilef = mGI.CentreTileNumY + yf;
				n = Math.PI - 2.0 * Math.PI * ytilef / Math.Pow(2, mGI.ViewTileZoom);
				lat = 180.0 / Math.PI * Math.Atan(Math.Sinh(n));
				latlonPoints.Add(new LatLonPoint(lat, lon));
			}
		}
		

		//#
		// conversion functions between display position and lat/long
		//#
		private void LatLonToClientPos(double lat, double lon, out int x, out int y)
		{
			CalcGeometry();
			x = (Width / 2) + (int)((lon - mLon) / mScale);
			// Forward Web Mercator into fractional tile rows. Multiplying the offset from the
			// centre tile row by the drawn tile size turns it into pixels.
			double yf = (1.0 - Math.Log(Math.Tan(lat * Math.PI / 180.0) + 1 / Math.Cos(lat * Math.PI / 180.0)) / Math.PI) / 2.0 * Math.Pow(2, mGI.ViewTileZoom);
			y = mGI.ViewYTileYPos + (int)((yf - mGI.CentreTileNumY) * mGI.ViewTileSizePixels);
		}

		private void LatLonToClientPos(List<LatLonPoint> latlonPoints, out Point[] xyPoints)
		{
			CalcGeometry();
			List<Point> pts = new List<Point>();
			Point p;
			double yf;
			foreach (LatLonPoint l in latlonPoints)
			{
				p = new Point();
				p.X = (Width / 2) + (int)((l.Lon - mLon) / mScale);
				yf = (1.0 - Math.Log(Math.Tan(l.Lat * Math.PI / 180.0) + 1 / Math.Cos(l.Lat * Math.PI / 180.0)) / Math.PI) / 2.0 * Math.Pow(2, mGI.ViewTileZoom);
				p.Y = mGI.ViewYTileYPos + (int)((yf - mGI.CentreTileNumY) * mGI.ViewTileSizePixels);
				pts.Add(p);
			}
			xyPoints = pts.ToArray();
		}
		#endregion
		
		//
		// a bit complicated
		// we need to work out which tiles we need, and where we need to draw
		// them based upon the current scale & centre lat/long.
		//
		private void CalcGeometry()
		{
			if (this.Width == mGI.Width && this.Height == mGI.Height &&
				mLat == mGI.Lat && mLon == mGI.Lon && mScale == mGI.Scale)
				return;

			mGI.Width = this.Width;
			mGI.Height = this.Height;
			mGI.Lat = mLat;
			mGI.Lon = mLon;
			mGI.Scale = mScale;

			// degrees of longitude per tile width at the current scale
			double degreesperpixel = 256.0 * mScale;

			// how many of these degrees per global scale?
			int numtiles = (int)(360.0 / degreesperpixel);
			// The zoom is rounded down, so stored tiles are stretched on screen (size at least 256
			// pixels) rather than shrunk. It is capped at 18, the deepest zoom requested here.
			int z = (int) (Math.Log((double)numtiles)/Math.Log(2.0));
			if (z > 18)
				z = 18;

			mGI.ViewTileZoom = z;
			
			// centre tileX,Y for this lat/long at the current zoom
			GetTileXYFromLatLon(mLat, mLon, z, out mGI.CentreTileNumX, out mGI.CentreTileNumY);

			// cache the lat/long limits of this tile - these are in the top/left corner
			double n1, n2;
			// Tile X,Y gives the top-left corner; X+1,Y+1 gives the bottom-right. Both longitudes
			// are kept for the horizontal placement in OnPaint.
			GetLatLonFromTileXY(mGI.CentreTileNumX, mGI.CentreTileNumY, z, out n1, out mGI.CentreTileLonT);
			GetLatLonFromTileXY(mGI.CentreTileNumX+1, mGI.CentreTileNumY+1, z, out n2, out mGI.CentreTileLonB);
			double degreespertile = 360.0/Math.Pow(2, z);
			
			// calc how many degrees per pixel at this zoom, then what scale and degree we're at based upon that.
			double degpixel = degreespertile / 256.0;

			mGI.ViewTileSizePixels = (int)(256.0 * degpixel / mScale);
			// The pixel row of the centre tile's top edge, placed so that mLat falls on Height/2.
			// The position inside the tile is interpolated linearly between its top (n1) and
			// bottom (n2) latitudes.
			mGI.ViewYTileYPos = (int)(Height/2 - mGI.ViewTileSizePixels * ((mLat-n1)/(n2-n1)));
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			
			if (this.DesignMode)
				return;
				
			try
			{
				CalcGeometry();
				
				// where do we want to draw at left, top?
				int x = (int)(Width / 2 - mGI.ViewTileSizePixels * ((mLon - mGI.CentreTileLonT) / (mGI.CentreTileLonB - mGI.CentreTileLonT)));
				int y = mGI.ViewYTileYPos;
			
				// and then for X and Y, when exactly do the tiles start?
				int tilex = mGI.CentreTileNumX;
				int tiley = mGI.CentreTileNumY;
				
				// shift up and left until tile is at least partially visible
				while (x >= 0)
				{
					x -= mGI.ViewTileSizePixels;
					tilex--;
				}
				while (y >= 0)
				{
					y -= mGI.ViewTileSizePixels;
					tiley--;
				}
				
				
				// now draw them!
				while (y < Height)
				{
					int myx = x, mytilex = tilex;
					while (myx < Width)
					{
						Image im = mTileManager.GetTile(mytilex, tiley, mGI.ViewTileZoom);
						if (im != null)
						{
							// Each tile is drawn one pixel larger than the step between tiles.
							// This covers gaps that integer rounding of positions would otherwise
							// leave as thin seams.
							e.Graphics.DrawImage(im, myx, y, mGI.ViewTileSizePixels + 1, mGI.ViewTileSizePixels + 1);
						}

						myx += mGI.ViewTileSizePixels;
						mytilex++;
					}
					
					y += mGI.ViewTileSizePixels;
					tiley++;
				}

				int xx, yy;
				Pen p;

				// markers
				foreach (Marker m in mMarkers)
				{
					LatLonToClientPos(m.lat, m.lon, out xx, out yy);
					p = new Pen(Color.Red);
					e.Graphics.DrawEllipse(p, xx-3, yy-3, 7, 7);
					p.Dispose();
				}
				
				// tracks
				int lastx = 0, lasty = 0;
				// Each track is drawn as connected segments. The first point of each track only
				// seeds the line start, so separate tracks are never joined.
				bool gotlast = true;
				int x1, y1;
				foreach (Track t in mTracks)
				{
					lastx = lasty = 0;	
					gotlast = true;
					p = new Pen(Color.Blue);
					foreach (TrackPoint tp in t.Points)
					{
						LatLonToClientPos(tp.Lat, tp.Lon, out x1, out y1);
						if (!gotlast)
							e.Graphics.DrawLine(p, new Point(lastx,lasty), new Point(x1,y1));
						
						lastx = x1; lasty = y1;
						gotlast = false;
					}
					p.Dispose();
				}

				// LaserDataFile
				Point[] points;
				Font font;
				SolidBrush brush;
				float textX, textY;
				foreach (LaserDataFilePolygon LaserDataFile in m_LaserDataFilePolygons)
				{
					// polygon profiles
					p = new Pen(Color.Blue);
					LatLonToClientPos(LaserDataFile.LaserDataFilePoints, out points);
					e.Graphics.DrawPolygon(p, points);
					
					// labels
					if (mScale <= DiscreteScales[25])
					{
						font = new Font("Arial", 8);
						brush = new SolidBrush(Color.Blue);
						GetTextLabelPos(LaserDataFile.LaserDataFilePoints, out textX, out textY);
						e.Graphics.DrawString(LaserDataFile.Name, font, brush, textX, textY);
						font.Dispose();
						brush.Dispose();
					}
					
					p.Dispose();
				}

				//#
				// hilighting: draw over track, marker or LaserDataFile if mouse is over that entity
				//#
				List<LatLonPoint> polyPoints;
				if (mHighlightedEntity != null)
				{
					switch (mHighlightedEntity.Type)
					{
						case EntityType.marker:
							p = new Pen(Color.Blue, 3);
							LatLonToClientPos(mHighlightedEntity.Marker.lat,mHighlightedEntity.Marker.lon,
							                  out xx, out yy);
							e.Graphics.DrawEllipse(p, xx-6, yy-6, 13, 13);
							p.Dispose();
							break;
						case EntityType.trackpoint:
							p = new Pen(Color.Orange, 2);
							foreach (TrackPoint tp in mHighlightedEntity.Track.Points)
							{
								// Every point with the matching timestamp is circled, not just the
								// first one found.
								if (tp.Time == mHighlightedEntity.Time)
								{
									LatLonToClientPos(tp.Lat, tp.Lon, out xx, out yy);
									e.Graphics.DrawEllipse(p,xx-4,yy-4,9,9);
								}
							}
							p.Dispose();
							break;
						case EntityType.polygon:
							polyPoints = mHighlightedEntity.Polygon.LaserDataFilePoints;
							p = new Pen(Color.Orange, 2);
							LatLonToClientPos(polyPoints, out points);
							e.Graphics.DrawPolygon(p, points);
							
							if (mScale <= DiscreteScales[25])
							{
								font = new Font("Arial", 8);
								brush = new SolidBrush(Color.OrangeRed);
								GetTextLabelPos(mHighlightedEntity.Polygon.LaserDataFilePoints, out textX, out textY);
								e.Graphics.DrawString(mHighlightedEntity.Polygon.Name, font, brush, textX, textY);
								font.Dispose();
								brush.Dispose();
							}
							
							p.Dispose();
							break;
					}
				}				
				
			}
			catch (Exception ex)
			{
				Diags("Drawing Exception: "+ex.Message);
			}
		}
		
		

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
					components.Dispose();

				// Removing the handler keeps the static TileManager from holding a reference to a
				// disposed control and calling it. A newly built delegate still matches, because
				// delegates compare equal by target and method.
				if (mTileManager != null)
					mTileManager.NewDataAvailable -= new TileManager.NewDataAvailableHandler(NewTileDataAvailable);
			}
			base.Dispose( disposing );
		}

		private System.ComponentModel.IContainer components = null;

		public static void ClearTileCache()
		{
			if (mTileManager != null)
				mTileManager.EmptyCache();
		}

		private void Timer1Tick(object sender, System.EventArgs e)
		{
			// Runs on the UI thread through the Forms timer (default interval), so mUpdateView is
			// read and cleared there.
			if (mUpdateView)
			{
				this.Invalidate();
				mUpdateView = false;
			}
		}

		#region mouse event code: drag view, identify markers etc
		private enum EntityType
		{
			latlon, marker, trackpoint, polygon,
		}
		
		// encapsulate this information for a mouse click on the map...
		// ie if we clicked exactly on a point on a track, or a marker
		// or just somewhere over the map.
		private class EntityInfo
		{
			public EntityType Type;
			public double Lat, Lon;	// for raw location
			public Marker Marker;	// for marker
			public Track Track;		// for trackpoint
			public LaserDataFilePolygon Polygon;	// for polygon
			public DateTime Time;	// for trackpoint
			
			/// <summary>
			/// This is not an override of object.Equals. Track points are identified by their track
			/// plus timestamp, so two points sharing a time in one track count as the same entity.
			/// </summary>
			public bool Equals(EntityInfo e2)
			{
				if (Type != e2.Type)
					return false;
				switch (Type)
				{
					case EntityType.latlon:
						if (Lat != e2.Lat || Lon != e2.Lon)
							return false;
						break;
					case EntityType.marker:
						if (Marker != e2.Marker)
							return false;
						break;
					case EntityType.trackpoint:
						if (Track != e2.Track || Time != e2.Time)
							return false;
						break;
					case EntityType.polygon:
						if (Polygon != e2.Polygon)
							return false;
						break;
					default:
						throw new ApplicationException("Unsupported entity type");
				}
				return true;
			}
		}		
		
		bool mMouseMoving = false;
		/// <summary>
		/// The order sets priority: markers (within 3 pixels), then track points (within 2 pixels),
		/// then polygons, then the bare location. A marker drawn on top of a track point or polygon
		/// is therefore the one reported.
		/// </summary>
		private EntityInfo GetEntityAtClientPos(int x, int y)
		{
			EntityInfo ei = new EntityInfo();
			int cx, cy;
			// markers first
			foreach (Marker m in mMarkers)
			{
				LatLonToClientPos(m.lat, m.lon, out cx, out cy);
				if (Math.Abs(x-cx)<4 && Math.Abs(y-cy)<4)
				{
					ei.Marker = m;
					ei.Type = EntityType.marker;
					return ei;
				}
			}
			// then on trackpoints
			foreach(Track t in mTracks)
			{
				foreach (TrackPoint tp in t.Points)
				{
					LatLonToClientPos(tp.Lat, tp.Lon, out cx, out cy);
					if (Math.Abs(x-cx)<3 && Math.Abs(y-cy)<3)
					{
						ei.Track = t;
						ei.Time = tp.Time;
						ei.Type = EntityType.trackpoint;
						return ei;
					}
				}
			}
			
			// then within polygons
			double cLat, cLon;
			LatLonPoint pos;
			foreach (LaserDataFilePolygon polygon in m_LaserDataFilePolygons)
			{
				ClientPosToLatLon(x, y, out cLat, out cLon);
				pos = new LatLonPoint(cLat, cLon);
				if (PointIsInPolygon(polygon.LaserDataFilePoints, pos))
				{
					// Where polygons overlap or nest, the smallest one containing the point wins,
					// so an inner area stays clickable inside a larger one.
					if (ei.Polygon != null)
					{
						if (GetPolygonArea(polygon.LaserDataFilePoints) < GetPolygonArea(ei.Polygon.LaserDataFilePoints))
							ei.Polygon = polygon;
					}
					else
						ei.Polygon = polygon;
				}
			}
			if (ei.Polygon != null)
			{
				ei.Type = EntityType.polygon;
				return ei;
			}

			// finally, every place else... (this must come after all the above)
			ClientPosToLatLon(x,y, out ei.Lat, out ei.Lon);
			ei.Type = EntityType.latlon;
			return ei;
		}
		
		private void MapControlMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			mMouseMoving = true;
			mMouseMovingFromX = e.X;
			mMouseMovingFromY = e.Y;
			mMouseMovingStartX = e.X;
			mMouseMovingStartY = e.Y;
		}

		private void MapControlMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			mMouseMoving = false;

			// if mouse hasn't moved since mouse down, it's a mouse-up: do event for whatever entity was under the mouse
			if (e.X == mMouseMovingStartX && e.Y == mMouseMovingStartY)
			{
				EntityInfo ei = GetEntityAtClientPos(e.X, e.Y);
				switch (ei.Type)
				{
					case EntityType.polygon:
						if (PolygonClicked != null)
							PolygonClicked(ei.Polygon);
						break;
					case EntityType.trackpoint:
						if (TrackPointClicked != null)
							TrackPointClicked(ei.Track, ei.Time);
						break;
					case EntityType.marker:
						if (MarkerClicked != null)
							MarkerClicked(ei.Marker);
						break;
					case EntityType.latlon:
						if (LocationClicked != null)
							LocationClicked(ei.Lat, ei.Lon);
						break;
				}
			}
		}

		private void MapControlMouseLeave(object sender, System.EventArgs e)
		{
			mMouseMoving = false;
			mHighlightedEntity = null;
			this.Invalidate();
		}
		
		private void MapControlMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ClientPosToLatLon(e.X, e.Y, out mMouseLat, out mMouseLon);
			if (MouseMoveLatLon != null)
				MouseMoveLatLon(mMouseLon, mMouseLat);

			// this as fast as you can move mouse - dragging the map view
			if (mMouseMoving)
			{
				int moveX = e.X - mMouseMovingFromX;
				int moveY = e.Y - mMouseMovingFromY;
				
				if (moveX != 0 || moveY != 0)
				{
					// Dragging moves the view opposite to the pointer: dragging right moves the
					// centre west. mScale is degrees of longitude per pixel; by Web Mercator a
					// pixel of height is mScale * cos(latitude) degrees of latitude.
					mLat += mScale * Math.Cos(mLat * Math.PI / 180.0) * (double)moveY;
					mLon -= mScale * (double)moveX;
					this.Invalidate();
					RaiseViewChanged();
				}
				// The drag origin is reset after every move so that each step applies only the new
				// delta. mMouseMovingStartX/Y keep the press position for click detection.
				mMouseMovingFromX = e.X;
				mMouseMovingFromY = e.Y;
			}
			// a lot slower as expensive - for mouse highlighting around map
			else
			{
				if (mHighlightEntities)
				{
					// get entity proper (could work for either lat-long place, marker or track)
					EntityInfo ei = GetEntityAtClientPos(e.X, e.Y);
					EntityInfo eif;
					// just set marker or trackpoint highlight
					if (ei.Type == EntityType.marker || ei.Type == EntityType.trackpoint || ei.Type == EntityType.polygon)
						eif = ei;
					else
						eif = null;
				
					// check if changed from last time, if it has then we need to redraw
					if (mHighlightedEntity == null)
					{
						if (eif != null)
						{
							mHighlightedEntity = eif;
							this.Invalidate();
						}
					}
					else
					{
						if (eif == null)
						{
							mHighlightedEntity = null;
							this.Invalidate();
						}
						else
						{
							// Invalidate is called only when the highlighted entity actually
							// changes, to avoid repainting on every mouse move.
							if (!eif.Equals(mHighlightedEntity))
							{
								mHighlightedEntity = eif;
								this.Invalidate();
							}
						}
					}
				}
			}
		}
		#endregion
		
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Tick += new System.EventHandler(this.Timer1Tick);
			// 
			// MapControl
			// 
			this.DoubleBuffered = true;
			this.Name = "MapControl";
			this.Size = new System.Drawing.Size(447, 332);
			this.MouseLeave += new System.EventHandler(this.MapControlMouseLeave);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MapControlMouseMove);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MapControlMouseDown);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MapControlMouseUp);
			this.ResumeLayout(false);
		}
		private System.Windows.Forms.Timer timer1;
		#endregion

		#region events raised to app: view changed, location clicked etc.
		public delegate void ViewChangedEventHandler(double lat, double lon, double scale);
		public event ViewChangedEventHandler ViewChanged;
		private void RaiseViewChanged()
		{
			if (ViewChanged != null)
				ViewChanged(mLat, mLon, mScale);
		}

        public delegate void DiagsInfoEventHandler(string sMsg);
        public event DiagsInfoEventHandler DiagsInfo;
        private void Diags(string msg)
        {
            if (DiagsInfo != null) DiagsInfo(msg);
        }

		public delegate void LocationClickedEventHandler(double lat, double lon);
		public event LocationClickedEventHandler LocationClicked;

		public delegate void MarkerClickedEventHandler(Marker m);
		public event MarkerClickedEventHandler MarkerClicked;

		public delegate void TrackPointClickedEventHandler(Track track, DateTime time);
		public event TrackPointClickedEventHandler TrackPointClicked;

		public delegate void PolygonClickedEventHandler(LaserDataFilePolygon polygon);
		public event PolygonClickedEventHandler PolygonClicked;

		public delegate void MouseMoveLatLonEventHandler(double lon, double lat);
		// mouse move on map, report lat/long
		public event MouseMoveLatLonEventHandler MouseMoveLatLon;
		#endregion

		#region polygon functions
		//#
		// http://www.teamten.com/lawrence/graphics/winding/
		// function to determine if Point Pnt is inside PointList Points
		//#
		bool PointIsInPolygon(List<LatLonPoint> poly, LatLonPoint p)
		{
			bool bInside = false;
			LatLonPoint p1,p2;

			// Fewer than three vertices enclose no area, so such a polygon never contains the
			// point.
			if (poly.Count < 3)
				return bInside;

			// Even-odd crossing test on lat/lon treated as plane coordinates. The half-open
			// comparison (<= on one end, < on the other) counts a ray crossing a shared vertex
			// once. It also ensures p1.Lat != p2.Lat, so the division below never divides by zero.
			for(int i = 0, j = poly.Count - 1; i < poly.Count; j = i++)
			{
				p1 = poly[i];
				p2 = poly[j];
				
				if ((((p1.Lat <= p.Lat) && (p.Lat < p2.Lat)) || 
				    ((p2.Lat <= p.Lat) && (p.Lat < p1.Lat))) && 
				    p.Lon < (p2.Lon - p1.Lon) * (p.Lat - p1.Lat) / (p2.Lat - p1.Lat) + p1.Lon)
				{
					bInside = !bInside;
				}
			}
			return bInside;
		}

		// http://en.wikipedia.org/wiki/Polygon#Area_and_centroid
		double GetDeterminant(double x1, double y1, double x2, double y2)
		{
			return x1*y2-x2*y1;
		}

		/// <summary>
		/// Shoelace area in square degrees. It is used only to compare polygons with each other, so
		/// the units and the distortion away from the equator do not matter.
		/// </summary>
		double GetPolygonArea(List<LatLonPoint> points)
		{
			if (points.Count < 3)
				return 0;

			double sum = GetDeterminant(points[points.Count - 1].Lon,
			                            points[points.Count - 1].Lat,
			                            points[0].Lon,
			                            points[0].Lat);
			for (int i = 1; i < points.Count; i++)
			{
				sum += GetDeterminant(points[i-1].Lon, points[i-1].Lat,
				                      points[i].Lon, points[i].Lat);
			}
			// Abs makes the result independent of whether the vertices run clockwise or
			// anticlockwise.
			return Math.Abs(sum/2);
		}

		/// <summary>
		/// Places the label 5 pixels right of and below the midpoint of the first two vertices.
		/// </summary>
		void GetTextLabelPos(List<LatLonPoint> points, out float x, out float y)
		{
			x = y = 0;
			int cx, cy;
			double lat=0, lon=0;
			int checkedpoints = 0;
			foreach (LatLonPoint p in points)
			{
				checkedpoints++;
				if (checkedpoints == 1 || checkedpoints == 2)
				{
					lon += p.Lon;
					lat += p.Lat;
				}
			}
			lat /= 2;
			lon /= 2;
			LatLonToClientPos(lat, lon, out cx, out cy);
			x = cx + 5; y = cy + 5;
		}
		#endregion
	}
}
