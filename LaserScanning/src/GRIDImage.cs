using System;
using System.Collections.Generic;
using System.Drawing;

namespace LaserScanning
{
    /// <summary>
    /// Common part of the images made from a LaserGRID (intensity, slope, relief, object height
    /// and object density). The image covers the GRID extent GRIDXMin-GRIDXMax, GRIDYMin-GRIDYMax
    /// with one pixel per PixelSize metres, north up; each pixel is coloured from the GRID value
    /// at the pixel centre.
    /// </summary>
    public abstract class GRIDImage
    {
        #region Declarations
        protected LaserGRID m_LaserGRID;
        /// <summary>
        /// Triangles of a TIN made from the same laser data. The batch passes null; the pixels
        /// are always sampled from the GRID.
        /// </summary>
        protected List<Triangle> m_Triangles;
        private Bitmap m_Image;
        #endregion

        #region Constructor
        protected GRIDImage(LaserGRID laserGRID, List<Triangle> triangles)
        {
            m_LaserGRID = laserGRID;
            m_Triangles = triangles;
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
        /// Creates the image: width = GRID x extent / PixelSize and height = GRID y extent /
        /// PixelSize, started pixels counted. Pixel (col, row) is coloured from the GRID at x =
        /// GRIDXMin + (col + 0.5) * PixelSize, y = GRIDYMax - (row + 0.5) * PixelSize.
        /// </summary>
        public virtual void CreateImage()
        {
            float pixelSize = GetPixelSize();
            int width = ImageFunctions.GetNumberOfPixels(m_LaserGRID.GRIDXMax - m_LaserGRID.GRIDXMin, pixelSize);
            int height = ImageFunctions.GetNumberOfPixels(m_LaserGRID.GRIDYMax - m_LaserGRID.GRIDYMin, pixelSize);
            int[] pixels = new int[width * height];

            for (int row = 0; row < height; row++)
            {
                double y = m_LaserGRID.GRIDYMax - (row + 0.5) * pixelSize;
                for (int col = 0; col < width; col++)
                {
                    double x = m_LaserGRID.GRIDXMin + (col + 0.5) * pixelSize;
                    pixels[row * width + col] = GetPixelARGB(x, y);
                }
            }
            m_Image = ImageFunctions.CreateBitmap(pixels, width, height);
        }
        #endregion

        #region Protected methods
        /// <summary>
        /// Pixel size in metres from the image's settings.
        /// </summary>
        protected abstract float GetPixelSize();

        /// <summary>
        /// ARGB colour of the pixel whose centre is at (x, y).
        /// </summary>
        protected abstract int GetPixelARGB(double x, double y);
        #endregion
    }
}
