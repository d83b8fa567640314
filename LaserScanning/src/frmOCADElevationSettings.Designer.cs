namespace LaserScanning
{
    partial class frmOCADElevationSettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.grbElevation = new System.Windows.Forms.GroupBox();
            this.cmbMainCode = new System.Windows.Forms.ComboBox();
            this.cmbHelpCurve9 = new System.Windows.Forms.ComboBox();
            this.cmbHelpCurve8 = new System.Windows.Forms.ComboBox();
            this.cmbHelpCurve7 = new System.Windows.Forms.ComboBox();
            this.cmbHelpCurve6 = new System.Windows.Forms.ComboBox();
            this.cmbHelpCurve5 = new System.Windows.Forms.ComboBox();
            this.cmbHelpCurve4 = new System.Windows.Forms.ComboBox();
            this.cmbHelpCurve3 = new System.Windows.Forms.ComboBox();
            this.cmbHelpCurve2 = new System.Windows.Forms.ComboBox();
            this.cmbHelpCurve1 = new System.Windows.Forms.ComboBox();
            this.lblHelp9OCADCode = new System.Windows.Forms.Label();
            this.lblHelp8OCADCode = new System.Windows.Forms.Label();
            this.lblHelp7OCADCode = new System.Windows.Forms.Label();
            this.lblHelp6OCADCode = new System.Windows.Forms.Label();
            this.pnlCurves = new System.Windows.Forms.Panel();
            this.pnlOCADCode = new System.Windows.Forms.Panel();
            this.lblHelp5OCADCode = new System.Windows.Forms.Label();
            this.lblHelp4OCADCode = new System.Windows.Forms.Label();
            this.lblHelp3OCADCode = new System.Windows.Forms.Label();
            this.lblHelp2OCADCode = new System.Windows.Forms.Label();
            this.lblHelp1OCADCode = new System.Windows.Forms.Label();
            this.lblStandardEq = new System.Windows.Forms.Label();
            this.cmbMainEquid = new System.Windows.Forms.ComboBox();
            this.lblStandardOCADCode = new System.Windows.Forms.Label();
            this.cmbLaserDataEquid = new System.Windows.Forms.ComboBox();
            this.lblLaserdataEq = new System.Windows.Forms.Label();
            this.grbElevation.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point( 326, 358 );
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size( 82, 25 );
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler( this.btnOK_Click );
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point( 414, 358 );
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size( 82, 25 );
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Avbryt";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler( this.btnCancel_Click );
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // grbElevation
            // 
            this.grbElevation.Controls.Add( this.cmbMainCode );
            this.grbElevation.Controls.Add( this.cmbHelpCurve9 );
            this.grbElevation.Controls.Add( this.cmbHelpCurve8 );
            this.grbElevation.Controls.Add( this.cmbHelpCurve7 );
            this.grbElevation.Controls.Add( this.cmbHelpCurve6 );
            this.grbElevation.Controls.Add( this.cmbHelpCurve5 );
            this.grbElevation.Controls.Add( this.cmbHelpCurve4 );
            this.grbElevation.Controls.Add( this.cmbHelpCurve3 );
            this.grbElevation.Controls.Add( this.cmbHelpCurve2 );
            this.grbElevation.Controls.Add( this.cmbHelpCurve1 );
            this.grbElevation.Controls.Add( this.lblHelp9OCADCode );
            this.grbElevation.Controls.Add( this.lblHelp8OCADCode );
            this.grbElevation.Controls.Add( this.lblHelp7OCADCode );
            this.grbElevation.Controls.Add( this.lblHelp6OCADCode );
            this.grbElevation.Controls.Add( this.pnlCurves );
            this.grbElevation.Controls.Add( this.pnlOCADCode );
            this.grbElevation.Controls.Add( this.lblHelp5OCADCode );
            this.grbElevation.Controls.Add( this.lblHelp4OCADCode );
            this.grbElevation.Controls.Add( this.lblHelp3OCADCode );
            this.grbElevation.Controls.Add( this.lblHelp2OCADCode );
            this.grbElevation.Controls.Add( this.lblHelp1OCADCode );
            this.grbElevation.Controls.Add( this.lblStandardEq );
            this.grbElevation.Controls.Add( this.cmbMainEquid );
            this.grbElevation.Controls.Add( this.lblStandardOCADCode );
            this.grbElevation.Controls.Add( this.cmbLaserDataEquid );
            this.grbElevation.Controls.Add( this.lblLaserdataEq );
            this.grbElevation.Location = new System.Drawing.Point( 11, 12 );
            this.grbElevation.Name = "grbElevation";
            this.grbElevation.Size = new System.Drawing.Size( 486, 340 );
            this.grbElevation.TabIndex = 0;
            this.grbElevation.TabStop = false;
            this.grbElevation.Text = "OCAD kod höjdkurvor";
            // 
            // cmbMainCode
            // 
            this.cmbMainCode.FormattingEnabled = true;
            this.cmbMainCode.Location = new System.Drawing.Point( 156, 45 );
            this.cmbMainCode.Name = "cmbMainCode";
            this.cmbMainCode.Size = new System.Drawing.Size( 77, 21 );
            this.cmbMainCode.TabIndex = 2;
            this.cmbMainCode.SelectedIndexChanged += new System.EventHandler( this.cmbMainCode_SelectedIndexChanged );
            // 
            // cmbHelpCurve9
            // 
            this.cmbHelpCurve9.FormattingEnabled = true;
            this.cmbHelpCurve9.Location = new System.Drawing.Point( 156, 307 );
            this.cmbHelpCurve9.Name = "cmbHelpCurve9";
            this.cmbHelpCurve9.Size = new System.Drawing.Size( 77, 21 );
            this.cmbHelpCurve9.TabIndex = 12;
            this.cmbHelpCurve9.SelectedIndexChanged += new System.EventHandler( this.cmbHelpCurve9_SelectedIndexChanged );
            // 
            // cmbHelpCurve8
            // 
            this.cmbHelpCurve8.FormattingEnabled = true;
            this.cmbHelpCurve8.Location = new System.Drawing.Point( 156, 281 );
            this.cmbHelpCurve8.Name = "cmbHelpCurve8";
            this.cmbHelpCurve8.Size = new System.Drawing.Size( 77, 21 );
            this.cmbHelpCurve8.TabIndex = 11;
            this.cmbHelpCurve8.SelectedIndexChanged += new System.EventHandler( this.cmbHelpCurve8_SelectedIndexChanged );
            // 
            // cmbHelpCurve7
            // 
            this.cmbHelpCurve7.FormattingEnabled = true;
            this.cmbHelpCurve7.Location = new System.Drawing.Point( 156, 255 );
            this.cmbHelpCurve7.Name = "cmbHelpCurve7";
            this.cmbHelpCurve7.Size = new System.Drawing.Size( 77, 21 );
            this.cmbHelpCurve7.TabIndex = 10;
            this.cmbHelpCurve7.SelectedIndexChanged += new System.EventHandler( this.cmbHelpCurve7_SelectedIndexChanged );
            // 
            // cmbHelpCurve6
            // 
            this.cmbHelpCurve6.FormattingEnabled = true;
            this.cmbHelpCurve6.Location = new System.Drawing.Point( 156, 229 );
            this.cmbHelpCurve6.Name = "cmbHelpCurve6";
            this.cmbHelpCurve6.Size = new System.Drawing.Size( 77, 21 );
            this.cmbHelpCurve6.TabIndex = 9;
            this.cmbHelpCurve6.SelectedIndexChanged += new System.EventHandler( this.cmbHelpCurve6_SelectedIndexChanged );
            // 
            // cmbHelpCurve5
            // 
            this.cmbHelpCurve5.FormattingEnabled = true;
            this.cmbHelpCurve5.Location = new System.Drawing.Point( 156, 203 );
            this.cmbHelpCurve5.Name = "cmbHelpCurve5";
            this.cmbHelpCurve5.Size = new System.Drawing.Size( 77, 21 );
            this.cmbHelpCurve5.TabIndex = 8;
            this.cmbHelpCurve5.SelectedIndexChanged += new System.EventHandler( this.cmbHelpCurve5_SelectedIndexChanged );
            // 
            // cmbHelpCurve4
            // 
            this.cmbHelpCurve4.FormattingEnabled = true;
            this.cmbHelpCurve4.Location = new System.Drawing.Point( 156, 177 );
            this.cmbHelpCurve4.Name = "cmbHelpCurve4";
            this.cmbHelpCurve4.Size = new System.Drawing.Size( 77, 21 );
            this.cmbHelpCurve4.TabIndex = 7;
            this.cmbHelpCurve4.SelectedIndexChanged += new System.EventHandler( this.cmbHelpCurve4_SelectedIndexChanged );
            // 
            // cmbHelpCurve3
            // 
            this.cmbHelpCurve3.FormattingEnabled = true;
            this.cmbHelpCurve3.Location = new System.Drawing.Point( 156, 151 );
            this.cmbHelpCurve3.Name = "cmbHelpCurve3";
            this.cmbHelpCurve3.Size = new System.Drawing.Size( 77, 21 );
            this.cmbHelpCurve3.TabIndex = 6;
            this.cmbHelpCurve3.SelectedIndexChanged += new System.EventHandler( this.cmbHelpCurve3_SelectedIndexChanged );
            // 
            // cmbHelpCurve2
            // 
            this.cmbHelpCurve2.FormattingEnabled = true;
            this.cmbHelpCurve2.Location = new System.Drawing.Point( 156, 125 );
            this.cmbHelpCurve2.Name = "cmbHelpCurve2";
            this.cmbHelpCurve2.Size = new System.Drawing.Size( 77, 21 );
            this.cmbHelpCurve2.TabIndex = 5;
            this.cmbHelpCurve2.SelectedIndexChanged += new System.EventHandler( this.cmbHelpCurve2_SelectedIndexChanged );
            // 
            // cmbHelpCurve1
            // 
            this.cmbHelpCurve1.FormattingEnabled = true;
            this.cmbHelpCurve1.Location = new System.Drawing.Point( 156, 99 );
            this.cmbHelpCurve1.Name = "cmbHelpCurve1";
            this.cmbHelpCurve1.Size = new System.Drawing.Size( 77, 21 );
            this.cmbHelpCurve1.TabIndex = 4;
            this.cmbHelpCurve1.SelectedIndexChanged += new System.EventHandler( this.cmbHelpCurve1_SelectedIndexChanged );
            // 
            // lblHelp9OCADCode
            // 
            this.lblHelp9OCADCode.AutoSize = true;
            this.lblHelp9OCADCode.Location = new System.Drawing.Point( 14, 310 );
            this.lblHelp9OCADCode.Name = "lblHelp9OCADCode";
            this.lblHelp9OCADCode.Size = new System.Drawing.Size( 136, 13 );
            this.lblHelp9OCADCode.TabIndex = 23;
            this.lblHelp9OCADCode.Text = "Hjälpkurva nr:9 OCAD kod:";
            // 
            // lblHelp8OCADCode
            // 
            this.lblHelp8OCADCode.AutoSize = true;
            this.lblHelp8OCADCode.Location = new System.Drawing.Point( 14, 284 );
            this.lblHelp8OCADCode.Name = "lblHelp8OCADCode";
            this.lblHelp8OCADCode.Size = new System.Drawing.Size( 136, 13 );
            this.lblHelp8OCADCode.TabIndex = 22;
            this.lblHelp8OCADCode.Text = "Hjälpkurva nr:8 OCAD kod:";
            // 
            // lblHelp7OCADCode
            // 
            this.lblHelp7OCADCode.AutoSize = true;
            this.lblHelp7OCADCode.Location = new System.Drawing.Point( 14, 258 );
            this.lblHelp7OCADCode.Name = "lblHelp7OCADCode";
            this.lblHelp7OCADCode.Size = new System.Drawing.Size( 136, 13 );
            this.lblHelp7OCADCode.TabIndex = 21;
            this.lblHelp7OCADCode.Text = "Hjälpkurva nr:7 OCAD kod:";
            // 
            // lblHelp6OCADCode
            // 
            this.lblHelp6OCADCode.AutoSize = true;
            this.lblHelp6OCADCode.Location = new System.Drawing.Point( 14, 232 );
            this.lblHelp6OCADCode.Name = "lblHelp6OCADCode";
            this.lblHelp6OCADCode.Size = new System.Drawing.Size( 136, 13 );
            this.lblHelp6OCADCode.TabIndex = 20;
            this.lblHelp6OCADCode.Text = "Hjälpkurva nr:6 OCAD kod:";
            // 
            // pnlCurves
            // 
            this.pnlCurves.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlCurves.Location = new System.Drawing.Point( 315, 99 );
            this.pnlCurves.Name = "pnlCurves";
            this.pnlCurves.Size = new System.Drawing.Size( 156, 120 );
            this.pnlCurves.TabIndex = 19;
            this.pnlCurves.Paint += new System.Windows.Forms.PaintEventHandler( this.pnlCurves_Paint );
            // 
            // pnlOCADCode
            // 
            this.pnlOCADCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlOCADCode.Location = new System.Drawing.Point( 270, 99 );
            this.pnlOCADCode.Name = "pnlOCADCode";
            this.pnlOCADCode.Size = new System.Drawing.Size( 47, 120 );
            this.pnlOCADCode.TabIndex = 18;
            this.pnlOCADCode.Paint += new System.Windows.Forms.PaintEventHandler( this.pnlOCADCode_Paint );
            // 
            // lblHelp5OCADCode
            // 
            this.lblHelp5OCADCode.AutoSize = true;
            this.lblHelp5OCADCode.Location = new System.Drawing.Point( 14, 206 );
            this.lblHelp5OCADCode.Name = "lblHelp5OCADCode";
            this.lblHelp5OCADCode.Size = new System.Drawing.Size( 136, 13 );
            this.lblHelp5OCADCode.TabIndex = 16;
            this.lblHelp5OCADCode.Text = "Hjälpkurva nr:5 OCAD kod:";
            // 
            // lblHelp4OCADCode
            // 
            this.lblHelp4OCADCode.AutoSize = true;
            this.lblHelp4OCADCode.Location = new System.Drawing.Point( 14, 180 );
            this.lblHelp4OCADCode.Name = "lblHelp4OCADCode";
            this.lblHelp4OCADCode.Size = new System.Drawing.Size( 136, 13 );
            this.lblHelp4OCADCode.TabIndex = 13;
            this.lblHelp4OCADCode.Text = "Hjälpkurva nr:4 OCAD kod:";
            // 
            // lblHelp3OCADCode
            // 
            this.lblHelp3OCADCode.AutoSize = true;
            this.lblHelp3OCADCode.Location = new System.Drawing.Point( 14, 154 );
            this.lblHelp3OCADCode.Name = "lblHelp3OCADCode";
            this.lblHelp3OCADCode.Size = new System.Drawing.Size( 136, 13 );
            this.lblHelp3OCADCode.TabIndex = 11;
            this.lblHelp3OCADCode.Text = "Hjälpkurva nr:3 OCAD kod:";
            // 
            // lblHelp2OCADCode
            // 
            this.lblHelp2OCADCode.AutoSize = true;
            this.lblHelp2OCADCode.Location = new System.Drawing.Point( 14, 128 );
            this.lblHelp2OCADCode.Name = "lblHelp2OCADCode";
            this.lblHelp2OCADCode.Size = new System.Drawing.Size( 136, 13 );
            this.lblHelp2OCADCode.TabIndex = 9;
            this.lblHelp2OCADCode.Text = "Hjälpkurva nr:2 OCAD kod:";
            // 
            // lblHelp1OCADCode
            // 
            this.lblHelp1OCADCode.AutoSize = true;
            this.lblHelp1OCADCode.Location = new System.Drawing.Point( 14, 102 );
            this.lblHelp1OCADCode.Name = "lblHelp1OCADCode";
            this.lblHelp1OCADCode.Size = new System.Drawing.Size( 136, 13 );
            this.lblHelp1OCADCode.TabIndex = 7;
            this.lblHelp1OCADCode.Text = "Hjälpkurva nr:1 OCAD kod:";
            // 
            // lblStandardEq
            // 
            this.lblStandardEq.AutoSize = true;
            this.lblStandardEq.Location = new System.Drawing.Point( 267, 48 );
            this.lblStandardEq.Name = "lblStandardEq";
            this.lblStandardEq.Size = new System.Drawing.Size( 126, 13 );
            this.lblStandardEq.TabIndex = 6;
            this.lblStandardEq.Text = "Orginalkurva ekvidistans:";
            // 
            // cmbMainEquid
            // 
            this.cmbMainEquid.FormattingEnabled = true;
            this.cmbMainEquid.Location = new System.Drawing.Point( 396, 45 );
            this.cmbMainEquid.Name = "cmbMainEquid";
            this.cmbMainEquid.Size = new System.Drawing.Size( 75, 21 );
            this.cmbMainEquid.TabIndex = 3;
            this.cmbMainEquid.SelectedIndexChanged += new System.EventHandler( this.cmbMainEquid_SelectedIndexChanged );
            // 
            // lblStandardOCADCode
            // 
            this.lblStandardOCADCode.AutoSize = true;
            this.lblStandardOCADCode.Location = new System.Drawing.Point( 14, 48 );
            this.lblStandardOCADCode.Name = "lblStandardOCADCode";
            this.lblStandardOCADCode.Size = new System.Drawing.Size( 124, 13 );
            this.lblStandardOCADCode.TabIndex = 0;
            this.lblStandardOCADCode.Text = "Orginalkurva OCAD kod:";
            // 
            // cmbLaserDataEquid
            // 
            this.cmbLaserDataEquid.Enabled = false;
            this.cmbLaserDataEquid.FormattingEnabled = true;
            this.cmbLaserDataEquid.Location = new System.Drawing.Point( 156, 16 );
            this.cmbLaserDataEquid.Name = "cmbLaserDataEquid";
            this.cmbLaserDataEquid.Size = new System.Drawing.Size( 77, 21 );
            this.cmbLaserDataEquid.TabIndex = 1;
            this.cmbLaserDataEquid.SelectedIndexChanged += new System.EventHandler( this.cmbLaserDataEquid_SelectedIndexChanged );
            // 
            // lblLaserdataEq
            // 
            this.lblLaserdataEq.AutoSize = true;
            this.lblLaserdataEq.Location = new System.Drawing.Point( 14, 24 );
            this.lblLaserdataEq.Name = "lblLaserdataEq";
            this.lblLaserdataEq.Size = new System.Drawing.Size( 116, 13 );
            this.lblLaserdataEq.TabIndex = 0;
            this.lblLaserdataEq.Text = "LaserData Ekvidistans:";
            // 
            // frmOCADElevationSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size( 509, 394 );
            this.Controls.Add( this.btnCancel );
            this.Controls.Add( this.btnOK );
            this.Controls.Add( this.grbElevation );
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOCADElevationSettings";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Inställningar OCAD-fil";
            this.Load += new System.EventHandler( this.frmOCADelevation_Load );
            this.grbElevation.ResumeLayout( false );
            this.grbElevation.PerformLayout();
            this.ResumeLayout( false );
        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.GroupBox grbElevation;
        private System.Windows.Forms.ComboBox cmbMainCode;
        private System.Windows.Forms.ComboBox cmbHelpCurve9;
        private System.Windows.Forms.ComboBox cmbHelpCurve8;
        private System.Windows.Forms.ComboBox cmbHelpCurve7;
        private System.Windows.Forms.ComboBox cmbHelpCurve6;
        private System.Windows.Forms.ComboBox cmbHelpCurve5;
        private System.Windows.Forms.ComboBox cmbHelpCurve4;
        private System.Windows.Forms.ComboBox cmbHelpCurve3;
        private System.Windows.Forms.ComboBox cmbHelpCurve2;
        private System.Windows.Forms.ComboBox cmbHelpCurve1;
        private System.Windows.Forms.Label lblHelp9OCADCode;
        private System.Windows.Forms.Label lblHelp8OCADCode;
        private System.Windows.Forms.Label lblHelp7OCADCode;
        private System.Windows.Forms.Label lblHelp6OCADCode;
        private System.Windows.Forms.Panel pnlCurves;
        private System.Windows.Forms.Panel pnlOCADCode;
        private System.Windows.Forms.Label lblHelp5OCADCode;
        private System.Windows.Forms.Label lblHelp4OCADCode;
        private System.Windows.Forms.Label lblHelp3OCADCode;
        private System.Windows.Forms.Label lblHelp2OCADCode;
        private System.Windows.Forms.Label lblHelp1OCADCode;
        private System.Windows.Forms.Label lblStandardEq;
        private System.Windows.Forms.ComboBox cmbMainEquid;
        private System.Windows.Forms.Label lblStandardOCADCode;
        private System.Windows.Forms.ComboBox cmbLaserDataEquid;
        private System.Windows.Forms.Label lblLaserdataEq;
    }
}
