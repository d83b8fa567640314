namespace LaserScanning.Maintenance
{
    partial class frmRegistreraOCADFileSettings
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.tabCtr = new System.Windows.Forms.TabControl();
            this.tabPageOCADFileSettings = new System.Windows.Forms.TabPage();
            this.grbElevation = new System.Windows.Forms.GroupBox();
            this.ckbUseIndexContour = new System.Windows.Forms.CheckBox();
            this.cmbIndexCode = new System.Windows.Forms.ComboBox();
            this.lblIndexEq = new System.Windows.Forms.Label();
            this.cmbIndexEquid = new System.Windows.Forms.ComboBox();
            this.lblIndexOCADCode = new System.Windows.Forms.Label();
            this.btnDefaultContourSettings = new System.Windows.Forms.Button();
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
            this.grbOCADCliffSettings = new System.Windows.Forms.GroupBox();
            this.btnDefaultCliffSetings = new System.Windows.Forms.Button();
            this.ckbSaveSlopeLines = new System.Windows.Forms.CheckBox();
            this.lblOCADCodeBigCliff = new System.Windows.Forms.Label();
            this.lblOCADCodeSmalCliff = new System.Windows.Forms.Label();
            this.lblBigSmalCliffLimit = new System.Windows.Forms.Label();
            this.cmbOCADCodeBigCliff = new System.Windows.Forms.ComboBox();
            this.cmbOCADCodeSmalCliff = new System.Windows.Forms.ComboBox();
            this.txbOCADCodeSlopeLines = new System.Windows.Forms.TextBox();
            this.cmbOCADHeightLimitBigSmalCliff = new System.Windows.Forms.ComboBox();
            this.grbCommon = new System.Windows.Forms.GroupBox();
            this.chbActiveSetting = new System.Windows.Forms.CheckBox();
            this.txbCreatedWhen = new System.Windows.Forms.TextBox();
            this.lblCreatedWhen = new System.Windows.Forms.Label();
            this.txbVersion = new System.Windows.Forms.TextBox();
            this.lblVersion = new System.Windows.Forms.Label();
            this.txbUpdatedBy = new System.Windows.Forms.TextBox();
            this.lblUpdatedBy = new System.Windows.Forms.Label();
            this.txbUpdatedWhen = new System.Windows.Forms.TextBox();
            this.lblUpdatedWhen = new System.Windows.Forms.Label();
            this.txbCreatedBy = new System.Windows.Forms.TextBox();
            this.lblCreatedBy = new System.Windows.Forms.Label();
            this.txbName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.tabCtr.SuspendLayout();
            this.tabPageOCADFileSettings.SuspendLayout();
            this.grbElevation.SuspendLayout();
            this.grbOCADCliffSettings.SuspendLayout();
            this.grbCommon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabCtr
            // 
            this.tabCtr.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabCtr.Controls.Add(this.tabPageOCADFileSettings);
            this.tabCtr.Location = new System.Drawing.Point(1, 2);
            this.tabCtr.Name = "tabCtr";
            this.tabCtr.SelectedIndex = 0;
            this.tabCtr.Size = new System.Drawing.Size(655, 514);
            this.tabCtr.TabIndex = 20;
            // 
            // tabPageOCADFileSettings
            // 
            this.tabPageOCADFileSettings.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageOCADFileSettings.Controls.Add(this.grbElevation);
            this.tabPageOCADFileSettings.Controls.Add(this.grbOCADCliffSettings);
            this.tabPageOCADFileSettings.Controls.Add(this.grbCommon);
            this.tabPageOCADFileSettings.Location = new System.Drawing.Point(4, 22);
            this.tabPageOCADFileSettings.Name = "tabPageOCADFileSettings";
            this.tabPageOCADFileSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOCADFileSettings.Size = new System.Drawing.Size(647, 488);
            this.tabPageOCADFileSettings.TabIndex = 0;
            this.tabPageOCADFileSettings.Text = "OCAD file settings";
            // 
            // grbElevation
            // 
            this.grbElevation.Controls.Add(this.ckbUseIndexContour);
            this.grbElevation.Controls.Add(this.cmbIndexCode);
            this.grbElevation.Controls.Add(this.lblIndexEq);
            this.grbElevation.Controls.Add(this.cmbIndexEquid);
            this.grbElevation.Controls.Add(this.lblIndexOCADCode);
            this.grbElevation.Controls.Add(this.btnDefaultContourSettings);
            this.grbElevation.Controls.Add(this.cmbMainCode);
            this.grbElevation.Controls.Add(this.cmbHelpCurve9);
            this.grbElevation.Controls.Add(this.cmbHelpCurve8);
            this.grbElevation.Controls.Add(this.cmbHelpCurve7);
            this.grbElevation.Controls.Add(this.cmbHelpCurve6);
            this.grbElevation.Controls.Add(this.cmbHelpCurve5);
            this.grbElevation.Controls.Add(this.cmbHelpCurve4);
            this.grbElevation.Controls.Add(this.cmbHelpCurve3);
            this.grbElevation.Controls.Add(this.cmbHelpCurve2);
            this.grbElevation.Controls.Add(this.cmbHelpCurve1);
            this.grbElevation.Controls.Add(this.lblHelp9OCADCode);
            this.grbElevation.Controls.Add(this.lblHelp8OCADCode);
            this.grbElevation.Controls.Add(this.lblHelp7OCADCode);
            this.grbElevation.Controls.Add(this.lblHelp6OCADCode);
            this.grbElevation.Controls.Add(this.pnlCurves);
            this.grbElevation.Controls.Add(this.pnlOCADCode);
            this.grbElevation.Controls.Add(this.lblHelp5OCADCode);
            this.grbElevation.Controls.Add(this.lblHelp4OCADCode);
            this.grbElevation.Controls.Add(this.lblHelp3OCADCode);
            this.grbElevation.Controls.Add(this.lblHelp2OCADCode);
            this.grbElevation.Controls.Add(this.lblHelp1OCADCode);
            this.grbElevation.Controls.Add(this.lblStandardEq);
            this.grbElevation.Controls.Add(this.cmbMainEquid);
            this.grbElevation.Controls.Add(this.lblStandardOCADCode);
            this.grbElevation.Controls.Add(this.cmbLaserDataEquid);
            this.grbElevation.Controls.Add(this.lblLaserdataEq);
            this.grbElevation.Location = new System.Drawing.Point(3, 77);
            this.grbElevation.Name = "grbElevation";
            this.grbElevation.Size = new System.Drawing.Size(637, 267);
            this.grbElevation.TabIndex = 23;
            this.grbElevation.TabStop = false;
            this.grbElevation.Text = "OCAD kod höjdkurvor";
            // 
            // ckbUseIndexContour
            // 
            this.ckbUseIndexContour.AutoSize = true;
            this.ckbUseIndexContour.Location = new System.Drawing.Point(457, 71);
            this.ckbUseIndexContour.Name = "ckbUseIndexContour";
            this.ckbUseIndexContour.Size = new System.Drawing.Size(113, 17);
            this.ckbUseIndexContour.TabIndex = 29;
            this.ckbUseIndexContour.Text = "Använd stödkurva";
            this.ckbUseIndexContour.UseVisualStyleBackColor = true;
            this.ckbUseIndexContour.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // cmbIndexCode
            // 
            this.cmbIndexCode.FormattingEnabled = true;
            this.cmbIndexCode.Location = new System.Drawing.Point(160, 69);
            this.cmbIndexCode.Name = "cmbIndexCode";
            this.cmbIndexCode.Size = new System.Drawing.Size(52, 21);
            this.cmbIndexCode.TabIndex = 26;
            this.cmbIndexCode.SelectedIndexChanged += new System.EventHandler(this.cmbIndexCode_SelectedIndexChanged);
            // 
            // lblIndexEq
            // 
            this.lblIndexEq.AutoSize = true;
            this.lblIndexEq.Location = new System.Drawing.Point(224, 72);
            this.lblIndexEq.Name = "lblIndexEq";
            this.lblIndexEq.Size = new System.Drawing.Size(115, 13);
            this.lblIndexEq.TabIndex = 28;
            this.lblIndexEq.Text = "Stödkurva ekvidistans:";
            // 
            // cmbIndexEquid
            // 
            this.cmbIndexEquid.FormattingEnabled = true;
            this.cmbIndexEquid.Location = new System.Drawing.Point(380, 69);
            this.cmbIndexEquid.Name = "cmbIndexEquid";
            this.cmbIndexEquid.Size = new System.Drawing.Size(52, 21);
            this.cmbIndexEquid.TabIndex = 27;
            // 
            // lblIndexOCADCode
            // 
            this.lblIndexOCADCode.AutoSize = true;
            this.lblIndexOCADCode.Location = new System.Drawing.Point(3, 72);
            this.lblIndexOCADCode.Name = "lblIndexOCADCode";
            this.lblIndexOCADCode.Size = new System.Drawing.Size(113, 13);
            this.lblIndexOCADCode.TabIndex = 25;
            this.lblIndexOCADCode.Text = "Stödkurva OCAD kod:";
            // 
            // btnDefaultContourSettings
            // 
            this.btnDefaultContourSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDefaultContourSettings.Location = new System.Drawing.Point(556, 238);
            this.btnDefaultContourSettings.Name = "btnDefaultContourSettings";
            this.btnDefaultContourSettings.Size = new System.Drawing.Size(75, 23);
            this.btnDefaultContourSettings.TabIndex = 24;
            this.btnDefaultContourSettings.Text = "Default";
            this.btnDefaultContourSettings.UseVisualStyleBackColor = true;
            this.btnDefaultContourSettings.Click += new System.EventHandler(this.btnDefaultContourSettings_Click);
            // 
            // cmbMainCode
            // 
            this.cmbMainCode.FormattingEnabled = true;
            this.cmbMainCode.Location = new System.Drawing.Point(160, 45);
            this.cmbMainCode.Name = "cmbMainCode";
            this.cmbMainCode.Size = new System.Drawing.Size(52, 21);
            this.cmbMainCode.TabIndex = 2;
            this.cmbMainCode.SelectedIndexChanged += new System.EventHandler(this.cmbMainCode_SelectedIndexChanged);
            // 
            // cmbHelpCurve9
            // 
            this.cmbHelpCurve9.FormattingEnabled = true;
            this.cmbHelpCurve9.Location = new System.Drawing.Point(380, 210);
            this.cmbHelpCurve9.Name = "cmbHelpCurve9";
            this.cmbHelpCurve9.Size = new System.Drawing.Size(52, 21);
            this.cmbHelpCurve9.TabIndex = 12;
            this.cmbHelpCurve9.SelectedIndexChanged += new System.EventHandler(this.cmb_Contour_SelectedIndexChanged);
            // 
            // cmbHelpCurve8
            // 
            this.cmbHelpCurve8.FormattingEnabled = true;
            this.cmbHelpCurve8.Location = new System.Drawing.Point(380, 184);
            this.cmbHelpCurve8.Name = "cmbHelpCurve8";
            this.cmbHelpCurve8.Size = new System.Drawing.Size(52, 21);
            this.cmbHelpCurve8.TabIndex = 11;
            this.cmbHelpCurve8.SelectedIndexChanged += new System.EventHandler(this.cmb_Contour_SelectedIndexChanged);
            // 
            // cmbHelpCurve7
            // 
            this.cmbHelpCurve7.FormattingEnabled = true;
            this.cmbHelpCurve7.Location = new System.Drawing.Point(380, 158);
            this.cmbHelpCurve7.Name = "cmbHelpCurve7";
            this.cmbHelpCurve7.Size = new System.Drawing.Size(52, 21);
            this.cmbHelpCurve7.TabIndex = 10;
            this.cmbHelpCurve7.SelectedIndexChanged += new System.EventHandler(this.cmb_Contour_SelectedIndexChanged);
            // 
            // cmbHelpCurve6
            // 
            this.cmbHelpCurve6.FormattingEnabled = true;
            this.cmbHelpCurve6.Location = new System.Drawing.Point(380, 131);
            this.cmbHelpCurve6.Name = "cmbHelpCurve6";
            this.cmbHelpCurve6.Size = new System.Drawing.Size(52, 21);
            this.cmbHelpCurve6.TabIndex = 9;
            this.cmbHelpCurve6.SelectedIndexChanged += new System.EventHandler(this.cmb_Contour_SelectedIndexChanged);
            // 
            // cmbHelpCurve5
            // 
            this.cmbHelpCurve5.FormattingEnabled = true;
            this.cmbHelpCurve5.Location = new System.Drawing.Point(380, 106);
            this.cmbHelpCurve5.Name = "cmbHelpCurve5";
            this.cmbHelpCurve5.Size = new System.Drawing.Size(52, 21);
            this.cmbHelpCurve5.TabIndex = 8;
            this.cmbHelpCurve5.SelectedIndexChanged += new System.EventHandler(this.cmb_Contour_SelectedIndexChanged);
            // 
            // cmbHelpCurve4
            // 
            this.cmbHelpCurve4.FormattingEnabled = true;
            this.cmbHelpCurve4.Location = new System.Drawing.Point(160, 184);
            this.cmbHelpCurve4.Name = "cmbHelpCurve4";
            this.cmbHelpCurve4.Size = new System.Drawing.Size(52, 21);
            this.cmbHelpCurve4.TabIndex = 7;
            this.cmbHelpCurve4.SelectedIndexChanged += new System.EventHandler(this.cmb_Contour_SelectedIndexChanged);
            // 
            // cmbHelpCurve3
            // 
            this.cmbHelpCurve3.FormattingEnabled = true;
            this.cmbHelpCurve3.Location = new System.Drawing.Point(160, 158);
            this.cmbHelpCurve3.Name = "cmbHelpCurve3";
            this.cmbHelpCurve3.Size = new System.Drawing.Size(52, 21);
            this.cmbHelpCurve3.TabIndex = 6;
            this.cmbHelpCurve3.SelectedIndexChanged += new System.EventHandler(this.cmb_Contour_SelectedIndexChanged);
            // 
            // cmbHelpCurve2
            // 
            this.cmbHelpCurve2.FormattingEnabled = true;
            this.cmbHelpCurve2.Location = new System.Drawing.Point(160, 132);
            this.cmbHelpCurve2.Name = "cmbHelpCurve2";
            this.cmbHelpCurve2.Size = new System.Drawing.Size(52, 21);
            this.cmbHelpCurve2.TabIndex = 5;
            this.cmbHelpCurve2.SelectedIndexChanged += new System.EventHandler(this.cmb_Contour_SelectedIndexChanged);
            // 
            // cmbHelpCurve1
            // 
            this.cmbHelpCurve1.FormattingEnabled = true;
            this.cmbHelpCurve1.Location = new System.Drawing.Point(160, 106);
            this.cmbHelpCurve1.Name = "cmbHelpCurve1";
            this.cmbHelpCurve1.Size = new System.Drawing.Size(52, 21);
            this.cmbHelpCurve1.TabIndex = 4;
            this.cmbHelpCurve1.SelectedIndexChanged += new System.EventHandler(this.cmb_Contour_SelectedIndexChanged);
            // 
            // lblHelp9OCADCode
            // 
            this.lblHelp9OCADCode.AutoSize = true;
            this.lblHelp9OCADCode.Location = new System.Drawing.Point(224, 213);
            this.lblHelp9OCADCode.Name = "lblHelp9OCADCode";
            this.lblHelp9OCADCode.Size = new System.Drawing.Size(136, 13);
            this.lblHelp9OCADCode.TabIndex = 23;
            this.lblHelp9OCADCode.Text = "Hjälpkurva nr:9 OCAD kod:";
            // 
            // lblHelp8OCADCode
            // 
            this.lblHelp8OCADCode.AutoSize = true;
            this.lblHelp8OCADCode.Location = new System.Drawing.Point(224, 187);
            this.lblHelp8OCADCode.Name = "lblHelp8OCADCode";
            this.lblHelp8OCADCode.Size = new System.Drawing.Size(136, 13);
            this.lblHelp8OCADCode.TabIndex = 22;
            this.lblHelp8OCADCode.Text = "Hjälpkurva nr:8 OCAD kod:";
            // 
            // lblHelp7OCADCode
            // 
            this.lblHelp7OCADCode.AutoSize = true;
            this.lblHelp7OCADCode.Location = new System.Drawing.Point(224, 161);
            this.lblHelp7OCADCode.Name = "lblHelp7OCADCode";
            this.lblHelp7OCADCode.Size = new System.Drawing.Size(136, 13);
            this.lblHelp7OCADCode.TabIndex = 21;
            this.lblHelp7OCADCode.Text = "Hjälpkurva nr:7 OCAD kod:";
            // 
            // lblHelp6OCADCode
            // 
            this.lblHelp6OCADCode.AutoSize = true;
            this.lblHelp6OCADCode.Location = new System.Drawing.Point(224, 135);
            this.lblHelp6OCADCode.Name = "lblHelp6OCADCode";
            this.lblHelp6OCADCode.Size = new System.Drawing.Size(136, 13);
            this.lblHelp6OCADCode.TabIndex = 20;
            this.lblHelp6OCADCode.Text = "Hjälpkurva nr:6 OCAD kod:";
            // 
            // pnlCurves
            // 
            this.pnlCurves.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlCurves.Location = new System.Drawing.Point(510, 106);
            this.pnlCurves.Name = "pnlCurves";
            this.pnlCurves.Size = new System.Drawing.Size(120, 120);
            this.pnlCurves.TabIndex = 19;
            this.pnlCurves.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlCurves_Paint);
            // 
            // pnlOCADCode
            // 
            this.pnlOCADCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlOCADCode.Location = new System.Drawing.Point(457, 106);
            this.pnlOCADCode.Name = "pnlOCADCode";
            this.pnlOCADCode.Size = new System.Drawing.Size(47, 120);
            this.pnlOCADCode.TabIndex = 18;
            this.pnlOCADCode.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlOCADCode_Paint);
            // 
            // lblHelp5OCADCode
            // 
            this.lblHelp5OCADCode.AutoSize = true;
            this.lblHelp5OCADCode.Location = new System.Drawing.Point(224, 109);
            this.lblHelp5OCADCode.Name = "lblHelp5OCADCode";
            this.lblHelp5OCADCode.Size = new System.Drawing.Size(136, 13);
            this.lblHelp5OCADCode.TabIndex = 16;
            this.lblHelp5OCADCode.Text = "Hjälpkurva nr:5 OCAD kod:";
            // 
            // lblHelp4OCADCode
            // 
            this.lblHelp4OCADCode.AutoSize = true;
            this.lblHelp4OCADCode.Location = new System.Drawing.Point(3, 187);
            this.lblHelp4OCADCode.Name = "lblHelp4OCADCode";
            this.lblHelp4OCADCode.Size = new System.Drawing.Size(136, 13);
            this.lblHelp4OCADCode.TabIndex = 13;
            this.lblHelp4OCADCode.Text = "Hjälpkurva nr:4 OCAD kod:";
            // 
            // lblHelp3OCADCode
            // 
            this.lblHelp3OCADCode.AutoSize = true;
            this.lblHelp3OCADCode.Location = new System.Drawing.Point(3, 161);
            this.lblHelp3OCADCode.Name = "lblHelp3OCADCode";
            this.lblHelp3OCADCode.Size = new System.Drawing.Size(136, 13);
            this.lblHelp3OCADCode.TabIndex = 11;
            this.lblHelp3OCADCode.Text = "Hjälpkurva nr:3 OCAD kod:";
            // 
            // lblHelp2OCADCode
            // 
            this.lblHelp2OCADCode.AutoSize = true;
            this.lblHelp2OCADCode.Location = new System.Drawing.Point(3, 135);
            this.lblHelp2OCADCode.Name = "lblHelp2OCADCode";
            this.lblHelp2OCADCode.Size = new System.Drawing.Size(136, 13);
            this.lblHelp2OCADCode.TabIndex = 9;
            this.lblHelp2OCADCode.Text = "Hjälpkurva nr:2 OCAD kod:";
            // 
            // lblHelp1OCADCode
            // 
            this.lblHelp1OCADCode.AutoSize = true;
            this.lblHelp1OCADCode.Location = new System.Drawing.Point(3, 109);
            this.lblHelp1OCADCode.Name = "lblHelp1OCADCode";
            this.lblHelp1OCADCode.Size = new System.Drawing.Size(136, 13);
            this.lblHelp1OCADCode.TabIndex = 7;
            this.lblHelp1OCADCode.Text = "Hjälpkurva nr:1 OCAD kod:";
            // 
            // lblStandardEq
            // 
            this.lblStandardEq.AutoSize = true;
            this.lblStandardEq.Location = new System.Drawing.Point(224, 48);
            this.lblStandardEq.Name = "lblStandardEq";
            this.lblStandardEq.Size = new System.Drawing.Size(126, 13);
            this.lblStandardEq.TabIndex = 6;
            this.lblStandardEq.Text = "Orginalkurva ekvidistans:";
            // 
            // cmbMainEquid
            // 
            this.cmbMainEquid.FormattingEnabled = true;
            this.cmbMainEquid.Location = new System.Drawing.Point(380, 45);
            this.cmbMainEquid.Name = "cmbMainEquid";
            this.cmbMainEquid.Size = new System.Drawing.Size(52, 21);
            this.cmbMainEquid.TabIndex = 3;
            this.cmbMainEquid.SelectedIndexChanged += new System.EventHandler(this.cmbMainEquid_SelectedIndexChanged);
            // 
            // lblStandardOCADCode
            // 
            this.lblStandardOCADCode.AutoSize = true;
            this.lblStandardOCADCode.Location = new System.Drawing.Point(3, 48);
            this.lblStandardOCADCode.Name = "lblStandardOCADCode";
            this.lblStandardOCADCode.Size = new System.Drawing.Size(124, 13);
            this.lblStandardOCADCode.TabIndex = 0;
            this.lblStandardOCADCode.Text = "Orginalkurva OCAD kod:";
            // 
            // cmbLaserDataEquid
            // 
            this.cmbLaserDataEquid.FormattingEnabled = true;
            this.cmbLaserDataEquid.Location = new System.Drawing.Point(158, 13);
            this.cmbLaserDataEquid.Name = "cmbLaserDataEquid";
            this.cmbLaserDataEquid.Size = new System.Drawing.Size(52, 21);
            this.cmbLaserDataEquid.TabIndex = 1;
            this.cmbLaserDataEquid.SelectedIndexChanged += new System.EventHandler(this.cmbLaserDataEquid_SelectedIndexChanged);
            // 
            // lblLaserdataEq
            // 
            this.lblLaserdataEq.AutoSize = true;
            this.lblLaserdataEq.Location = new System.Drawing.Point(3, 16);
            this.lblLaserdataEq.Name = "lblLaserdataEq";
            this.lblLaserdataEq.Size = new System.Drawing.Size(116, 13);
            this.lblLaserdataEq.TabIndex = 0;
            this.lblLaserdataEq.Text = "LaserData Ekvidistans:";
            // 
            // grbOCADCliffSettings
            // 
            this.grbOCADCliffSettings.Controls.Add(this.btnDefaultCliffSetings);
            this.grbOCADCliffSettings.Controls.Add(this.ckbSaveSlopeLines);
            this.grbOCADCliffSettings.Controls.Add(this.lblOCADCodeBigCliff);
            this.grbOCADCliffSettings.Controls.Add(this.lblOCADCodeSmalCliff);
            this.grbOCADCliffSettings.Controls.Add(this.lblBigSmalCliffLimit);
            this.grbOCADCliffSettings.Controls.Add(this.cmbOCADCodeBigCliff);
            this.grbOCADCliffSettings.Controls.Add(this.cmbOCADCodeSmalCliff);
            this.grbOCADCliffSettings.Controls.Add(this.txbOCADCodeSlopeLines);
            this.grbOCADCliffSettings.Controls.Add(this.cmbOCADHeightLimitBigSmalCliff);
            this.grbOCADCliffSettings.Location = new System.Drawing.Point(3, 350);
            this.grbOCADCliffSettings.Name = "grbOCADCliffSettings";
            this.grbOCADCliffSettings.Size = new System.Drawing.Size(637, 132);
            this.grbOCADCliffSettings.TabIndex = 22;
            this.grbOCADCliffSettings.TabStop = false;
            this.grbOCADCliffSettings.Text = "OCAD kod branter";
            // 
            // btnDefaultCliffSetings
            // 
            this.btnDefaultCliffSetings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDefaultCliffSetings.Location = new System.Drawing.Point(556, 103);
            this.btnDefaultCliffSetings.Name = "btnDefaultCliffSetings";
            this.btnDefaultCliffSetings.Size = new System.Drawing.Size(75, 23);
            this.btnDefaultCliffSetings.TabIndex = 25;
            this.btnDefaultCliffSetings.Text = "Default";
            this.btnDefaultCliffSetings.UseVisualStyleBackColor = true;
            this.btnDefaultCliffSetings.Click += new System.EventHandler(this.btnDefaultCliffSetings_Click);
            // 
            // ckbSaveSlopeLines
            // 
            this.ckbSaveSlopeLines.AutoSize = true;
            this.ckbSaveSlopeLines.Location = new System.Drawing.Point(9, 101);
            this.ckbSaveSlopeLines.Name = "ckbSaveSlopeLines";
            this.ckbSaveSlopeLines.Size = new System.Drawing.Size(144, 17);
            this.ckbSaveSlopeLines.TabIndex = 4;
            this.ckbSaveSlopeLines.Text = "Spara lutlinjer till OCAD fil";
            this.ckbSaveSlopeLines.UseVisualStyleBackColor = true;
            this.ckbSaveSlopeLines.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // lblOCADCodeBigCliff
            // 
            this.lblOCADCodeBigCliff.AutoSize = true;
            this.lblOCADCodeBigCliff.Location = new System.Drawing.Point(6, 75);
            this.lblOCADCodeBigCliff.Name = "lblOCADCodeBigCliff";
            this.lblOCADCodeBigCliff.Size = new System.Drawing.Size(143, 13);
            this.lblOCADCodeBigCliff.TabIndex = 2;
            this.lblOCADCodeBigCliff.Text = "OCAD kod opasserbar brant:";
            // 
            // lblOCADCodeSmalCliff
            // 
            this.lblOCADCodeSmalCliff.AutoSize = true;
            this.lblOCADCodeSmalCliff.Location = new System.Drawing.Point(6, 48);
            this.lblOCADCodeSmalCliff.Name = "lblOCADCodeSmalCliff";
            this.lblOCADCodeSmalCliff.Size = new System.Drawing.Size(137, 13);
            this.lblOCADCodeSmalCliff.TabIndex = 1;
            this.lblOCADCodeSmalCliff.Text = "OCAD kod passerbar brant:";
            // 
            // lblBigSmalCliffLimit
            // 
            this.lblBigSmalCliffLimit.AutoSize = true;
            this.lblBigSmalCliffLimit.Location = new System.Drawing.Point(6, 21);
            this.lblBigSmalCliffLimit.Name = "lblBigSmalCliffLimit";
            this.lblBigSmalCliffLimit.Size = new System.Drawing.Size(216, 13);
            this.lblBigSmalCliffLimit.TabIndex = 0;
            this.lblBigSmalCliffLimit.Text = "Höjdgräns mellan passerbar och opasserbar:";
            // 
            // cmbOCADCodeBigCliff
            // 
            this.cmbOCADCodeBigCliff.FormattingEnabled = true;
            this.cmbOCADCodeBigCliff.Location = new System.Drawing.Point(238, 72);
            this.cmbOCADCodeBigCliff.Name = "cmbOCADCodeBigCliff";
            this.cmbOCADCodeBigCliff.Size = new System.Drawing.Size(52, 21);
            this.cmbOCADCodeBigCliff.TabIndex = 7;
            this.cmbOCADCodeBigCliff.SelectedIndexChanged += new System.EventHandler(this.cmb_SelectedIndexChanged);
            // 
            // cmbOCADCodeSmalCliff
            // 
            this.cmbOCADCodeSmalCliff.FormattingEnabled = true;
            this.cmbOCADCodeSmalCliff.Location = new System.Drawing.Point(238, 45);
            this.cmbOCADCodeSmalCliff.Name = "cmbOCADCodeSmalCliff";
            this.cmbOCADCodeSmalCliff.Size = new System.Drawing.Size(52, 21);
            this.cmbOCADCodeSmalCliff.TabIndex = 6;
            this.cmbOCADCodeSmalCliff.SelectedIndexChanged += new System.EventHandler(this.cmb_SelectedIndexChanged);
            // 
            // txbOCADCodeSlopeLines
            // 
            this.txbOCADCodeSlopeLines.Location = new System.Drawing.Point(238, 99);
            this.txbOCADCodeSlopeLines.Name = "txbOCADCodeSlopeLines";
            this.txbOCADCodeSlopeLines.Size = new System.Drawing.Size(52, 20);
            this.txbOCADCodeSlopeLines.TabIndex = 5;
            this.txbOCADCodeSlopeLines.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // cmbOCADHeightLimitBigSmalCliff
            // 
            this.cmbOCADHeightLimitBigSmalCliff.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOCADHeightLimitBigSmalCliff.FormattingEnabled = true;
            this.cmbOCADHeightLimitBigSmalCliff.Location = new System.Drawing.Point(238, 18);
            this.cmbOCADHeightLimitBigSmalCliff.Name = "cmbOCADHeightLimitBigSmalCliff";
            this.cmbOCADHeightLimitBigSmalCliff.Size = new System.Drawing.Size(52, 21);
            this.cmbOCADHeightLimitBigSmalCliff.TabIndex = 3;
            this.cmbOCADHeightLimitBigSmalCliff.SelectedIndexChanged += new System.EventHandler(this.cmb_SelectedIndexChanged);
            // 
            // grbCommon
            // 
            this.grbCommon.Controls.Add(this.chbActiveSetting);
            this.grbCommon.Controls.Add(this.txbCreatedWhen);
            this.grbCommon.Controls.Add(this.lblCreatedWhen);
            this.grbCommon.Controls.Add(this.txbVersion);
            this.grbCommon.Controls.Add(this.lblVersion);
            this.grbCommon.Controls.Add(this.txbUpdatedBy);
            this.grbCommon.Controls.Add(this.lblUpdatedBy);
            this.grbCommon.Controls.Add(this.txbUpdatedWhen);
            this.grbCommon.Controls.Add(this.lblUpdatedWhen);
            this.grbCommon.Controls.Add(this.txbCreatedBy);
            this.grbCommon.Controls.Add(this.lblCreatedBy);
            this.grbCommon.Controls.Add(this.txbName);
            this.grbCommon.Controls.Add(this.lblName);
            this.grbCommon.Location = new System.Drawing.Point(6, 6);
            this.grbCommon.Name = "grbCommon";
            this.grbCommon.Size = new System.Drawing.Size(634, 65);
            this.grbCommon.TabIndex = 21;
            this.grbCommon.TabStop = false;
            this.grbCommon.Text = "Allmänt";
            // 
            // chbActiveSetting
            // 
            this.chbActiveSetting.AutoSize = true;
            this.chbActiveSetting.Location = new System.Drawing.Point(143, 40);
            this.chbActiveSetting.Name = "chbActiveSetting";
            this.chbActiveSetting.Size = new System.Drawing.Size(99, 17);
            this.chbActiveSetting.TabIndex = 3;
            this.chbActiveSetting.Text = "Aktiv inställning";
            this.chbActiveSetting.UseVisualStyleBackColor = true;
            this.chbActiveSetting.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // txbCreatedWhen
            // 
            this.txbCreatedWhen.Location = new System.Drawing.Point(320, 38);
            this.txbCreatedWhen.Name = "txbCreatedWhen";
            this.txbCreatedWhen.ReadOnly = true;
            this.txbCreatedWhen.Size = new System.Drawing.Size(103, 20);
            this.txbCreatedWhen.TabIndex = 11;
            // 
            // lblCreatedWhen
            // 
            this.lblCreatedWhen.AutoSize = true;
            this.lblCreatedWhen.Location = new System.Drawing.Point(252, 42);
            this.lblCreatedWhen.Name = "lblCreatedWhen";
            this.lblCreatedWhen.Size = new System.Drawing.Size(68, 13);
            this.lblCreatedWhen.TabIndex = 10;
            this.lblCreatedWhen.Text = "Skapad den:";
            // 
            // txbVersion
            // 
            this.txbVersion.Location = new System.Drawing.Point(50, 39);
            this.txbVersion.Name = "txbVersion";
            this.txbVersion.ReadOnly = true;
            this.txbVersion.Size = new System.Drawing.Size(74, 20);
            this.txbVersion.TabIndex = 9;
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(6, 42);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(45, 13);
            this.lblVersion.TabIndex = 8;
            this.lblVersion.Text = "Version:";
            // 
            // txbUpdatedBy
            // 
            this.txbUpdatedBy.Location = new System.Drawing.Point(520, 13);
            this.txbUpdatedBy.Name = "txbUpdatedBy";
            this.txbUpdatedBy.ReadOnly = true;
            this.txbUpdatedBy.Size = new System.Drawing.Size(100, 20);
            this.txbUpdatedBy.TabIndex = 7;
            // 
            // lblUpdatedBy
            // 
            this.lblUpdatedBy.AutoSize = true;
            this.lblUpdatedBy.Location = new System.Drawing.Point(433, 16);
            this.lblUpdatedBy.Name = "lblUpdatedBy";
            this.lblUpdatedBy.Size = new System.Drawing.Size(81, 13);
            this.lblUpdatedBy.TabIndex = 6;
            this.lblUpdatedBy.Text = "Uppdaterad av:";
            // 
            // txbUpdatedWhen
            // 
            this.txbUpdatedWhen.Location = new System.Drawing.Point(520, 39);
            this.txbUpdatedWhen.Name = "txbUpdatedWhen";
            this.txbUpdatedWhen.ReadOnly = true;
            this.txbUpdatedWhen.Size = new System.Drawing.Size(100, 20);
            this.txbUpdatedWhen.TabIndex = 5;
            // 
            // lblUpdatedWhen
            // 
            this.lblUpdatedWhen.AutoSize = true;
            this.lblUpdatedWhen.Location = new System.Drawing.Point(433, 41);
            this.lblUpdatedWhen.Name = "lblUpdatedWhen";
            this.lblUpdatedWhen.Size = new System.Drawing.Size(87, 13);
            this.lblUpdatedWhen.TabIndex = 4;
            this.lblUpdatedWhen.Text = "Uppdaterad den:";
            // 
            // txbCreatedBy
            // 
            this.txbCreatedBy.Location = new System.Drawing.Point(320, 13);
            this.txbCreatedBy.Name = "txbCreatedBy";
            this.txbCreatedBy.Size = new System.Drawing.Size(103, 20);
            this.txbCreatedBy.TabIndex = 2;
            this.txbCreatedBy.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblCreatedBy
            // 
            this.lblCreatedBy.AutoSize = true;
            this.lblCreatedBy.Location = new System.Drawing.Point(252, 16);
            this.lblCreatedBy.Name = "lblCreatedBy";
            this.lblCreatedBy.Size = new System.Drawing.Size(62, 13);
            this.lblCreatedBy.TabIndex = 2;
            this.lblCreatedBy.Text = "Skapad av:";
            // 
            // txbName
            // 
            this.txbName.Location = new System.Drawing.Point(50, 13);
            this.txbName.Name = "txbName";
            this.txbName.Size = new System.Drawing.Size(185, 20);
            this.txbName.TabIndex = 1;
            this.txbName.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(6, 16);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(38, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Namn:";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(494, 525);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 23;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Location = new System.Drawing.Point(332, 525);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 21;
            this.btnDelete.Text = "Ta bort";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(575, 525);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 24;
            this.btnCancel.Text = "Avbryt";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(413, 525);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 22;
            this.btnSave.Text = "Spara";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // frmRegistreraOCADFileSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(655, 560);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.tabCtr);
            this.Name = "frmRegistreraOCADFileSettings";
            this.Text = "frmRegistreraOCADFileSettings";
            this.tabCtr.ResumeLayout(false);
            this.tabPageOCADFileSettings.ResumeLayout(false);
            this.grbElevation.ResumeLayout(false);
            this.grbElevation.PerformLayout();
            this.grbOCADCliffSettings.ResumeLayout(false);
            this.grbOCADCliffSettings.PerformLayout();
            this.grbCommon.ResumeLayout(false);
            this.grbCommon.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabCtr;
        private System.Windows.Forms.TabPage tabPageOCADFileSettings;
        private System.Windows.Forms.GroupBox grbCommon;
        private System.Windows.Forms.CheckBox chbActiveSetting;
        private System.Windows.Forms.TextBox txbCreatedWhen;
        private System.Windows.Forms.Label lblCreatedWhen;
        private System.Windows.Forms.TextBox txbVersion;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.TextBox txbUpdatedBy;
        private System.Windows.Forms.Label lblUpdatedBy;
        private System.Windows.Forms.TextBox txbUpdatedWhen;
        private System.Windows.Forms.Label lblUpdatedWhen;
        private System.Windows.Forms.TextBox txbCreatedBy;
        private System.Windows.Forms.Label lblCreatedBy;
        private System.Windows.Forms.TextBox txbName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.GroupBox grbOCADCliffSettings;
        private System.Windows.Forms.CheckBox ckbSaveSlopeLines;
        private System.Windows.Forms.Label lblOCADCodeBigCliff;
        private System.Windows.Forms.Label lblOCADCodeSmalCliff;
        private System.Windows.Forms.Label lblBigSmalCliffLimit;
        private System.Windows.Forms.ComboBox cmbOCADCodeBigCliff;
        private System.Windows.Forms.ComboBox cmbOCADCodeSmalCliff;
        private System.Windows.Forms.TextBox txbOCADCodeSlopeLines;
        private System.Windows.Forms.ComboBox cmbOCADHeightLimitBigSmalCliff;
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
        private System.Windows.Forms.Button btnDefaultContourSettings;
        private System.Windows.Forms.Button btnDefaultCliffSetings;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.ComboBox cmbIndexCode;
        private System.Windows.Forms.Label lblIndexEq;
        private System.Windows.Forms.ComboBox cmbIndexEquid;
        private System.Windows.Forms.Label lblIndexOCADCode;
        private System.Windows.Forms.CheckBox ckbUseIndexContour;
    }
}
