/*
 * Shows a dialog for editing the slope-image settings: a pixel size and a curve y = A·x² + B·x + C
 * that maps a slope in degrees to a grey value from 0 to 255. The caller fills the public m_
 * fields, calls SetFormValues, shows the form and reads the same fields back after OK. Picking a
 * preset writes its coefficients into the three boxes and locks them, while own settings clear and
 * unlock them. Every text change recolours its box and repaints the panel, whose Paint handler
 * reads the boxes again and plots the curve.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;

namespace LaserScanning
{
    /// <summary>
    /// Klass för visning av formulär där användaren skall kunna ändra inställningarna för lutningsbild
    /// </summary>
    public class frmSlopeImageSettings : Form
    {
        #region --------------------- Private Variable Declarations ---------------------
        private System.Windows.Forms.GroupBox grbSlopImage;
        private System.Windows.Forms.Label lblLutningWhite;
        private System.Windows.Forms.Label lblLutningBlack;
        private System.Windows.Forms.Label lblDefaultGraphs;
        private System.Windows.Forms.ComboBox cmbDefaultGraphs;
        private System.Windows.Forms.TextBox txbC;
        private System.Windows.Forms.TextBox txbB;
        private System.Windows.Forms.TextBox txbA;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblSlope;
        private System.Windows.Forms.Label lblGreyValue;
        private System.Windows.Forms.Label lblLutningsEq;
        private System.Windows.Forms.Panel panSlopeEq;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ComboBox cmbPixelSize;
        private System.Windows.Forms.Label lblPixelSize;
        private System.Windows.Forms.Label lblSlopeMax;
        private System.Windows.Forms.Label lblSlopeMin;

        /// <summary>
        /// The public m_ fields are the form's input and output. The caller sets them before
        /// SetFormValues and reads them after the dialog closes, and btnOK_Click is the only method
        /// here that writes them.
        /// </summary>
        public float m_PixelSize;
        /// <summary>
        /// btnOK_Click casts the selected preset index straight into this type, so index 0 to 3 and
        /// the enum values must line up.
        /// </summary>
        public ImageSettings.Image_Setting_Default_Type m_ImageSettingsType;
        /// <summary>
        /// The three coefficients keep their earlier values when OK is pressed while any box holds
        /// non-numeric text, even though m_ImageSettingsType is still updated.
        /// </summary>
        public double m_QuadricCofficient;
        public double m_LinearCofficient;
        public double m_ConstantTerm;

        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// InitializeLanguage must run before LoadFormData, because it clears and refills the
        /// preset list, which would drop any selection made earlier.
        /// </summary>
        public frmSlopeImageSettings()
        {
            InitializeComponent();
            InitializeLanguage();
            LoadFormData();
        }

        /// <summary>
        /// Standard dispose pattern: the designer container is released only on an explicit
        /// dispose, then the base form frees its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Builds and places the controls and wires the handlers for the three boxes, the preset
        /// list, the panel and both buttons. The preset texts set here are replaced by
        /// InitializeLanguage, and the pixel-size entries "0.5" to "5.0" are what LoadFormData's
        /// index 1 and SetFormValues' "0.0" format refer to.
        /// </summary>
        private void InitializeComponent()
        {
            this.grbSlopImage = new System.Windows.Forms.GroupBox();
            this.lblSlopeMax = new System.Windows.Forms.Label();
            this.lblSlopeMin = new System.Windows.Forms.Label();
            this.cmbPixelSize = new System.Windows.Forms.ComboBox();
            this.lblPixelSize = new System.Windows.Forms.Label();
            this.lblLutningWhite = new System.Windows.Forms.Label();
            this.lblLutningBlack = new System.Windows.Forms.Label();
            this.lblDefaultGraphs = new System.Windows.Forms.Label();
            this.cmbDefaultGraphs = new System.Windows.Forms.ComboBox();
            this.txbC = new System.Windows.Forms.TextBox();
            this.txbB = new System.Windows.Forms.TextBox();
            this.txbA = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblSlope = new System.Windows.Forms.Label();
            this.lblGreyValue = new System.Windows.Forms.Label();
            this.lblLutningsEq = new System.Windows.Forms.Label();
            this.panSlopeEq = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grbSlopImage.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbSlopImage
            // 
            this.grbSlopImage.Controls.Add(this.lblSlopeMax);
            this.grbSlopImage.Controls.Add(this.lblSlopeMin);
            this.grbSlopImage.Controls.Add(this.cmbPixelSize);
            this.grbSlopImage.Controls.Add(this.lblPixelSize);
            this.grbSlopImage.Controls.Add(this.lblLutningWhite);
            this.grbSlopImage.Controls.Add(this.lblLutningBlack);
            this.grbSlopImage.Controls.Add(this.lblDefaultGraphs);
            this.grbSlopImage.Controls.Add(this.cmbDefaultGraphs);
            this.grbSlopImage.Controls.Add(this.txbC);
            this.grbSlopImage.Controls.Add(this.txbB);
            this.grbSlopImage.Controls.Add(this.txbA);
            this.grbSlopImage.Controls.Add(this.label1);
            this.grbSlopImage.Controls.Add(this.label3);
            this.grbSlopImage.Controls.Add(this.label2);
            this.grbSlopImage.Controls.Add(this.lblSlope);
            this.grbSlopImage.Controls.Add(this.lblGreyValue);
            this.grbSlopImage.Controls.Add(this.lblLutningsEq);
            this.grbSlopImage.Controls.Add(this.panSlopeEq);
            this.grbSlopImage.Location = new System.Drawing.Point(12, 12);
            this.grbSlopImage.Name = "grbSlopImage";
            this.grbSlopImage.Size = new System.Drawing.Size(385, 301);
            this.grbSlopImage.TabIndex = 4;
            this.grbSlopImage.TabStop = false;
            this.grbSlopImage.Text = "Lutningsbild";
            // 
            // lblSlopeMax
            // 
            this.lblSlopeMax.AutoSize = true;
            this.lblSlopeMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSlopeMax.Location = new System.Drawing.Point(360, 277);
            this.lblSlopeMax.Name = "lblSlopeMax";
            this.lblSlopeMax.Size = new System.Drawing.Size(21, 13);
            this.lblSlopeMax.TabIndex = 81;
            this.lblSlopeMax.Text = "90";
            // 
            // lblSlopeMin
            // 
            this.lblSlopeMin.AutoSize = true;
            this.lblSlopeMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSlopeMin.Location = new System.Drawing.Point(274, 277);
            this.lblSlopeMin.Name = "lblSlopeMin";
            this.lblSlopeMin.Size = new System.Drawing.Size(14, 13);
            this.lblSlopeMin.TabIndex = 80;
            this.lblSlopeMin.Text = "0";
            // 
            // cmbPixelSize
            // 
            this.cmbPixelSize.FormattingEnabled = true;
            this.cmbPixelSize.Items.AddRange(new object[] {
            "0.5",
            "1.0",
            "2.0",
            "3.0",
            "4.0",
            "5.0"});
            this.cmbPixelSize.Location = new System.Drawing.Point(92, 18);
            this.cmbPixelSize.Name = "cmbPixelSize";
            this.cmbPixelSize.Size = new System.Drawing.Size(48, 21);
            this.cmbPixelSize.TabIndex = 1;
            // 
            // lblPixelSize
            // 
            this.lblPixelSize.AutoSize = true;
            this.lblPixelSize.Location = new System.Drawing.Point(8, 21);
            this.lblPixelSize.Name = "lblPixelSize";
            this.lblPixelSize.Size = new System.Drawing.Size(80, 13);
            this.lblPixelSize.TabIndex = 79;
            this.lblPixelSize.Text = "Pixelstorlek (m):";
            // 
            // lblLutningWhite
            // 
            this.lblLutningWhite.AutoSize = true;
            this.lblLutningWhite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLutningWhite.Location = new System.Drawing.Point(214, 17);
            this.lblLutningWhite.Name = "lblLutningWhite";
            this.lblLutningWhite.Size = new System.Drawing.Size(54, 13);
            this.lblLutningWhite.TabIndex = 24;
            this.lblLutningWhite.Text = "255 (vit)";
            // 
            // lblLutningBlack
            // 
            this.lblLutningBlack.AutoSize = true;
            this.lblLutningBlack.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLutningBlack.Location = new System.Drawing.Point(214, 261);
            this.lblLutningBlack.Name = "lblLutningBlack";
            this.lblLutningBlack.Size = new System.Drawing.Size(54, 13);
            this.lblLutningBlack.TabIndex = 23;
            this.lblLutningBlack.Text = "0 (svart)";
            // 
            // lblDefaultGraphs
            // 
            this.lblDefaultGraphs.AutoSize = true;
            this.lblDefaultGraphs.Location = new System.Drawing.Point(8, 101);
            this.lblDefaultGraphs.Name = "lblDefaultGraphs";
            this.lblDefaultGraphs.Size = new System.Drawing.Size(86, 13);
            this.lblDefaultGraphs.TabIndex = 22;
            this.lblDefaultGraphs.Text = "Standardvärden:";
            // 
            // cmbDefaultGraphs
            // 
            this.cmbDefaultGraphs.FormattingEnabled = true;
            this.cmbDefaultGraphs.Items.AddRange(new object[] {
            "Egen inställning",
            "Linjär",
            "Kvadratisk neg",
            "Kvadratisk pos"});
            this.cmbDefaultGraphs.Location = new System.Drawing.Point(99, 98);
            this.cmbDefaultGraphs.Name = "cmbDefaultGraphs";
            this.cmbDefaultGraphs.Size = new System.Drawing.Size(121, 21);
            this.cmbDefaultGraphs.TabIndex = 5;
            this.cmbDefaultGraphs.SelectedIndexChanged += new System.EventHandler(this.cmbDefaultGraphs_SelectedIndexChanged);
            // 
            // txbC
            // 
            this.txbC.Location = new System.Drawing.Point(174, 72);
            this.txbC.Name = "txbC";
            this.txbC.Size = new System.Drawing.Size(46, 20);
            this.txbC.TabIndex = 4;
            this.txbC.TextChanged += new System.EventHandler(this.txbC_TextChanged);
            // 
            // txbB
            // 
            this.txbB.Location = new System.Drawing.Point(99, 72);
            this.txbB.Name = "txbB";
            this.txbB.Size = new System.Drawing.Size(46, 20);
            this.txbB.TabIndex = 3;
            this.txbB.TextChanged += new System.EventHandler(this.txbB_TextChanged);
            // 
            // txbA
            // 
            this.txbA.Location = new System.Drawing.Point(24, 72);
            this.txbA.Name = "txbA";
            this.txbA.Size = new System.Drawing.Size(46, 20);
            this.txbA.TabIndex = 2;
            this.txbA.TextChanged += new System.EventHandler(this.txbA_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(147, 75);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(24, 13);
            this.label1.TabIndex = 17;
            this.label1.Text = "·x +";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(69, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(27, 13);
            this.label3.TabIndex = 16;
            this.label3.Text = "·x² +";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 75);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(18, 13);
            this.label2.TabIndex = 15;
            this.label2.Text = "y=";
            // 
            // lblSlope
            // 
            this.lblSlope.AutoSize = true;
            this.lblSlope.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSlope.Location = new System.Drawing.Point(294, 277);
            this.lblSlope.Name = "lblSlope";
            this.lblSlope.Size = new System.Drawing.Size(49, 13);
            this.lblSlope.TabIndex = 10;
            this.lblSlope.Text = "Lutning";
            // 
            // lblGreyValue
            // 
            this.lblGreyValue.AutoSize = true;
            this.lblGreyValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGreyValue.Location = new System.Drawing.Point(214, 150);
            this.lblGreyValue.Name = "lblGreyValue";
            this.lblGreyValue.Size = new System.Drawing.Size(59, 13);
            this.lblGreyValue.TabIndex = 9;
            this.lblGreyValue.Text = "Gråvärde";
            // 
            // lblLutningsEq
            // 
            this.lblLutningsEq.AutoSize = true;
            this.lblLutningsEq.Location = new System.Drawing.Point(6, 51);
            this.lblLutningsEq.Name = "lblLutningsEq";
            this.lblLutningsEq.Size = new System.Drawing.Size(195, 13);
            this.lblLutningsEq.TabIndex = 7;
            this.lblLutningsEq.Text = "Lutningsekvation (y =  A * x² + B * x + C)";
            // 
            // panSlopeEq
            // 
            this.panSlopeEq.Location = new System.Drawing.Point(279, 18);
            this.panSlopeEq.Name = "panSlopeEq";
            this.panSlopeEq.Size = new System.Drawing.Size(91, 256);
            this.panSlopeEq.TabIndex = 6;
            this.panSlopeEq.Paint += new System.Windows.Forms.PaintEventHandler(this.panSlopeEq_Paint);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(261, 324);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(62, 20);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(329, 324);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(62, 20);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Avbryt";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmSlopeImageSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(409, 354);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grbSlopImage);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSlopeImageSettings";
            this.Text = "Inställningar lutningsbild";
            this.grbSlopImage.ResumeLayout(false);
            this.grbSlopImage.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Replaces the designer texts with texts looked up by form name and control key in the
        /// user's language. The two buttons use the shared "Common" group instead of this form's
        /// name.
        /// </summary>
        private void InitializeLanguage()
        {
            this.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, this.Name, GeneralClient.UserLanguage);
            grbSlopImage.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "grbSlopeImage", GeneralClient.UserLanguage);
            lblPixelSize.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblPixelSize", GeneralClient.UserLanguage);
            lblLutningsEq.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblLutningsEq", GeneralClient.UserLanguage);
            lblDefaultGraphs.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblDefaultGraphs", GeneralClient.UserLanguage);
            lblGreyValue.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblGreyValue", GeneralClient.UserLanguage);
            lblSlope.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblSlope", GeneralClient.UserLanguage);
            lblLutningWhite.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblLutningWhite", GeneralClient.UserLanguage);
            lblLutningBlack.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblLutningBlack", GeneralClient.UserLanguage);

            btnOK.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnOK", GeneralClient.UserLanguage);
            btnCancel.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnCancel", GeneralClient.UserLanguage);

            //Ladda ladda in språket i comboboxen
            cmbDefaultGraphs.Items.Clear();
            // The four entries must stay in this order, because
            // cmbDefaultGraphs_SelectedIndexChanged and btnOK_Click work only with the index, not
            // with the shown text.
            cmbDefaultGraphs.Items.Add(GeneralClient.GetLedText(GeneralClient.Application, this.Name, "cmbDefaultGraphs_Own", GeneralClient.UserLanguage));
            cmbDefaultGraphs.Items.Add(GeneralClient.GetLedText(GeneralClient.Application, this.Name, "cmbDefaultGraphs_Linear", GeneralClient.UserLanguage));
            cmbDefaultGraphs.Items.Add(GeneralClient.GetLedText(GeneralClient.Application, this.Name, "cmbDefaultGraphs_QuadricNeg", GeneralClient.UserLanguage));
            cmbDefaultGraphs.Items.Add(GeneralClient.GetLedText(GeneralClient.Application, this.Name, "cmbDefaultGraphs_QuadricPos", GeneralClient.UserLanguage));

        }

        /// <summary>
        /// Visa inställningarna för lutningsbilden i formuläret
        /// </summary>
        public void SetFormValues()
        {
            // The pixel size is written with an invariant "0.0" format so that it matches the list
            // entries, for example 1 becomes "1.0", and so that btnOK_Click can read it back with
            // the invariant culture.
            cmbPixelSize.Text = m_PixelSize.ToString("0.0", CultureInfo.InvariantCulture);
            // The enum value is used directly as the list index, so the enum order must match the
            // four preset entries: own, linear, negative quadratic and positive quadratic. Setting
            // the index fires cmbDefaultGraphs_SelectedIndexChanged, which fills or clears the
            // coefficient boxes first.
            cmbDefaultGraphs.SelectedIndex = (int)m_ImageSettingsType;

            // For own settings, the stored coefficients then fill the boxes that the change
            // handler cleared. For a preset, the boxes keep the preset text.
            if (m_ImageSettingsType == ImageSettings.Image_Setting_Default_Type.OWN_SETTINGS)
            {
                // ToString uses the current culture, so it may write a comma as decimal separator.
                // btnOK_Click and the Paint handler turn commas into dots before parsing, so
                // either form reads back.
                txbA.Text = m_QuadricCofficient.ToString();
                txbB.Text = m_LinearCofficient.ToString();
                txbC.Text = m_ConstantTerm.ToString();
            }
        }

        #region ------------------------------- Private Methods ------------------------------
        private void LoadFormData()
        {
            // Index 1 is the linear preset, so the boxes start as 0, -2.83333 and 255, and the
            // plot is valid on first paint.
            cmbDefaultGraphs.SelectedIndex = 1; // Linear
            // Index 1 is the "1.0" entry.
            cmbPixelSize.SelectedIndex = 1; // 1.0m
        }

        /// <summary>
        /// Hämtar ut innehållet i textrutorna som innehåller
        /// andragradsekvationens koofecienter
        /// </summary>
        /// <returns>Texten i textrutorna</returns>
        private object[] getTextBoxExpresions()
        {
            // The boxes are returned in A, B, C order, matching y = A·x² + B·x + C.
            return new object[3] { txbA.Text, txbB.Text, txbC.Text };
        }

        /// <summary>
        /// Ritfunktionen som ritar ut lutningsekvationen i panelen
        /// </summary>
        private void panSlopeEq_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // The panel is cleared to white on every paint, because each text change repaints the
            // whole curve.
            g.FillRectangle(Brushes.White, panSlopeEq.ClientRectangle);

            //Definierar hörnen i rektangeln
            System.Drawing.Point BottomLeft = new System.Drawing.Point(0, panSlopeEq.ClientRectangle.Height - 1);
            // Both corners sit one pixel inside the client area so that the axis lines fall on
            // visible rows and columns. On the 91×256 panel the bottom row is 255 and the right
            // column is 90.
            System.Drawing.Point BottomRight = new System.Drawing.Point(panSlopeEq.ClientRectangle.Width - 1, panSlopeEq.ClientRectangle.Height - 1);
            System.Drawing.Point TopLeft = new System.Drawing.Point(0, 1);
            // The arrow end cap marks the positive end of each axis, with x growing to the right
            // and the grey value growing upward.
            Pen axisPen = new Pen(Color.Black, 1.0f);
            axisPen.StartCap = System.Drawing.Drawing2D.LineCap.Flat;
            axisPen.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
            g.DrawLine(axisPen, BottomLeft, BottomRight);
            g.DrawLine(axisPen, BottomLeft, TopLeft);


            // The curve is drawn only when all three boxes are numeric; otherwise only the axes
            // show.
            object[] expresions = getTextBoxExpresions();

            // Kolla så textrutorna innehåller numeriska värden
            if (CommonFunctions.isNumeric(expresions))
            {
                // The same pen is reused for the curve, so the caps are reset to flat to stop
                // every short segment from getting an arrowhead.
                axisPen.StartCap = System.Drawing.Drawing2D.LineCap.Flat;
                axisPen.EndCap = System.Drawing.Drawing2D.LineCap.Flat;
                System.Drawing.Point p1 = new System.Drawing.Point(BottomLeft.X, BottomLeft.Y), p2 = new System.Drawing.Point();
                // QuadricEquation writes the computed grey value into this variable through the
                // ref argument on each pass.
                double x3 = 0;

                // Each pixel column j is used as the slope value x in degrees. With the 91-pixel
                // width, j runs from 0 to 89.
                for (int j = BottomLeft.X; j < BottomRight.X; j++)
                {
                    // The comma is replaced with a dot so that both decimal separators parse under
                    // the invariant culture. Preset text can carry a comma, because "0.#####" is
                    // formatted with the current culture.
                    CommonFunctions.QuadricEquation(double.Parse(txbA.Text.Replace(",", "."), CultureInfo.InvariantCulture),
                                                    double.Parse(txbB.Text.Replace(",", "."), CultureInfo.InvariantCulture),
                                                    double.Parse(txbC.Text.Replace(",", "."), CultureInfo.InvariantCulture),
                                                    Convert.ToDouble(j, CultureInfo.InvariantCulture),
                                                    ref x3);

                    if (x3 < 255 || x3 > 0)
                    {

                        // Each column gets one point, so the curve is a polyline with one-pixel
                        // steps along x.
                        p2.X = j;
                        // Screen y grows downward, so the grey value is subtracted from the bottom
                        // row. For example, a value of 255 on a 256-high panel gives row 0.
                        p2.Y = panSlopeEq.ClientRectangle.Height - 1 - (int)x3;
                        // Grey values above 255 give negative rows and values below 0 give rows
                        // below the panel; those parts of the line are clipped by the panel edges
                        // rather than drawn.
                        g.DrawLine(axisPen, p1, p2);
                        // Each segment starts where the previous one ended, joining the points
                        // into one polyline from the origin.
                        p1 = p2;
                    }
                }
                axisPen.Dispose();
            }
        }

        /// <summary>
        ///Uppdatera panelen med lutningsekvationen
        /// </summary>
        private void txbA_TextChanged(object sender, EventArgs e)
        {
            // A non-numeric entry is marked pink rather than rejected. The panel still repaints,
            // and it then shows only the axes.
            if (!CommonFunctions.isNumeric(txbA.Text))
                txbA.BackColor = Color.LightPink;
            else
            {
                // A numeric entry gets the normal window colour back, which clears any earlier
                // pink marking.
                txbA.BackColor = System.Drawing.SystemColors.Window;
            }
            // Refresh repaints at once rather than waiting for the next idle paint, so the curve
            // follows each keystroke.
            panSlopeEq.Refresh();
        }

        /// <summary>
        /// Works like txbA_TextChanged for the B coefficient.
        /// </summary>
        private void txbB_TextChanged(object sender, EventArgs e)
        {
            if (!CommonFunctions.isNumeric(txbB.Text))
                txbB.BackColor = Color.LightPink;
            else
            {
                txbB.BackColor = System.Drawing.SystemColors.Window;
            }
            panSlopeEq.Refresh();
        }

        /// <summary>
        /// Works like txbA_TextChanged for the C coefficient.
        /// </summary>
        private void txbC_TextChanged(object sender, EventArgs e)
        {
            if (!CommonFunctions.isNumeric(txbC.Text))
                txbC.BackColor = Color.LightPink;
            else
            {
                txbC.BackColor = System.Drawing.SystemColors.Window;
            }
            panSlopeEq.Refresh();
        }

        /// <summary>
        /// Each preset writes all three boxes one after another, and each write fires its
        /// TextChanged handler. The panel therefore repaints three times, and the first two paints
        /// mix new and old coefficients until the last box is set.
        /// </summary>
        private void cmbDefaultGraphs_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Own settings clear the boxes and unlock them for typing. The empty text is
            // non-numeric until the user fills it in.
            if (cmbDefaultGraphs.SelectedIndex == 0)   // Egen inställning
            {
                txbA.Text = "";
                txbB.Text = "";
                txbC.Text = "";
                SetTextBoxToEnable(true);
            }

            if (cmbDefaultGraphs.SelectedIndex == 1)   // Linjär
            {
                // The linear preset has no x² term.
                txbA.Text = "0";
                // The linear preset goes from 255 at 0° to 0 at 90°, so B = -255/90 ≈ -2.83333 and
                // C = 255.
                double B = -255.0 / 90;
                txbB.Text = string.Format("{0:0.#####}", B);
                txbC.Text = "255";
                // Preset boxes are locked, so editing the coefficients needs a switch to own
                // settings, which clears them first.
                SetTextBoxToEnable(false);
            }
            else if (cmbDefaultGraphs.SelectedIndex == 2)   // Kvadratisk negativ
            {
                // The negative quadratic preset is y = 255 - (255/8100)·x², with A ≈ -0.03148. It
                // falls slowly at first and reaches 0 at 90°.
                txbA.Text = string.Format("{0:0.#####}", -255.0 / Math.Pow(90, 2));
                // With B = 0 the curve is flat at 0°, so the grey value starts near 255 and drops
                // faster as the slope grows.
                txbB.Text = "0";
                txbC.Text = "255";
                SetTextBoxToEnable(false);
            }
            else if (cmbDefaultGraphs.SelectedIndex == 3)   // Kvadratisk positiv
            {
                // The positive quadratic preset has A = 255/8100 and B = -510/90, with its vertex
                // at 90°. At x = 90: 0.03148·8100 - 5.66667·90 + 255 = 0, so it falls fast at
                // first.
                txbA.Text = string.Format("{0:0.#####}", 255.0 / Math.Pow(90, 2));

                // -510/90 ≈ -5.66667, twice the linear slope, which puts the vertex at x = 90
                // where the value reaches 0.
                double B = -510.0 / 90;
                txbB.Text = string.Format("{0:0.#####}", B);
                txbC.Text = "255";
                SetTextBoxToEnable(false);
            }
        }
        #endregion

        #region --------------------------------- Events --------------------------------------
        /// <summary>
        /// Spara ändringar
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The button's DialogResult is OK, so the form closes after this handler and the
            // caller reads these fields.
            float pixelSize;
            // The pixel-size combo accepts typed text. When that text does not parse, m_PixelSize
            // keeps its previous value instead of being set to zero.
            if (float.TryParse(this.cmbPixelSize.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out pixelSize))
                m_PixelSize = pixelSize;
            // The index is stored as given, so a preset choice is saved together with the
            // coefficients that preset filled into the boxes.
            m_ImageSettingsType = (ImageSettings.Image_Setting_Default_Type)this.cmbDefaultGraphs.SelectedIndex;

            // Ta ut innehållet i textrutorna med ekvationens koofecienter
            object[] expresions = getTextBoxExpresions();

            // Kolla så textrutorna innehåller numeriska värden
            if (CommonFunctions.isNumeric(expresions))
            {
                // The same comma-to-dot parsing as in the Paint handler, so the saved values match
                // the plotted curve.
                m_QuadricCofficient = double.Parse(txbA.Text.Replace(",", "."),CultureInfo.InvariantCulture);
                m_LinearCofficient = double.Parse(txbB.Text.Replace(",", "."),CultureInfo.InvariantCulture);
                m_ConstantTerm = double.Parse(txbC.Text.Replace(",", "."),CultureInfo.InvariantCulture);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The button's DialogResult is Cancel, so the caller can tell this close from OK and
            // ignore the m_ fields, which this path leaves unchanged.
            this.Close();
        }

        /// <summary>
        /// Sätter om textrutorna skall vara aktiverade eller ej
        /// </summary>
        /// <param name="value">Sant eller Falskt</param>
        private void SetTextBoxToEnable(bool value)
        {
            // Disabled boxes keep their text, so the locked preset coefficients stay visible, are
            // still plotted, and are saved on OK.
            if (value == true)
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
        #endregion
    }
}
