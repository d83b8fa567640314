namespace LaserScanning
{
    /// <summary>
    /// One colour for object densities from Bottom to Top, in percent (0-100).
    /// </summary>
    public class ColorIntervalObjectDensity : ColorInterval
    {
        public ColorIntervalObjectDensity()
        {
        }

        public ColorIntervalObjectDensity(int bottom, int top, int argbColor)
        {
            Bottom = bottom;
            Top = top;
            ARGB_Color = argbColor;
        }
    }

    /// <summary>The colour intervals of an object density setting.</summary>
    public class ColorIntervalListObjectDensity : ColorIntervalList<ColorIntervalObjectDensity>
    {
    }
}
