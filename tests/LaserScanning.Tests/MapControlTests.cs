using System;
using System.IO;
using csmapcontrol;
using Xunit;

namespace LaserScanning.Tests
{
    /// <summary>
    /// csmapcontrol: a GPX track read with Track, its bounds and its length.
    /// </summary>
    public class MapControlTests
    {
        [Fact]
        public void GpxTrack_BoundsAndLength()
        {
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
                File.Delete(path);
            }
        }
    }
}
