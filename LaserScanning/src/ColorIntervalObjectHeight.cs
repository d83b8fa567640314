using System.Collections.Generic;
using System.Linq;

namespace LaserScanning
{
    /// <summary>
    /// One colour for values from Bottom to Top.
    /// </summary>
    public class ColorInterval
    {
        private int m_Bottom;
        private int m_Top;
        private int m_ARGB_Color;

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
    /// Colour intervals kept without overlaps and sorted by Bottom, so the last interval has the
    /// highest Top.
    /// </summary>
    public class ColorIntervalList<T> where T : ColorInterval, new()
    {
        private List<T> m_ColorIntervals = new List<T>();

        public List<T> ColorIntervals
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
        public void AddInterval(T interval)
        {
            List<T> result = new List<T>();
            foreach (T ci in m_ColorIntervals)
            {
                if (ci.Top <= interval.Bottom || ci.Bottom >= interval.Top)
                {
                    result.Add(ci);
                    continue;
                }
                if (ci.Bottom < interval.Bottom)
                    result.Add(new T { Bottom = ci.Bottom, Top = interval.Bottom, ARGB_Color = ci.ARGB_Color });
                if (ci.Top > interval.Top)
                    result.Add(new T { Bottom = interval.Top, Top = ci.Top, ARGB_Color = ci.ARGB_Color });
            }
            result.Add(interval);
            m_ColorIntervals = result.OrderBy(o => o.Bottom).ToList();
        }
    }

    /// <summary>
    /// One colour for object heights from Bottom to Top (metres in absolute mode, percent of the
    /// height range in relative mode).
    /// </summary>
    public class ColorIntervalObjectHeight : ColorInterval
    {
        public ColorIntervalObjectHeight()
        {
        }

        public ColorIntervalObjectHeight(int bottom, int top, int argbColor)
        {
            Bottom = bottom;
            Top = top;
            ARGB_Color = argbColor;
        }
    }

    /// <summary>The colour intervals of an object height setting.</summary>
    public class ColorIntervalListObjectHeight : ColorIntervalList<ColorIntervalObjectHeight>
    {
    }
}
