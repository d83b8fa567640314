using System;
using System.Collections.Generic;

namespace LaserScanning
{
    /// <summary>
    /// Grey image of the laser intensity of a GRID. The intensity is taken as percent (0-100) of
    /// the GRID's intensity domain GRIDIntensityMin-GRIDIntensityMax and turned into grey (0-255)
    /// through the curve of the setting: grey = QuadricCofficient*x² + LinearCofficient*x +
    /// ConstantTerm. Pixels without intensity get the grey value NoDataValue.
    /// </summary>
    public class IntensityImage : GRIDImage
    {
        #region Declarations
        private IntensityImageSettings m_IntensityImageSettings;
        #endregion

        #region Constructor
        public IntensityImage(LaserGRID laserGRID, List<Triangle> triangles, IntensityImageSettings intensityImageSettings)
            : base(laserGRID, triangles)
        {
            m_IntensityImageSettings = intensityImageSettings;
        }
        #endregion

        #region Protected methods
        protected override float GetPixelSize()
        {
            return m_IntensityImageSettings.PixelSize;
        }

        protected override int GetPixelARGB(double x, double y)
        {
            int intensity = m_LaserGRID.GetIntensityValue(x, y);
            if (intensity == LaserData.NO_VALUE)
                return ImageFunctions.GetGreyARGB(ImageFunctions.GetGreyValue(m_IntensityImageSettings.NoDataValue));

            // Example: domain 100-300 and intensity 150 give 25 %.
            double intensityPercent = 0;
            if (m_LaserGRID.GRIDIntensityMax > m_LaserGRID.GRIDIntensityMin)
                intensityPercent = 100.0 * (intensity - m_LaserGRID.GRIDIntensityMin) / (m_LaserGRID.GRIDIntensityMax - m_LaserGRID.GRIDIntensityMin);

            return ImageFunctions.GetGreyARGB(ImageFunctions.GetGreyValue(m_IntensityImageSettings.QuadricCofficient,
                m_IntensityImageSettings.LinearCofficient, m_IntensityImageSettings.ConstantTerm, intensityPercent));
        }
        #endregion
    }
}
