/*
 * Tests a map control and its GPX track reader. A small subclass calls the control's protected
 * mouse handlers to simulate a drag and to read the latitude under the pointer. Two tests write a
 * GPX file to a uniquely named temp file, load it through Track, and check the name, point count,
 * bounds, length, culture-independent number parsing and the written GPX. Each test undoes what it
 * changes: the temp file always, and the thread culture in the second GPX test.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using csmapcontrol;
using Xunit;

namespace LaserScanning.Tests
{
    /// <summary>
    /// csmapcontrol: a GPX track read with Track, its bounds and its length; dragging the map.
    /// </summary>
    public class MapControlTests
    {
        /// <summary>
        /// Subclass only so the tests can call MapControl's protected mouse handlers directly,
        /// without a shown window or real input.
        /// </summary>
        private class DraggedMap : MapControl
        {
            /// <summary>
            /// Moves the pointer to (x, y) with the left button held and returns MouseLatitude,
            /// which the test reads as the latitude under that point.
            /// </summary>
            public double LatitudeUnderMouse(int x, int y)
            {
                OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, x, y, 0));
                return MouseLatitude;
            }

            /// <summary>
            /// A drag done in one move step: press at fromY, move to toY, release there, all in the
            /// same column x.
            /// </summary>
            public void Drag(int x, int fromY, int toY)
            {
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, fromY, 0));
                OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, x, toY, 0));
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, x, toY, 0));
            }
        }

        /// <summary>At latitude 59 the place under the mouse stays under it through a vertical drag of 100 pixels.</summary>
        [Fact]
        public void VerticalDrag_MapFollowsTheMouse()
        {
            // LonScale is fixed so that the pixel size used in the tolerance below is a known
            // number.
            using (DraggedMap map = new DraggedMap { Size = new Size(400, 400), Latitude = 59, Longitude = 18, LonScale = 0.0001171875 })
            {
                // Point 200,100 is grabbed; dragging it down 100 pixels to 200,200 should bring
                // the same latitude under the pointer there.
                double grabbed = map.LatitudeUnderMouse(200, 100);
                map.Drag(200, 100, 200);

                // Within 2 pixels: the view places its tiles on whole pixels.
                double pixel = map.LonScale * Math.Cos(59 * Math.PI / 180);
                // One pixel in latitude is taken as LonScale times cos 59°: 0.0001171875 × 0.5150
                // ≈ 0.0000604 degrees, so the allowed band is about ±0.000121 degrees around the
                // grabbed latitude.
                Assert.InRange(map.LatitudeUnderMouse(200, 200), grabbed - 2 * pixel, grabbed + 2 * pixel);
            }
        }

        [Fact]
        public void GpxTrack_BoundsAndLength()
        {
            // A fresh GUID in the name keeps repeated or parallel runs from sharing a file.
            string path = Path.Combine(Path.GetTempPath(), "MapControlTests_" + Guid.NewGuid().ToString("N") + ".gpx");
            File.WriteAllText(path,
                "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n" +
                "<gpx version=\"1.1\" creator=\"test\" xmlns=\"http://www.topografix.com/GPX/1/1\"><trk><name>Run</name><trkseg>\n" +
                "<trkpt lat=\"59.30\" lon=\"18.00\"><ele>10</ele><time>2020-05-01T10:00:00Z</time></trkpt>\n" +
                "<trkpt lat=\"59.32\" lon=\"18.05\"><ele>12</ele><time>2020-05-01T10:10:00Z</time></trkpt>\n" +
                "<trkpt lat=\"59.31\" lon=\"18.10\"><ele>11</ele><time>2020-05-01T10:20:00Z</time></trkpt>\n" +
                "</trkseg></trk></gpx>");
            try
            {
                Track track = new Track(path);

                Assert.Equal("Run", track.Name);
                Assert.Equal(3, track.Points.Count);
                // Bounds are the min and max over the three points: latitudes 59.30, 59.32, 59.31
                // and longitudes 18.00, 18.05, 18.10. The length below sums the two legs and is
                // compared at two decimals, so 6673.501 matches any result rounding to 6673.50.
                Track.Bounds bounds = track.CalculateBounds();
                Assert.Equal(59.30, bounds.MinLat);
                Assert.Equal(59.32, bounds.MaxLat);
                Assert.Equal(18.00, bounds.MinLon);
                Assert.Equal(18.10, bounds.MaxLon);
                // Vincenty on WGS 84, worked out apart from the library: 3615.869 m + 3057.632 m.
                Assert.Equal(6673.501, track.CalculateLength(), 2);
            }
            finally
            {
                // In finally so the temp file is removed even when an assertion fails.
                File.Delete(path);
            }
        }

        /// <summary>Under a decimal comma culture, with ele and time each left out of one point.</summary>
        [Fact]
        public void GpxTrack_DecimalCommaCulture_EleAndTimeOptional()
        {
            string path = Path.Combine(Path.GetTempPath(), "MapControlTests_" + Guid.NewGuid().ToString("N") + ".gpx");
            File.WriteAllText(path,
                "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n" +
                "<gpx version=\"1.1\" creator=\"test\" xmlns=\"http://www.topografix.com/GPX/1/1\"><trk><name>Run</name><trkseg>\n" +
                "<trkpt lat=\"59.30\" lon=\"18.00\"><ele>10.5</ele></trkpt>\n" +
                "<trkpt lat=\"59.32\" lon=\"18.05\"><time>2020-05-01T10:10:00Z</time></trkpt>\n" +
                "</trkseg></trk></gpx>");
            // The thread culture outlives this test on the same thread, so it is saved here and
            // restored in finally.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // sv-SE uses a decimal comma, so a reader that parsed with the current culture
                // would fail on or misread "10.5" and "59.32".
                Thread.CurrentThread.CurrentCulture = new CultureInfo("sv-SE");
                Track track = new Track(path);

                // The first point has no time and the second no elevation; both still count as
                // points.
                Assert.Equal(2, track.Points.Count);
                Assert.Equal(59.32, track.Points[1].Lat);
                Assert.Equal(10.5, track.Points[0].Elevation);
                // The written GPX must keep a dot whatever the culture; 59.30 is written without
                // its trailing zero, hence 59.3.
                Assert.Contains("lat=\"59.3\"", track.ToGPX());
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                File.Delete(path);
            }
        }
    }
}
