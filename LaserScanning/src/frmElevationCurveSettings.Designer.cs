namespace LaserScanning
{
    partial class frmElevationCurveSettings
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
            this.grbEquidistance = new System.Windows.Forms.GroupBox();
            this.lblEquidistance = new System.Windows.Forms.Label();
            this.cmbEquidistance = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grbGeneralize = new System.Windows.Forms.GroupBox();
            this.lblOrdinata = new System.Windows.Forms.Label();
            this.cmbOrdinata = new System.Windows.Forms.ComboBox();
            this.ckbGeneralize = new System.Windows.Forms.CheckBox();
            this.grbCorrection = new System.Windows.Forms.GroupBox();
            this.ckbCorrectCurves = new System.Windows.Forms.CheckBox();
            this.lblMinGlapp = new System.Windows.Forms.Label();
            this.lblMinLengthCurve = new System.Windows.Forms.Label();
            this.cmbMinGlapp = new System.Windows.Forms.ComboBox();
            this.cmbMinCurveLength = new System.Windows.Forms.ComboBox();
            this.grbClean = new System.Windows.Forms.GroupBox();
            this.ckbClean = new System.Windows.Forms.CheckBox();
            this.grbEquidistance.SuspendLayout();
            this.grbGeneralize.SuspendLayout();
            this.grbCorrection.SuspendLayout();
            this.grbClean.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbEquidistance
            // 
            this.grbEquidistance.Controls.Add(this.lblEquidistance);
            this.grbEquidistance.Controls.Add(this.cmbEquidistance);
            this.grbEquidistance.Location = new System.Drawing.Point(8, 12);
            this.grbEquidistance.Name = "grbEquidistance";
            this.grbEquidistance.Size = new System.Drawing.Size(263, 52);
            this.grbEquidistance.TabIndex = 0;
            this.grbEquidistance.TabStop = false;
            this.grbEquidistance.Text = "Ekvidistans laserdata";
            // 
            // lblEquidistance
            // 
            this.lblEquidistance.AutoSize = true;
            this.lblEquidistance.Location = new System.Drawing.Point(6, 19);
            this.lblEquidistance.Name = "lblEquidistance";
            this.lblEquidistance.Size = new System.Drawing.Size(110, 13);
            this.lblEquidistance.TabIndex = 1;
            this.lblEquidistance.Text = "Ekvidistans laserdata:";
            // 
            // cmbEquidistance
            // 
            this.cmbEquidistance.FormattingEnabled = true;
            this.cmbEquidistance.Items.AddRange(new object[] {
            "0.10",
            "0.25",
            "0.50",
            "0.75",
            "1.00",
            "1.50",
            "2.00",
            "2.50",
            "3.00",
            "4.00",
            "5.00",
            "10.00"});
            this.cmbEquidistance.Location = new System.Drawing.Point(194, 16);
            this.cmbEquidistance.Name = "cmbEquidistance";
            this.cmbEquidistance.Size = new System.Drawing.Size(57, 21);
            this.cmbEquidistance.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(135, 297);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(65, 20);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(206, 296);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(61, 21);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Avbryt";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // grbGeneralize
            // 
            this.grbGeneralize.Controls.Add(this.lblOrdinata);
            this.grbGeneralize.Controls.Add(this.cmbOrdinata);
            this.grbGeneralize.Controls.Add(this.ckbGeneralize);
            this.grbGeneralize.Location = new System.Drawing.Point(8, 125);
            this.grbGeneralize.Name = "grbGeneralize";
            this.grbGeneralize.Size = new System.Drawing.Size(263, 55);
            this.grbGeneralize.TabIndex = 3;
            this.grbGeneralize.TabStop = false;
            this.grbGeneralize.Text = "Generalisera";
            // 
            // lblOrdinata
            // 
            this.lblOrdinata.AutoSize = true;
            this.lblOrdinata.Location = new System.Drawing.Point(139, 20);
            this.lblOrdinata.Name = "lblOrdinata";
            this.lblOrdinata.Size = new System.Drawing.Size(50, 13);
            this.lblOrdinata.TabIndex = 2;
            this.lblOrdinata.Text = "Ordinata:";
            // 
            // cmbOrdinata
            // 
            this.cmbOrdinata.FormattingEnabled = true;
            this.cmbOrdinata.Items.AddRange(new object[] {
            "0.0",
            "0.1",
            "0.2",
            "0.3",
            "0.4",
            "0.5",
            "0.6",
            "0.7",
            "0.8",
            "0.9",
            "1.0",
            "1.5",
            "2.0",
            "2.5"});
            this.cmbOrdinata.Location = new System.Drawing.Point(195, 17);
            this.cmbOrdinata.Name = "cmbOrdinata";
            this.cmbOrdinata.Size = new System.Drawing.Size(56, 21);
            this.cmbOrdinata.TabIndex = 2;
            this.cmbOrdinata.SelectedIndexChanged += new System.EventHandler(this.cmbOrdinata_SelectedIndexChanged);
            // 
            // ckbGeneralize
            // 
            this.ckbGeneralize.AutoSize = true;
            this.ckbGeneralize.Location = new System.Drawing.Point(6, 21);
            this.ckbGeneralize.Name = "ckbGeneralize";
            this.ckbGeneralize.Size = new System.Drawing.Size(85, 17);
            this.ckbGeneralize.TabIndex = 1;
            this.ckbGeneralize.Text = "Generalisera";
            this.ckbGeneralize.UseVisualStyleBackColor = true;
            this.ckbGeneralize.CheckedChanged += new System.EventHandler(this.ckbGeneralize_CheckedChanged);
            // 
            // grbCorrection
            // 
            this.grbCorrection.Controls.Add(this.ckbCorrectCurves);
            this.grbCorrection.Controls.Add(this.lblMinGlapp);
            this.grbCorrection.Controls.Add(this.lblMinLengthCurve);
            this.grbCorrection.Controls.Add(this.cmbMinGlapp);
            this.grbCorrection.Controls.Add(this.cmbMinCurveLength);
            this.grbCorrection.Location = new System.Drawing.Point(8, 186);
            this.grbCorrection.Name = "grbCorrection";
            this.grbCorrection.Size = new System.Drawing.Size(263, 97);
            this.grbCorrection.TabIndex = 4;
            this.grbCorrection.TabStop = false;
            this.grbCorrection.Text = "Rätta";
            // 
            // ckbCorrectCurves
            // 
            this.ckbCorrectCurves.AutoSize = true;
            this.ckbCorrectCurves.Location = new System.Drawing.Point(6, 19);
            this.ckbCorrectCurves.Name = "ckbCorrectCurves";
            this.ckbCorrectCurves.Size = new System.Drawing.Size(85, 17);
            this.ckbCorrectCurves.TabIndex = 3;
            this.ckbCorrectCurves.Text = "Rätta kurvor";
            this.ckbCorrectCurves.UseVisualStyleBackColor = true;
            this.ckbCorrectCurves.CheckedChanged += new System.EventHandler(this.ckbCorrectCurves_CheckedChanged);
            // 
            // lblMinGlapp
            // 
            this.lblMinGlapp.AutoSize = true;
            this.lblMinGlapp.Location = new System.Drawing.Point(6, 71);
            this.lblMinGlapp.Name = "lblMinGlapp";
            this.lblMinGlapp.Size = new System.Drawing.Size(152, 13);
            this.lblMinGlapp.TabIndex = 3;
            this.lblMinGlapp.Text = "Minsta glapp för att binda ihop:";
            // 
            // lblMinLengthCurve
            // 
            this.lblMinLengthCurve.AutoSize = true;
            this.lblMinLengthCurve.Location = new System.Drawing.Point(6, 47);
            this.lblMinLengthCurve.Name = "lblMinLengthCurve";
            this.lblMinLengthCurve.Size = new System.Drawing.Size(121, 13);
            this.lblMinLengthCurve.TabIndex = 2;
            this.lblMinLengthCurve.Text = "Minsta längd på kurvan:";
            // 
            // cmbMinGlapp
            // 
            this.cmbMinGlapp.FormattingEnabled = true;
            this.cmbMinGlapp.Items.AddRange(new object[] {
            "0.0",
            "0.1",
            "0.2",
            "0.3",
            "0.4",
            "0.5",
            "1.0",
            "1.5",
            "2.0",
            "3.0",
            "4.0",
            "5.0"});
            this.cmbMinGlapp.Location = new System.Drawing.Point(195, 68);
            this.cmbMinGlapp.Name = "cmbMinGlapp";
            this.cmbMinGlapp.Size = new System.Drawing.Size(56, 21);
            this.cmbMinGlapp.TabIndex = 5;
            this.cmbMinGlapp.SelectedIndexChanged += new System.EventHandler(this.cmbMinGlapp_SelectedIndexChanged);
            // 
            // cmbMinCurveLength
            // 
            this.cmbMinCurveLength.FormattingEnabled = true;
            this.cmbMinCurveLength.Items.AddRange(new object[] {
            "0.0",
            "0.1",
            "0.2",
            "0.3",
            "0.4",
            "0.5",
            "1.0",
            "1.5",
            "2.0",
            "3.0",
            "4.0",
            "5.0"});
            this.cmbMinCurveLength.Location = new System.Drawing.Point(195, 44);
            this.cmbMinCurveLength.Name = "cmbMinCurveLength";
            this.cmbMinCurveLength.Size = new System.Drawing.Size(56, 21);
            this.cmbMinCurveLength.TabIndex = 4;
            this.cmbMinCurveLength.SelectedIndexChanged += new System.EventHandler(this.cmbMinCurveLength_SelectedIndexChanged);
            // 
            // grbClean
            // 
            this.grbClean.Controls.Add(this.ckbClean);
            this.grbClean.Location = new System.Drawing.Point(8, 70);
            this.grbClean.Name = "grbClean";
            this.grbClean.Size = new System.Drawing.Size(263, 49);
            this.grbClean.TabIndex = 8;
            this.grbClean.TabStop = false;
            this.grbClean.Text = "Rensa";
            // 
            // ckbClean
            // 
            this.ckbClean.AutoSize = true;
            this.ckbClean.Location = new System.Drawing.Point(6, 19);
            this.ckbClean.Name = "ckbClean";
            this.ckbClean.Size = new System.Drawing.Size(101, 17);
            this.ckbClean.TabIndex = 0;
            this.ckbClean.Text = "Rensa dubletter";
            this.ckbClean.UseVisualStyleBackColor = true;
            // 
            // frmElevationCurveSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(279, 329);
            this.Controls.Add(this.grbClean);
            this.Controls.Add(this.grbCorrection);
            this.Controls.Add(this.grbGeneralize);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grbEquidistance);
            this.Name = "frmElevationCurveSettings";
            this.Text = "Inställningar höjdkurvor";
            this.grbEquidistance.ResumeLayout(false);
            this.grbEquidistance.PerformLayout();
            this.grbGeneralize.ResumeLayout(false);
            this.grbGeneralize.PerformLayout();
            this.grbCorrection.ResumeLayout(false);
            this.grbCorrection.PerformLayout();
            this.grbClean.ResumeLayout(false);
            this.grbClean.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grbEquidistance;
        private System.Windows.Forms.Label lblEquidistance;
        private System.Windows.Forms.ComboBox cmbEquidistance;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox grbGeneralize;
        private System.Windows.Forms.ComboBox cmbOrdinata;
        private System.Windows.Forms.CheckBox ckbGeneralize;
        private System.Windows.Forms.Label lblOrdinata;
        private System.Windows.Forms.GroupBox grbCorrection;
        private System.Windows.Forms.ComboBox cmbMinCurveLength;
        private System.Windows.Forms.ComboBox cmbMinGlapp;
        private System.Windows.Forms.Label lblMinLengthCurve;
        private System.Windows.Forms.Label lblMinGlapp;
        private System.Windows.Forms.CheckBox ckbCorrectCurves;
        private System.Windows.Forms.GroupBox grbClean;
        private System.Windows.Forms.CheckBox ckbClean;



    }
}
