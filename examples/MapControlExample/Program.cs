using System;
using System.Drawing;
using System.Windows.Forms;
using csmapcontrol;

namespace MapControlExample
{
    /// <summary>
    /// Shows a MapControl with a marker and the track of a GPX file.
    /// Usage: MapControlExample.exe track.gpx
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Form form = new Form { Text = "MapControl example", ClientSize = new Size(800, 600) };
            MapControl map = new MapControl { Dock = DockStyle.Fill };
            form.Controls.Add(map);

            if (args.Length > 0)
            {
                Track track = new Track(args[0]);
                map.Tracks.Add(track);
                Track.Bounds bounds = track.CalculateBounds();
                if (bounds != null)
                {
                    // Centre the view on the track and fit both its spans into the window; a degree of
                    // latitude takes 1 / cos(lat) times the pixels of a degree of longitude.
                    map.Latitude = (bounds.MinLat + bounds.MaxLat) / 2;
                    map.Longitude = (bounds.MinLon + bounds.MaxLon) / 2;
                    map.LonScale = Math.Max(Math.Max(bounds.MaxLon - bounds.MinLon, 0.001) / form.ClientSize.Width,
                        (bounds.MaxLat - bounds.MinLat) / (Math.Cos(map.Latitude * Math.PI / 180) * form.ClientSize.Height)) * 1.5;
                    map.Markers.Add(new Marker { lat = track.Points[0].Lat, lon = track.Points[0].Lon, Tag = "Start" });
                }
                form.Text += " - " + track.Name + string.Format(" ({0:F0} m)", track.CalculateLength());
            }
            else
                map.Markers.Add(new Marker { lat = map.Latitude, lon = map.Longitude, Tag = "Centre" });

            Application.Run(form);
        }
    }
}
