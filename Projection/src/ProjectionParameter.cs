namespace Projection
{
    /// <summary>
    /// ProjectionParameter enum class. The enums represent index numbers of parameters
    /// in a string. The parameter string is a parameter name followed by number of 
    /// parameter values, e.g. PARAMETER["False_Easting",-130.4]
    /// </summary>
    public enum ProjectionParameter
    {
        /// <summary>
        /// The values are positions in a list, not file values; NOT_DEFINED = -1 marks a parameter
        /// that matches no entry.
        /// </summary>
        NOT_DEFINED = -1,
        FALSE_EASTING = 0,
        FALSE_NORTHING = 1,
        CENTRAL_MERIDIAN = 2,
        SCALE_FACTOR = 3,
        LATITUDE_OF_ORIGIN = 4,
        STANDARD_PARALLEL_1 = 5,
        STANDARD_PARALLEL_2 = 6,
        PSEUDO_STANDARD_PARALLEL_1 = 7,
        AZIMUTH = 8,
        LONGITUDE_OF_CENTER = 9,
        LATITUDE_OF_CENTER = 10,
        X_SCALE = 11,
        Y_SCALE = 12,
        XY_PLANE_ROTATION = 13,
        RECTIFIED_GRID_ANGLE = 14  // Hotiene Oblique Mercator specific
    }
}
