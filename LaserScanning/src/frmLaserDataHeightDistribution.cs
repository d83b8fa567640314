/*
 * Shows a histogram of laser point heights in one-unit bins, drawn as vertical lines on a panel.
 * The constructor widens the given height range to whole numbers, sizes the bin array from it and
 * calls LoadFormData. LoadFormData counts each point that has a height into its bin and derives
 * the two pixel scales from the largest count and the number of bins. The panel's Paint handler
 * reads those bins and scales to draw axes and one line per bin, so LoadFormData must run before
 * the first paint.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;

namespace LaserScanning
{
    public partial class frmLaserDataHeightDistribution : Form
    {
        private Collection<LaserPoint> m_laserPoints;

        private int m_minNumberOfHeights;
        private int m_maxNumberOfHeights;

        private int m_heightMax;
        private int m_heightMin;

        /// <summary>
        /// Pixels per bin across the panel width and pixels per point up its height; both stay zero
        /// until LoadFormData reaches its end.
        /// </summary>
        private double m_panelXScale;
        private double m_panelYScale;

        /// <summary>
        /// Point counts per one-unit height bin; bin i holds heights from m_heightMin + i up to,
        /// but not including, m_heightMin + i + 1.
        /// </summary>
        private int[] m_HeightDistributionInterval;

        public frmLaserDataHeightDistribution(double minHeight, double maxHeight, Collection<LaserPoint> laserPoints)
        {
            InitializeComponent();
            // Runs after InitializeComponent because it overwrites the texts of controls created
            // there and reads the form Name set there.
            InitializeLanguage();

            m_laserPoints = laserPoints;
            
            // Rounding outward keeps every height between minHeight and maxHeight inside a bin:
            // 12.3 and 15.7 give 12 and 16, so five bins.
            m_heightMax = (int)Math.Ceiling(maxHeight);
            m_heightMin = (int)Math.Floor(minHeight);

            m_HeightDistributionInterval = new int[m_heightMax - m_heightMin + 1];

            lblHeightMax.Text = m_heightMax.ToString();
            lblHeigtMin.Text = m_heightMin.ToString();
            // Integer division gives the middle label: 12 and 17 give 5 / 2 = 2, shown as 14.
            lblHeightMean.Text = ((m_heightMax - m_heightMin) / 2 + m_heightMin).ToString();

            LoadFormData();
        }

        private void InitializeLanguage()
        {
            // Each text is looked up by application, section, key and user language; the OK button
            // below uses the shared Common section instead of this form's name.
            this.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "frmLaserDataHeightDistribution", GeneralClient.UserLanguage);
            grbHeightDistribution.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "grbHeightDistribution", GeneralClient.UserLanguage);

            lblNumber.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblNumber", GeneralClient.UserLanguage);
            lblHeight.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblHeight", GeneralClient.UserLanguage);

            btnOK.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnOK", GeneralClient.UserLanguage);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void LoadFormData()
        {
            double zValue = 0;

            foreach (LaserPoint laserPoint in m_laserPoints)
            {
                try
                {
                    // Z is passed with the Z scale and offset constants to get the height as a
                    // double before it is binned.
                    zValue = CommonFunctions.GetUnscaleDouble(laserPoint.Z, LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET);

                    if (zValue != LaserData.Z_NO_VALUE)
                    {
                        // The floor of the height minus the minimum is the bin: 14.8 with minimum
                        // 12 goes to bin 2. A height outside the range gives an invalid index and
                        // throws into the catch below.
                        m_HeightDistributionInterval[(int)Math.Floor(zValue) - m_heightMin] += 1;
                    }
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
            m_minNumberOfHeights = m_HeightDistributionInterval[0];
            m_maxNumberOfHeights = m_HeightDistributionInterval[0];

            for (int i = 1; i <= m_HeightDistributionInterval.GetUpperBound(0); i++)
            {
                if (m_HeightDistributionInterval[i] > m_maxNumberOfHeights) m_maxNumberOfHeights = m_HeightDistributionInterval[i];
                else if (m_HeightDistributionInterval[i] < m_minNumberOfHeights) m_minNumberOfHeights = m_HeightDistributionInterval[i];
            }

            // Math.Max(1, …) keeps both divisions defined when all bins are empty or there is a
            // single bin. With a 316 by 240 panel, five bins and a top count of 60, the X scale is
            // 316 / 4 = 79 and the Y scale is 4.
            m_panelYScale = pnlHeightDistribution.Height / (double)(Math.Max(1, m_maxNumberOfHeights));
            m_panelXScale = pnlHeightDistribution.Width / (double)(Math.Max(1, m_HeightDistributionInterval.GetUpperBound(0)));

            lblNumberMax.Text = m_maxNumberOfHeights.ToString();

            // Requests a repaint so the Paint handler draws the new counts.
            pnlHeightDistribution.Invalidate();
        }

        private void pnlHeightDistribution_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.FillRectangle(Brushes.White, pnlHeightDistribution.ClientRectangle);

            // The axes start at the bottom-left pixel and run to the bottom-right and top-left,
            // staying inside the client area.
            System.Drawing.Point point0 = new System.Drawing.Point(0, pnlHeightDistribution.ClientRectangle.Height - 1);
            System.Drawing.Point point1 = new System.Drawing.Point(pnlHeightDistribution.ClientRectangle.Width - 1, pnlHeightDistribution.ClientRectangle.Height - 1);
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

            for (int i = 0; i <= m_HeightDistributionInterval.GetUpperBound(0); i++)
            {
                // Each bin is a vertical line at i times the X scale plus one pixel, rising from
                // the panel bottom by its count times the Y scale: with the numbers above, bin 2
                // with 15 points runs at x 159 from y 240 up to y 180.
                xStart = (int)(i * m_panelXScale) + 1;
                yStart = pnlHeightDistribution.Height;
                xEnd = (int)(i * m_panelXScale) + 1;
                yEnd = pnlHeightDistribution.Height - (int)(m_panelYScale * m_HeightDistributionInterval[i]);

                g.DrawLine(aPen, xStart, yStart, xEnd, yEnd);
            }

            // The pen is created on each paint, so it is disposed here.
            aPen.Dispose();
        }
    }
}
