/*
 * Lets the user choose how object density becomes image pixels: grey values from the quadratic y =
 * A*x² + B*x + C of density, or one colour for each whole density step. SetFormValues copies the
 * public m_ fields into the controls, so those fields must be assigned first, and after
 * SetObjectDensityMaxMin, because the presets, the interval limits and the colour array all depend
 * on the density range. Edits update the fields as they happen, or in btnOK_Click, and they redraw
 * the panels. pnlLinear plots the curve, and pnlColorInterval stacks the colour array from low
 * density at the bottom to high at the top. The selected tab sets m_ObjectDensitySettingType.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LaserScanning
{
    public partial class frmObjectDensityImageSettings : Form
    {
        /// <summary>
        /// Laser point count range that GetPanelValueFromNormalFordelningIndex maps onto the panel
        /// width; their difference must not be zero.
        /// </summary>
        private int m_MaxNumberOfLaserPointsInObjectDensityMeter = 0;
        private int m_MinNumberOfLaserPointsInObjectDensityMeter = 0;

        private double m_ColorPanYScale = 1;
        private double m_ColorPanXScale = 1;
        /// <summary>
        /// Pixels per grey level and pixels per density unit. The constructor sets them once from
        /// the 256×256 panel and the 0–100 / 0–255 ranges, giving about 1.004 and 2.56.
        /// </summary>
        private double m_GreyPanYScale = 1;
        private double m_GreyPanXScale = 1;

        /// <summary>
        /// Written to the combo with one decimal in the invariant culture, so 2 shows as "2.0",
        /// matching the preset items.
        /// </summary>
        public float m_PixelSize;

        /// <summary>
        /// Filter size picked from the combo; btnOK_Click updates it only when the text is an
        /// integer, otherwise it keeps its old value.
        /// </summary>
        public int m_FilterArea;

        // only the height within these values is considered, the heights from and to
        public int m_HeightFilterFrom;

        /// <summary>
        /// When both height limits are 0, SetFormValues treats the filter as unset and shows the
        /// full allowed range.
        /// </summary>
        public int m_HeightFilterTo;

        /// <summary>
        /// Kept in step with the selected tab by tbcObjectDensity_SelectedIndexChanged, and read by
        /// SetFormValues to choose the starting tab.
        /// </summary>
        public ObjectDensitySettingType m_ObjectDensitySettingType;

        /// <summary>
        /// A, B and C of the grey curve; btnOK_Click stores them only when all three text boxes are
        /// numeric.
        /// </summary>
        public double m_QuadricCofficient;
        public double m_LinearCofficient;
        public double m_ConstantTerm;

        // Grey value liniar settings

        public ImageSettings.Image_Setting_Default_Type m_ImageSettingsType;
        /// <summary>
        /// Density range, 0–100 by default and replaced by SetObjectDensityMaxMin. Grey range is
        /// fixed at 0–255.
        /// </summary>
        private double m_minObjectDensityValue;
        private double m_maxObjectDensityValue;
        private double m_minGreyValue;
        private double m_maxGreyValue;
        /// <summary>
        /// Grey value for cells without data; btnOK_Click forces any value outside 0–255 to 255.
        /// </summary>
        public int m_NoDataValue;

        // Color Interval Settings

        public Color[] m_ColorInterval;

        /// <summary>
        /// Shown as the back colour of btnNoDataColor and changed only through the colour dialog.
        /// </summary>
        public Color m_NoDataColor;

        public Color m_GroundColor;
        public double m_GroundTolerance;

        /// <summary>
        /// Indexed by GetPanelValueFromNormalFordelningIndex, so it must hold that index before the
        /// method is called.
        /// </summary>
        private int[] m_ObjectDensityNormalFordelning;

        /// <summary>
        /// heightFilterEnable turns the two height filter spinners on or off. When on, both
        /// spinners get the range floor(heightFilterFromMin)..floor(heightFilterToMax); for
        /// example, 2.7 and 15.9 give 2..15.
        /// </summary>
        public frmObjectDensityImageSettings(bool heightFilterEnable, double heightFilterFromMin, double heightFilterToMax)
        {
            // Must come first, since every later step reads or writes the designer-created
            // controls.
            InitializeComponent();

            m_maxObjectDensityValue = 100;
            m_minObjectDensityValue = 0;

            m_maxGreyValue = 255;
            m_minGreyValue = 0;

            // Scales are taken from pnlColorInterval's size. Both panels are 256×256, so the X
            // scale is 256 / 100 = 2.56 and the Y scale is 256 / 255 ≈ 1.004.
            m_GreyPanXScale = this.pnlColorInterval.Width / (double)m_maxObjectDensityValue;
            m_GreyPanYScale = this.pnlColorInterval.Height / (double)m_maxGreyValue;

            nudHeightFilterFrom.Enabled = heightFilterEnable;
            nudHeightFilterTo.Enabled = heightFilterEnable;
            if (heightFilterEnable)
            {
                // Both spinners share one range, so the user can pick any from/to pair inside it.
                nudHeightFilterFrom.Minimum = nudHeightFilterTo.Minimum = ((int) Math.Floor(heightFilterFromMin));
                nudHeightFilterFrom.Maximum = nudHeightFilterTo.Maximum = ((int) Math.Floor(heightFilterToMax));
            }

            // Runs after the controls exist, so the localized texts replace the designer defaults.
            InitializeLanguage();
            LoadFormData();
        }

        private void InitializeLanguage()
        {
            // Each text is looked up by application, form name, control name and user language.
            Text = GeneralClient.GetLedText(GeneralClient.Application, Name, Name, GeneralClient.UserLanguage);
            grbObjectDensityImage.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, grbObjectDensityImage.Name, GeneralClient.UserLanguage);
            
            this.tbpGrey.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, tbpGrey.Name, GeneralClient.UserLanguage);
            this.tbpColor.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, tbpColor.Name, GeneralClient.UserLanguage);

            this.lblPixelSize.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, lblPixelSize.Name, GeneralClient.UserLanguage);
            this.lblFilterArea.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, lblFilterArea.Name, GeneralClient.UserLanguage);
            this.lblHeightFilterFrom.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, lblHeightFilterFrom.Name, GeneralClient.UserLanguage);
            this.lblHeightFilterTo.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, lblHeightFilterTo.Name, GeneralClient.UserLanguage);
            
            this.lblDensityIntervalFrom.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, lblDensityIntervalFrom.Name, GeneralClient.UserLanguage);
            this.lblDensityIntervalTo.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, lblDensityIntervalTo.Name, GeneralClient.UserLanguage);
            this.grbInterval.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, grbInterval.Name, GeneralClient.UserLanguage);
            this.lblAddOrDelete.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, lblAddOrDelete.Name, GeneralClient.UserLanguage);
            this.lblNoDataColor.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, lblNoDataColor.Name, GeneralClient.UserLanguage);
            this.lblDensity.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, lblDensity.Name, GeneralClient.UserLanguage);
            
            this.grbLinear.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, grbLinear.Name, GeneralClient.UserLanguage);
            this.lblObjectDensityEq.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, lblObjectDensityEq.Name, GeneralClient.UserLanguage);
            this.lblDefaultGraphs.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, lblDefaultGraphs.Name, GeneralClient.UserLanguage);

            // Items are rebuilt in a fixed order (own, linear, quadratic negative, quadratic
            // positive). SelectedIndex is cast to and from Image_Setting_Default_Type and switched
            // on in cmbDefaultGraphs_SelectedIndexChanged, so this order must match both.
            this.cmbDefaultGraphs.Items.Clear();
            cmbDefaultGraphs.Items.Add(GeneralClient.GetLedText(GeneralClient.Application, Name, cmbDefaultGraphs.Name + "_Own", GeneralClient.UserLanguage));
            cmbDefaultGraphs.Items.Add(GeneralClient.GetLedText(GeneralClient.Application, Name, cmbDefaultGraphs.Name + "_Linear", GeneralClient.UserLanguage));
            cmbDefaultGraphs.Items.Add(GeneralClient.GetLedText(GeneralClient.Application, Name, cmbDefaultGraphs.Name + "_QuadricNeg", GeneralClient.UserLanguage));
            cmbDefaultGraphs.Items.Add(GeneralClient.GetLedText(GeneralClient.Application, Name, cmbDefaultGraphs.Name + "_QuadricPos", GeneralClient.UserLanguage));

            this.lblGreyValueOnNoValueData.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, lblGreyValueOnNoValueData.Name, GeneralClient.UserLanguage);
            this.lblGreyValueMax.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, lblGreyValueMax.Name, GeneralClient.UserLanguage);
            this.lblGreyValue.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, lblGreyValue.Name, GeneralClient.UserLanguage);
            this.lblGreyValueMin.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, lblGreyValueMin.Name, GeneralClient.UserLanguage);
            this.lblObjectDensity.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, lblObjectDensity.Name, GeneralClient.UserLanguage);

            // OK and Cancel texts come from the shared "Common" section rather than this form's
            // own.
            this.btnOK.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", btnOK.Name, GeneralClient.UserLanguage);
            this.btnCancel.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", btnCancel.Name, GeneralClient.UserLanguage);
        }

        /// <summary>
        /// Pushes the public fields into the controls, so it must be called after those fields and
        /// the density range have been set. It also builds the colour array if none was supplied.
        /// </summary>
        public void SetFormValues()
        {
            cmbPixelSize.Text = m_PixelSize.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture);
            cmbFilterArea.Text = m_FilterArea.ToString("0", System.Globalization.CultureInfo.InvariantCulture);
            
            // A NumericUpDown throws ArgumentOutOfRangeException for a value outside
            // Minimum..Maximum, so stored limits must lie inside the range given to the
            // constructor.
            if (m_HeightFilterFrom == 0 && m_HeightFilterTo == 0)
            {
                nudHeightFilterFrom.Value = nudHeightFilterFrom.Minimum;
                nudHeightFilterTo.Value = nudHeightFilterTo.Maximum;
            }
            else
            {
                nudHeightFilterFrom.Value = m_HeightFilterFrom;
                nudHeightFilterTo.Value = m_HeightFilterTo;
            }
            
            // Setting the index raises cmbDefaultGraphs_SelectedIndexChanged, which fills A, B and
            // C from the preset for the current density range.
            cmbDefaultGraphs.SelectedIndex = (int) m_ImageSettingsType;
            txbNoDataValue.Text = m_NoDataValue.ToString();
         
            // Interval spinners cover the floored density range; with 0–100 the user can choose
            // 0..100.
            nudIntervalTo.Minimum = nudIntervalFrom.Minimum = ((int) Math.Floor(m_minObjectDensityValue));
            nudIntervalTo.Maximum = nudIntervalFrom.Maximum = ((int) Math.Floor(m_maxObjectDensityValue));
            btnNoDataColor.BackColor = m_NoDataColor;

            if (m_ColorInterval == null)
            {
                // One colour for each whole density step: ceil(max) - floor(min) entries, so 0–100
                // gives 100 entries, indices 0..99, all starting white.
                m_ColorInterval = new Color[((int)(Math.Ceiling(m_maxObjectDensityValue) - Math.Floor(m_minObjectDensityValue)))];
                for (int i = m_ColorInterval.GetLowerBound(0); i <= m_ColorInterval.GetUpperBound(0); i++)
                {
                    m_ColorInterval[i] = Color.FromArgb(255, 255, 255);
                }
            }

            // Selecting a tab raises tbcObjectDensity_SelectedIndexChanged, which writes the same
            // type back.
            if (m_ObjectDensitySettingType == ObjectDensitySettingType.Interval)
                tbcObjectDensity.SelectedTab = tbpColor;
            else if (m_ObjectDensitySettingType == ObjectDensitySettingType.Linear)
                tbcObjectDensity.SelectedTab = tbpGrey;
        }

        /// <summary>
        /// Only stores the range; it must be called before SetFormValues for the presets and colour
        /// array to use it.
        /// </summary>
        public void SetObjectDensityMaxMin(double max, double min)
        {
            m_maxObjectDensityValue = max;
            m_minObjectDensityValue = min;
        }

        /// <summary>
        /// Starts from 0, so an empty array, or one with no positive values, returns 0.
        /// </summary>
        private int getTheMaxNumberInArray(int[] intArray)
        {
            int maxValue = 0;
            foreach (int m_object in intArray)
            {
                if (m_object > maxValue)
                    maxValue = m_object;
            }
            return maxValue;
        }

        /// <summary>
        /// Starts from the first element, so an empty array throws IndexOutOfRangeException.
        /// </summary>
        private int getTheMinNumberInArray(int[] intArray)
        {
            int minValue = intArray[0];
            foreach (int m_object in intArray)
            {
                if (m_object < minValue)
                    minValue = m_object;
            }
            return minValue;
        }

        private void LoadFormData()
        {
        }

        //// Class methods declaration
        private Object[] getTextBoxExpresions()
        {
            // Packs the three coefficient texts so CommonFunctions.isNumeric can check them all in
            // one call.
            return new object[3] { txbA.Text, txbB.Text, txbC.Text };
        }

        private void txbA_TextChanged(object sender, EventArgs e)
        {
            // Pink marks text that CommonFunctions.isNumeric rejects; the refresh redraws the
            // curve, which is only plotted when all three boxes are numeric.
            if (!CommonFunctions.isNumeric(txbA.Text))
                txbA.BackColor = Color.LightPink;
            else
                txbA.BackColor = SystemColors.Window;
            pnlLinear.Refresh();
        }

        private void txbB_TextChanged(object sender, EventArgs e)
        {
            if (!CommonFunctions.isNumeric(txbB.Text))
                txbB.BackColor = Color.LightPink;
            else
                txbB.BackColor = SystemColors.Window;
            pnlLinear.Refresh();
        }

        private void txbC_TextChanged(object sender, EventArgs e)
        {
            if (!CommonFunctions.isNumeric(txbC.Text))
                txbC.BackColor = Color.LightPink;
            else
                txbC.BackColor = SystemColors.Window;
            pnlLinear.Refresh();
        }

        /// <summary>
        /// Index 0 clears and unlocks A, B and C for the user's own curve. Indexes 1–3 fill a
        /// preset that runs from 255 at density 0 to 0 at the maximum and lock the boxes. Values
        /// are formatted in the current culture with up to five decimals, which is why parsing
        /// later turns ',' into '.'.
        /// </summary>
        private void cmbDefaultGraphs_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbDefaultGraphs.SelectedIndex == 0)
            {
                txbA.Text = "";
                txbB.Text = "";
                txbC.Text = "";
                SetTextBoxToEnable(true);
            }
            if (cmbDefaultGraphs.SelectedIndex == 1)
            {
                txbA.Text = "0";
                // Straight line: with a range of 0–100, B = -255 / 100 = -2.55.
                double slope = -((255 / (m_maxObjectDensityValue - m_minObjectDensityValue)));
                txbB.Text = String.Format("{0:0.#####}", slope);
                txbC.Text = "255";
                SetTextBoxToEnable(false);
            }
            else if (cmbDefaultGraphs.SelectedIndex == 2)
            {
                // Downward parabola: A = -255 / 100² = -0.0255 and B = 0, so the curve stays near
                // white at low density and drops fastest near the maximum.
                txbA.Text = String.Format("{0:0.#####}", (-(255.0 / Math.Pow((m_maxObjectDensityValue - m_minObjectDensityValue), 2))));
                txbB.Text = "0";
                txbC.Text = "255";
                SetTextBoxToEnable(false);
            }
            else if (cmbDefaultGraphs.SelectedIndex == 3)
            {
                // Upward parabola with its lowest point at the maximum: A = 0.0255 and B = -5.1
                // give 0.0255*(x - 100)², which is 255 at 0 and 0 at 100.
                txbA.Text = String.Format("{0:0.#####}", ((255.0 / Math.Pow((m_maxObjectDensityValue - m_minObjectDensityValue), 2))));
                txbB.Text = String.Format("{0:0.#####}", (-(2.0 * (255.0 / (m_maxObjectDensityValue - m_minObjectDensityValue)))));
                txbC.Text = "255";
                SetTextBoxToEnable(false);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // These fields are parsed with the invariant culture, so the pixel size needs '.' as
            // its decimal mark. Text that does not parse keeps the previous value.
            float pixelSize;
            if (float.TryParse(cmbPixelSize.Text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out pixelSize)) m_PixelSize = pixelSize;
            if (CommonFunctions.isInteger(cmbFilterArea.Text)) m_FilterArea = Convert.ToInt32(cmbFilterArea.Text, System.Globalization.CultureInfo.InvariantCulture);
            // Spinner text is converted directly, so it must hold a whole number.
            m_HeightFilterFrom = Convert.ToInt32(nudHeightFilterFrom.Text, System.Globalization.CultureInfo.InvariantCulture);
            m_HeightFilterTo = Convert.ToInt32(nudHeightFilterTo.Text, System.Globalization.CultureInfo.InvariantCulture);
            m_ImageSettingsType = (ImageSettings.Image_Setting_Default_Type) cmbDefaultGraphs.SelectedIndex;

            Object[] textbox = getTextBoxExpresions();
            if (CommonFunctions.isNumeric(textbox))
            {
                // Replacing ',' with '.' lets either decimal mark through; "-2,55" is read as
                // -2.55.
                m_QuadricCofficient = double.Parse(txbA.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture); ;
                m_LinearCofficient = double.Parse(txbB.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture); ;
                m_ConstantTerm = double.Parse(txbC.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture); ;
            }
            if (CommonFunctions.isNumeric(txbNoDataValue.Text))
            {
                // Text that is numeric but not an integer, such as "12.5", keeps the previous
                // value, though the 0–255 check below still applies.
                if (CommonFunctions.isInteger(txbNoDataValue.Text))
                    m_NoDataValue = Convert.ToInt32(txbNoDataValue.Text, System.Globalization.CultureInfo.InvariantCulture);
                if (m_NoDataValue > 255 || m_NoDataValue < 0)
                    m_NoDataValue = 255;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // btnCancel also has DialogResult.Cancel, so the caller sees Cancel either way.
            this.Close();
        }

        private void SetTextBoxToEnable(bool value)
        {
            if (value)
            {
                txbA.Enabled = true;
                txbB.Enabled = true;
                txbC.Enabled = true;
            }
            else
            {
                txbA.Enabled = false;
                txbB.Enabled = false;
                txbC.Enabled = false;
            }
        }

        private void txbNoDataValue_TextChanged(object sender, EventArgs e)
        {
            if (!CommonFunctions.isNumeric(txbNoDataValue.Text))
            {
                txbNoDataValue.BackColor = Color.LightPink;
            }
            else if (!CommonFunctions.isInteger(txbNoDataValue.Text))
            {
                txbNoDataValue.BackColor = Color.LightPink;
            }
            else
                txbNoDataValue.BackColor = SystemColors.Window;
        }

        /// <summary>
        /// Draws the axes, dashed lines at the minimum and maximum density, and the grey curve
        /// across all pixel columns. Exceptions are shown in an error box instead of being raised
        /// out of the paint handler.
        /// </summary>
        private void pnlLinear_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Graphics graphics = e.Graphics;

                graphics.FillRectangle(Brushes.White, pnlLinear.ClientRectangle);

                // Axes start at the bottom-left pixel; the vertical one ends at y = 1 so its arrow
                // head stays inside the panel.
                System.Drawing.Point horizontalPointFrom = new System.Drawing.Point(0, pnlLinear.ClientRectangle.Height - 1);
                System.Drawing.Point horizontalPointTo = new System.Drawing.Point(pnlLinear.ClientRectangle.Width - 1, pnlLinear.ClientRectangle.Height - 1);
                System.Drawing.Point verticalPointTo = new System.Drawing.Point(0, 1);

                Pen p = new Pen(Color.Black, 1f);
                p.StartCap = System.Drawing.Drawing2D.LineCap.Flat;
                p.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;

                graphics.DrawLine(p, horizontalPointFrom, horizontalPointTo);
                graphics.DrawLine(p, horizontalPointFrom, verticalPointTo);

                // Density is turned into pixels by the X scale: 0 gives x = 0 and 100 gives x =
                // 256.
                System.Drawing.Point verticalMinPointFrom = new System.Drawing.Point((int)(m_minObjectDensityValue * m_GreyPanXScale), (int)((pnlLinear.ClientRectangle.Height - 1) * m_GreyPanYScale));
                System.Drawing.Point verticalMinPointTo = new System.Drawing.Point((int)(m_minObjectDensityValue * m_GreyPanXScale), 0);
                System.Drawing.Point verticalMaxPointFrom = new System.Drawing.Point((int)(m_maxObjectDensityValue * m_GreyPanXScale), (int)((pnlLinear.ClientRectangle.Height - 1) * m_GreyPanYScale));
                System.Drawing.Point verticalMaxPointTo = new System.Drawing.Point((int)(m_maxObjectDensityValue * m_GreyPanXScale), 0);

                p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                p.StartCap = System.Drawing.Drawing2D.LineCap.Flat;
                p.EndCap = System.Drawing.Drawing2D.LineCap.Flat;
                graphics.DrawLine(p, verticalMinPointFrom, verticalMinPointTo);
                graphics.DrawLine(p, verticalMaxPointFrom, verticalMaxPointTo);

                Object[] textbox = getTextBoxExpresions();
                if (CommonFunctions.isNumeric(textbox))
                {
                    p.StartCap = System.Drawing.Drawing2D.LineCap.Flat;
                    p.EndCap = System.Drawing.Drawing2D.LineCap.Flat;
                    System.Drawing.Point prePoint = new System.Drawing.Point();
                    System.Drawing.Point actualPoint = new System.Drawing.Point();
                    double greyValue = 0;
                    int actualX = 0;
                    for (actualX = 0; actualX < pnlLinear.ClientRectangle.Width; actualX++)
                    {
                        // CommonFunctions.QuadricEquation gets the pixel column together with both
                        // scales and returns the grey value for that column through greyValue.
                        CommonFunctions.QuadricEquation(double.Parse(txbA.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture),
                                                        double.Parse(txbB.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture),
                                                        double.Parse(txbC.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture),
                                                        Convert.ToDouble(actualX, System.Globalization.CultureInfo.InvariantCulture), 
                                                        m_GreyPanXScale, m_GreyPanYScale, ref greyValue);

                        if (greyValue <= 255 || greyValue >= 0)
                        {
                            actualPoint.X = actualX;
                            // Screen y grows downward, so grey 0 lands on the bottom row and
                            // larger grey values plot higher up.
                            actualPoint.Y = (pnlLinear.ClientRectangle.Height - 1) - ((int)greyValue);
                            graphics.DrawLine(p, prePoint, actualPoint);

                            prePoint = actualPoint;
                        }
                    }
                    p.Dispose();
                }
            }
            catch (Exception ex)
            {
                CommonFunctions.ShowMessageBox_Error(ex.ToString(), GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Paints the chosen colour on steps From up to, but not including, To; with Minimum 0,
        /// From 20 and To 40 this sets entries 20..39. From then jumps to To so the next band
        /// starts right after. If From is not below To, nothing changes.
        /// </summary>
        private void btnColorAdd_Click(object sender, EventArgs e)
        {
            colorDialog1.AllowFullOpen = true;
            if (colorDialog1.ShowDialog(Owner) == DialogResult.OK)
            {
                for (int i = ((int)nudIntervalFrom.Value); i < ((int)nudIntervalTo.Value); i++)
                {
                    // Subtracting Minimum turns a density step into an array index; since To ≤
                    // floor(max), the index stays below the array length.
                    m_ColorInterval[i - (int)nudIntervalFrom.Minimum] = colorDialog1.Color;
                }
                pnlColorInterval.Refresh();
                nudIntervalFrom.Value = nudIntervalTo.Value;
            }
        }

        /// <summary>
        /// Resets the same From..To-1 band to white; unlike adding, it leaves From where it is.
        /// </summary>
        private void btnColorDelete_Click(object sender, EventArgs e)
        {
            for (int i = ((int)nudIntervalFrom.Value); i < ((int)nudIntervalTo.Value); i++)
            {
                m_ColorInterval[i - (int)nudIntervalFrom.Minimum] =Color.White;
            }
            pnlColorInterval.Refresh();
        }

        /// <summary>
        /// Fills the panel one row at a time, from the bottom (row 0) up to the top (row Height),
        /// taking each row's colour from the colour array, then draws the axes over it.
        /// </summary>
        private void pnlColorInterval_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Graphics graphics = e.Graphics;
                graphics.FillRectangle(Brushes.White, pnlColorInterval.ClientRectangle);

                Pen p = new Pen(Color.Black, 1f);
                System.Drawing.Point topPointFrom = new System.Drawing.Point();
                System.Drawing.Point topPointTo = new System.Drawing.Point();
                System.Drawing.Point sidePointTo = new System.Drawing.Point();

                if (m_ColorInterval != null)
                {
                    p.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                    p.StartCap = System.Drawing.Drawing2D.LineCap.Flat;
                    p.EndCap = System.Drawing.Drawing2D.LineCap.Flat;

                    int arrayIndex = 0;
                    int panelIndex = 0;
                    for (int i = 0; i <= pnlColorInterval.Height; i++)
                    {
                        // When the row falls outside the mapped range, the pen keeps the previous
                        // row's colour.
                        if (GetArrayIndexInPanel(i, ref arrayIndex))
                            p.Color = m_ColorInterval[arrayIndex];

                        topPointFrom.X = 0;
                        topPointFrom.Y = pnlColorInterval.Height - i;
                        topPointTo.X = pnlColorInterval.Width - 1;
                        topPointTo.Y = pnlColorInterval.Height - i;
                        graphics.DrawLine(p, topPointFrom, topPointTo); 
                    }
                }

                p.Color = Color.Black;
                topPointFrom.X = 0;
                topPointFrom.Y = pnlColorInterval.ClientRectangle.Height - 1;
                topPointTo.X = pnlColorInterval.ClientRectangle.Width - 1;
                topPointTo.Y = pnlColorInterval.ClientRectangle.Height - 1;
                sidePointTo.X = 0;
                sidePointTo.Y = 1;
                
                p.StartCap = System.Drawing.Drawing2D.LineCap.Flat;
                p.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;

                graphics.DrawLine(p, topPointFrom, topPointTo);
                graphics.DrawLine(p, topPointFrom, sidePointTo);

                p.Dispose();
            }
            catch (Exception ex)
            {
                CommonFunctions.ShowMessageBox_Error(ex.ToString(), GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void btnNoDataColor_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog(Owner) == DialogResult.OK)
            {
                btnNoDataColor.BackColor = colorDialog1.Color;
                m_NoDataColor = btnNoDataColor.BackColor;
            }
        }

        /// <summary>
        /// Scales a panel position linearly to an array index: a = upper bound / width, so with 100
        /// entries and a width of 256, position 128 gives (int)(128 * 99 / 256) = 49 and 256 gives
        /// 99. The check uses the width, which equals the height of this square panel.
        /// </summary>
        private bool GetArrayIndexInPanel(int panelValue, ref int arrayIndex)
        {
            if(panelValue >= 0 && panelValue <= pnlColorInterval.Width)
            {
                double a = ((double)m_ColorInterval.GetUpperBound(0) / pnlColorInterval.Width);
                arrayIndex = (int)(panelValue * a);
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Maps the count at the given array index onto an x position across the panel width,
        /// linear between the min and max counts; it returns whether the result falls within
        /// 0..Width.
        /// </summary>
        private bool GetPanelValueFromNormalFordelningIndex(int normalFordelningIndex, ref int panelXValue)
        {
            int normalFordelningValue = m_ObjectDensityNormalFordelning[normalFordelningIndex];
            double a = ((double)pnlColorInterval.Width / (m_MaxNumberOfLaserPointsInObjectDensityMeter - m_MinNumberOfLaserPointsInObjectDensityMeter));
            panelXValue = (int)((normalFordelningValue - m_MinNumberOfLaserPointsInObjectDensityMeter) * a);
            if (panelXValue >= 0 && panelXValue <= pnlColorInterval.Width)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Inverse of the row mapping: index 0 gives the bottom (Height) and the upper bound gives
        /// the top (0). It returns whether y lies within the panel.
        /// </summary>
        private bool GetPanelValueFromColorIntervalIndex(int colorIntervalIndex, ref int panelYValue)
        {
            int arrayLength = m_ColorInterval.Length;
            double a = (double)pnlColorInterval.Height / (double)(m_ColorInterval.GetUpperBound(0));
            panelYValue = (int)(pnlColorInterval.Height - colorIntervalIndex * a);
            if (panelYValue >= 0 && panelYValue <= pnlColorInterval.Height)
                return true;
            else
                return false;
        }

        /// <summary>
        /// The tab shown when OK is pressed decides which mode the caller gets back.
        /// </summary>
        private void tbcObjectDensity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tbcObjectDensity.SelectedTab == tbpColor)
                m_ObjectDensitySettingType = ObjectDensitySettingType.Interval;
            if(tbcObjectDensity.SelectedTab == tbpGrey)
                m_ObjectDensitySettingType = ObjectDensitySettingType.Linear;
        }

        /// <summary>
        /// Linear is the grey-curve tab and Interval is the colour-scale tab.
        /// </summary>
        public enum ObjectDensitySettingType
        {
            Linear = 0,
            Interval = 1
        };
    }
}
