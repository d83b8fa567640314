/*
 * Edits the output settings for intensity images: the pixel size, a quadratic mapping y = A·x² +
 * B·x + C from intensity to grey value, a preset for that mapping, and the grey value used for
 * NoData. The public fields carry values in and out of the dialog. SetFormValues copies them into
 * the controls, and btnOK_Click parses the controls back into them. Typing in A, B or C recolours
 * the box and repaints a 256×256 panel that plots the curve, with dashed lines at the minimum and
 * maximum intensity. Choosing a preset fills A, B and C and locks them.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace LaserScanning
{
    /// <summary>
    /// Dialog who setting the pixelsize of Intensityimages (output) and
    /// exact equation of the intensity. Only use on Intensity data.
    /// </summary>
    public partial class frmIntensityImageSettings : Form
    {

        /// <summary>
        /// SetFormValues shows this with one decimal. btnOK_Click replaces it only when the combo
        /// box text parses as a float.
        /// </summary>
        public float m_PixelSize;
        /// <summary>
        /// A, B and C are written into their boxes by SetFormValues only for OWN_SETTINGS. On OK
        /// they are replaced only when all three boxes hold numeric text.
        /// </summary>
        public double m_QuadricCofficient;  //y =  A* x^2+ B*x + C
        public double m_LinearCofficient;
        public double m_ConstantTerm;
        /// <summary>
        /// Cast to and from cmbDefaultGraphs.SelectedIndex, so the enum numbering must follow the
        /// item order that InitializeLanguage builds.
        /// </summary>
        public ImageSettings.Image_Setting_Default_Type m_ImageSettingsType;
        /// <summary>
        /// The intensity range is appended to the min/max labels and is also used directly as x
        /// pixel positions for the dashed lines on the plot panel.
        /// </summary>
        int m_minIntenseValue;
        int m_maxIntenseValue;
        /// <summary>
        /// Updated live by txbNoDataValue_TextChanged and again on OK, where it is forced into
        /// 0..255.
        /// </summary>
        public int m_NoDataValue;

        /// <summary>
        /// The range must be stored before InitializeLanguage runs, because that method appends
        /// both values to the min and max label texts.
        /// </summary>
        public frmIntensityImageSettings(int maxIntensity, int minIntensity)
        {
            InitializeComponent();
            m_minIntenseValue = minIntensity;
            m_maxIntenseValue = maxIntensity;
            InitializeLanguage();
        }

        /// <summary>
        /// Replaces the designer texts with texts looked up by form name and key. OK and Cancel use
        /// the shared "Common" keys.
        /// </summary>
        private void InitializeLanguage()
        {
            this.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name  , "frmIntensityImageSettings", GeneralClient.UserLanguage);
            grbIntensityImage.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "grbIntensityImage", GeneralClient.UserLanguage);
            lblPixelSize.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblPixelSize", GeneralClient.UserLanguage);
            lblIntensityEq.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblIntensityEq", GeneralClient.UserLanguage);
            lblDefaultGraphs.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblDefaultGraphs", GeneralClient.UserLanguage);
            lblGreyValueOnNoValueData.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblGreyValueOnNoValueData", GeneralClient.UserLanguage);
            lblGreyValue.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblGreyValue", GeneralClient.UserLanguage);
            lblIntence.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblIntence", GeneralClient.UserLanguage);
            lblMaxIntensity.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblMaxIntensity", GeneralClient.UserLanguage) + m_maxIntenseValue.ToString();
            lblMinIntensity.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblMinIntensity", GeneralClient.UserLanguage) + m_minIntenseValue.ToString();
            lblGreyZero.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblGreyZero", GeneralClient.UserLanguage);
            lblGreyMax.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblGreyMax", GeneralClient.UserLanguage);
            btnOK.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnOK", GeneralClient.UserLanguage);
            btnCancel.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnCancel", GeneralClient.UserLanguage);

            // The items are rebuilt in a fixed order: own, linear, negative quadratic, positive
            // quadratic. The selection handler and the enum cast rely on these indices 0 to 3.
            cmbDefaultGraphs.Items.Clear();
            cmbDefaultGraphs.Items.Add(GeneralClient.GetLedText(GeneralClient.Application, this.Name, "cmbDefaultGraphs_Own", GeneralClient.UserLanguage));
            cmbDefaultGraphs.Items.Add(GeneralClient.GetLedText(GeneralClient.Application, this.Name, "cmbDefaultGraphs_Linear", GeneralClient.UserLanguage));
            cmbDefaultGraphs.Items.Add(GeneralClient.GetLedText(GeneralClient.Application, this.Name, "cmbDefaultGraphs_QuadricNeg", GeneralClient.UserLanguage));
            cmbDefaultGraphs.Items.Add(GeneralClient.GetLedText(GeneralClient.Application, this.Name, "cmbDefaultGraphs_QuadricPos", GeneralClient.UserLanguage));
        }

        /// <summary>
        /// Method to set the form to a given pixel size. 
        /// </summary>
        public void SetFormValues()
        {
            // Selecting an index below raises SelectedIndexChanged, which fills A, B and C with
            // the preset text, or clears them for OWN_SETTINGS. The stored coefficients are then
            // written into the cleared boxes, so these two steps must stay in this order.
            cmbPixelSize.Text = this.m_PixelSize.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture);
            cmbDefaultGraphs.SelectedIndex = (int)this.m_ImageSettingsType;
            // For a preset, the selection handler has already filled A, B and C with the preset
            // text, so the stored coefficients are not shown.
            if (m_ImageSettingsType == ImageSettings.Image_Setting_Default_Type.OWN_SETTINGS)
            {
                txbA.Text = this.m_QuadricCofficient.ToString();
                txbB.Text = this.m_LinearCofficient.ToString();
                txbC.Text = this.m_ConstantTerm.ToString();
            }
            // Setting the text raises txbNoDataValue_TextChanged, which parses it back into
            // m_NoDataValue and colours the box.
            txbNoDataValue.Text = this.m_NoDataValue.ToString();
        }

        /// <summary>
        /// Affects only where the dashed lines are drawn on the next paint. The min and max labels
        /// keep the constructor values, because InitializeLanguage is not rerun.
        /// </summary>
        public void SetIntensityMaxMin(int max, int min)
        {
            m_maxIntenseValue = max;
            m_minIntenseValue = min;
        }

        private void LoadFormData()
        {
            // Index 1 is the linear preset, and the selection handler fills A=0, B=1, C=0. Pixel
            // size index 1 is the "1.0" item.
            cmbDefaultGraphs.SelectedIndex = 1;
            cmbPixelSize.SelectedIndex = 1;
        }


        /// <summary>
        ///   Getting all the values inkluding the A*x^2+ B*x + C
        /// </summary>
        private object[] getTextBoxExpresions()
        {
            // Returns the raw A, B, C texts in that order, so CommonFunctions.isNumeric can check
            // all three at once. Nothing is parsed here.
            object[] obj;
            obj = new object[3];
            obj[0] = txbA.Text;
            obj[1] = txbB.Text;
            obj[2] = txbC.Text;
            return obj;
        }

        /// <summary>
        /// The panel is 256×256, so one pixel column stands for one intensity and one pixel row for
        /// one grey value. Paint draws a white background, the axes along the bottom and left edges
        /// with arrow heads, dashed verticals at the intensity range, and then the curve as
        /// connected segments.
        /// </summary>
        private void panSlopeEq_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.FillRectangle(Brushes.White, this.panIntenseEq.ClientRectangle);

            System.Drawing.Point linePoint1 = new System.Drawing.Point(0, this.panIntenseEq.ClientRectangle.Height - 1);
            System.Drawing.Point linePoint2 = new System.Drawing.Point(this.panIntenseEq.ClientRectangle.Width - 1, this.panIntenseEq.ClientRectangle.Height - 1);
            // The top end of the vertical axis sits one pixel below the edge so its arrow head
            // stays visible.
            System.Drawing.Point linePoint3 = new System.Drawing.Point(0, 1);
            Pen pen = new Pen(Color.Black, 1);
            pen.StartCap = LineCap.Flat;
            pen.EndCap = LineCap.ArrowAnchor;
            g.DrawLine(pen, linePoint1, linePoint2);
            g.DrawLine(pen, linePoint1, linePoint3);

            // Drawligns of max and min intensity value
            System.Drawing.Point dashPoint1 = new System.Drawing.Point(m_minIntenseValue, this.panIntenseEq.ClientRectangle.Height - 1);
            System.Drawing.Point dashPoint2 = new System.Drawing.Point(m_minIntenseValue, 0);
            System.Drawing.Point dashPoint3 = new System.Drawing.Point(m_maxIntenseValue, this.panIntenseEq.ClientRectangle.Height - 1);
            System.Drawing.Point dashPoint4 = new System.Drawing.Point(m_maxIntenseValue, 0);
            pen.DashStyle = DashStyle.Dash;
            pen.StartCap = LineCap.Flat;
            pen.EndCap = LineCap.Flat;
            g.DrawLine(pen, dashPoint1, dashPoint2);
            g.DrawLine(pen, dashPoint3, dashPoint4);

            object[] values = getTextBoxExpresions();
            System.Drawing.Point startPoint;
            System.Drawing.Point endPoint;
            double ret;
            // The curve is drawn only when all three boxes are numeric. Otherwise only the axes
            // and dashed lines appear.
            if (CommonFunctions.isNumeric(values))
            {
                pen.StartCap = LineCap.Flat;
                pen.EndCap = LineCap.Flat;
                startPoint = linePoint1;
                endPoint = new System.Drawing.Point();
                ret = 0.0;
                for (int i = linePoint1.X; i < linePoint2.X; ++i)
                {
                    // Commas become dots so that both "0,5" and "0.5" parse under the invariant
                    // culture. The coefficients are parsed again for each column, and the result
                    // comes back through ret.
                    CommonFunctions.QuadricEquation(
                        Double.Parse(txbA.Text.Replace(",", "."),System.Globalization.CultureInfo.InvariantCulture.NumberFormat),
                        Double.Parse(txbB.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture.NumberFormat),
                        Double.Parse(txbC.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture.NumberFormat),
                        Convert.ToDouble(i,System.Globalization.CultureInfo.InvariantCulture.NumberFormat), ref ret);
                    if (ret < 255 || ret> 0)
                    {
                        endPoint.X = i;
                        // Y is flipped so that grey 0 is at the bottom, and (int) truncates.
                        // Example with the linear preset: i=100 gives ret=100, so Y = 255 − 100 =
                        // 155.
                        endPoint.Y = this.panIntenseEq.ClientRectangle.Height - 1 - (int)ret;

                        g.DrawLine(pen, startPoint, endPoint);
                        startPoint = endPoint;
                    }
                }
                pen.Dispose();
            }
        }

        /// <summary>
        /// Marks non-numeric text pink. Refresh repaints immediately, so the curve follows each
        /// keystroke.
        /// </summary>
        private void txbA_TextChanged(object sender, EventArgs e)
        {
            if (!CommonFunctions.isNumeric(this.txbA.Text))
                this.txbA.BackColor = Color.LightPink;
            else
                this.txbA.BackColor = System.Drawing.SystemColors.Window;
            panIntenseEq.Refresh();
        }

        /// <summary>
        /// Same validation and repaint as for A.
        /// </summary>
        private void txbB_TextChanged(object sender, EventArgs e)
        {
            if (!CommonFunctions.isNumeric(this.txbB.Text))
                this.txbB.BackColor = Color.LightPink;
            else
                this.txbB.BackColor = System.Drawing.SystemColors.Window;
            panIntenseEq.Refresh();
        }

        /// <summary>
        /// Same validation and repaint as for A.
        /// </summary>
        private void txbC_TextChanged(object sender, EventArgs e)
        {
            if (!CommonFunctions.isNumeric(this.txbC.Text))
                this.txbC.BackColor = Color.LightPink;
            else
                this.txbC.BackColor = System.Drawing.SystemColors.Window;
            panIntenseEq.Refresh();
        }

        /// <summary>
        /// Index 0 clears and unlocks A, B and C for custom input. Any other index writes fixed
        /// coefficients and locks the boxes.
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
            else if(cmbDefaultGraphs.SelectedIndex == 1)
            {//Linjär 1x+0    0  det normala med linjär stretch
                txbA.Text = "0";
                txbB.Text = string.Format("{0:0.#####}", 1);
                txbC.Text = "0";
                SetTextBoxToEnable(false);
            }
            else if (cmbDefaultGraphs.SelectedIndex == 2)
            {//Kavadraisk (kurva) neagtiv -1/255·x²+2x+0
                // -1/255 is formatted to five decimals, as -0.00392. The format may produce a
                // comma, which the parsers turn back into a dot. At x=128 this gives −64.2 + 256 ≈
                // 191.8, drawn at grey 191.
                txbA.Text = string.Format("{0:0.#####}", (-1 / 255.0));
                txbB.Text = string.Format("{0:0.#####}", (2 ));
                txbC.Text = "0";
                SetTextBoxToEnable(false);
            }
            else if (cmbDefaultGraphs.SelectedIndex == 3)
            {//Kvadraisk (kurva) positiv 1/255·x²
                // 1/255 becomes 0.00392. At x=128 this gives about 64.2, so dark intensities are
                // pushed further towards black.
                txbA.Text = string.Format("{0:0.#####}", (1 / 255.0));
                txbB.Text = "0";
                txbC.Text = "0";
                SetTextBoxToEnable(false);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {          
            // Pixel size is parsed with the invariant culture to match the "0.5"…"5.0" items and
            // the "0.0" format written by SetFormValues.
            // Text that does not parse keeps the previous pixel size.
            float pixelSize;
            if (float.TryParse(this.cmbPixelSize.Text.Replace(",", "."), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out pixelSize))
                m_PixelSize = pixelSize;
            // The preset index is stored even when the coefficient boxes fail to parse.
            m_ImageSettingsType = (ImageSettings.Image_Setting_Default_Type)this.cmbDefaultGraphs.SelectedIndex;

            object[] values = getTextBoxExpresions();
            // If any of A, B or C is not numeric, the previous coefficients are kept.
            if (CommonFunctions.isNumeric(values))
            {
                m_QuadricCofficient = Double.Parse(txbA.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                m_LinearCofficient = Double.Parse(txbB.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                m_ConstantTerm = Double.Parse(txbC.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
            }

            // Numeric text that is not an integer keeps the previous value. An out-of-range value
            // such as "300" is replaced by 255.
            if (CommonFunctions.isNumeric(this.txbNoDataValue.Text))
            {
                if(CommonFunctions.isInteger(this.txbNoDataValue.Text))
                    m_NoDataValue = Convert.ToInt32(this.txbNoDataValue.Text, System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                if(m_NoDataValue > 255 || m_NoDataValue < 0)
                    m_NoDataValue = 255;
            }                      
           
        }

        /// <summary>
        /// Clicking the button already sets DialogResult.Cancel, so the public fields keep the
        /// values they had before the dialog was edited.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Make the textbox A, B and C to enable or not
        /// </summary>
        private void SetTextBoxToEnable(bool value)
        {
            // Presets lock the boxes so their coefficients cannot be edited while a preset is
            // selected.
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

        /// <summary>
        /// An out-of-range number is still stored in the field and only shown pink here. Clamping
        /// to 255 happens on OK. Non-numeric text leaves both the field and the colour unchanged.
        /// </summary>
        private void txbNoDataValue_TextChanged(object sender, EventArgs e)
        {
            if (CommonFunctions.isNumeric(this.txbNoDataValue.Text))
            {
                if (CommonFunctions.isInteger(this.txbNoDataValue.Text))
                    m_NoDataValue = Convert.ToInt32(this.txbNoDataValue.Text, System.Globalization.CultureInfo.InvariantCulture.NumberFormat);

                if (m_NoDataValue > 255 || m_NoDataValue < 0)
                    this.txbNoDataValue.BackColor = Color.LightPink;
                else
                    this.txbNoDataValue.BackColor = System.Drawing.SystemColors.Window;
            }
        }
    }
}
