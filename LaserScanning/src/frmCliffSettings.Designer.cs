namespace LaserScanning
{
    partial class frmCliffSettings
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
            this.grbCliffSettings = new System.Windows.Forms.GroupBox();
            this.cmbMinLength = new System.Windows.Forms.ComboBox();
            this.cmbMinHeight = new System.Windows.Forms.ComboBox();
            this.numMinGRID = new System.Windows.Forms.NumericUpDown();
            this.numMinAngle = new System.Windows.Forms.NumericUpDown();
            this.lblMaxGRID = new System.Windows.Forms.Label();
            this.lblMinLength = new System.Windows.Forms.Label();
            this.lblMinHeight = new System.Windows.Forms.Label();
            this.lblMinAngle = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grbCliffSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMinGRID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinAngle)).BeginInit();
            this.SuspendLayout();
            // 
            // grbCliffSettings
            // 
            this.grbCliffSettings.Controls.Add(this.cmbMinLength);
            this.grbCliffSettings.Controls.Add(this.cmbMinHeight);
            this.grbCliffSettings.Controls.Add(this.numMinGRID);
            this.grbCliffSettings.Controls.Add(this.numMinAngle);
            this.grbCliffSettings.Controls.Add(this.lblMaxGRID);
            this.grbCliffSettings.Controls.Add(this.lblMinLength);
            this.grbCliffSettings.Controls.Add(this.lblMinHeight);
            this.grbCliffSettings.Controls.Add(this.lblMinAngle);
            this.grbCliffSettings.Location = new System.Drawing.Point(8, 11);
            this.grbCliffSettings.Name = "grbCliffSettings";
            this.grbCliffSettings.Size = new System.Drawing.Size(328, 167);
            this.grbCliffSettings.TabIndex = 0;
            this.grbCliffSettings.TabStop = false;
            this.grbCliffSettings.Text = "Inställningar för branter";
            // 
            // cmbMinLength
            // 
            this.cmbMinLength.FormattingEnabled = true;
            this.cmbMinLength.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.cmbMinLength.Location = new System.Drawing.Point(91, 93);
            this.cmbMinLength.Name = "cmbMinLength";
            this.cmbMinLength.Size = new System.Drawing.Size(65, 21);
            this.cmbMinLength.TabIndex = 9;
            // 
            // cmbMinHeight
            // 
            this.cmbMinHeight.FormattingEnabled = true;
            this.cmbMinHeight.Items.AddRange(new object[] {
            "0.0",
            "0.5",
            "1.0",
            "1.5",
            "2.0",
            "2.5",
            "3.0",
            "3.5",
            "4.0",
            "4.5",
            "5.0"});
            this.cmbMinHeight.Location = new System.Drawing.Point(91, 61);
            this.cmbMinHeight.Name = "cmbMinHeight";
            this.cmbMinHeight.Size = new System.Drawing.Size(65, 21);
            this.cmbMinHeight.TabIndex = 8;
            // 
            // numMinGRID
            // 
            this.numMinGRID.Location = new System.Drawing.Point(253, 129);
            this.numMinGRID.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMinGRID.Name = "numMinGRID";
            this.numMinGRID.Size = new System.Drawing.Size(56, 20);
            this.numMinGRID.TabIndex = 7;
            this.numMinGRID.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numMinAngle
            // 
            this.numMinAngle.Location = new System.Drawing.Point(91, 30);
            this.numMinAngle.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.numMinAngle.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMinAngle.Name = "numMinAngle";
            this.numMinAngle.Size = new System.Drawing.Size(61, 20);
            this.numMinAngle.TabIndex = 4;
            this.numMinAngle.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblMaxGRID
            // 
            this.lblMaxGRID.AutoSize = true;
            this.lblMaxGRID.Location = new System.Drawing.Point(12, 131);
            this.lblMaxGRID.Name = "lblMaxGRID";
            this.lblMaxGRID.Size = new System.Drawing.Size(235, 13);
            this.lblMaxGRID.TabIndex = 3;
            this.lblMaxGRID.Text = "Max avstånd för att binda ihop brant (GRID cell):";
            // 
            // lblMinLength
            // 
            this.lblMinLength.AutoSize = true;
            this.lblMinLength.Location = new System.Drawing.Point(12, 96);
            this.lblMinLength.Name = "lblMinLength";
            this.lblMinLength.Size = new System.Drawing.Size(56, 13);
            this.lblMinLength.TabIndex = 2;
            this.lblMinLength.Text = "Min längd:";
            // 
            // lblMinHeight
            // 
            this.lblMinHeight.AutoSize = true;
            this.lblMinHeight.Location = new System.Drawing.Point(12, 64);
            this.lblMinHeight.Name = "lblMinHeight";
            this.lblMinHeight.Size = new System.Drawing.Size(50, 13);
            this.lblMinHeight.TabIndex = 1;
            this.lblMinHeight.Text = "Min höjd:";
            // 
            // lblMinAngle
            // 
            this.lblMinAngle.AutoSize = true;
            this.lblMinAngle.Location = new System.Drawing.Point(12, 32);
            this.lblMinAngle.Name = "lblMinAngle";
            this.lblMinAngle.Size = new System.Drawing.Size(61, 13);
            this.lblMinAngle.TabIndex = 0;
            this.lblMinAngle.Text = "Min lutning:";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(161, 184);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(242, 184);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Avbryt";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmCliffSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(346, 219);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grbCliffSettings);
            this.Name = "frmCliffSettings";
            this.Text = "Inställningar branter";
            this.grbCliffSettings.ResumeLayout(false);
            this.grbCliffSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMinGRID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinAngle)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grbCliffSettings;
        private System.Windows.Forms.Label lblMaxGRID;
        private System.Windows.Forms.Label lblMinLength;
        private System.Windows.Forms.Label lblMinHeight;
        private System.Windows.Forms.Label lblMinAngle;
        private System.Windows.Forms.NumericUpDown numMinGRID;
        private System.Windows.Forms.NumericUpDown numMinAngle;
        private System.Windows.Forms.ComboBox cmbMinLength;
        private System.Windows.Forms.ComboBox cmbMinHeight;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
