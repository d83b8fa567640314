using System;
using System.Collections.Generic;
using System.Drawing;

namespace LaserScanning
{
    /// <summary>
    /// Image of the point classes of laser data. The image covers the data extent XMin-XMax,
    /// YMin-YMax with one pixel per PixelSize metres, north up. A pixel gets the colour of the
    /// class (ARGB_Colors, indexed by the LAS class number) of its highest laser point, as the
    /// area is seen from above; pixels without points, and points of classes without a colour,
    /// leave the white background.
    /// </summary>
    public class PointClassImage
    {
        #region Declarations
        private LaserData m_LaserData;
        private PointClassImageSettings m_PointClassImageSettings;
        private Bitmap m_Image;
        #endregion

        #region Constructor
        public PointClassImage(LaserData laserData, PointClassImageSettings pointClassImageSettings)
        {
            m_LaserData = laserData;
            m_PointClassImageSettings = pointClassImageSettings;
        }
        #endregion

        #region Properties
        /// <summary>
        /// The image made by CreateImage; null before it. Save it with SaveImage(path, overwrite).
        /// </summary>
        public Bitmap ImageProperty
        {
            get { return m_Image; }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Creates the image: width = x extent / PixelSize and height = y extent / PixelSize,
        /// started pixels counted (at least one). A point on the max edge goes into the last
        /// pixel.
        /// </summary>
        public void CreateImage()
        {
            float pixelSize = m_PointClassImageSettings.PixelSize;
            int[] classColors = m_PointClassImageSettings.ARGB_Colors;
            int width = Math.Max(1, ImageFunctions.GetNumberOfPixels(m_LaserData.XMax - m_LaserData.XMin, pixelSize));
            int height = Math.Max(1, ImageFunctions.GetNumberOfPixels(m_LaserData.YMax - m_LaserData.YMin, pixelSize));
            int[] pixels = new int[width * height];
            // Height of the point that coloured each pixel.
            double[] pixelHeights = new double[width * height];
            int white = Color.White.ToArgb();
            for (int i = 0; i < pixels.Length; i++)
            {
                pixels[i] = white;
                pixelHeights[i] = double.MinValue;
            }

            int col, row, index, pointClass;
            double z;
            foreach (LaserPoint point in m_LaserData.LaserPoints)
            {
                pointClass = point.getClassification();
                if (classColors == null || pointClass >= classColors.Length)
                    continue;

                col = (int)Math.Floor((point.getX() - m_LaserData.XMin) / pixelSize);
                row = (int)Math.Floor((m_LaserData.YMax - point.getY()) / pixelSize);
                if (col < 0 || row < 0)
                    continue;
                if (col >= width) col = width - 1;
                if (row >= height) row = height - 1;

                index = row * width + col;
                z = point.getZ();
                if (z > pixelHeights[index])
                {
                    pixelHeights[index] = z;
                    pixels[index] = classColors[pointClass];
                }
            }
            m_Image = ImageFunctions.CreateBitmap(pixels, width, height);
        }
        #endregion
    }
}
