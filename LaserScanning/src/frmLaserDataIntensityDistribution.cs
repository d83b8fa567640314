/*
 * Shows a histogram of laser point intensities with one bin per integer intensity, drawn as
 * vertical lines on a panel. The constructor sizes the bin array from the given intensity range
 * and calls LoadFormData. LoadFormData counts each point into its bin and derives the two pixel
 * scales from the largest count and the number of bins. The panel's Paint handler reads those bins
 * and scales to draw axes and one line per bin, so LoadFormData must run before the first paint.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;

namespace LaserScanning
{
    public partial class frmLaserDataIntensityDistribution : Form
    {
        private Collection<LaserPoint> m_laserPoints;

        private int m_minNumberOfIntensityValues;
        private int m_maxNumberOfIntensityValues;

        private int m_intensityMax;
        private int m_intensityMin;

        /// <summary>
        /// Pixels per bin across the panel width and pixels per point up its height; both stay zero
        /// until LoadFormData reaches its end.
        /// </summary>
        private double m_panelXScale;
        private double m_panelYScale;

        /// <summary>
        /// Point counts per intensity; bin i counts points whose intensity equals m_intensityMin +
        /// i.
        /// </summary>
        private int[] m_IntensityDistributionInterval;

        public frmLaserDataIntensityDistribution(int minIntensity, int maxIntensity, Collection<LaserPoint> laserPoints)
        {
            InitializeComponent();
            // Runs after InitializeComponent because it overwrites the texts of controls created
            // there and reads the form Name set there.
            InitializeLanguage();

            m_laserPoints = laserPoints;
            
            m_intensityMax = maxIntensity;
            m_intensityMin = minIntensity;

            // Both ends are inclusive: 5 to 200 gives 196 bins.
            m_IntensityDistributionInterval = new int[m_intensityMax - m_intensityMin + 1];

            lblIntensityMax.Text = m_intensityMax.ToString();
            lblIntensityMin.Text = m_intensityMin.ToString();
            // Integer division gives the middle label: 5 and 200 give 195 / 2 = 97, shown as 102.
            lblIntensityMean.Text = ((m_intensityMax - m_intensityMin)/2 + m_intensityMin).ToString();

            LoadFormData();
        }

        private void InitializeLanguage()
        {
            // Each text is looked up by application, section, key and user language; the OK button
            // below uses the shared Common section instead of this form's name.
            this.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "frmLaserDataIntensityDistribution", GeneralClient.UserLanguage);
            grbIntensityDistribution.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "grbIntensityDistribution", GeneralClient.UserLanguage);

            lblNumber.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblNumber", GeneralClient.UserLanguage);
            lblIntensity.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblIntensity", GeneralClient.UserLanguage);

            btnOK.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnOK", GeneralClient.UserLanguage);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void LoadFormData()
        {
            foreach (LaserPoint laserPoint in m_laserPoints)
            {
                try
                {
                    // The intensity minus the minimum is the bin: intensity 37 with minimum 5 goes
                    // to bin 32. An intensity outside the range gives an invalid index and throws
                    // into the catch below.
                    if (laserPoint.Intensity == 0) m_IntensityDistributionInterval[laserPoint.Intensity - m_intensityMin] += 1;
                    else m_IntensityDistributionInterval[laserPoint.Intensity - m_intensityMin] += 1;
                }
                catch (Exception e)
                {
                    // The first failing point shows an error box and returns, so the counts,
                    // scales and max label below are not set.
                    CommonFunctions.ShowMessageBox_Error(e.ToString(), GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);
                    return;
                }
            }

            // Finds the largest bin count, which sets the vertical scale and the top-left label;
            // the smallest count is tracked alongside.
            m_minNumberOfIntensityValues = m_IntensityDistributionInterval[0];
            m_maxNumberOfIntensityValues = m_IntensityDistributionInterval[0];

            for (int i = 1; i <= m_IntensityDistributionInterval.GetUpperBound(0); i++)
            {
                if (m_IntensityDistributionInterval[i] > m_maxNumberOfIntensityValues) m_maxNumberOfIntensityValues = m_IntensityDistributionInterval[i];
                else if (m_IntensityDistributionInterval[i] < m_minNumberOfIntensityValues) m_minNumberOfIntensityValues = m_IntensityDistributionInterval[i];
            }

            // Math.Max(1, …) keeps both divisions defined when all bins are empty or there is a
            // single bin. With a 316 by 240 panel, 196 bins and a top count of 80, the X scale is
            // 316 / 195 ≈ 1.62 and the Y scale is 3.
            m_panelYScale = pnlIntensityDistribution.Height / (double)(Math.Max(1, m_maxNumberOfIntensityValues));
            m_panelXScale = pnlIntensityDistribution.Width / (double)(Math.Max(1, m_IntensityDistributionInterval.GetUpperBound(0)));

            lblNumberOfValues.Text = m_maxNumberOfIntensityValues.ToString();

            // Requests a repaint so the Paint handler draws the new counts.
            pnlIntensityDistribution.Invalidate();
        }

        private void pnlIntensityDistribution_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.FillRectangle(Brushes.White, pnlIntensityDistribution.ClientRectangle);

            // The axes start at the bottom-left pixel and run to the bottom-right and top-left,
            // staying inside the client area.
            System.Drawing.Point point0 = new System.Drawing.Point(0, pnlIntensityDistribution.ClientRectangle.Height - 1);
            System.Drawing.Point point1 = new System.Drawing.Point(pnlIntensityDistribution.ClientRectangle.Width - 1, pnlIntensityDistribution.ClientRectangle.Height - 1);
            System.Drawing.Point point2 = new System.Drawing.Point(0, 1);

            // ArrowAnchor puts an arrowhead at the far end of each axis line.
            Pen aPen = new Pen(Color.Black, 1.0f);
            aPen.StartCap = LineCap.Flat;
            aPen.EndCap = LineCap.ArrowAnchor;

            g.DrawLine(aPen, point0, point1); //X-axis
            g.DrawLine(aPen, point0, point2); //Y-axis

            aPen.Color = Color.DarkGreen;

            int xStart = 0;
            int yStart = 0;
            int xEnd = 0;
            int yEnd = 0;

            for (int i = 0; i <= m_IntensityDistributionInterval.GetUpperBound(0); i++)
            {
                // Each bin is a vertical line at i times the X scale plus one pixel, rising from
                // the panel bottom by its count times the Y scale: with the numbers above, bin 10
                // with 20 points runs at x 17 from y 240 up to y 180.
                xStart = (int)(i * m_panelXScale) + 1;
                yStart = pnlIntensityDistribution.Height;
                xEnd = (int)(i * m_panelXScale) + 1;
                yEnd = pnlIntensityDistribution.Height - (int)(m_panelYScale * m_IntensityDistributionInterval[i]);

                g.DrawLine(aPen, xStart, yStart, xEnd, yEnd);
            }

            // The pen is created on each paint, so it is disposed here.
            aPen.Dispose();
        }
    }
}
