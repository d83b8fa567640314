using System;
using System.Collections.Generic;

namespace LaserScanning
{
    /// <summary>
    /// Grey image of the terrain slope of a GRID. The slope in degrees (0 flat, 90 vertical) is
    /// turned into grey (0-255) through the curve of the setting: grey = QuadricCofficient*x² +
    /// LinearCofficient*x + ConstantTerm; the default -255/90*x + 255 gives white for flat
    /// ground and black for a vertical face.
    /// </summary>
    public class SlopeImage : GRIDImage
    {
        #region Declarations
        private SlopeImageSettings m_SlopeImageSettings;
        #endregion

        #region Constructor
        public SlopeImage(LaserGRID laserGRID, List<Triangle> triangles, SlopeImageSettings slopeImageSettings)
            : base(laserGRID, triangles)
        {
            m_SlopeImageSettings = slopeImageSettings;
        }
        #endregion

        #region Protected methods
        protected override float GetPixelSize()
        {
            return m_SlopeImageSettings.PixelSize;
        }

        protected override int GetPixelARGB(double x, double y)
        {
            // GetSlopeValue gives radians.
            double slopeDegrees = m_LaserGRID.GetSlopeValue(x, y) * 180.0 / Math.PI;

            return ImageFunctions.GetGreyARGB(ImageFunctions.GetGreyValue(m_SlopeImageSettings.QuadricCofficient,
                m_SlopeImageSettings.LinearCofficient, m_SlopeImageSettings.ConstantTerm, slopeDegrees));
        }
        #endregion
    }
}
