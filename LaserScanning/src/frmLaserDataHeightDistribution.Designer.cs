namespace LaserScanning
{
    partial class frmLaserDataHeightDistribution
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
            this.grbHeightDistribution = new System.Windows.Forms.GroupBox();
            this.lblHeight = new System.Windows.Forms.Label();
            this.lblNumber = new System.Windows.Forms.Label();
            this.lblHeightMean = new System.Windows.Forms.Label();
            this.lblNumberMax = new System.Windows.Forms.Label();
            this.pnlHeightDistribution = new System.Windows.Forms.Panel();
            this.lblHeigtMin = new System.Windows.Forms.Label();
            this.lblHeightMax = new System.Windows.Forms.Label();
            this.grbHeightDistribution.SuspendLayout();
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
            // grbHeightDistribution
            // 
            this.grbHeightDistribution.Controls.Add(this.lblHeight);
            this.grbHeightDistribution.Controls.Add(this.lblNumber);
            this.grbHeightDistribution.Controls.Add(this.lblHeightMean);
            this.grbHeightDistribution.Controls.Add(this.lblNumberMax);
            this.grbHeightDistribution.Controls.Add(this.pnlHeightDistribution);
            this.grbHeightDistribution.Controls.Add(this.lblHeigtMin);
            this.grbHeightDistribution.Controls.Add(this.lblHeightMax);
            this.grbHeightDistribution.Location = new System.Drawing.Point(13, 12);
            this.grbHeightDistribution.Name = "grbHeightDistribution";
            this.grbHeightDistribution.Size = new System.Drawing.Size(398, 296);
            this.grbHeightDistribution.TabIndex = 4;
            this.grbHeightDistribution.TabStop = false;
            this.grbHeightDistribution.Text = "Höjdfördelning";
            // 
            // lblHeight
            // 
            this.lblHeight.Location = new System.Drawing.Point(133, 265);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.AutoSize = true;
            this.lblHeight.Size = new System.Drawing.Size(29, 13);
            this.lblHeight.TabIndex = 11;
            this.lblHeight.Text = "Höjd";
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
            // lblHeightMean
            // 
            this.lblHeightMean.AutoSize = true;
            this.lblHeightMean.Location = new System.Drawing.Point(213, 265);
            this.lblHeightMean.Name = "lblHeightMean";
            this.lblHeightMean.Size = new System.Drawing.Size(0, 13);
            this.lblHeightMean.TabIndex = 10;
            // 
            // lblNumberMax
            // 
            this.lblNumberMax.AutoSize = true;
            this.lblNumberMax.Location = new System.Drawing.Point(25, 19);
            this.lblNumberMax.Name = "lblNumberMax";
            this.lblNumberMax.Size = new System.Drawing.Size(0, 13);
            this.lblNumberMax.TabIndex = 9;
            // 
            // pnlHeightDistribution
            // 
            this.pnlHeightDistribution.Location = new System.Drawing.Point(66, 19);
            this.pnlHeightDistribution.Name = "pnlHeightDistribution";
            this.pnlHeightDistribution.Size = new System.Drawing.Size(316, 240);
            this.pnlHeightDistribution.TabIndex = 8;
            this.pnlHeightDistribution.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlHeightDistribution_Paint);
            // 
            // lblHeigtMin
            // 
            this.lblHeigtMin.AutoSize = true;
            this.lblHeigtMin.Location = new System.Drawing.Point(60, 265);
            this.lblHeigtMin.Name = "lblHeigtMin";
            this.lblHeigtMin.Size = new System.Drawing.Size(0, 13);
            this.lblHeigtMin.TabIndex = 7;
            // 
            // lblHeightMax
            // 
            this.lblHeightMax.AutoSize = true;
            this.lblHeightMax.Location = new System.Drawing.Point(365, 265);
            this.lblHeightMax.Name = "lblHeightMax";
            this.lblHeightMax.Size = new System.Drawing.Size(0, 13);
            this.lblHeightMax.TabIndex = 6;
            // 
            // frmLaserDataHeightDistribution
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(423, 350);
            this.Controls.Add(this.grbHeightDistribution);
            this.Controls.Add(this.btnOK);
            this.Name = "frmLaserDataHeightDistribution";
            this.Text = "Laserdata höjd fördelning";
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.grbHeightDistribution.ResumeLayout(false);
            this.grbHeightDistribution.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox grbHeightDistribution;
        private System.Windows.Forms.Panel pnlHeightDistribution;
        private System.Windows.Forms.Label lblHeigtMin;
        private System.Windows.Forms.Label lblHeightMax;
        private System.Windows.Forms.Label lblHeightMean;
        private System.Windows.Forms.Label lblNumberMax;
        private System.Windows.Forms.Label lblNumber;
        private System.Windows.Forms.Label lblHeight;
    }
}
