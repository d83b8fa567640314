using System;
using System.Collections.Generic;
using System.Drawing;

namespace LaserScanning
{
    /// <summary>
    /// Image of the object height of a GRID: the GRID height minus the base ground height at each
    /// pixel. With LinearSteppType LINEAR the object height is turned into grey (0-255) through
    /// the curve of the setting, x being percent of the GRID's object height range (as in
    /// GetRelativColor); with STEPP each pixel gets the colour of its interval (GetAbsolutColor in
    /// metres or GetRelativColor in percent, by AbsolutRelativType), and heights within the
    /// ground tolerance get the ground colour. Pixels without height get the no-data grey value
    /// (LINEAR) or the no-data colour (STEPP).
    /// </summary>
    public class ObjectHeightImage : GRIDImage
    {
        #region Declarations
        private ObjectHeightImageSettings m_ObjectHeightImageSettings;
        #endregion

        #region Constructor
        public ObjectHeightImage(LaserGRID laserGRID, List<Triangle> triangles, ObjectHeightImageSettings objectHeightImageSettings)
            : base(laserGRID, triangles)
        {
            m_ObjectHeightImageSettings = objectHeightImageSettings;
        }
        #endregion

        #region Protected methods
        protected override float GetPixelSize()
        {
            return m_ObjectHeightImageSettings.PixelSize;
        }

        protected override int GetPixelARGB(double x, double y)
        {
            ObjectHeightImageSettings settings = m_ObjectHeightImageSettings;
            double height = m_LaserGRID.GetHeightValue(x, y);
            double baseGroundHeight = m_LaserGRID.GetBaseGroundHeightValue(x, y);
            bool isNoData = height == LaserData.Z_NO_VALUE || baseGroundHeight == LaserData.Z_NO_VALUE;
            double objectHeight = height - baseGroundHeight;

            if (settings.LinearSteppType == CommonEnums.Linear_Stepp_Type.STEPP)
            {
                if (isNoData)
                    return settings.ARGB_NoDataColor;

                // The ground colour is used only when one is set and the tolerance is above 0,
                // as the settings form shows it.
                if (settings.GroundTolerance > 0 && settings.ARGB_GroundColor != Color.Empty.ToArgb() && objectHeight <= settings.GroundTolerance)
                    return settings.ARGB_GroundColor;

                Color color;
                if (settings.AbsolutRelativType == CommonEnums.Absolut_Relativ_Type.ABSOLUT)
                    color = settings.GetAbsolutColor(objectHeight);
                else
                    color = settings.GetRelativColor(m_LaserGRID.ObjectHeightMax, m_LaserGRID.ObjectHeightMin, objectHeight);

                // An interval without colour (removed in the settings form) gives no-data.
                if (color.IsEmpty)
                    return settings.ARGB_NoDataColor;
                return color.ToArgb();
            }
            else
            {
                if (isNoData)
                    return ImageFunctions.GetGreyARGB(ImageFunctions.GetGreyValue(settings.NoDataValue));

                double relativeHeight = 0;
                if (m_LaserGRID.ObjectHeightMax > m_LaserGRID.ObjectHeightMin)
                    relativeHeight = (100.0 * (objectHeight - m_LaserGRID.ObjectHeightMin)) / (m_LaserGRID.ObjectHeightMax - m_LaserGRID.ObjectHeightMin);

                return ImageFunctions.GetGreyARGB(ImageFunctions.GetGreyValue(settings.QuadricCofficient,
                    settings.LinearCofficient, settings.ConstantTerm, relativeHeight));
            }
        }
        #endregion
    }
}
