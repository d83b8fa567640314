using System;
using System.Collections.Generic;

namespace LaserScanning
{
    /// <summary>
    /// Shaded relief (hillshade) of a GRID. The light comes from LightDirection (degrees clockwise
    /// from north) at LightAngle (degrees above the horizon); each pixel gets the grey value 255 *
    /// cos(angle between the surface normal and the light), 0 for faces turned away from the
    /// light. Flat ground gets 255 * sin(LightAngle).
    /// </summary>
    public class ReliefImage : GRIDImage
    {
        #region Declarations
        private ReliefImageSettings m_ReliefImageSettings;
        /// <summary>
        /// Unit vector towards the light (east, north, up).
        /// </summary>
        private double[] m_LightVector;
        #endregion

        #region Constructor
        public ReliefImage(LaserGRID laserGRID, List<Triangle> triangles, ReliefImageSettings reliefImageSettings)
            : base(laserGRID, triangles)
        {
            m_ReliefImageSettings = reliefImageSettings;
        }
        #endregion

        #region Public methods
        public override void CreateImage()
        {
            double angle = m_ReliefImageSettings.LightAngle * Math.PI / 180.0;
            double direction = m_ReliefImageSettings.LightDirection * Math.PI / 180.0;
            m_LightVector = new double[] { Math.Sin(direction) * Math.Cos(angle), Math.Cos(direction) * Math.Cos(angle), Math.Sin(angle) };

            base.CreateImage();
        }
        #endregion

        #region Protected methods
        protected override float GetPixelSize()
        {
            return m_ReliefImageSettings.PixelSize;
        }

        protected override int GetPixelARGB(double x, double y)
        {
            double[] gridNormal = m_LaserGRID.GetGRIDNormal(x, y);
            // GetGRIDNormal takes both triangles of a cell clockwise and makes only the vertical
            // part positive, so its horizontal part points uphill: the upward normal has the
            // horizontal part negated. Outside the GRID it is a zero vector, taken as flat ground.
            double east = -gridNormal[0];
            double north = -gridNormal[1];
            double up = gridNormal[2];
            double length = Math.Sqrt(east * east + north * north + up * up);
            if (length == 0)
            {
                up = 1;
                length = 1;
            }

            double light = (east * m_LightVector[0] + north * m_LightVector[1] + up * m_LightVector[2]) / length;
            return ImageFunctions.GetGreyARGB(ImageFunctions.GetGreyValue(255.0 * light));
        }
        #endregion
    }
}
