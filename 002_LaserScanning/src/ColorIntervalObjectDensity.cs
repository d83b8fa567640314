using System.Collections.Generic;
using System.Linq;

namespace LaserScanning
{
    /// <summary>
    /// One colour for object densities from Bottom to Top, in percent (0-100).
    /// </summary>
    public class ColorIntervalObjectDensity
    {
        private int m_Bottom;
        private int m_Top;
        private int m_ARGB_Color;

        public ColorIntervalObjectDensity()
        {
        }

        public ColorIntervalObjectDensity(int bottom, int top, int argbColor)
        {
            m_Bottom = bottom;
            m_Top = top;
            m_ARGB_Color = argbColor;
        }

        public int Bottom
        {
            get { return m_Bottom; }
            set { m_Bottom = value; }
        }
        public int Top
        {
            get { return m_Top; }
            set { m_Top = value; }
        }
        public int ARGB_Color
        {
            get { return m_ARGB_Color; }
            set { m_ARGB_Color = value; }
        }
    }

    /// <summary>
    /// The colour intervals of an object density setting, kept without overlaps and sorted by
    /// Bottom, so the last interval has the highest Top.
    /// </summary>
    public class ColorIntervalListObjectDensity
    {
        private List<ColorIntervalObjectDensity> m_ColorIntervals = new List<ColorIntervalObjectDensity>();

        public ColorIntervalListObjectDensity()
        {
        }

        public List<ColorIntervalObjectDensity> ColorIntervals
        {
            get { return m_ColorIntervals; }
            set { m_ColorIntervals = value; }
        }

        /// <summary>
        /// Adds an interval over the ones already there: the part of any interval that the new one
        /// covers is cut away (an interval reaching past both ends is split in two), so the new
        /// colour replaces the old ones in its range. Deleting a range is adding it with
        /// Color.Empty.
        /// </summary>
        public void AddInterval(ColorIntervalObjectDensity interval)
        {
            List<ColorIntervalObjectDensity> result = new List<ColorIntervalObjectDensity>();
            foreach (ColorIntervalObjectDensity ci in m_ColorIntervals)
            {
                if (ci.Top <= interval.Bottom || ci.Bottom >= interval.Top)
                {
                    result.Add(ci);
                    continue;
                }
                if (ci.Bottom < interval.Bottom)
                    result.Add(new ColorIntervalObjectDensity(ci.Bottom, interval.Bottom, ci.ARGB_Color));
                if (ci.Top > interval.Top)
                    result.Add(new ColorIntervalObjectDensity(interval.Top, ci.Top, ci.ARGB_Color));
            }
            result.Add(interval);
            m_ColorIntervals = result.OrderBy(o => o.Bottom).ToList();
        }
    }
}
