namespace LaserScanning
{
    partial class frmIntensityImageSettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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

        private void InitializeComponent()
        {
            this.grbIntensityImage = new System.Windows.Forms.GroupBox();
            this.lblIntenceZero = new System.Windows.Forms.Label();
            this.lblIntenceMax = new System.Windows.Forms.Label();
            this.txbNoDataValue = new System.Windows.Forms.TextBox();
            this.lblGreyValueOnNoValueData = new System.Windows.Forms.Label();
            this.lblMaxIntensity = new System.Windows.Forms.Label();
            this.lblMinIntensity = new System.Windows.Forms.Label();
            this.cmbPixelSize = new System.Windows.Forms.ComboBox();
            this.lblPixelSize = new System.Windows.Forms.Label();
            this.lblGreyMax = new System.Windows.Forms.Label();
            this.lblGreyZero = new System.Windows.Forms.Label();
            this.lblDefaultGraphs = new System.Windows.Forms.Label();
            this.cmbDefaultGraphs = new System.Windows.Forms.ComboBox();
            this.txbC = new System.Windows.Forms.TextBox();
            this.txbB = new System.Windows.Forms.TextBox();
            this.txbA = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblIntence = new System.Windows.Forms.Label();
            this.lblGreyValue = new System.Windows.Forms.Label();
            this.lblIntensityEq = new System.Windows.Forms.Label();
            this.panIntenseEq = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grbIntensityImage.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbIntensityImage
            // 
            this.grbIntensityImage.Controls.Add(this.lblIntenceZero);
            this.grbIntensityImage.Controls.Add(this.lblIntenceMax);
            this.grbIntensityImage.Controls.Add(this.txbNoDataValue);
            this.grbIntensityImage.Controls.Add(this.lblGreyValueOnNoValueData);
            this.grbIntensityImage.Controls.Add(this.lblMaxIntensity);
            this.grbIntensityImage.Controls.Add(this.lblMinIntensity);
            this.grbIntensityImage.Controls.Add(this.cmbPixelSize);
            this.grbIntensityImage.Controls.Add(this.lblPixelSize);
            this.grbIntensityImage.Controls.Add(this.lblGreyMax);
            this.grbIntensityImage.Controls.Add(this.lblGreyZero);
            this.grbIntensityImage.Controls.Add(this.lblDefaultGraphs);
            this.grbIntensityImage.Controls.Add(this.cmbDefaultGraphs);
            this.grbIntensityImage.Controls.Add(this.txbC);
            this.grbIntensityImage.Controls.Add(this.txbB);
            this.grbIntensityImage.Controls.Add(this.txbA);
            this.grbIntensityImage.Controls.Add(this.label1);
            this.grbIntensityImage.Controls.Add(this.label3);
            this.grbIntensityImage.Controls.Add(this.label2);
            this.grbIntensityImage.Controls.Add(this.lblIntence);
            this.grbIntensityImage.Controls.Add(this.lblGreyValue);
            this.grbIntensityImage.Controls.Add(this.lblIntensityEq);
            this.grbIntensityImage.Controls.Add(this.panIntenseEq);
            this.grbIntensityImage.Location = new System.Drawing.Point(12, 12);
            this.grbIntensityImage.Name = "grbIntensityImage";
            this.grbIntensityImage.Size = new System.Drawing.Size(571, 301);
            this.grbIntensityImage.TabIndex = 4;
            this.grbIntensityImage.TabStop = false;
            this.grbIntensityImage.Text = "Intensitetbild";
            // 
            // lblIntenceZero
            // 
            this.lblIntenceZero.AutoSize = true;
            this.lblIntenceZero.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIntenceZero.Location = new System.Drawing.Point(293, 280);
            this.lblIntenceZero.Name = "lblIntenceZero";
            this.lblIntenceZero.Size = new System.Drawing.Size(14, 13);
            this.lblIntenceZero.TabIndex = 84;
            this.lblIntenceZero.Text = "0";
            // 
            // lblIntenceMax
            // 
            this.lblIntenceMax.AutoSize = true;
            this.lblIntenceMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIntenceMax.Location = new System.Drawing.Point(526, 280);
            this.lblIntenceMax.Name = "lblIntenceMax";
            this.lblIntenceMax.Size = new System.Drawing.Size(28, 13);
            this.lblIntenceMax.TabIndex = 83;
            this.lblIntenceMax.Text = "255";
            // 
            // txbNoDataValue
            // 
            this.txbNoDataValue.Location = new System.Drawing.Point(113, 161);
            this.txbNoDataValue.Name = "txbNoDataValue";
            this.txbNoDataValue.Size = new System.Drawing.Size(46, 20);
            this.txbNoDataValue.TabIndex = 5;
            this.txbNoDataValue.TextChanged += new System.EventHandler(this.txbNoDataValue_TextChanged);
            // 
            // lblGreyValueOnNoValueData
            // 
            this.lblGreyValueOnNoValueData.AutoSize = true;
            this.lblGreyValueOnNoValueData.Location = new System.Drawing.Point(8, 164);
            this.lblGreyValueOnNoValueData.Name = "lblGreyValueOnNoValueData";
            this.lblGreyValueOnNoValueData.Size = new System.Drawing.Size(99, 13);
            this.lblGreyValueOnNoValueData.TabIndex = 82;
            this.lblGreyValueOnNoValueData.Text = "\"NoData\" gråvärde";
            // 
            // lblMaxIntensity
            // 
            this.lblMaxIntensity.AutoSize = true;
            this.lblMaxIntensity.Location = new System.Drawing.Point(6, 224);
            this.lblMaxIntensity.Name = "lblMaxIntensity";
            this.lblMaxIntensity.Size = new System.Drawing.Size(0, 13);
            this.lblMaxIntensity.TabIndex = 81;
            // 
            // lblMinIntensity
            // 
            this.lblMinIntensity.AutoSize = true;
            this.lblMinIntensity.Location = new System.Drawing.Point(6, 198);
            this.lblMinIntensity.Name = "lblMinIntensity";
            this.lblMinIntensity.Size = new System.Drawing.Size(0, 13);
            this.lblMinIntensity.TabIndex = 80;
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
            this.cmbPixelSize.TabIndex = 0;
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
            // lblGreyMax
            // 
            this.lblGreyMax.AutoSize = true;
            this.lblGreyMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGreyMax.Location = new System.Drawing.Point(228, 21);
            this.lblGreyMax.Name = "lblGreyMax";
            this.lblGreyMax.Size = new System.Drawing.Size(54, 13);
            this.lblGreyMax.TabIndex = 24;
            this.lblGreyMax.Text = "255 (vit)";
            // 
            // lblGreyZero
            // 
            this.lblGreyZero.AutoSize = true;
            this.lblGreyZero.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGreyZero.Location = new System.Drawing.Point(233, 264);
            this.lblGreyZero.Name = "lblGreyZero";
            this.lblGreyZero.Size = new System.Drawing.Size(54, 13);
            this.lblGreyZero.TabIndex = 23;
            this.lblGreyZero.Text = "0 (svart)";
            // 
            // lblDefaultGraphs
            // 
            this.lblDefaultGraphs.AutoSize = true;
            this.lblDefaultGraphs.Location = new System.Drawing.Point(8, 110);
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
            this.cmbDefaultGraphs.Location = new System.Drawing.Point(99, 107);
            this.cmbDefaultGraphs.Name = "cmbDefaultGraphs";
            this.cmbDefaultGraphs.Size = new System.Drawing.Size(121, 21);
            this.cmbDefaultGraphs.TabIndex = 4;
            this.cmbDefaultGraphs.SelectedIndexChanged += new System.EventHandler(this.cmbDefaultGraphs_SelectedIndexChanged);
            // 
            // txbC
            // 
            this.txbC.Location = new System.Drawing.Point(174, 72);
            this.txbC.Name = "txbC";
            this.txbC.Size = new System.Drawing.Size(46, 20);
            this.txbC.TabIndex = 3;
            this.txbC.TextChanged += new System.EventHandler(this.txbC_TextChanged);
            // 
            // txbB
            // 
            this.txbB.Location = new System.Drawing.Point(99, 72);
            this.txbB.Name = "txbB";
            this.txbB.Size = new System.Drawing.Size(46, 20);
            this.txbB.TabIndex = 2;
            this.txbB.TextChanged += new System.EventHandler(this.txbB_TextChanged);
            // 
            // txbA
            // 
            this.txbA.Location = new System.Drawing.Point(24, 72);
            this.txbA.Name = "txbA";
            this.txbA.Size = new System.Drawing.Size(46, 20);
            this.txbA.TabIndex = 1;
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
            // lblIntence
            // 
            this.lblIntence.AutoSize = true;
            this.lblIntence.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIntence.Location = new System.Drawing.Point(400, 280);
            this.lblIntence.Name = "lblIntence";
            this.lblIntence.Size = new System.Drawing.Size(60, 13);
            this.lblIntence.TabIndex = 10;
            this.lblIntence.Text = "Intensitet";
            // 
            // lblGreyValue
            // 
            this.lblGreyValue.AutoSize = true;
            this.lblGreyValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGreyValue.Location = new System.Drawing.Point(228, 150);
            this.lblGreyValue.Name = "lblGreyValue";
            this.lblGreyValue.Size = new System.Drawing.Size(59, 13);
            this.lblGreyValue.TabIndex = 9;
            this.lblGreyValue.Text = "Gråvärde";
            // 
            // lblIntensityEq
            // 
            this.lblIntensityEq.AutoSize = true;
            this.lblIntensityEq.Location = new System.Drawing.Point(6, 51);
            this.lblIntensityEq.Name = "lblIntensityEq";
            this.lblIntensityEq.Size = new System.Drawing.Size(198, 13);
            this.lblIntensityEq.TabIndex = 7;
            this.lblIntensityEq.Text = "Intensitetekvation (y =  A * x² + B * x + C)";
            // 
            // panIntenseEq
            // 
            this.panIntenseEq.Location = new System.Drawing.Point(298, 21);
            this.panIntenseEq.Name = "panIntenseEq";
            this.panIntenseEq.Size = new System.Drawing.Size(256, 256);
            this.panIntenseEq.TabIndex = 6;
            this.panIntenseEq.Paint += new System.Windows.Forms.PaintEventHandler(this.panSlopeEq_Paint);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(436, 324);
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
            this.btnCancel.Location = new System.Drawing.Point(504, 324);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(62, 20);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Avbryt";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmIntensityImageSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 354);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grbIntensityImage);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmIntensityImageSettings";
            this.Text = "Inställningar intensitetbild";
            this.grbIntensityImage.ResumeLayout(false);
            this.grbIntensityImage.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grbIntensityImage;
        private System.Windows.Forms.Label lblGreyMax;
        private System.Windows.Forms.Label lblGreyZero;
        private System.Windows.Forms.Label lblDefaultGraphs;
        private System.Windows.Forms.ComboBox cmbDefaultGraphs;
        private System.Windows.Forms.TextBox txbC;
        private System.Windows.Forms.TextBox txbB;
        private System.Windows.Forms.TextBox txbA;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblIntence;
        private System.Windows.Forms.Label lblGreyValue;
        private System.Windows.Forms.Label lblIntensityEq;
        private System.Windows.Forms.Panel panIntenseEq;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ComboBox cmbPixelSize;
        private System.Windows.Forms.Label lblPixelSize;
        private System.Windows.Forms.Label lblMaxIntensity;
        private System.Windows.Forms.Label lblMinIntensity;
        private System.Windows.Forms.Label lblGreyValueOnNoValueData;
        private System.Windows.Forms.TextBox txbNoDataValue;
        private System.Windows.Forms.Label lblIntenceZero;
        private System.Windows.Forms.Label lblIntenceMax;
    }
}
