/*
 * A relief-shading settings dialog that edits a pixel size, a light elevation angle from 0 to 90
 * degrees and a light direction from 0 to 360 degrees. The three public fields carry values in and
 * out. A caller may set them and call SetFormValues to show them, then read them back after OK,
 * the only path that writes them. Changing either spin box repaints a small panel that sketches
 * the angle as a line above a baseline and the direction as an arrow across a circle.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

namespace LaserScanning
{
    public class frmReliefImageSettings : System.Windows.Forms.Form
    {
		private System.Windows.Forms.GroupBox grbReliefShading;
		private System.Windows.Forms.Panel panLightDirection;
		private System.Windows.Forms.Panel panLightAngle;
		private System.Windows.Forms.NumericUpDown numLightDirection;
		private System.Windows.Forms.NumericUpDown numLightAngle;
		private System.Windows.Forms.Label lblLightDirection;
		private System.Windows.Forms.Label lblLightAngle;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ComboBox cmbPixelSize;
		private System.Windows.Forms.Label lblPixelSize;
		/// <summary>
		/// The default of 1.0 matches the combo entry that LoadFormData selects at index 1.
		/// </summary>
		public float m_PixelSize = 1.0f;
		public int m_ReliefLightAngle = 45;
		public int m_ReliefLightDirection = 45;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Order matters: the controls must exist before InitializeLanguage sets their texts and
        /// LoadFormData sets their values. Field initializers have already run by then, so both
        /// spin boxes start at 45.
        /// </summary>
        public frmReliefImageSettings()
        {
            InitializeComponent();
            InitializeLanguage();
            LoadFormData();
        }

        #region Standard methods

		/// <summary>
		/// Display texts are looked up by form name and control name and replace the texts set in
		/// the designer. The two buttons share entries under Common.
		/// </summary>
		private void InitializeLanguage()
		{
			this.Text									= GeneralClient.GetLedText(GeneralClient.Application, this.Name, "frmReliefImageSettings", GeneralClient.UserLanguage);
			this.grbReliefShading.Text					= GeneralClient.GetLedText(GeneralClient.Application, this.Name, "grbReliefShading", GeneralClient.UserLanguage);
			this.lblPixelSize.Text						= GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblPixelSize", GeneralClient.UserLanguage);
			this.lblLightAngle.Text						= GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblLightAngle", GeneralClient.UserLanguage);
			this.lblLightDirection.Text					= GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblLightDirection", GeneralClient.UserLanguage);


			this.btnOK.Text								= GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnOK", GeneralClient.UserLanguage);
			this.btnCancel.Text							= GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnCancel", GeneralClient.UserLanguage);
		}

		#endregion

		#region Public methods

		/// <summary>
		/// This method update GUI components with values 
		/// </summary>
		public void SetFormValues()
		{
			// The invariant "0.0" format gives text such as "2.0" or "0.5", matching the combo
			// items. Assigning the spin boxes throws if a field lies outside 0..90 or 0..360.
			this.cmbPixelSize.Text				= this.m_PixelSize.ToString("0.0", CultureInfo.InvariantCulture);
			this.numLightAngle.Value			= m_ReliefLightAngle;
			this.numLightDirection.Value		= m_ReliefLightDirection;
		}

		#endregion
		
		#region Private methods

		private void LoadFormData()
		{
			this.numLightDirection.Value	= m_ReliefLightDirection;
			this.numLightAngle.Value		= m_ReliefLightAngle;

			this.cmbPixelSize.SelectedIndex = 1;
		}


		#endregion

		#region GUI events

		private void numLightAngle_ValueChanged(object sender, System.EventArgs e)
		{
			// Refresh repaints the panel at once, so the Paint handler draws the new value.
			this.panLightAngle.Refresh();
		}

		private void numLightDirection_ValueChanged(object sender, System.EventArgs e)
		{
			this.panLightDirection.Refresh();
		}

		private void panLightAngle_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Graphics g									= e.Graphics;
			// Each paint clears the whole panel, so the previous line does not remain.
			g.FillRectangle(Brushes.White, this.panLightAngle.ClientRectangle);
			
			Pen penBlack								= new Pen(Color.Black);
			System.Drawing.Point startPoint							= new System.Drawing.Point(0, this.panLightAngle.ClientRectangle.Height - 1);
			System.Drawing.Point endPoint								= new System.Drawing.Point(this.panLightAngle.ClientRectangle.Width - 1, this.panLightAngle.ClientRectangle.Height - 1);

			g.DrawLine(penBlack, startPoint, endPoint);

			System.Drawing.Point topPoint;

			// Up to 45 degrees the line ends on the right edge. Above 45 that end point would lie
			// above the panel, so the line ends on the top edge instead. For a 35 by 35 client
			// area at 30 degrees, y = 34 - tan(30°)·34 ≈ 14.4, which gives (34, 14).
			if(this.numLightAngle.Value <= 45)
			{
				int y									= (int)(this.panLightAngle.ClientRectangle.Height - 1 - Math.Tan(((double)this.numLightAngle.Value * Math.PI / 180)) * (this.panLightAngle.ClientRectangle.Width - 1));
				topPoint								= new System.Drawing.Point(this.panLightAngle.ClientRectangle.Width - 1, y);
			}
			else
			{
				double tan								= Math.Tan(((double)this.numLightAngle.Value * Math.PI / 180));
				// At 60 degrees, x = 34 / tan(60°) ≈ 19.6, truncated to 19, which gives (19, 0).
				// At 90 degrees the tangent is huge and x falls to 0, so the line is vertical.
				int x									= (int)((this.panLightAngle.ClientRectangle.Height - 1) / Math.Tan(((double)this.numLightAngle.Value * Math.PI / 180)));
				topPoint								= new System.Drawing.Point(x, 0);
			}

			g.DrawLine(penBlack, startPoint, topPoint);

			penBlack.Dispose();
		}

		private void panLightDirection_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Graphics g									= e.Graphics;
			g.FillEllipse(Brushes.White, this.panLightDirection.ClientRectangle);

			System.Drawing.Point lineStartPoint						= new System.Drawing.Point();
			System.Drawing.Point lineEndPoint							= new System.Drawing.Point();

			// Centre and radius come from the client size. The line runs through the centre, from
			// the point at the chosen angle on the circle to the opposite point, where the
			// arrowhead sits. The angle is measured counterclockwise from the right because Y is
			// subtracted. For 35 pixels at 45 degrees: centre (17, 17), radius 17, start (29, 4),
			// end (4, 29).
			System.Drawing.Point circlePosition						= new System.Drawing.Point((this.panLightDirection.ClientRectangle.Width - 1)/2, (this.panLightDirection.ClientRectangle.Height - 1)/2);
			int radius									= (panLightDirection.ClientRectangle.Width - 1)/2;

			lineStartPoint.X							= (int)(circlePosition.X + radius * Math.Cos((double)this.numLightDirection.Value * Math.PI / 180));
			lineStartPoint.Y							= (int)(circlePosition.Y - radius * Math.Sin((double)this.numLightDirection.Value * Math.PI / 180));

			lineEndPoint.X								= (int)(circlePosition.X - radius * Math.Cos((double)this.numLightDirection.Value * Math.PI / 180));
			lineEndPoint.Y								= (int)(circlePosition.Y + radius * Math.Sin((double)this.numLightDirection.Value * Math.PI / 180));

			Pen penBlack								= new Pen(Color.Black, 1.0F);
			penBlack.StartCap							= System.Drawing.Drawing2D.LineCap.Flat;
			penBlack.EndCap								= System.Drawing.Drawing2D.LineCap.ArrowAnchor;
			g.DrawLine(penBlack, lineStartPoint, lineEndPoint);
			
			penBlack.Dispose();
		}

		/// <summary>
		/// The dialog closes with OK at the end of this handler, unless the pixel size text is not
		/// a number. The public fields change only on this path.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Commas are swapped for dots so that "0,5" typed into the editable combo parses with
			// the invariant culture. Text that is not a number keeps the dialog open.
			float pixelSize;
			if (!float.TryParse(this.cmbPixelSize.Text.Replace(",", "."), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out pixelSize))
				return;
			this.m_PixelSize							= pixelSize;
			this.m_ReliefLightAngle						= Convert.ToInt32(this.numLightAngle.Value, CultureInfo.InvariantCulture);
			this.m_ReliefLightDirection					= Convert.ToInt32(this.numLightDirection.Value, CultureInfo.InvariantCulture);
			this.DialogResult							= DialogResult.OK;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// The designer sets this button's DialogResult to Cancel, which ends the modal dialog.
			// The public fields keep their earlier values.
			this.Close();
		}

		#endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Owned components are released only on an explicit Dispose, not from a finalizer.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }		

		#region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.grbReliefShading = new System.Windows.Forms.GroupBox();
            this.cmbPixelSize = new System.Windows.Forms.ComboBox();
            this.lblPixelSize = new System.Windows.Forms.Label();
            this.panLightDirection = new System.Windows.Forms.Panel();
            this.panLightAngle = new System.Windows.Forms.Panel();
            this.numLightDirection = new System.Windows.Forms.NumericUpDown();
            this.numLightAngle = new System.Windows.Forms.NumericUpDown();
            this.lblLightDirection = new System.Windows.Forms.Label();
            this.lblLightAngle = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grbReliefShading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLightDirection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLightAngle)).BeginInit();
            this.SuspendLayout();
            // 
            // grbReliefShading
            // 
            this.grbReliefShading.Controls.Add(this.cmbPixelSize);
            this.grbReliefShading.Controls.Add(this.lblPixelSize);
            this.grbReliefShading.Controls.Add(this.panLightDirection);
            this.grbReliefShading.Controls.Add(this.panLightAngle);
            this.grbReliefShading.Controls.Add(this.numLightDirection);
            this.grbReliefShading.Controls.Add(this.numLightAngle);
            this.grbReliefShading.Controls.Add(this.lblLightDirection);
            this.grbReliefShading.Controls.Add(this.lblLightAngle);
            this.grbReliefShading.Location = new System.Drawing.Point(12, 12);
            this.grbReliefShading.Name = "grbReliefShading";
            this.grbReliefShading.Size = new System.Drawing.Size(262, 165);
            this.grbReliefShading.TabIndex = 5;
            this.grbReliefShading.TabStop = false;
            this.grbReliefShading.Text = "Terrängskuggningsbild";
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
            this.cmbPixelSize.Location = new System.Drawing.Point(100, 22);
            this.cmbPixelSize.Name = "cmbPixelSize";
            this.cmbPixelSize.Size = new System.Drawing.Size(48, 21);
            this.cmbPixelSize.TabIndex = 1;
            // 
            // lblPixelSize
            // 
            this.lblPixelSize.AutoSize = true;
            this.lblPixelSize.Location = new System.Drawing.Point(6, 25);
            this.lblPixelSize.Name = "lblPixelSize";
            this.lblPixelSize.Size = new System.Drawing.Size(80, 13);
            this.lblPixelSize.TabIndex = 85;
            this.lblPixelSize.Text = "Pixelstorlek (m):";
            // 
            // panLightDirection
            // 
            this.panLightDirection.Location = new System.Drawing.Point(171, 115);
            this.panLightDirection.Name = "panLightDirection";
            this.panLightDirection.Size = new System.Drawing.Size(35, 35);
            this.panLightDirection.TabIndex = 6;
            this.panLightDirection.Paint += new System.Windows.Forms.PaintEventHandler(this.panLightDirection_Paint);
            // 
            // panLightAngle
            // 
            this.panLightAngle.Location = new System.Drawing.Point(171, 61);
            this.panLightAngle.Name = "panLightAngle";
            this.panLightAngle.Size = new System.Drawing.Size(35, 35);
            this.panLightAngle.TabIndex = 5;
            this.panLightAngle.Paint += new System.Windows.Forms.PaintEventHandler(this.panLightAngle_Paint);
            // 
            // numLightDirection
            // 
            this.numLightDirection.Location = new System.Drawing.Point(100, 130);
            this.numLightDirection.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.numLightDirection.Name = "numLightDirection";
            this.numLightDirection.Size = new System.Drawing.Size(48, 20);
            this.numLightDirection.TabIndex = 4;
            this.numLightDirection.ValueChanged += new System.EventHandler(this.numLightDirection_ValueChanged);
            // 
            // numLightAngle
            // 
            this.numLightAngle.Location = new System.Drawing.Point(100, 76);
            this.numLightAngle.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.numLightAngle.Name = "numLightAngle";
            this.numLightAngle.Size = new System.Drawing.Size(48, 20);
            this.numLightAngle.TabIndex = 3;
            this.numLightAngle.ValueChanged += new System.EventHandler(this.numLightAngle_ValueChanged);
            // 
            // lblLightDirection
            // 
            this.lblLightDirection.AutoSize = true;
            this.lblLightDirection.Location = new System.Drawing.Point(6, 132);
            this.lblLightDirection.Name = "lblLightDirection";
            this.lblLightDirection.Size = new System.Drawing.Size(94, 13);
            this.lblLightDirection.TabIndex = 1;
            this.lblLightDirection.Text = "Belysningsriktning:";
            // 
            // lblLightAngle
            // 
            this.lblLightAngle.AutoSize = true;
            this.lblLightAngle.Location = new System.Drawing.Point(6, 78);
            this.lblLightAngle.Name = "lblLightAngle";
            this.lblLightAngle.Size = new System.Drawing.Size(88, 13);
            this.lblLightAngle.TabIndex = 0;
            this.lblLightAngle.Text = "Belysningsvinkel:";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(144, 192);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(59, 21);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(215, 192);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(59, 21);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Avbryt";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmReliefImageSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(290, 227);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grbReliefShading);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReliefImageSettings";
            this.Text = "Inställningar terrängskuggning";
            this.grbReliefShading.ResumeLayout(false);
            this.grbReliefShading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLightDirection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLightAngle)).EndInit();
            this.ResumeLayout(false);
        }
		#endregion

    }
}
