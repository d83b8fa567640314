namespace LaserScanning.Maintenance
{
    partial class frmRegistreraLaserGRIDTINSettings : System.Windows.Forms.Form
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
            this.components = new System.ComponentModel.Container();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.tabPageGRIDTIN = new System.Windows.Forms.TabPage();
            this.grbGRIDTINSettings = new System.Windows.Forms.GroupBox();
            this.grbOutliers = new System.Windows.Forms.GroupBox();
            this.ckbDeleteIntensityOutliers = new System.Windows.Forms.CheckBox();
            this.ckbDeleteHeightOutliers = new System.Windows.Forms.CheckBox();
            this.ckbCreateBaseGroundGRID = new System.Windows.Forms.CheckBox();
            this.grbComplementGRID = new System.Windows.Forms.GroupBox();
            this.lblComplementMaxDistance = new System.Windows.Forms.Label();
            this.cmbComplementMaxGRIDCellDistance = new System.Windows.Forms.ComboBox();
            this.lblGRIDSize = new System.Windows.Forms.Label();
            this.cmbGRIDSize = new System.Windows.Forms.ComboBox();
            this.rbtTIN = new System.Windows.Forms.RadioButton();
            this.rbtGRID = new System.Windows.Forms.RadioButton();
            this.btnDefaultTerrain = new System.Windows.Forms.Button();
            this.btnDefaultGround = new System.Windows.Forms.Button();
            this.grbFilter = new System.Windows.Forms.GroupBox();
            this.grbHightOverGroundGRID = new System.Windows.Forms.GroupBox();
            this.ckbActivateHeightOverGroundGRID = new System.Windows.Forms.CheckBox();
            this.nudMaxHeightOverGroundGRID = new System.Windows.Forms.NumericUpDown();
            this.nudMinHeightOverGroundGRID = new System.Windows.Forms.NumericUpDown();
            this.lblMaxHeightOverGroundGRID = new System.Windows.Forms.Label();
            this.lblMinHeightOverGroundGRID = new System.Windows.Forms.Label();
            this.grbDomain = new System.Windows.Forms.GroupBox();
            this.grbRelativa = new System.Windows.Forms.GroupBox();
            this.grbHeight = new System.Windows.Forms.GroupBox();
            this.numHMax = new System.Windows.Forms.NumericUpDown();
            this.numHMin = new System.Windows.Forms.NumericUpDown();
            this.lblHeightMin = new System.Windows.Forms.Label();
            this.btnAllRelativeHeightDomain = new System.Windows.Forms.Button();
            this.lblHeightMax = new System.Windows.Forms.Label();
            this.grbIntensity = new System.Windows.Forms.GroupBox();
            this.numIntensityMax = new System.Windows.Forms.NumericUpDown();
            this.numIntensityMin = new System.Windows.Forms.NumericUpDown();
            this.btnAllRelativeIntensityDomain = new System.Windows.Forms.Button();
            this.lblIntensityMin = new System.Windows.Forms.Label();
            this.lblIntensityMax = new System.Windows.Forms.Label();
            this.grbPlane = new System.Windows.Forms.GroupBox();
            this.lblNMax = new System.Windows.Forms.Label();
            this.lblEMax = new System.Windows.Forms.Label();
            this.panNE = new System.Windows.Forms.Panel();
            this.numEMin = new System.Windows.Forms.NumericUpDown();
            this.numNMin = new System.Windows.Forms.NumericUpDown();
            this.numEMax = new System.Windows.Forms.NumericUpDown();
            this.numNMax = new System.Windows.Forms.NumericUpDown();
            this.btnAllRelativeXYDomain = new System.Windows.Forms.Button();
            this.lblNMin = new System.Windows.Forms.Label();
            this.lblEMin = new System.Windows.Forms.Label();
            this.grbAbsolut = new System.Windows.Forms.GroupBox();
            this.grbAbsolutIntensity = new System.Windows.Forms.GroupBox();
            this.txbAbsIntensityMax = new System.Windows.Forms.TextBox();
            this.txbAbsIntensityMin = new System.Windows.Forms.TextBox();
            this.lblIntensity = new System.Windows.Forms.Label();
            this.grbAbsolutHeight = new System.Windows.Forms.GroupBox();
            this.txbAbsZMax = new System.Windows.Forms.TextBox();
            this.txbAbsZMin = new System.Windows.Forms.TextBox();
            this.lblHeight = new System.Windows.Forms.Label();
            this.grbAbsolutDomain = new System.Windows.Forms.GroupBox();
            this.lblEastMax = new System.Windows.Forms.Label();
            this.lblNorthMax = new System.Windows.Forms.Label();
            this.txbAbsNMin = new System.Windows.Forms.TextBox();
            this.txbAbsNMax = new System.Windows.Forms.TextBox();
            this.txbAbsEMin = new System.Windows.Forms.TextBox();
            this.txbAbsEMax = new System.Windows.Forms.TextBox();
            this.lblNorthMin = new System.Windows.Forms.Label();
            this.lblEastMin = new System.Windows.Forms.Label();
            this.rbRelative = new System.Windows.Forms.RadioButton();
            this.rbAbsolut = new System.Windows.Forms.RadioButton();
            this.grbReturnNumber = new System.Windows.Forms.GroupBox();
            this.rbtAllReturns = new System.Windows.Forms.RadioButton();
            this.rbtLastReturn = new System.Windows.Forms.RadioButton();
            this.rbtFirstReturn = new System.Windows.Forms.RadioButton();
            this.grbClass = new System.Windows.Forms.GroupBox();
            this.btnNoOne = new System.Windows.Forms.Button();
            this.btnAllClasses = new System.Windows.Forms.Button();
            this.ckbRest = new System.Windows.Forms.CheckBox();
            this.ckbWater = new System.Windows.Forms.CheckBox();
            this.ckbBuilding = new System.Windows.Forms.CheckBox();
            this.ckbHighVeg = new System.Windows.Forms.CheckBox();
            this.ckbMediumVeg = new System.Windows.Forms.CheckBox();
            this.ckbLowVeg = new System.Windows.Forms.CheckBox();
            this.ckbGround = new System.Windows.Forms.CheckBox();
            this.ckbUnclassified = new System.Windows.Forms.CheckBox();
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
            this.tabCtr = new System.Windows.Forms.TabControl();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.pnlButtons.SuspendLayout();
            this.tabPageGRIDTIN.SuspendLayout();
            this.grbGRIDTINSettings.SuspendLayout();
            this.grbOutliers.SuspendLayout();
            this.grbComplementGRID.SuspendLayout();
            this.grbFilter.SuspendLayout();
            this.grbHightOverGroundGRID.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxHeightOverGroundGRID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinHeightOverGroundGRID)).BeginInit();
            this.grbDomain.SuspendLayout();
            this.grbRelativa.SuspendLayout();
            this.grbHeight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHMin)).BeginInit();
            this.grbIntensity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numIntensityMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numIntensityMin)).BeginInit();
            this.grbPlane.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numEMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNMax)).BeginInit();
            this.grbAbsolut.SuspendLayout();
            this.grbAbsolutIntensity.SuspendLayout();
            this.grbAbsolutHeight.SuspendLayout();
            this.grbAbsolutDomain.SuspendLayout();
            this.grbReturnNumber.SuspendLayout();
            this.grbClass.SuspendLayout();
            this.grbCommon.SuspendLayout();
            this.tabCtr.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnOK);
            this.pnlButtons.Controls.Add(this.btnDelete);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Controls.Add(this.btnSave);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 618);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(945, 35);
            this.pnlButtons.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(780, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Location = new System.Drawing.Point(618, 6);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 1;
            this.btnDelete.Text = "Ta bort";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(863, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Avbryt";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(699, 6);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Spara";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // tabPageGRIDTIN
            // 
            this.tabPageGRIDTIN.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageGRIDTIN.Controls.Add(this.grbGRIDTINSettings);
            this.tabPageGRIDTIN.Controls.Add(this.btnDefaultTerrain);
            this.tabPageGRIDTIN.Controls.Add(this.btnDefaultGround);
            this.tabPageGRIDTIN.Controls.Add(this.grbFilter);
            this.tabPageGRIDTIN.Controls.Add(this.grbCommon);
            this.tabPageGRIDTIN.Location = new System.Drawing.Point(4, 22);
            this.tabPageGRIDTIN.Name = "tabPageGRIDTIN";
            this.tabPageGRIDTIN.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGRIDTIN.Size = new System.Drawing.Size(937, 627);
            this.tabPageGRIDTIN.TabIndex = 0;
            this.tabPageGRIDTIN.Text = "GRID/TIN";
            // 
            // grbGRIDTINSettings
            // 
            this.grbGRIDTINSettings.Controls.Add(this.grbOutliers);
            this.grbGRIDTINSettings.Controls.Add(this.ckbCreateBaseGroundGRID);
            this.grbGRIDTINSettings.Controls.Add(this.grbComplementGRID);
            this.grbGRIDTINSettings.Controls.Add(this.lblGRIDSize);
            this.grbGRIDTINSettings.Controls.Add(this.cmbGRIDSize);
            this.grbGRIDTINSettings.Controls.Add(this.rbtTIN);
            this.grbGRIDTINSettings.Controls.Add(this.rbtGRID);
            this.grbGRIDTINSettings.Location = new System.Drawing.Point(6, 77);
            this.grbGRIDTINSettings.Name = "grbGRIDTINSettings";
            this.grbGRIDTINSettings.Size = new System.Drawing.Size(902, 79);
            this.grbGRIDTINSettings.TabIndex = 1;
            this.grbGRIDTINSettings.TabStop = false;
            this.grbGRIDTINSettings.Text = "GRID/TIN inställningar";
            // 
            // grbOutliers
            // 
            this.grbOutliers.Controls.Add(this.ckbDeleteIntensityOutliers);
            this.grbOutliers.Controls.Add(this.ckbDeleteHeightOutliers);
            this.grbOutliers.Location = new System.Drawing.Point(509, 11);
            this.grbOutliers.Name = "grbOutliers";
            this.grbOutliers.Size = new System.Drawing.Size(129, 62);
            this.grbOutliers.TabIndex = 109;
            this.grbOutliers.TabStop = false;
            this.grbOutliers.Text = "Rensa outliers";
            // 
            // ckbDeleteIntensityOutliers
            // 
            this.ckbDeleteIntensityOutliers.AutoSize = true;
            this.ckbDeleteIntensityOutliers.Location = new System.Drawing.Point(6, 36);
            this.ckbDeleteIntensityOutliers.Name = "ckbDeleteIntensityOutliers";
            this.ckbDeleteIntensityOutliers.Size = new System.Drawing.Size(105, 17);
            this.ckbDeleteIntensityOutliers.TabIndex = 1;
            this.ckbDeleteIntensityOutliers.Text = "Intensitet outliers";
            this.ckbDeleteIntensityOutliers.UseVisualStyleBackColor = true;
            // 
            // ckbDeleteHeightOutliers
            // 
            this.ckbDeleteHeightOutliers.AutoSize = true;
            this.ckbDeleteHeightOutliers.Location = new System.Drawing.Point(6, 17);
            this.ckbDeleteHeightOutliers.Name = "ckbDeleteHeightOutliers";
            this.ckbDeleteHeightOutliers.Size = new System.Drawing.Size(84, 17);
            this.ckbDeleteHeightOutliers.TabIndex = 0;
            this.ckbDeleteHeightOutliers.Text = "Höjd outliers";
            this.ckbDeleteHeightOutliers.UseVisualStyleBackColor = true;
            this.ckbDeleteHeightOutliers.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // ckbCreateBaseGroundGRID
            // 
            this.ckbCreateBaseGroundGRID.AutoSize = true;
            this.ckbCreateBaseGroundGRID.Location = new System.Drawing.Point(79, 48);
            this.ckbCreateBaseGroundGRID.Name = "ckbCreateBaseGroundGRID";
            this.ckbCreateBaseGroundGRID.Size = new System.Drawing.Size(250, 17);
            this.ckbCreateBaseGroundGRID.TabIndex = 7;
            this.ckbCreateBaseGroundGRID.Text = "Skapa ett mark GRID utöver dessa inställningar";
            this.ckbCreateBaseGroundGRID.UseVisualStyleBackColor = true;
            this.ckbCreateBaseGroundGRID.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // grbComplementGRID
            // 
            this.grbComplementGRID.Controls.Add(this.lblComplementMaxDistance);
            this.grbComplementGRID.Controls.Add(this.cmbComplementMaxGRIDCellDistance);
            this.grbComplementGRID.Location = new System.Drawing.Point(335, 11);
            this.grbComplementGRID.Name = "grbComplementGRID";
            this.grbComplementGRID.Size = new System.Drawing.Size(168, 62);
            this.grbComplementGRID.TabIndex = 107;
            this.grbComplementGRID.TabStop = false;
            this.grbComplementGRID.Text = "Komplettera GRID punkter";
            // 
            // lblComplementMaxDistance
            // 
            this.lblComplementMaxDistance.AutoSize = true;
            this.lblComplementMaxDistance.Location = new System.Drawing.Point(6, 21);
            this.lblComplementMaxDistance.Name = "lblComplementMaxDistance";
            this.lblComplementMaxDistance.Size = new System.Drawing.Size(78, 13);
            this.lblComplementMaxDistance.TabIndex = 81;
            this.lblComplementMaxDistance.Text = "GRID avstånd:";
            // 
            // cmbComplementMaxGRIDCellDistance
            // 
            this.cmbComplementMaxGRIDCellDistance.FormattingEnabled = true;
            this.cmbComplementMaxGRIDCellDistance.Location = new System.Drawing.Point(104, 18);
            this.cmbComplementMaxGRIDCellDistance.Name = "cmbComplementMaxGRIDCellDistance";
            this.cmbComplementMaxGRIDCellDistance.Size = new System.Drawing.Size(55, 21);
            this.cmbComplementMaxGRIDCellDistance.TabIndex = 8;
            this.cmbComplementMaxGRIDCellDistance.SelectedIndexChanged += new System.EventHandler(this.cmb_SelectedIndexChanged);
            // 
            // lblGRIDSize
            // 
            this.lblGRIDSize.AutoSize = true;
            this.lblGRIDSize.Location = new System.Drawing.Point(76, 24);
            this.lblGRIDSize.Name = "lblGRIDSize";
            this.lblGRIDSize.Size = new System.Drawing.Size(85, 13);
            this.lblGRIDSize.TabIndex = 106;
            this.lblGRIDSize.Text = "GRID storlek (m)";
            // 
            // cmbGRIDSize
            // 
            this.cmbGRIDSize.FormattingEnabled = true;
            this.cmbGRIDSize.Location = new System.Drawing.Point(167, 21);
            this.cmbGRIDSize.Name = "cmbGRIDSize";
            this.cmbGRIDSize.Size = new System.Drawing.Size(66, 21);
            this.cmbGRIDSize.TabIndex = 6;
            this.cmbGRIDSize.SelectedIndexChanged += new System.EventHandler(this.cmb_SelectedIndexChanged);
            // 
            // rbtTIN
            // 
            this.rbtTIN.AutoSize = true;
            this.rbtTIN.Location = new System.Drawing.Point(9, 47);
            this.rbtTIN.Name = "rbtTIN";
            this.rbtTIN.Size = new System.Drawing.Size(43, 17);
            this.rbtTIN.TabIndex = 5;
            this.rbtTIN.TabStop = true;
            this.rbtTIN.Text = "TIN";
            this.rbtTIN.UseVisualStyleBackColor = true;
            this.rbtTIN.CheckedChanged += new System.EventHandler(this.rbt_CheckedChanged);
            // 
            // rbtGRID
            // 
            this.rbtGRID.AutoSize = true;
            this.rbtGRID.Location = new System.Drawing.Point(9, 22);
            this.rbtGRID.Name = "rbtGRID";
            this.rbtGRID.Size = new System.Drawing.Size(52, 17);
            this.rbtGRID.TabIndex = 4;
            this.rbtGRID.TabStop = true;
            this.rbtGRID.Text = "GRID";
            this.rbtGRID.UseVisualStyleBackColor = true;
            this.rbtGRID.CheckedChanged += new System.EventHandler(this.rbt_CheckedChanged);
            // 
            // btnDefaultTerrain
            // 
            this.btnDefaultTerrain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDefaultTerrain.Location = new System.Drawing.Point(805, 563);
            this.btnDefaultTerrain.Name = "btnDefaultTerrain";
            this.btnDefaultTerrain.Size = new System.Drawing.Size(120, 21);
            this.btnDefaultTerrain.TabIndex = 71;
            this.btnDefaultTerrain.Text = "Default Terrängmodell";
            this.btnDefaultTerrain.UseVisualStyleBackColor = true;
            this.btnDefaultTerrain.Click += new System.EventHandler(this.btnDefaultTerrain_Click);
            // 
            // btnDefaultGround
            // 
            this.btnDefaultGround.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDefaultGround.Location = new System.Drawing.Point(673, 563);
            this.btnDefaultGround.Name = "btnDefaultGround";
            this.btnDefaultGround.Size = new System.Drawing.Size(126, 21);
            this.btnDefaultGround.TabIndex = 70;
            this.btnDefaultGround.Text = "Default Markmodell";
            this.btnDefaultGround.UseVisualStyleBackColor = true;
            this.btnDefaultGround.Click += new System.EventHandler(this.btnDefaultGround_Click);
            // 
            // grbFilter
            // 
            this.grbFilter.Controls.Add(this.grbHightOverGroundGRID);
            this.grbFilter.Controls.Add(this.grbDomain);
            this.grbFilter.Controls.Add(this.grbReturnNumber);
            this.grbFilter.Controls.Add(this.grbClass);
            this.grbFilter.Location = new System.Drawing.Point(6, 162);
            this.grbFilter.Name = "grbFilter";
            this.grbFilter.Size = new System.Drawing.Size(902, 395);
            this.grbFilter.TabIndex = 106;
            this.grbFilter.TabStop = false;
            this.grbFilter.Text = "Filter";
            // 
            // grbHightOverGroundGRID
            // 
            this.grbHightOverGroundGRID.Controls.Add(this.ckbActivateHeightOverGroundGRID);
            this.grbHightOverGroundGRID.Controls.Add(this.nudMaxHeightOverGroundGRID);
            this.grbHightOverGroundGRID.Controls.Add(this.nudMinHeightOverGroundGRID);
            this.grbHightOverGroundGRID.Controls.Add(this.lblMaxHeightOverGroundGRID);
            this.grbHightOverGroundGRID.Controls.Add(this.lblMinHeightOverGroundGRID);
            this.grbHightOverGroundGRID.Location = new System.Drawing.Point(653, 13);
            this.grbHightOverGroundGRID.Name = "grbHightOverGroundGRID";
            this.grbHightOverGroundGRID.Size = new System.Drawing.Size(237, 106);
            this.grbHightOverGroundGRID.TabIndex = 111;
            this.grbHightOverGroundGRID.TabStop = false;
            this.grbHightOverGroundGRID.Text = "Höjd över mark GRID";
            // 
            // ckbActivateHeightOverGroundGRID
            // 
            this.ckbActivateHeightOverGroundGRID.AutoSize = true;
            this.ckbActivateHeightOverGroundGRID.Location = new System.Drawing.Point(6, 20);
            this.ckbActivateHeightOverGroundGRID.Name = "ckbActivateHeightOverGroundGRID";
            this.ckbActivateHeightOverGroundGRID.Size = new System.Drawing.Size(187, 17);
            this.ckbActivateHeightOverGroundGRID.TabIndex = 113;
            this.ckbActivateHeightOverGroundGRID.Text = "Aktivera höjd över markGRID filter";
            this.ckbActivateHeightOverGroundGRID.UseVisualStyleBackColor = true;
            this.ckbActivateHeightOverGroundGRID.CheckedChanged += new System.EventHandler(this.ckbActivateHeightOverGroundGRIDCheckedChanged);
            // 
            // nudMaxHeightOverGroundGRID
            // 
            this.nudMaxHeightOverGroundGRID.DecimalPlaces = 2;
            this.nudMaxHeightOverGroundGRID.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudMaxHeightOverGroundGRID.Location = new System.Drawing.Point(155, 75);
            this.nudMaxHeightOverGroundGRID.Maximum = new decimal(new int[] {
            115,
            0,
            0,
            0});
            this.nudMaxHeightOverGroundGRID.Name = "nudMaxHeightOverGroundGRID";
            this.nudMaxHeightOverGroundGRID.Size = new System.Drawing.Size(66, 20);
            this.nudMaxHeightOverGroundGRID.TabIndex = 112;
            // 
            // nudMinHeightOverGroundGRID
            // 
            this.nudMinHeightOverGroundGRID.DecimalPlaces = 2;
            this.nudMinHeightOverGroundGRID.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudMinHeightOverGroundGRID.Location = new System.Drawing.Point(155, 47);
            this.nudMinHeightOverGroundGRID.Maximum = new decimal(new int[] {
            115,
            0,
            0,
            0});
            this.nudMinHeightOverGroundGRID.Name = "nudMinHeightOverGroundGRID";
            this.nudMinHeightOverGroundGRID.Size = new System.Drawing.Size(66, 20);
            this.nudMinHeightOverGroundGRID.TabIndex = 111;
            this.nudMinHeightOverGroundGRID.ValueChanged += new System.EventHandler(this.num_ValueChanged);
            // 
            // lblMaxHeightOverGroundGRID
            // 
            this.lblMaxHeightOverGroundGRID.AutoSize = true;
            this.lblMaxHeightOverGroundGRID.Location = new System.Drawing.Point(6, 77);
            this.lblMaxHeightOverGroundGRID.Name = "lblMaxHeightOverGroundGRID";
            this.lblMaxHeightOverGroundGRID.Size = new System.Drawing.Size(141, 13);
            this.lblMaxHeightOverGroundGRID.TabIndex = 110;
            this.lblMaxHeightOverGroundGRID.Text = "Maxhöjd över markGRID (m)";
            // 
            // lblMinHeightOverGroundGRID
            // 
            this.lblMinHeightOverGroundGRID.AutoSize = true;
            this.lblMinHeightOverGroundGRID.Location = new System.Drawing.Point(6, 51);
            this.lblMinHeightOverGroundGRID.Name = "lblMinHeightOverGroundGRID";
            this.lblMinHeightOverGroundGRID.Size = new System.Drawing.Size(138, 13);
            this.lblMinHeightOverGroundGRID.TabIndex = 108;
            this.lblMinHeightOverGroundGRID.Text = "Minhöjd över markGRID (m)";
            // 
            // grbDomain
            // 
            this.grbDomain.Controls.Add(this.grbRelativa);
            this.grbDomain.Controls.Add(this.grbAbsolut);
            this.grbDomain.Controls.Add(this.rbRelative);
            this.grbDomain.Controls.Add(this.rbAbsolut);
            this.grbDomain.Location = new System.Drawing.Point(6, 127);
            this.grbDomain.Name = "grbDomain";
            this.grbDomain.Size = new System.Drawing.Size(884, 262);
            this.grbDomain.TabIndex = 110;
            this.grbDomain.TabStop = false;
            this.grbDomain.Text = "Utbredning";
            // 
            // grbRelativa
            // 
            this.grbRelativa.Controls.Add(this.grbHeight);
            this.grbRelativa.Controls.Add(this.grbIntensity);
            this.grbRelativa.Controls.Add(this.grbPlane);
            this.grbRelativa.Location = new System.Drawing.Point(82, 19);
            this.grbRelativa.Name = "grbRelativa";
            this.grbRelativa.Size = new System.Drawing.Size(509, 228);
            this.grbRelativa.TabIndex = 116;
            this.grbRelativa.TabStop = false;
            this.grbRelativa.Text = "Relativa värden";
            // 
            // grbHeight
            // 
            this.grbHeight.Controls.Add(this.numHMax);
            this.grbHeight.Controls.Add(this.numHMin);
            this.grbHeight.Controls.Add(this.lblHeightMin);
            this.grbHeight.Controls.Add(this.btnAllRelativeHeightDomain);
            this.grbHeight.Controls.Add(this.lblHeightMax);
            this.grbHeight.Location = new System.Drawing.Point(324, 15);
            this.grbHeight.Name = "grbHeight";
            this.grbHeight.Size = new System.Drawing.Size(174, 104);
            this.grbHeight.TabIndex = 112;
            this.grbHeight.TabStop = false;
            this.grbHeight.Text = "Höjd";
            // 
            // numHMax
            // 
            this.numHMax.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numHMax.Location = new System.Drawing.Point(81, 14);
            this.numHMax.Name = "numHMax";
            this.numHMax.Size = new System.Drawing.Size(47, 20);
            this.numHMax.TabIndex = 56;
            this.numHMax.ValueChanged += new System.EventHandler(this.num_ValueChanged);
            // 
            // numHMin
            // 
            this.numHMin.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numHMin.Location = new System.Drawing.Point(81, 35);
            this.numHMin.Name = "numHMin";
            this.numHMin.Size = new System.Drawing.Size(47, 20);
            this.numHMin.TabIndex = 57;
            this.numHMin.ValueChanged += new System.EventHandler(this.num_ValueChanged);
            // 
            // lblHeightMin
            // 
            this.lblHeightMin.AutoSize = true;
            this.lblHeightMin.Location = new System.Drawing.Point(6, 42);
            this.lblHeightMin.Name = "lblHeightMin";
            this.lblHeightMin.Size = new System.Drawing.Size(48, 13);
            this.lblHeightMin.TabIndex = 25;
            this.lblHeightMin.Text = "Höjd-min";
            this.lblHeightMin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnAllRelativeHeightDomain
            // 
            this.btnAllRelativeHeightDomain.Location = new System.Drawing.Point(82, 58);
            this.btnAllRelativeHeightDomain.Name = "btnAllRelativeHeightDomain";
            this.btnAllRelativeHeightDomain.Size = new System.Drawing.Size(47, 19);
            this.btnAllRelativeHeightDomain.TabIndex = 58;
            this.btnAllRelativeHeightDomain.Text = "Alla";
            this.btnAllRelativeHeightDomain.UseVisualStyleBackColor = true;
            this.btnAllRelativeHeightDomain.Click += new System.EventHandler(this.btnAllRelativeHeightDomain_Click);
            // 
            // lblHeightMax
            // 
            this.lblHeightMax.AutoSize = true;
            this.lblHeightMax.Location = new System.Drawing.Point(6, 21);
            this.lblHeightMax.Name = "lblHeightMax";
            this.lblHeightMax.Size = new System.Drawing.Size(51, 13);
            this.lblHeightMax.TabIndex = 0;
            this.lblHeightMax.Text = "Höjd-max";
            this.lblHeightMax.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grbIntensity
            // 
            this.grbIntensity.Controls.Add(this.numIntensityMax);
            this.grbIntensity.Controls.Add(this.numIntensityMin);
            this.grbIntensity.Controls.Add(this.btnAllRelativeIntensityDomain);
            this.grbIntensity.Controls.Add(this.lblIntensityMin);
            this.grbIntensity.Controls.Add(this.lblIntensityMax);
            this.grbIntensity.Location = new System.Drawing.Point(324, 125);
            this.grbIntensity.Name = "grbIntensity";
            this.grbIntensity.Size = new System.Drawing.Size(174, 93);
            this.grbIntensity.TabIndex = 111;
            this.grbIntensity.TabStop = false;
            this.grbIntensity.Text = "Intensitet";
            // 
            // numIntensityMax
            // 
            this.numIntensityMax.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numIntensityMax.Location = new System.Drawing.Point(81, 13);
            this.numIntensityMax.Name = "numIntensityMax";
            this.numIntensityMax.Size = new System.Drawing.Size(47, 20);
            this.numIntensityMax.TabIndex = 59;
            this.numIntensityMax.ValueChanged += new System.EventHandler(this.num_ValueChanged);
            // 
            // numIntensityMin
            // 
            this.numIntensityMin.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numIntensityMin.Location = new System.Drawing.Point(82, 39);
            this.numIntensityMin.Name = "numIntensityMin";
            this.numIntensityMin.Size = new System.Drawing.Size(47, 20);
            this.numIntensityMin.TabIndex = 60;
            this.numIntensityMin.ValueChanged += new System.EventHandler(this.num_ValueChanged);
            // 
            // btnAllRelativeIntensityDomain
            // 
            this.btnAllRelativeIntensityDomain.Location = new System.Drawing.Point(82, 64);
            this.btnAllRelativeIntensityDomain.Name = "btnAllRelativeIntensityDomain";
            this.btnAllRelativeIntensityDomain.Size = new System.Drawing.Size(47, 19);
            this.btnAllRelativeIntensityDomain.TabIndex = 61;
            this.btnAllRelativeIntensityDomain.Text = "Alla";
            this.btnAllRelativeIntensityDomain.UseVisualStyleBackColor = true;
            this.btnAllRelativeIntensityDomain.Click += new System.EventHandler(this.btnAllRelativeIntensityDomain_Click);
            // 
            // lblIntensityMin
            // 
            this.lblIntensityMin.AutoSize = true;
            this.lblIntensityMin.Location = new System.Drawing.Point(6, 46);
            this.lblIntensityMin.Name = "lblIntensityMin";
            this.lblIntensityMin.Size = new System.Drawing.Size(69, 13);
            this.lblIntensityMin.TabIndex = 30;
            this.lblIntensityMin.Text = "Intensitet-min";
            this.lblIntensityMin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblIntensityMax
            // 
            this.lblIntensityMax.AutoSize = true;
            this.lblIntensityMax.Location = new System.Drawing.Point(6, 20);
            this.lblIntensityMax.Name = "lblIntensityMax";
            this.lblIntensityMax.Size = new System.Drawing.Size(72, 13);
            this.lblIntensityMax.TabIndex = 4;
            this.lblIntensityMax.Text = "Intensitet-max";
            this.lblIntensityMax.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grbPlane
            // 
            this.grbPlane.Controls.Add(this.lblNMax);
            this.grbPlane.Controls.Add(this.lblEMax);
            this.grbPlane.Controls.Add(this.panNE);
            this.grbPlane.Controls.Add(this.numEMin);
            this.grbPlane.Controls.Add(this.numNMin);
            this.grbPlane.Controls.Add(this.numEMax);
            this.grbPlane.Controls.Add(this.numNMax);
            this.grbPlane.Controls.Add(this.btnAllRelativeXYDomain);
            this.grbPlane.Controls.Add(this.lblNMin);
            this.grbPlane.Controls.Add(this.lblEMin);
            this.grbPlane.Location = new System.Drawing.Point(12, 15);
            this.grbPlane.Name = "grbPlane";
            this.grbPlane.Size = new System.Drawing.Size(304, 203);
            this.grbPlane.TabIndex = 109;
            this.grbPlane.TabStop = false;
            this.grbPlane.Text = "Plan";
            // 
            // lblNMax
            // 
            this.lblNMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNMax.AutoSize = true;
            this.lblNMax.Location = new System.Drawing.Point(6, 26);
            this.lblNMax.Name = "lblNMax";
            this.lblNMax.Size = new System.Drawing.Size(37, 13);
            this.lblNMax.TabIndex = 32;
            this.lblNMax.Text = "N-max";
            this.lblNMax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEMax
            // 
            this.lblEMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEMax.AutoSize = true;
            this.lblEMax.Location = new System.Drawing.Point(6, 63);
            this.lblEMax.Name = "lblEMax";
            this.lblEMax.Size = new System.Drawing.Size(36, 13);
            this.lblEMax.TabIndex = 31;
            this.lblEMax.Text = "E-max";
            this.lblEMax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panNE
            // 
            this.panNE.Location = new System.Drawing.Point(129, 16);
            this.panNE.Name = "panNE";
            this.panNE.Size = new System.Drawing.Size(165, 165);
            this.panNE.TabIndex = 30;
            this.panNE.Paint += new System.Windows.Forms.PaintEventHandler(this.panNE_Paint);
            // 
            // numEMin
            // 
            this.numEMin.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numEMin.Location = new System.Drawing.Point(53, 127);
            this.numEMin.Name = "numEMin";
            this.numEMin.Size = new System.Drawing.Size(47, 20);
            this.numEMin.TabIndex = 54;
            this.numEMin.ValueChanged += new System.EventHandler(this.num_ValueChanged);
            // 
            // numNMin
            // 
            this.numNMin.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numNMin.Location = new System.Drawing.Point(54, 94);
            this.numNMin.Name = "numNMin";
            this.numNMin.Size = new System.Drawing.Size(47, 20);
            this.numNMin.TabIndex = 54;
            this.numNMin.ValueChanged += new System.EventHandler(this.num_ValueChanged);
            // 
            // numEMax
            // 
            this.numEMax.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numEMax.Location = new System.Drawing.Point(54, 61);
            this.numEMax.Name = "numEMax";
            this.numEMax.Size = new System.Drawing.Size(47, 20);
            this.numEMax.TabIndex = 53;
            this.numEMax.ValueChanged += new System.EventHandler(this.num_ValueChanged);
            // 
            // numNMax
            // 
            this.numNMax.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numNMax.Location = new System.Drawing.Point(54, 24);
            this.numNMax.Name = "numNMax";
            this.numNMax.Size = new System.Drawing.Size(47, 20);
            this.numNMax.TabIndex = 52;
            this.numNMax.ValueChanged += new System.EventHandler(this.num_ValueChanged);
            // 
            // btnAllRelativeXYDomain
            // 
            this.btnAllRelativeXYDomain.Location = new System.Drawing.Point(53, 161);
            this.btnAllRelativeXYDomain.Name = "btnAllRelativeXYDomain";
            this.btnAllRelativeXYDomain.Size = new System.Drawing.Size(56, 19);
            this.btnAllRelativeXYDomain.TabIndex = 55;
            this.btnAllRelativeXYDomain.Text = "Alla";
            this.btnAllRelativeXYDomain.UseVisualStyleBackColor = true;
            this.btnAllRelativeXYDomain.Click += new System.EventHandler(this.btnAllRelativeXYDomain_Click);
            // 
            // lblNMin
            // 
            this.lblNMin.AutoSize = true;
            this.lblNMin.Location = new System.Drawing.Point(6, 96);
            this.lblNMin.Name = "lblNMin";
            this.lblNMin.Size = new System.Drawing.Size(34, 13);
            this.lblNMin.TabIndex = 1;
            this.lblNMin.Text = "N-min";
            this.lblNMin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEMin
            // 
            this.lblEMin.AutoSize = true;
            this.lblEMin.Location = new System.Drawing.Point(6, 129);
            this.lblEMin.Name = "lblEMin";
            this.lblEMin.Size = new System.Drawing.Size(33, 13);
            this.lblEMin.TabIndex = 0;
            this.lblEMin.Text = "E-min";
            this.lblEMin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grbAbsolut
            // 
            this.grbAbsolut.Controls.Add(this.grbAbsolutIntensity);
            this.grbAbsolut.Controls.Add(this.grbAbsolutHeight);
            this.grbAbsolut.Controls.Add(this.grbAbsolutDomain);
            this.grbAbsolut.Location = new System.Drawing.Point(116, 19);
            this.grbAbsolut.Name = "grbAbsolut";
            this.grbAbsolut.Size = new System.Drawing.Size(509, 221);
            this.grbAbsolut.TabIndex = 113;
            this.grbAbsolut.TabStop = false;
            this.grbAbsolut.Text = "Absoluta värden";
            // 
            // grbAbsolutIntensity
            // 
            this.grbAbsolutIntensity.Controls.Add(this.txbAbsIntensityMax);
            this.grbAbsolutIntensity.Controls.Add(this.txbAbsIntensityMin);
            this.grbAbsolutIntensity.Controls.Add(this.lblIntensity);
            this.grbAbsolutIntensity.Location = new System.Drawing.Point(227, 100);
            this.grbAbsolutIntensity.Name = "grbAbsolutIntensity";
            this.grbAbsolutIntensity.Size = new System.Drawing.Size(271, 109);
            this.grbAbsolutIntensity.TabIndex = 113;
            this.grbAbsolutIntensity.TabStop = false;
            this.grbAbsolutIntensity.Text = "Intensitet";
            // 
            // txbAbsIntensityMax
            // 
            this.txbAbsIntensityMax.Location = new System.Drawing.Point(151, 29);
            this.txbAbsIntensityMax.Name = "txbAbsIntensityMax";
            this.txbAbsIntensityMax.Size = new System.Drawing.Size(45, 20);
            this.txbAbsIntensityMax.TabIndex = 26;
            this.txbAbsIntensityMax.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // txbAbsIntensityMin
            // 
            this.txbAbsIntensityMin.Location = new System.Drawing.Point(6, 29);
            this.txbAbsIntensityMin.Name = "txbAbsIntensityMin";
            this.txbAbsIntensityMin.Size = new System.Drawing.Size(42, 20);
            this.txbAbsIntensityMin.TabIndex = 25;
            this.txbAbsIntensityMin.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblIntensity
            // 
            this.lblIntensity.AutoSize = true;
            this.lblIntensity.Location = new System.Drawing.Point(54, 32);
            this.lblIntensity.Name = "lblIntensity";
            this.lblIntensity.Size = new System.Drawing.Size(91, 13);
            this.lblIntensity.TabIndex = 4;
            this.lblIntensity.Text = "min-Intensitet-max";
            this.lblIntensity.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grbAbsolutHeight
            // 
            this.grbAbsolutHeight.Controls.Add(this.txbAbsZMax);
            this.grbAbsolutHeight.Controls.Add(this.txbAbsZMin);
            this.grbAbsolutHeight.Controls.Add(this.lblHeight);
            this.grbAbsolutHeight.Location = new System.Drawing.Point(229, 15);
            this.grbAbsolutHeight.Name = "grbAbsolutHeight";
            this.grbAbsolutHeight.Size = new System.Drawing.Size(269, 78);
            this.grbAbsolutHeight.TabIndex = 112;
            this.grbAbsolutHeight.TabStop = false;
            this.grbAbsolutHeight.Text = "Höjd";
            // 
            // txbAbsZMax
            // 
            this.txbAbsZMax.Location = new System.Drawing.Point(144, 28);
            this.txbAbsZMax.Name = "txbAbsZMax";
            this.txbAbsZMax.Size = new System.Drawing.Size(45, 20);
            this.txbAbsZMax.TabIndex = 23;
            this.txbAbsZMax.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // txbAbsZMin
            // 
            this.txbAbsZMin.Location = new System.Drawing.Point(6, 28);
            this.txbAbsZMin.Name = "txbAbsZMin";
            this.txbAbsZMin.Size = new System.Drawing.Size(45, 20);
            this.txbAbsZMin.TabIndex = 22;
            this.txbAbsZMin.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblHeight
            // 
            this.lblHeight.AutoSize = true;
            this.lblHeight.Location = new System.Drawing.Point(57, 31);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(70, 13);
            this.lblHeight.TabIndex = 0;
            this.lblHeight.Text = "min-Höjd-max";
            this.lblHeight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grbAbsolutDomain
            // 
            this.grbAbsolutDomain.Controls.Add(this.lblEastMax);
            this.grbAbsolutDomain.Controls.Add(this.lblNorthMax);
            this.grbAbsolutDomain.Controls.Add(this.txbAbsNMin);
            this.grbAbsolutDomain.Controls.Add(this.txbAbsNMax);
            this.grbAbsolutDomain.Controls.Add(this.txbAbsEMin);
            this.grbAbsolutDomain.Controls.Add(this.txbAbsEMax);
            this.grbAbsolutDomain.Controls.Add(this.lblNorthMin);
            this.grbAbsolutDomain.Controls.Add(this.lblEastMin);
            this.grbAbsolutDomain.Location = new System.Drawing.Point(12, 15);
            this.grbAbsolutDomain.Name = "grbAbsolutDomain";
            this.grbAbsolutDomain.Size = new System.Drawing.Size(201, 194);
            this.grbAbsolutDomain.TabIndex = 109;
            this.grbAbsolutDomain.TabStop = false;
            this.grbAbsolutDomain.Text = "Plan";
            // 
            // lblEastMax
            // 
            this.lblEastMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEastMax.AutoSize = true;
            this.lblEastMax.Location = new System.Drawing.Point(21, 61);
            this.lblEastMax.Name = "lblEastMax";
            this.lblEastMax.Size = new System.Drawing.Size(36, 13);
            this.lblEastMax.TabIndex = 7;
            this.lblEastMax.Text = "E-max";
            this.lblEastMax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNorthMax
            // 
            this.lblNorthMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNorthMax.AutoSize = true;
            this.lblNorthMax.Location = new System.Drawing.Point(20, 35);
            this.lblNorthMax.Name = "lblNorthMax";
            this.lblNorthMax.Size = new System.Drawing.Size(37, 13);
            this.lblNorthMax.TabIndex = 6;
            this.lblNorthMax.Text = "N-max";
            this.lblNorthMax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txbAbsNMin
            // 
            this.txbAbsNMin.Location = new System.Drawing.Point(63, 92);
            this.txbAbsNMin.Name = "txbAbsNMin";
            this.txbAbsNMin.Size = new System.Drawing.Size(62, 20);
            this.txbAbsNMin.TabIndex = 19;
            this.txbAbsNMin.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // txbAbsNMax
            // 
            this.txbAbsNMax.Location = new System.Drawing.Point(63, 32);
            this.txbAbsNMax.Name = "txbAbsNMax";
            this.txbAbsNMax.Size = new System.Drawing.Size(64, 20);
            this.txbAbsNMax.TabIndex = 17;
            this.txbAbsNMax.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // txbAbsEMin
            // 
            this.txbAbsEMin.Location = new System.Drawing.Point(63, 118);
            this.txbAbsEMin.Name = "txbAbsEMin";
            this.txbAbsEMin.Size = new System.Drawing.Size(62, 20);
            this.txbAbsEMin.TabIndex = 20;
            this.txbAbsEMin.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // txbAbsEMax
            // 
            this.txbAbsEMax.Location = new System.Drawing.Point(63, 58);
            this.txbAbsEMax.Name = "txbAbsEMax";
            this.txbAbsEMax.Size = new System.Drawing.Size(64, 20);
            this.txbAbsEMax.TabIndex = 18;
            this.txbAbsEMax.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblNorthMin
            // 
            this.lblNorthMin.AutoSize = true;
            this.lblNorthMin.Location = new System.Drawing.Point(128, 95);
            this.lblNorthMin.Name = "lblNorthMin";
            this.lblNorthMin.Size = new System.Drawing.Size(34, 13);
            this.lblNorthMin.TabIndex = 1;
            this.lblNorthMin.Text = "N-min";
            this.lblNorthMin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEastMin
            // 
            this.lblEastMin.AutoSize = true;
            this.lblEastMin.Location = new System.Drawing.Point(128, 121);
            this.lblEastMin.Name = "lblEastMin";
            this.lblEastMin.Size = new System.Drawing.Size(33, 13);
            this.lblEastMin.TabIndex = 0;
            this.lblEastMin.Text = "E-min";
            this.lblEastMin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rbRelative
            // 
            this.rbRelative.AutoSize = true;
            this.rbRelative.Location = new System.Drawing.Point(8, 42);
            this.rbRelative.Name = "rbRelative";
            this.rbRelative.Size = new System.Drawing.Size(100, 17);
            this.rbRelative.TabIndex = 51;
            this.rbRelative.TabStop = true;
            this.rbRelative.Text = "Relativa värden";
            this.rbRelative.UseVisualStyleBackColor = true;
            this.rbRelative.CheckedChanged += new System.EventHandler(this.rbt_CheckedChanged);
            // 
            // rbAbsolut
            // 
            this.rbAbsolut.AutoSize = true;
            this.rbAbsolut.Location = new System.Drawing.Point(8, 19);
            this.rbAbsolut.Name = "rbAbsolut";
            this.rbAbsolut.Size = new System.Drawing.Size(102, 17);
            this.rbAbsolut.TabIndex = 50;
            this.rbAbsolut.TabStop = true;
            this.rbAbsolut.Text = "Absoluta värden";
            this.rbAbsolut.UseVisualStyleBackColor = true;
            this.rbAbsolut.CheckedChanged += new System.EventHandler(this.rbt_CheckedChanged);
            // 
            // grbReturnNumber
            // 
            this.grbReturnNumber.Controls.Add(this.rbtAllReturns);
            this.grbReturnNumber.Controls.Add(this.rbtLastReturn);
            this.grbReturnNumber.Controls.Add(this.rbtFirstReturn);
            this.grbReturnNumber.Location = new System.Drawing.Point(401, 13);
            this.grbReturnNumber.Name = "grbReturnNumber";
            this.grbReturnNumber.Size = new System.Drawing.Size(237, 106);
            this.grbReturnNumber.TabIndex = 106;
            this.grbReturnNumber.TabStop = false;
            this.grbReturnNumber.Text = "Returnummer";
            // 
            // rbtAllReturns
            // 
            this.rbtAllReturns.AutoSize = true;
            this.rbtAllReturns.Location = new System.Drawing.Point(9, 65);
            this.rbtAllReturns.Name = "rbtAllReturns";
            this.rbtAllReturns.Size = new System.Drawing.Size(78, 17);
            this.rbtAllReturns.TabIndex = 42;
            this.rbtAllReturns.TabStop = true;
            this.rbtAllReturns.Text = "Alla returer:";
            this.rbtAllReturns.UseVisualStyleBackColor = true;
            this.rbtAllReturns.CheckedChanged += new System.EventHandler(this.rbt_CheckedChanged);
            // 
            // rbtLastReturn
            // 
            this.rbtLastReturn.AutoSize = true;
            this.rbtLastReturn.Location = new System.Drawing.Point(9, 42);
            this.rbtLastReturn.Name = "rbtLastReturn";
            this.rbtLastReturn.Size = new System.Drawing.Size(119, 17);
            this.rbtLastReturn.TabIndex = 41;
            this.rbtLastReturn.TabStop = true;
            this.rbtLastReturn.Text = "Sista returen (mark):";
            this.rbtLastReturn.UseVisualStyleBackColor = true;
            this.rbtLastReturn.CheckedChanged += new System.EventHandler(this.rbt_CheckedChanged);
            // 
            // rbtFirstReturn
            // 
            this.rbtFirstReturn.AutoSize = true;
            this.rbtFirstReturn.Location = new System.Drawing.Point(9, 19);
            this.rbtFirstReturn.Name = "rbtFirstReturn";
            this.rbtFirstReturn.Size = new System.Drawing.Size(132, 17);
            this.rbtFirstReturn.TabIndex = 40;
            this.rbtFirstReturn.TabStop = true;
            this.rbtFirstReturn.Text = "Fösta returen (terräng):";
            this.rbtFirstReturn.UseVisualStyleBackColor = true;
            this.rbtFirstReturn.CheckedChanged += new System.EventHandler(this.rbt_CheckedChanged);
            // 
            // grbClass
            // 
            this.grbClass.Controls.Add(this.btnNoOne);
            this.grbClass.Controls.Add(this.btnAllClasses);
            this.grbClass.Controls.Add(this.ckbRest);
            this.grbClass.Controls.Add(this.ckbWater);
            this.grbClass.Controls.Add(this.ckbBuilding);
            this.grbClass.Controls.Add(this.ckbHighVeg);
            this.grbClass.Controls.Add(this.ckbMediumVeg);
            this.grbClass.Controls.Add(this.ckbLowVeg);
            this.grbClass.Controls.Add(this.ckbGround);
            this.grbClass.Controls.Add(this.ckbUnclassified);
            this.grbClass.Location = new System.Drawing.Point(6, 13);
            this.grbClass.Name = "grbClass";
            this.grbClass.Size = new System.Drawing.Size(381, 108);
            this.grbClass.TabIndex = 105;
            this.grbClass.TabStop = false;
            this.grbClass.Text = "Klassificering";
            // 
            // btnNoOne
            // 
            this.btnNoOne.Location = new System.Drawing.Point(296, 54);
            this.btnNoOne.Name = "btnNoOne";
            this.btnNoOne.Size = new System.Drawing.Size(56, 21);
            this.btnNoOne.TabIndex = 39;
            this.btnNoOne.Text = "Ingen";
            this.btnNoOne.UseVisualStyleBackColor = true;
            this.btnNoOne.Click += new System.EventHandler(this.btnNoOne_Click);
            // 
            // btnAllClasses
            // 
            this.btnAllClasses.Location = new System.Drawing.Point(234, 54);
            this.btnAllClasses.Name = "btnAllClasses";
            this.btnAllClasses.Size = new System.Drawing.Size(56, 21);
            this.btnAllClasses.TabIndex = 38;
            this.btnAllClasses.Text = "Alla";
            this.btnAllClasses.UseVisualStyleBackColor = true;
            this.btnAllClasses.Click += new System.EventHandler(this.btnAllClasses_Click);
            // 
            // ckbRest
            // 
            this.ckbRest.AutoSize = true;
            this.ckbRest.Location = new System.Drawing.Point(138, 42);
            this.ckbRest.Name = "ckbRest";
            this.ckbRest.Size = new System.Drawing.Size(57, 17);
            this.ckbRest.TabIndex = 37;
            this.ckbRest.Text = "Övriga";
            this.ckbRest.UseVisualStyleBackColor = true;
            this.ckbRest.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // ckbWater
            // 
            this.ckbWater.AutoSize = true;
            this.ckbWater.Location = new System.Drawing.Point(82, 42);
            this.ckbWater.Name = "ckbWater";
            this.ckbWater.Size = new System.Drawing.Size(57, 17);
            this.ckbWater.TabIndex = 36;
            this.ckbWater.Text = "Vatten";
            this.ckbWater.UseVisualStyleBackColor = true;
            this.ckbWater.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // ckbBuilding
            // 
            this.ckbBuilding.AutoSize = true;
            this.ckbBuilding.Location = new System.Drawing.Point(6, 42);
            this.ckbBuilding.Name = "ckbBuilding";
            this.ckbBuilding.Size = new System.Drawing.Size(68, 17);
            this.ckbBuilding.TabIndex = 35;
            this.ckbBuilding.Text = "Byggnad";
            this.ckbBuilding.UseVisualStyleBackColor = true;
            this.ckbBuilding.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // ckbHighVeg
            // 
            this.ckbHighVeg.AutoSize = true;
            this.ckbHighVeg.Location = new System.Drawing.Point(305, 19);
            this.ckbHighVeg.Name = "ckbHighVeg";
            this.ckbHighVeg.Size = new System.Drawing.Size(70, 17);
            this.ckbHighVeg.TabIndex = 34;
            this.ckbHighVeg.Text = "Hög veg.";
            this.ckbHighVeg.UseVisualStyleBackColor = true;
            this.ckbHighVeg.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // ckbMediumVeg
            // 
            this.ckbMediumVeg.AutoSize = true;
            this.ckbMediumVeg.Location = new System.Drawing.Point(212, 19);
            this.ckbMediumVeg.Name = "ckbMediumVeg";
            this.ckbMediumVeg.Size = new System.Drawing.Size(87, 17);
            this.ckbMediumVeg.TabIndex = 33;
            this.ckbMediumVeg.Text = "Medium veg.";
            this.ckbMediumVeg.UseVisualStyleBackColor = true;
            this.ckbMediumVeg.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // ckbLowVeg
            // 
            this.ckbLowVeg.AutoSize = true;
            this.ckbLowVeg.Location = new System.Drawing.Point(138, 19);
            this.ckbLowVeg.Name = "ckbLowVeg";
            this.ckbLowVeg.Size = new System.Drawing.Size(68, 17);
            this.ckbLowVeg.TabIndex = 32;
            this.ckbLowVeg.Text = "Låg veg.";
            this.ckbLowVeg.UseVisualStyleBackColor = true;
            this.ckbLowVeg.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // ckbGround
            // 
            this.ckbGround.AutoSize = true;
            this.ckbGround.Location = new System.Drawing.Point(82, 19);
            this.ckbGround.Name = "ckbGround";
            this.ckbGround.Size = new System.Drawing.Size(50, 17);
            this.ckbGround.TabIndex = 31;
            this.ckbGround.Text = "Mark";
            this.ckbGround.UseVisualStyleBackColor = true;
            this.ckbGround.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // ckbUnclassified
            // 
            this.ckbUnclassified.AutoSize = true;
            this.ckbUnclassified.Location = new System.Drawing.Point(6, 19);
            this.ckbUnclassified.Name = "ckbUnclassified";
            this.ckbUnclassified.Size = new System.Drawing.Size(70, 17);
            this.ckbUnclassified.TabIndex = 30;
            this.ckbUnclassified.Text = "Oklassad";
            this.ckbUnclassified.UseVisualStyleBackColor = true;
            this.ckbUnclassified.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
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
            this.grbCommon.Size = new System.Drawing.Size(902, 65);
            this.grbCommon.TabIndex = 0;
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
            this.txbUpdatedBy.TextChanged += new System.EventHandler(this.txt_TextChanged);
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
            // tabCtr
            // 
            this.tabCtr.Controls.Add(this.tabPageGRIDTIN);
            this.tabCtr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtr.Location = new System.Drawing.Point(0, 0);
            this.tabCtr.Name = "tabCtr";
            this.tabCtr.SelectedIndex = 0;
            this.tabCtr.Size = new System.Drawing.Size(945, 653);
            this.tabCtr.TabIndex = 0;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // frmRegistreraLaserGRIDTINSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(945, 653);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.tabCtr);
            this.Name = "frmRegistreraLaserGRIDTINSettings";
            this.Text = "frmRegistreraLaserGRIDTINSettings";
            this.pnlButtons.ResumeLayout(false);
            this.tabPageGRIDTIN.ResumeLayout(false);
            this.grbGRIDTINSettings.ResumeLayout(false);
            this.grbGRIDTINSettings.PerformLayout();
            this.grbOutliers.ResumeLayout(false);
            this.grbOutliers.PerformLayout();
            this.grbComplementGRID.ResumeLayout(false);
            this.grbComplementGRID.PerformLayout();
            this.grbFilter.ResumeLayout(false);
            this.grbHightOverGroundGRID.ResumeLayout(false);
            this.grbHightOverGroundGRID.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxHeightOverGroundGRID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinHeightOverGroundGRID)).EndInit();
            this.grbDomain.ResumeLayout(false);
            this.grbDomain.PerformLayout();
            this.grbRelativa.ResumeLayout(false);
            this.grbHeight.ResumeLayout(false);
            this.grbHeight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHMin)).EndInit();
            this.grbIntensity.ResumeLayout(false);
            this.grbIntensity.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numIntensityMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numIntensityMin)).EndInit();
            this.grbPlane.ResumeLayout(false);
            this.grbPlane.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numEMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNMax)).EndInit();
            this.grbAbsolut.ResumeLayout(false);
            this.grbAbsolutIntensity.ResumeLayout(false);
            this.grbAbsolutIntensity.PerformLayout();
            this.grbAbsolutHeight.ResumeLayout(false);
            this.grbAbsolutHeight.PerformLayout();
            this.grbAbsolutDomain.ResumeLayout(false);
            this.grbAbsolutDomain.PerformLayout();
            this.grbReturnNumber.ResumeLayout(false);
            this.grbReturnNumber.PerformLayout();
            this.grbClass.ResumeLayout(false);
            this.grbClass.PerformLayout();
            this.grbCommon.ResumeLayout(false);
            this.grbCommon.PerformLayout();
            this.tabCtr.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox ckbActivateHeightOverGroundGRID;
        private System.Windows.Forms.NumericUpDown nudMaxHeightOverGroundGRID;
        private System.Windows.Forms.NumericUpDown nudMinHeightOverGroundGRID;
        private System.Windows.Forms.Label lblMinHeightOverGroundGRID;
        private System.Windows.Forms.Label lblMaxHeightOverGroundGRID;
        private System.Windows.Forms.GroupBox grbHightOverGroundGRID;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TabPage tabPageGRIDTIN;
        private System.Windows.Forms.GroupBox grbCommon;
        private System.Windows.Forms.TabControl tabCtr;
        private System.Windows.Forms.GroupBox grbGRIDTINSettings;
        private System.Windows.Forms.GroupBox grbComplementGRID;
        private System.Windows.Forms.Label lblComplementMaxDistance;
        private System.Windows.Forms.ComboBox cmbComplementMaxGRIDCellDistance;
        private System.Windows.Forms.Label lblGRIDSize;
        private System.Windows.Forms.ComboBox cmbGRIDSize;
        private System.Windows.Forms.RadioButton rbtTIN;
        private System.Windows.Forms.RadioButton rbtGRID;
        private System.Windows.Forms.CheckBox ckbCreateBaseGroundGRID;
        private System.Windows.Forms.GroupBox grbFilter;
        private System.Windows.Forms.GroupBox grbClass;
        private System.Windows.Forms.Button btnAllClasses;
        private System.Windows.Forms.CheckBox ckbRest;
        private System.Windows.Forms.CheckBox ckbWater;
        private System.Windows.Forms.CheckBox ckbBuilding;
        private System.Windows.Forms.CheckBox ckbHighVeg;
        private System.Windows.Forms.CheckBox ckbMediumVeg;
        private System.Windows.Forms.CheckBox ckbLowVeg;
        private System.Windows.Forms.CheckBox ckbGround;
        private System.Windows.Forms.CheckBox ckbUnclassified;
        private System.Windows.Forms.GroupBox grbReturnNumber;
        private System.Windows.Forms.RadioButton rbtAllReturns;
        private System.Windows.Forms.RadioButton rbtLastReturn;
        private System.Windows.Forms.RadioButton rbtFirstReturn;
        private System.Windows.Forms.GroupBox grbDomain;
        private System.Windows.Forms.RadioButton rbRelative;
        private System.Windows.Forms.RadioButton rbAbsolut;
        private System.Windows.Forms.Button btnDefaultTerrain;
        private System.Windows.Forms.Button btnDefaultGround;
        private System.Windows.Forms.Label lblName;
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
        private System.Windows.Forms.GroupBox grbAbsolut;
        private System.Windows.Forms.GroupBox grbAbsolutHeight;
        private System.Windows.Forms.TextBox txbAbsZMax;
        private System.Windows.Forms.TextBox txbAbsZMin;
        private System.Windows.Forms.Label lblHeight;
        private System.Windows.Forms.GroupBox grbAbsolutDomain;
        private System.Windows.Forms.Label lblEastMax;
        private System.Windows.Forms.Label lblNorthMax;
        private System.Windows.Forms.TextBox txbAbsNMin;
        private System.Windows.Forms.TextBox txbAbsNMax;
        private System.Windows.Forms.TextBox txbAbsEMin;
        private System.Windows.Forms.TextBox txbAbsEMax;
        private System.Windows.Forms.Label lblNorthMin;
        private System.Windows.Forms.Label lblEastMin;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.CheckBox chbActiveSetting;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox grbRelativa;
        private System.Windows.Forms.GroupBox grbHeight;
        private System.Windows.Forms.NumericUpDown numHMax;
        private System.Windows.Forms.NumericUpDown numHMin;
        private System.Windows.Forms.Label lblHeightMin;
        private System.Windows.Forms.Button btnAllRelativeHeightDomain;
        private System.Windows.Forms.Label lblHeightMax;
        private System.Windows.Forms.GroupBox grbIntensity;
        private System.Windows.Forms.NumericUpDown numIntensityMax;
        private System.Windows.Forms.NumericUpDown numIntensityMin;
        private System.Windows.Forms.Button btnAllRelativeIntensityDomain;
        private System.Windows.Forms.Label lblIntensityMin;
        private System.Windows.Forms.Label lblIntensityMax;
        private System.Windows.Forms.GroupBox grbPlane;
        private System.Windows.Forms.Label lblNMax;
        private System.Windows.Forms.Label lblEMax;
        private System.Windows.Forms.Panel panNE;
        private System.Windows.Forms.NumericUpDown numEMin;
        private System.Windows.Forms.NumericUpDown numNMin;
        private System.Windows.Forms.NumericUpDown numEMax;
        private System.Windows.Forms.NumericUpDown numNMax;
        private System.Windows.Forms.Button btnAllRelativeXYDomain;
        private System.Windows.Forms.Label lblNMin;
        private System.Windows.Forms.Label lblEMin;
        private System.Windows.Forms.GroupBox grbAbsolutIntensity;
        private System.Windows.Forms.TextBox txbAbsIntensityMax;
        private System.Windows.Forms.TextBox txbAbsIntensityMin;
        private System.Windows.Forms.Label lblIntensity;
        private System.Windows.Forms.Button btnNoOne;
        private System.Windows.Forms.GroupBox grbOutliers;
        private System.Windows.Forms.CheckBox ckbDeleteHeightOutliers;
        private System.Windows.Forms.CheckBox ckbDeleteIntensityOutliers;
    }
}
