using System;

namespace LaserScanning
{
    /// <summary>
    /// Georeference of a north-up raster. Pixel (0,0) is the top-left cell, so X grows from xmin
    /// and Y falls from ymax. Width and height are fixed when the object is constructed.
    /// </summary>
    public class GeoRef
    {
        private  double mXmax;
        private  double mXmin;
        private  double mYmax;
        private  double mYmin;
        private  double xWidth;
        private  double yHeight;
        private  double mXrotation;
        private  double mYrotation;

        /// <summary>
        /// The argument order is xmax before xmin and ymax before ymin. Swapping the pairs gives a
        /// negative width or height.
        /// </summary>
        public GeoRef(double xmax, double xmin, double ymax, double ymin, double rotationX, double rotationY)
        {
            mXmax = xmax;
            mXmin = xmin;
            mYmax = ymax;
            mYmin = ymin;

            //complete world width
            xWidth = xmax - xmin;

            //complete world height
            yHeight = ymax - ymin;
            
            // set rotation
            mXrotation = rotationX;
            mYrotation = rotationY;

        }
        /// <summary>
        /// Min World X coordinate
        /// </summary>
        public double getXMIN
        {
            get { return mXmin; }
        }
        /// <summary>
        /// Max World X coordinate
        /// </summary>
        public double getXMAX
        {
            get { return mXmax; }
        }

        /// <summary>
        /// Min world Y coordinate
        /// </summary>
        public double getYMIN
        {
            get { return mYmin; }
        }
        /// <summary>
        /// Max world Y coordinate
        /// </summary>
        public double getYMAX
        {
            get { return mYmax; }
        }
        /// <summary>
        /// Complete width
        /// </summary>
        public double getXWIDTH
        {
            get { return xWidth; }
        }
        /// <summary>
        /// Complet height
        /// </summary>
        public double getYHEIGHT
        {
            get { return yHeight; }
        }
        /// <summary>
        /// X rotation
        /// </summary>
        public double XRotation
        {
            // Rotation is only stored here; none of the conversions below use it.
            set { mXrotation = value; }
            get { return mXrotation; }
        }
        /// <summary>
        /// Y rotation
        /// </summary>
        public double YRotation
        {
            set { mYrotation = value; }
            get { return mYrotation; }
        }

        //Convert an image pixel/location to world coordinate system
        #region ConvertImage2CoordinateSystem
        /// <summary>
        /// Convert an image pixel/location to world coordinate 
        /// </summary>
        /// <param name="x">World X coordinate</param>
        /// <param name="y">World Y coordinate</param>
        /// <param name="xPixel">X Pixel coordinate</param>
        /// <param name="yPixel">Y Pixel coordinate</param>
        /// <param name="pixelSize">Pixel size</param>
        public void GetWorldCoordinate(ref double  x, ref double y, int xPixel, int yPixel, float pixelSize)
        {
            // Returns the centre of the cell. Example: xmin 1000, ymax 2000, pixelSize 2 and pixel
            // (3,4) give x 1007 and y 1991.
            x = mXmin + xPixel * pixelSize + pixelSize / 2;
            y = mYmax - yPixel * pixelSize - pixelSize / 2;
        }
        /// <summary>
        /// Get map point for image
        /// </summary>
        /// <param name="xPixel">X image point</param>
        /// <param name="yPixel">Y image point</param>
        /// <param name="x">World X coordinate</param>
        /// <param name="y">World Y coordinate</param>
        /// <param name="pixelSize">Pixel size</param>
        public void GetMapPixel(ref int xPixel, ref int yPixel, double x, double y, float pixelSize)
        {
            // The offset from the raster edge is divided by the pixel size, and the int cast truncates
            // toward zero. Example: x 1007 with xmin 1000 and size 2 gives (1007-1000)/2 = 3.5, truncated to 3.
            xPixel = (int)((x - mXmin) / pixelSize);
            yPixel = (int)((mYmax - y) / pixelSize);
        }
        /// <summary>
        /// Convert an image pixel/location to world coordinate 
        /// </summary>
        /// <param name="x">World X coordinate</param>
        /// <param name="y">World Y coordinate</param>
        /// <param name="xPixel">X Pixel coordinate</param>
        /// <param name="yPixel">Y Pixel coordinate</param>
        /// <param name="zoom">Zoom factor</param>
        public void GetWorldCoordinate(ref double x, ref double y, int xPixel, int yPixel, int zoom)
        {
            // The zoom is the number of pixels per world unit. Zoom 4 gives 0.25 units per pixel.
            // Zoom 0 gives an infinite float size instead of an exception.
            float pixelSize = 1.0f/zoom;
            x = mXmin + xPixel * pixelSize + pixelSize/2;
            y = mYmax - yPixel * pixelSize - pixelSize/2;
        }

        /// <summary>
        /// Get map point for image
        /// </summary>
        /// <param name="xPixel">X image point</param>
        /// <param name="yPixel">Y image point</param>
        /// <param name="x">World X coordinate</param>
        /// <param name="y">World Y coordinate</param>
        /// <param name="zoom">Zoom factor</param>
        public void GetMapPixel(ref int xPixel, ref int yPixel, double x, double y, int zoom)
        {
            // Uses the same pixel size as the zoom overload of GetWorldCoordinate, so the two stay
            // consistent for a given zoom.
            float pixelSize = 1.0f / zoom;
            xPixel = (int)((x - mXmin) / pixelSize);
            yPixel = (int)((mYmax - y) / pixelSize);
        }
        #endregion
    }
}
