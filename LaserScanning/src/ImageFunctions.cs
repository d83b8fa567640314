using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace LaserScanning
{
    /// <summary>
    /// Help functions shared by the six image builders (PointClassImage, IntensityImage,
    /// SlopeImage, ReliefImage, ObjectHeightImage, ObjectDensityImage): image size, grey values
    /// from the settings' curve, the bitmap from a pixel buffer, and saving an image as one of the
    /// image formats of CommonEnums.ObjectImageFileFormats.
    /// </summary>
    public static class ImageFunctions
    {
        #region Public methods

        /// <summary>
        /// Number of pixels that cover a length with pixels of pixelSize metres, a started pixel
        /// counts. Example: 25 m with 2 m pixels gives 13 pixels.
        /// </summary>
        public static int GetNumberOfPixels(double length, float pixelSize)
        {
            return (int)Math.Ceiling(length / pixelSize);
        }

        /// <summary>
        /// Grey value 0-255 of the curve y = a*x² + b*x + c (the quadric, linear and constant
        /// terms of a setting) at x; results outside 0-255 are cut to the nearest end.
        /// </summary>
        public static int GetGreyValue(double quadricCofficient, double linearCofficient, double constantTerm, double x)
        {
            double y = 0;
            CommonFunctions.QuadricEquation(quadricCofficient, linearCofficient, constantTerm, x, ref y);
            return GetGreyValue(y);
        }

        /// <summary>
        /// Cuts a grey value to 0-255; NaN gives 0.
        /// </summary>
        public static int GetGreyValue(double value)
        {
            if (double.IsNaN(value) || value < 0)
                return 0;
            if (value > 255)
                return 255;
            return (int)value;
        }

        /// <summary>
        /// ARGB value of the grey colour with the given grey value (0-255).
        /// </summary>
        public static int GetGreyARGB(int greyValue)
        {
            return Color.FromArgb(greyValue, greyValue, greyValue).ToArgb();
        }

        /// <summary>
        /// Creates a 32 bit ARGB bitmap from a pixel buffer, one ARGB value per pixel, row by row
        /// from the top left corner.
        /// </summary>
        public static Bitmap CreateBitmap(int[] argbPixels, int width, int height)
        {
            Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            BitmapData bitmapData = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            try
            {
                // Stride is width * 4 for 32 bit pixels, but each row is copied on its own so
                // that padded rows are also handled.
                for (int row = 0; row < height; row++)
                    Marshal.Copy(argbPixels, row * width, IntPtr.Add(bitmapData.Scan0, row * bitmapData.Stride), width);
            }
            finally
            {
                bitmap.UnlockBits(bitmapData);
            }
            return bitmap;
        }

        /// <summary>
        /// Saves the image in the format given by the file extension (.tif, .jpg, .gif, .png or
        /// .bmp, the image formats of CommonEnums.ObjectImageFileFormats). An existing file is
        /// replaced only when overwrite is true, otherwise an IOException is thrown.
        /// </summary>
        public static void SaveImage(this Image image, string fileNamePath, bool overwrite)
        {
            ImageFormat imageFormat = GetImageFormat(Path.GetExtension(fileNamePath));
            if (imageFormat == null)
                throw new ArgumentException("Wrong image format: " + Path.GetExtension(fileNamePath), "fileNamePath");

            if (File.Exists(fileNamePath))
            {
                if (!overwrite)
                    throw new IOException("The file already exists: " + fileNamePath);
                File.Delete(fileNamePath);
            }
            image.Save(fileNamePath, imageFormat);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Image format of a file extension, by the names of CommonEnums.ObjectImageFileFormats;
        /// null for the map formats (ocd, shp) and unknown extensions.
        /// </summary>
        private static ImageFormat GetImageFormat(string extension)
        {
            string formatName = extension.TrimStart('.').ToLowerInvariant();
            if (!Enum.IsDefined(typeof(CommonEnums.ObjectImageFileFormats), formatName))
                return null;

            switch ((CommonEnums.ObjectImageFileFormats)Enum.Parse(typeof(CommonEnums.ObjectImageFileFormats), formatName))
            {
                case CommonEnums.ObjectImageFileFormats.tif:
                    return ImageFormat.Tiff;
                case CommonEnums.ObjectImageFileFormats.jpg:
                    return ImageFormat.Jpeg;
                case CommonEnums.ObjectImageFileFormats.gif:
                    return ImageFormat.Gif;
                case CommonEnums.ObjectImageFileFormats.png:
                    return ImageFormat.Png;
                case CommonEnums.ObjectImageFileFormats.bmp:
                    return ImageFormat.Bmp;
            }
            return null;
        }

        #endregion
    }
}
