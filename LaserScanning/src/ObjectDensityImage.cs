using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;

namespace LaserScanning
{
    /// <summary>
    /// Image of the object density: the share of non-ground points (class other than 2) among
    /// the laser points in a square window of FilterArea square metres around each pixel, in
    /// percent (0-100). With the height filter active, only objects whose height over the base
    /// ground lies within HeightFilterFrom-HeightFilterTo metres are counted. With LinearSteppType
    /// LINEAR the density is turned into grey (0-255) through the curve of the setting, with
    /// STEPP each pixel gets the colour of its density interval (GetColor). Pixels where the GRID has no
    /// height get the no-data grey value (LINEAR) or the no-data colour (STEPP).
    /// </summary>
    public class ObjectDensityImage : GRIDImage
    {
        #region Declarations
        private List<LaserPoint> m_LaserPoints;
        private ObjectDensityImageSettings m_ObjectDensityImageSettings;
        /// <summary>
        /// The points after the height filter, sorted into the GRID cells.
        /// </summary>
        private List<LaserPoint>[,] m_SquaresInGRID;
        private Filter m_Filter;
        #endregion

        #region Constructor
        public ObjectDensityImage(List<LaserPoint> laserPoints, LaserGRID laserGRID, List<Triangle> triangles, ObjectDensityImageSettings objectDensityImageSettings)
            : base(laserGRID, triangles)
        {
            m_LaserPoints = laserPoints;
            m_ObjectDensityImageSettings = objectDensityImageSettings;
        }
        #endregion

        #region Public methods
        public override void CreateImage()
        {
            m_SquaresInGRID = m_LaserGRID.CreateSquareGRID(GetHeightFilteredLaserPoints(), m_LaserGRID.NumberOfColumns, m_LaserGRID.NumberOfRows);
            // The filter areas of the settings are squares: 400 m² gives a 20 m side.
            m_Filter = new Filter(Math.Sqrt(m_ObjectDensityImageSettings.FilterArea));

            base.CreateImage();
        }
        #endregion

        #region Protected methods
        protected override float GetPixelSize()
        {
            return m_ObjectDensityImageSettings.PixelSize;
        }

        protected override int GetPixelARGB(double x, double y)
        {
            ObjectDensityImageSettings settings = m_ObjectDensityImageSettings;
            bool isNoData = m_LaserGRID.GetHeightValue(x, y) == LaserData.Z_NO_VALUE;

            if (settings.LinearSteppType == CommonEnums.Linear_Stepp_Type.STEPP)
            {
                if (isNoData)
                    return settings.ARGB_NoDataColor;
                // An interval without colour (removed in the settings form) gives no-data.
                Color color = settings.GetColor(GetDensityPercent(x, y));
                if (color.IsEmpty)
                    return settings.ARGB_NoDataColor;
                return color.ToArgb();
            }
            else
            {
                if (isNoData)
                    return ImageFunctions.GetGreyARGB(ImageFunctions.GetGreyValue(settings.NoDataValue));
                return ImageFunctions.GetGreyARGB(ImageFunctions.GetGreyValue(settings.QuadricCofficient,
                    settings.LinearCofficient, settings.ConstantTerm, GetDensityPercent(x, y)));
            }
        }
        #endregion

        #region Private methods
        private double GetDensityPercent(double x, double y)
        {
            return 100.0 * m_LaserGRID.GetObjectDensityValue(m_SquaresInGRID, m_Filter, x, y);
        }

        /// <summary>
        /// The points that count: the points inside the GRID domain (CreateSquareGRID has cells
        /// only there); with an active height filter only the ground points (class 2) and the
        /// other points whose height over the base ground is within HeightFilterFrom-HeightFilterTo.
        /// </summary>
        private Collection<LaserPoint> GetHeightFilteredLaserPoints()
        {
            ObjectDensityImageSettings settings = m_ObjectDensityImageSettings;
            Collection<LaserPoint> laserPoints = new Collection<LaserPoint>();
            double x, y, heightOverBaseGround;
            foreach (LaserPoint point in m_LaserPoints)
            {
                x = point.getX();
                y = point.getY();
                if (x < m_LaserGRID.GRIDXMin || x > m_LaserGRID.GRIDXMax || y < m_LaserGRID.GRIDYMin || y > m_LaserGRID.GRIDYMax)
                    continue;
                if (settings.ActivateHeightFilter && point.getClassification() != 2)
                {
                    heightOverBaseGround = point.getZ() - m_LaserGRID.GetBaseGroundHeightValue(x, y);
                    if (heightOverBaseGround < settings.HeightFilterFrom || heightOverBaseGround > settings.HeightFilterTo)
                        continue;
                }
                laserPoints.Add(point);
            }
            return laserPoints;
        }
        #endregion
    }
}
