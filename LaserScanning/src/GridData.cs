namespace LaserScanning
{
    /// <summary>
    /// Gridded laser data: the point classes that the images colour, numbered as the LAS point classes
    /// (0-12), with OUT_OF_RESOLUTION last, so every value indexes the 14 class colours of ImageSettings.
    /// </summary>
    public class GridData
    {
        public enum ClassificationType
        {
            NON_SPECIFIED = 0,
            NON_CLASSIFIED = 1,
            GROUND = 2,
            LOW_VEGETATION = 3,
            MID_VEGETATION = 4,
            HIGH_VEGETATION = 5,
            BUILDING = 6,
            LOW_POINT = 7,
            MODEL_KEY_POINT = 8,
            WATER = 9,
            PYLON = 10,
            OVERHEAD_STRUCTURE = 11,
            OVERLAP_POINT = 12,
            OUT_OF_RESOLUTION = 13
        }
    }
}
