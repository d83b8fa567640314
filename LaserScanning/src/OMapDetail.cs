namespace LaserScanning
{
    /// <summary>
    /// Kinds of orienteering map detail that are written to file.
    /// </summary>
    public class OMapDetail
    {
        public OMapDetail() { }

        public enum OMapDetailType
        {
            Contour,
            Cliff,
            SlopeLine
        }
    }
}
