namespace LaserScanning
{
    partial class frmLaserDataIntensityDistribution
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.grbIntensityDistribution = new System.Windows.Forms.GroupBox();
            this.lblNumber = new System.Windows.Forms.Label();
            this.lblIntensity = new System.Windows.Forms.Label();
            this.lblIntensityMean = new System.Windows.Forms.Label();
            this.lblNumberOfValues = new System.Windows.Forms.Label();
            this.pnlIntensityDistribution = new System.Windows.Forms.Panel();
            this.lblIntensityMin = new System.Windows.Forms.Label();
            this.lblIntensityMax = new System.Windows.Forms.Label();
            this.grbIntensityDistribution.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(330, 315);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // grbIntensityDistribution
            // 
            this.grbIntensityDistribution.Controls.Add(this.lblNumber);
            this.grbIntensityDistribution.Controls.Add(this.lblIntensity);
            this.grbIntensityDistribution.Controls.Add(this.lblIntensityMean);
            this.grbIntensityDistribution.Controls.Add(this.lblNumberOfValues);
            this.grbIntensityDistribution.Controls.Add(this.pnlIntensityDistribution);
            this.grbIntensityDistribution.Controls.Add(this.lblIntensityMin);
            this.grbIntensityDistribution.Controls.Add(this.lblIntensityMax);
            this.grbIntensityDistribution.Location = new System.Drawing.Point(13, 12);
            this.grbIntensityDistribution.Name = "grbIntensityDistribution";
            this.grbIntensityDistribution.Size = new System.Drawing.Size(398, 296);
            this.grbIntensityDistribution.TabIndex = 4;
            this.grbIntensityDistribution.TabStop = false;
            this.grbIntensityDistribution.Text = "Intensitet fördelning";
            // 
            // lblNumber
            // 
            this.lblNumber.Location = new System.Drawing.Point(15, 169);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.AutoSize = true;
            this.lblNumber.Size = new System.Drawing.Size(31, 13);
            this.lblNumber.TabIndex = 12;
            this.lblNumber.Text = "Antal";
            // 
            // lblIntensity
            // 
            this.lblIntensity.Location = new System.Drawing.Point(133, 265);
            this.lblIntensity.Name = "lblIntensity";
            this.lblIntensity.AutoSize = true;
            this.lblIntensity.Size = new System.Drawing.Size(50, 13);
            this.lblIntensity.TabIndex = 11;
            this.lblIntensity.Text = "Intensitet";
            // 
            // lblIntensityMean
            // 
            this.lblIntensityMean.AutoSize = true;
            this.lblIntensityMean.Location = new System.Drawing.Point(213, 265);
            this.lblIntensityMean.Name = "lblIntensityMean";
            this.lblIntensityMean.Size = new System.Drawing.Size(0, 13);
            this.lblIntensityMean.TabIndex = 10;
            // 
            // lblNumberOfValues
            // 
            this.lblNumberOfValues.AutoSize = true;
            this.lblNumberOfValues.Location = new System.Drawing.Point(25, 19);
            this.lblNumberOfValues.Name = "lblNumberOfValues";
            this.lblNumberOfValues.Size = new System.Drawing.Size(0, 13);
            this.lblNumberOfValues.TabIndex = 9;
            // 
            // pnlIntensityDistribution
            // 
            this.pnlIntensityDistribution.Location = new System.Drawing.Point(66, 19);
            this.pnlIntensityDistribution.Name = "pnlIntensityDistribution";
            this.pnlIntensityDistribution.Size = new System.Drawing.Size(316, 240);
            this.pnlIntensityDistribution.TabIndex = 8;
            this.pnlIntensityDistribution.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlIntensityDistribution_Paint);
            // 
            // lblIntensityMin
            // 
            this.lblIntensityMin.AutoSize = true;
            this.lblIntensityMin.Location = new System.Drawing.Point(60, 265);
            this.lblIntensityMin.Name = "lblIntensityMin";
            this.lblIntensityMin.Size = new System.Drawing.Size(0, 13);
            this.lblIntensityMin.TabIndex = 7;
            // 
            // lblIntensityMax
            // 
            this.lblIntensityMax.AutoSize = true;
            this.lblIntensityMax.Location = new System.Drawing.Point(365, 265);
            this.lblIntensityMax.Name = "lblIntensityMax";
            this.lblIntensityMax.Size = new System.Drawing.Size(0, 13);
            this.lblIntensityMax.TabIndex = 6;
            // 
            // frmLaserDataIntensityDistribution
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(423, 350);
            this.Controls.Add(this.grbIntensityDistribution);
            this.Controls.Add(this.btnOK);
            this.Name = "frmLaserDataIntensityDistribution";
            this.Text = "Laserdata intensitet fördelning";
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.grbIntensityDistribution.ResumeLayout(false);
            this.grbIntensityDistribution.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox grbIntensityDistribution;
        private System.Windows.Forms.Panel pnlIntensityDistribution;
        private System.Windows.Forms.Label lblIntensityMin;
        private System.Windows.Forms.Label lblIntensityMax;
        private System.Windows.Forms.Label lblIntensityMean;
        private System.Windows.Forms.Label lblNumberOfValues;
        private System.Windows.Forms.Label lblNumber;
        private System.Windows.Forms.Label lblIntensity;
    }
}
