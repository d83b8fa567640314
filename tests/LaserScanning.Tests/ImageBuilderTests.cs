/*
 * Each test gets a fresh fixture. The constructor writes a small point text file into its own temp
 * folder, reads it with LaserData.ReadInFile and builds one GRID from it, and Dispose deletes the
 * folder again. Each test then sets one builder's settings, calls CreateImage and checks
 * ImageProperty. It checks the image size, which in these tests is the 40 m extent divided by the
 * pixel size and rounded up, and the colour of pixels whose centres fall in known parts of the
 * data. The last test checks how SaveImage picks the image format from the extension and treats a
 * file that already exists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace LaserScanning.Tests
{
    /// <summary>
    /// The six image builders on laser data read from a small text file (x y z intensity return
    /// returns class) and a GRID built from it as the batch does. The data covers 0-40 m in x and
    /// y: ground (class 2, height 100) on every whole metre of x 0-20, y 0-40, with intensity 100
    /// west of x = 10 and 300 from x = 10; vegetation (class 5, height 110, intensity 100) on the
    /// half metres of x 0-10, y 20-40; one ground point at (40, 0). Around (36.5, 30.5) the GRID
    /// (not complemented) has no value.
    /// </summary>
    public class ImageBuilderTests : IDisposable
    {
        /// <summary>
        /// Unique per test instance, so tests never share the points file or saved images.
        /// </summary>
        private readonly string m_Folder;
        private readonly LaserData m_LaserData;
        private readonly LaserGRID m_LaserGRID;

        public ImageBuilderTests()
        {
            m_Folder = Path.Combine(Path.GetTempPath(), "ImageBuilderTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_Folder);

            StringBuilder text = new StringBuilder();
            // 21 x 41 = 861 ground points on whole metres; x = 9 gives intensity 100 and x = 10
            // gives 300, so the intensity range is 100-300.
            for (int x = 0; x <= 20; x++)
                for (int y = 0; y <= 40; y++)
                    text.AppendLine(x + " " + y + " 100 " + (x < 10 ? 100 : 300) + " 1 1 2");
            // 10 x 20 = 200 vegetation points at x 0.5-9.5 and y 20.5-39.5, 10 m above the ground.
            for (int x = 0; x < 10; x++)
                for (int y = 20; y < 40; y++)
                    text.AppendLine(x + ".5 " + y + ".5 110 100 1 1 5");
            // The lone point stretches the extent east to x = 40; between x = 20 and 40 there are
            // no other points, which leaves the GRID hole.
            text.AppendLine("40 0 100 300 1 1 2");
            string path = Path.Combine(m_Folder, "points.txt");
            File.WriteAllText(path, text.ToString());

            m_LaserData = new LaserData();
            // With no working areas the whole file is read into this one LaserData.
            WorkingAreas was = null;
            m_LaserData.ReadInFile(path, "points.txt", ref was);

            LaserGRIDTINSettings gridSettings = new LaserGRIDTINSettings();
            gridSettings.SetDefaultSetting();
            gridSettings.CreateBaseGroundGRID = true;
            // Class 5 is switched on so the vegetation points are among the classes the GRID
            // settings take.
            gridSettings.PointClasses[5] = true;
            gridSettings.ReturnNumbers[2] = true;
            // No filling of GRID nodes without points near them, so the hole keeps no value.
            gridSettings.ComplementMaxGRIDCellDistance = 0;
            m_LaserGRID = new LaserGRID(m_LaserData, gridSettings);
            m_LaserGRID.CreateGRID();
        }

        public void Dispose()
        {
            try { Directory.Delete(m_Folder, true); } catch (IOException) { }
        }

        /// <summary>
        /// Checks that R, G and B are equal before returning one of them, so a coloured pixel fails
        /// with its colour in the message.
        /// </summary>
        private static int Grey(Bitmap image, int col, int row)
        {
            Color color = image.GetPixel(col, row);
            Assert.True(color.R == color.G && color.G == color.B, "not grey: " + color);
            return color.R;
        }

        [Fact]
        public void IntensityImage_SizeFromExtentAndPixelSize_GreyByCurve_NoDataGrey()
        {
            IntensityImageSettings settings = new IntensityImageSettings();
            settings.SetDefaultSetting();
            settings.PixelSize = 1f;
            settings.QuadricCofficient = 0;
            // With no quadratic term, grey = 255 - 2.55 * percent: 0 % gives 255 and 100 % gives
            // 255 - 255 = 0.
            settings.LinearCofficient = -2.55;
            settings.ConstantTerm = 255;
            // Grey level for pixels without a GRID value; 77 is used so it differs from both curve
            // ends.
            settings.NoDataValue = 77;

            IntensityImage image = new IntensityImage(m_LaserGRID, null, settings);
            image.CreateImage();
            Bitmap bitmap = image.ImageProperty;

            // 40 m at 1 m a pixel gives 40 pixels each way.
            Assert.Equal(40, bitmap.Width);
            Assert.Equal(40, bitmap.Height);
            // Pixel (col, row) has its centre at x = col + 0.5, y = 40 - (row + 0.5).
            Assert.Equal(255, Grey(bitmap, 5, 29));   // intensity 100: 0 % of 100-300
            Assert.Equal(0, Grey(bitmap, 15, 29));    // intensity 300: 100 %
            // Centre (36.5, 30.5), in the hole east of the ground points.
            Assert.Equal(77, Grey(bitmap, 36, 9));    // no GRID value

            // 16 m pixels: the centres of the last column lie on the GRID's east edge, x = 40.
            settings.PixelSize = 16f;
            image = new IntensityImage(m_LaserGRID, null, settings);
            image.CreateImage();
            // 40 / 16 = 2.5, so 3 columns; pixel (2, 2) has its centre at x = 2 * 16 + 8 = 40 and
            // y = 40 - 40 = 0.
            Assert.Equal(3, image.ImageProperty.Width);
            Assert.Equal(0, Grey(image.ImageProperty, 2, 2));   // the point (40, 0), intensity 300
        }

        [Fact]
        public void SlopeAndReliefImages_FlatGroundByCurveAndLightAngle()
        {
            SlopeImageSettings slopeSettings = new SlopeImageSettings();
            slopeSettings.SetDefaultSetting();
            slopeSettings.PixelSize = 3f;
            slopeSettings.QuadricCofficient = 0;
            // The slope in degrees lowers the grey by 255 over 0-90 degrees, starting from the
            // constant 200.
            slopeSettings.LinearCofficient = -255.0 / 90.0;
            slopeSettings.ConstantTerm = 200;
            SlopeImage slopeImage = new SlopeImage(m_LaserGRID, null, slopeSettings);
            slopeImage.CreateImage();

            // 40 m in 3 m pixels: 14 pixels, the last one started.
            Assert.Equal(new Size(14, 14), slopeImage.ImageProperty.Size);
            // Centre (16.5, 8.5): flat ground, slope 0 gives the constant term.
            Assert.Equal(200, Grey(slopeImage.ImageProperty, 5, 10));

            ReliefImageSettings reliefSettings = new ReliefImageSettings();
            reliefSettings.SetDefaultSetting();
            reliefSettings.PixelSize = 2f;
            reliefSettings.LightAngle = 30;
            reliefSettings.LightDirection = 315;
            ReliefImage reliefImage = new ReliefImage(m_LaserGRID, null, reliefSettings);
            reliefImage.CreateImage();

            Assert.Equal(new Size(20, 20), reliefImage.ImageProperty.Size);
            // Centre (15, 9): flat ground lit from 30 degrees: 255 * sin 30 = 127.
            Assert.Equal(127, Grey(reliefImage.ImageProperty, 7, 15));
        }

        [Fact]
        public void ObjectHeightImage_StepColours_GroundColourWithinTolerance_NoDataColour()
        {
            ObjectHeightImageSettings settings = new ObjectHeightImageSettings();
            settings.SetDefaultSetting();
            settings.PixelSize = 1f;
            settings.LinearSteppType = CommonEnums.Linear_Stepp_Type.STEPP;
            settings.AbsolutRelativType = CommonEnums.Absolut_Relativ_Type.ABSOLUT;
            // Object heights within 0.5 m of the ground take the ground colour, so flat ground
            // with height 100 gives brown.
            settings.GroundTolerance = 0.5f;
            settings.ARGB_GroundColor = Color.Brown.ToArgb();
            settings.ARGB_NoDataColor = Color.Magenta.ToArgb();

            ObjectHeightImage image = new ObjectHeightImage(m_LaserGRID, null, settings);
            image.CreateImage();
            Bitmap bitmap = image.ImageProperty;

            Assert.Equal(new Size(40, 40), bitmap.Size);
            Assert.Equal(Color.Brown.ToArgb(), bitmap.GetPixel(15, 29).ToArgb());   // bare ground
            Assert.Equal(Color.Magenta.ToArgb(), bitmap.GetPixel(36, 9).ToArgb());  // no GRID value
        }

        [Fact]
        public void ObjectDensityImage_IntervalColourOfShareOfObjectPoints_NoDataColour()
        {
            ObjectDensityImageSettings settings = new ObjectDensityImageSettings();
            settings.SetDefaultSetting();
            settings.PixelSize = 1f;
            // 100 m² is the 10 m by 10 m window around each pixel that the density is counted in.
            settings.FilterArea = 100;
            // With the height filter off, every vegetation point in the window counts as an object
            // point.
            settings.ActivateHeightFilter = false;
            settings.LinearSteppType = CommonEnums.Linear_Stepp_Type.STEPP;
            settings.GetColorIntervalList = new ColorIntervalListObjectDensity();
            // The three intervals cover 0-100 %: 120 / (120 + 144) = 45.5 % falls in 25-75, which
            // is red.
            settings.GetColorIntervalList.ColorIntervals = new List<ColorIntervalObjectDensity>
            {
                new ColorIntervalObjectDensity(-1, 25, Color.Green.ToArgb()),
                new ColorIntervalObjectDensity(25, 75, Color.Red.ToArgb()),
                new ColorIntervalObjectDensity(75, 101, Color.Blue.ToArgb())
            };
            settings.ARGB_NoDataColor = Color.Magenta.ToArgb();

            // Besides the GRID, this builder takes the raw point list, which it counts object
            // points in.
            ObjectDensityImage image = new ObjectDensityImage(m_LaserData.LaserPoints.ToList(), m_LaserGRID, null, settings);
            image.CreateImage();
            Bitmap bitmap = image.ImageProperty;

            Assert.Equal(new Size(40, 40), bitmap.Size);
            // Centre (5.5, 30.5): 10 m window with 120 vegetation and 144 ground points, 45 %.
            Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(5, 9).ToArgb());
            // Centre (15.5, 10.5): ground only, 0 %.
            Assert.Equal(Color.Green.ToArgb(), bitmap.GetPixel(15, 29).ToArgb());
            Assert.Equal(Color.Magenta.ToArgb(), bitmap.GetPixel(36, 9).ToArgb());
        }

        [Fact]
        public void PointClassImage_ColourOfHighestPointsClass_WhiteWithoutPoints()
        {
            PointClassImageSettings settings = new PointClassImageSettings();
            settings.SetDefaultSetting();
            settings.PixelSize = 2f;
            settings.ARGB_Colors = PointClassImageSettings.GetDefaultColors();
            settings.ARGB_Colors[2] = Color.Brown.ToArgb();
            // The colours are indexed by point class number, so 2 is ground and 5 is vegetation.
            settings.ARGB_Colors[5] = Color.DarkGreen.ToArgb();

            // Built from the points alone, with no GRID, so pixels without points are white rather
            // than a no-data colour.
            PointClassImage image = new PointClassImage(m_LaserData, settings);
            image.CreateImage();
            Bitmap bitmap = image.ImageProperty;

            Assert.Equal(new Size(20, 20), bitmap.Size);
            Assert.Equal(Color.Brown.ToArgb(), bitmap.GetPixel(7, 15).ToArgb());      // x 14-16, y 8-10: ground only
            Assert.Equal(Color.DarkGreen.ToArgb(), bitmap.GetPixel(2, 4).ToArgb());   // x 4-6, y 30-32: vegetation over ground
            Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(18, 5).ToArgb());      // no points
        }

        [Fact]
        public void SaveImage_WritesEachImageFormat_KeepsExistingFileWithoutOverwrite()
        {
            ReliefImageSettings settings = new ReliefImageSettings();
            settings.SetDefaultSetting();
            settings.PixelSize = 2f;
            ReliefImage image = new ReliefImage(m_LaserGRID, null, settings);
            image.CreateImage();

            foreach (string format in new[] { "tif", "jpg", "gif", "png", "bmp" })
            {
                string path = Path.Combine(m_Folder, "relief." + format);
                // Saving twice with overwrite true replaces the first file; reloading it checks
                // that a readable 20 x 20 image was written in that format.
                image.ImageProperty.SaveImage(path, true);
                image.ImageProperty.SaveImage(path, true);
                using (System.Drawing.Image loaded = System.Drawing.Image.FromFile(path))
                    Assert.Equal(new Size(20, 20), loaded.Size);
            }

            string existing = Path.Combine(m_Folder, "relief.png");
            long length = new FileInfo(existing).Length;
            // Without overwrite an existing file raises IOException, and the file keeps its
            // length.
            Assert.Throws<IOException>(() => image.ImageProperty.SaveImage(existing, false));
            Assert.Equal(length, new FileInfo(existing).Length);
            // An extension that is not an image format is refused with ArgumentException.
            Assert.Throws<ArgumentException>(() => image.ImageProperty.SaveImage(Path.Combine(m_Folder, "relief.ocd"), true));
        }
    }
}
