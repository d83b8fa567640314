namespace LaserScanning.Maintenance
{
    partial class frmRegistreraSlopeImageSettings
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
            this.tabCtr = new System.Windows.Forms.TabControl();
            this.tabPageSlopeSettings = new System.Windows.Forms.TabPage();
            this.grbPixelSize = new System.Windows.Forms.GroupBox();
            this.cmbPixelSize = new System.Windows.Forms.ComboBox();
            this.lblPixelSize = new System.Windows.Forms.Label();
            this.tabCtr2 = new System.Windows.Forms.TabControl();
            this.tabPageSlope = new System.Windows.Forms.TabPage();
            this.grbSlopImage = new System.Windows.Forms.GroupBox();
            this.lblSlopeMax = new System.Windows.Forms.Label();
            this.lblSlopeMin = new System.Windows.Forms.Label();
            this.lblSlopeWhite = new System.Windows.Forms.Label();
            this.lblSlopeBlack = new System.Windows.Forms.Label();
            this.lblDefaultGraphs = new System.Windows.Forms.Label();
            this.cmbDefaultGraphs = new System.Windows.Forms.ComboBox();
            this.txbC = new System.Windows.Forms.TextBox();
            this.txbB = new System.Windows.Forms.TextBox();
            this.txbA = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblSlope = new System.Windows.Forms.Label();
            this.lblGreyValue = new System.Windows.Forms.Label();
            this.lblSlopeEq = new System.Windows.Forms.Label();
            this.panSlopeEq = new System.Windows.Forms.Panel();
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
            this.tabPageSlopeSettings.SuspendLayout();
            this.grbPixelSize.SuspendLayout();
            this.tabCtr2.SuspendLayout();
            this.tabPageSlope.SuspendLayout();
            this.grbSlopImage.SuspendLayout();
            this.grbCommon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabCtr
            // 
            this.tabCtr.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabCtr.Controls.Add(this.tabPageSlopeSettings);
            this.tabCtr.Location = new System.Drawing.Point(3, 2);
            this.tabCtr.Name = "tabCtr";
            this.tabCtr.SelectedIndex = 0;
            this.tabCtr.Size = new System.Drawing.Size(658, 510);
            this.tabCtr.TabIndex = 0;
            // 
            // tabPageSlopeSettings
            // 
            this.tabPageSlopeSettings.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageSlopeSettings.Controls.Add(this.grbPixelSize);
            this.tabPageSlopeSettings.Controls.Add(this.tabCtr2);
            this.tabPageSlopeSettings.Controls.Add(this.grbCommon);
            this.tabPageSlopeSettings.Location = new System.Drawing.Point(4, 22);
            this.tabPageSlopeSettings.Name = "tabPageSlopeSettings";
            this.tabPageSlopeSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSlopeSettings.Size = new System.Drawing.Size(650, 484);
            this.tabPageSlopeSettings.TabIndex = 0;
            this.tabPageSlopeSettings.Text = "Inställningar till Lutningsbilder";
            // 
            // grbPixelSize
            // 
            this.grbPixelSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grbPixelSize.Controls.Add(this.cmbPixelSize);
            this.grbPixelSize.Controls.Add(this.lblPixelSize);
            this.grbPixelSize.Location = new System.Drawing.Point(6, 77);
            this.grbPixelSize.Name = "grbPixelSize";
            this.grbPixelSize.Size = new System.Drawing.Size(636, 48);
            this.grbPixelSize.TabIndex = 93;
            this.grbPixelSize.TabStop = false;
            this.grbPixelSize.Text = "Pixel storlek";
            // 
            // cmbPixelSize
            // 
            this.cmbPixelSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPixelSize.FormattingEnabled = true;
            this.cmbPixelSize.Items.AddRange(new object[] {
            "0.5",
            "1.0",
            "2.0",
            "3.0",
            "4.0",
            "5.0",
            "10.0",
            "25.0",
            "50.0",
            "75.0",
            "100.0",
            "500.0",
            "1000.0"});
            this.cmbPixelSize.Location = new System.Drawing.Point(90, 13);
            this.cmbPixelSize.Name = "cmbPixelSize";
            this.cmbPixelSize.Size = new System.Drawing.Size(48, 21);
            this.cmbPixelSize.TabIndex = 93;
            this.cmbPixelSize.SelectedIndexChanged += new System.EventHandler(this.cmb_SelectedIndexChanged);
            // 
            // lblPixelSize
            // 
            this.lblPixelSize.AutoSize = true;
            this.lblPixelSize.Location = new System.Drawing.Point(6, 16);
            this.lblPixelSize.Name = "lblPixelSize";
            this.lblPixelSize.Size = new System.Drawing.Size(80, 13);
            this.lblPixelSize.TabIndex = 94;
            this.lblPixelSize.Text = "Pixelstorlek (m):";
            // 
            // tabCtr2
            // 
            this.tabCtr2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabCtr2.Controls.Add(this.tabPageSlope);
            this.tabCtr2.Location = new System.Drawing.Point(6, 131);
            this.tabCtr2.Name = "tabCtr2";
            this.tabCtr2.SelectedIndex = 0;
            this.tabCtr2.Size = new System.Drawing.Size(636, 346);
            this.tabCtr2.TabIndex = 90;
            // 
            // tabPageSlope
            // 
            this.tabPageSlope.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageSlope.Controls.Add(this.grbSlopImage);
            this.tabPageSlope.Location = new System.Drawing.Point(4, 22);
            this.tabPageSlope.Name = "tabPageSlope";
            this.tabPageSlope.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSlope.Size = new System.Drawing.Size(628, 320);
            this.tabPageSlope.TabIndex = 0;
            this.tabPageSlope.Text = "Gråvärde";
            // 
            // grbSlopImage
            // 
            this.grbSlopImage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grbSlopImage.Controls.Add(this.lblSlopeMax);
            this.grbSlopImage.Controls.Add(this.lblSlopeMin);
            this.grbSlopImage.Controls.Add(this.lblSlopeWhite);
            this.grbSlopImage.Controls.Add(this.lblSlopeBlack);
            this.grbSlopImage.Controls.Add(this.lblDefaultGraphs);
            this.grbSlopImage.Controls.Add(this.cmbDefaultGraphs);
            this.grbSlopImage.Controls.Add(this.txbC);
            this.grbSlopImage.Controls.Add(this.txbB);
            this.grbSlopImage.Controls.Add(this.txbA);
            this.grbSlopImage.Controls.Add(this.label2);
            this.grbSlopImage.Controls.Add(this.label3);
            this.grbSlopImage.Controls.Add(this.label4);
            this.grbSlopImage.Controls.Add(this.lblSlope);
            this.grbSlopImage.Controls.Add(this.lblGreyValue);
            this.grbSlopImage.Controls.Add(this.lblSlopeEq);
            this.grbSlopImage.Controls.Add(this.panSlopeEq);
            this.grbSlopImage.Location = new System.Drawing.Point(6, 3);
            this.grbSlopImage.Name = "grbSlopImage";
            this.grbSlopImage.Size = new System.Drawing.Size(616, 313);
            this.grbSlopImage.TabIndex = 5;
            this.grbSlopImage.TabStop = false;
            this.grbSlopImage.Text = "Lutningsbild";
            // 
            // lblSlopeMax
            // 
            this.lblSlopeMax.AutoSize = true;
            this.lblSlopeMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSlopeMax.Location = new System.Drawing.Point(500, 280);
            this.lblSlopeMax.Name = "lblSlopeMax";
            this.lblSlopeMax.Size = new System.Drawing.Size(21, 13);
            this.lblSlopeMax.TabIndex = 81;
            this.lblSlopeMax.Text = "90";
            // 
            // lblSlopeMin
            // 
            this.lblSlopeMin.AutoSize = true;
            this.lblSlopeMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSlopeMin.Location = new System.Drawing.Point(414, 280);
            this.lblSlopeMin.Name = "lblSlopeMin";
            this.lblSlopeMin.Size = new System.Drawing.Size(14, 13);
            this.lblSlopeMin.TabIndex = 80;
            this.lblSlopeMin.Text = "0";
            // 
            // lblSlopeWhite
            // 
            this.lblSlopeWhite.AutoSize = true;
            this.lblSlopeWhite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSlopeWhite.Location = new System.Drawing.Point(345, 21);
            this.lblSlopeWhite.Name = "lblSlopeWhite";
            this.lblSlopeWhite.Size = new System.Drawing.Size(54, 13);
            this.lblSlopeWhite.TabIndex = 24;
            this.lblSlopeWhite.Text = "255 (vit)";
            // 
            // lblSlopeBlack
            // 
            this.lblSlopeBlack.AutoSize = true;
            this.lblSlopeBlack.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSlopeBlack.Location = new System.Drawing.Point(345, 264);
            this.lblSlopeBlack.Name = "lblSlopeBlack";
            this.lblSlopeBlack.Size = new System.Drawing.Size(54, 13);
            this.lblSlopeBlack.TabIndex = 23;
            this.lblSlopeBlack.Text = "0 (svart)";
            // 
            // lblDefaultGraphs
            // 
            this.lblDefaultGraphs.AutoSize = true;
            this.lblDefaultGraphs.Location = new System.Drawing.Point(23, 85);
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
            this.cmbDefaultGraphs.Location = new System.Drawing.Point(114, 82);
            this.cmbDefaultGraphs.Name = "cmbDefaultGraphs";
            this.cmbDefaultGraphs.Size = new System.Drawing.Size(121, 21);
            this.cmbDefaultGraphs.TabIndex = 5;
            this.cmbDefaultGraphs.SelectedIndexChanged += new System.EventHandler(this.cmbDefaultGraphs_SelectedIndexChanged);
            // 
            // txbC
            // 
            this.txbC.Location = new System.Drawing.Point(189, 52);
            this.txbC.Name = "txbC";
            this.txbC.Size = new System.Drawing.Size(46, 20);
            this.txbC.TabIndex = 4;
            this.txbC.Validating += new System.ComponentModel.CancelEventHandler(this.txbC_Validating);
            // 
            // txbB
            // 
            this.txbB.Location = new System.Drawing.Point(114, 52);
            this.txbB.Name = "txbB";
            this.txbB.Size = new System.Drawing.Size(46, 20);
            this.txbB.TabIndex = 3;
            this.txbB.Validating += new System.ComponentModel.CancelEventHandler(this.txbB_Validating);
            // 
            // txbA
            // 
            this.txbA.Location = new System.Drawing.Point(39, 52);
            this.txbA.Name = "txbA";
            this.txbA.Size = new System.Drawing.Size(46, 20);
            this.txbA.TabIndex = 2;
            this.txbA.Validating += new System.ComponentModel.CancelEventHandler(this.txbA_Validating);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(162, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 13);
            this.label2.TabIndex = 17;
            this.label2.Text = "·x +";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(84, 55);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(27, 13);
            this.label3.TabIndex = 16;
            this.label3.Text = "·x² +";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(23, 55);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(18, 13);
            this.label4.TabIndex = 15;
            this.label4.Text = "y=";
            // 
            // lblSlope
            // 
            this.lblSlope.AutoSize = true;
            this.lblSlope.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSlope.Location = new System.Drawing.Point(434, 280);
            this.lblSlope.Name = "lblSlope";
            this.lblSlope.Size = new System.Drawing.Size(49, 13);
            this.lblSlope.TabIndex = 10;
            this.lblSlope.Text = "Lutning";
            // 
            // lblGreyValue
            // 
            this.lblGreyValue.AutoSize = true;
            this.lblGreyValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGreyValue.Location = new System.Drawing.Point(354, 153);
            this.lblGreyValue.Name = "lblGreyValue";
            this.lblGreyValue.Size = new System.Drawing.Size(59, 13);
            this.lblGreyValue.TabIndex = 9;
            this.lblGreyValue.Text = "Gråvärde";
            // 
            // lblSlopeEq
            // 
            this.lblSlopeEq.AutoSize = true;
            this.lblSlopeEq.Location = new System.Drawing.Point(21, 31);
            this.lblSlopeEq.Name = "lblSlopeEq";
            this.lblSlopeEq.Size = new System.Drawing.Size(195, 13);
            this.lblSlopeEq.TabIndex = 7;
            this.lblSlopeEq.Text = "Lutningsekvation (y =  A * x² + B * x + C)";
            // 
            // panSlopeEq
            // 
            this.panSlopeEq.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panSlopeEq.Location = new System.Drawing.Point(419, 21);
            this.panSlopeEq.Name = "panSlopeEq";
            this.panSlopeEq.Size = new System.Drawing.Size(91, 256);
            this.panSlopeEq.TabIndex = 6;
            this.panSlopeEq.Paint += new System.Windows.Forms.PaintEventHandler(this.panSlopeEq_Paint);
            // 
            // grbCommon
            // 
            this.grbCommon.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.grbCommon.Size = new System.Drawing.Size(636, 65);
            this.grbCommon.TabIndex = 22;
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
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(490, 518);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 21;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Location = new System.Drawing.Point(328, 518);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 19;
            this.btnDelete.Text = "Ta bort";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(571, 518);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 22;
            this.btnCancel.Text = "Avbryt";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(409, 518);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 20;
            this.btnSave.Text = "Spara";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // frmRegistreraSlopeImageSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(661, 553);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.tabCtr);
            this.Name = "frmRegistreraSlopeImageSettings";
            this.Text = "frmRegistreraSlopeImageSettings";
            this.tabCtr.ResumeLayout(false);
            this.tabPageSlopeSettings.ResumeLayout(false);
            this.grbPixelSize.ResumeLayout(false);
            this.grbPixelSize.PerformLayout();
            this.tabCtr2.ResumeLayout(false);
            this.tabPageSlope.ResumeLayout(false);
            this.grbSlopImage.ResumeLayout(false);
            this.grbSlopImage.PerformLayout();
            this.grbCommon.ResumeLayout(false);
            this.grbCommon.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.TabControl tabCtr;
        private System.Windows.Forms.TabPage tabPageSlopeSettings;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;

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

        private System.Windows.Forms.TabControl tabCtr2;
        private System.Windows.Forms.TabPage tabPageSlope;
        private System.Windows.Forms.GroupBox grbPixelSize;
        private System.Windows.Forms.ComboBox cmbPixelSize;
        private System.Windows.Forms.Label lblPixelSize;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.GroupBox grbSlopImage;
        private System.Windows.Forms.Label lblSlopeMax;
        private System.Windows.Forms.Label lblSlopeMin;
        private System.Windows.Forms.Label lblSlopeWhite;
        private System.Windows.Forms.Label lblSlopeBlack;
        private System.Windows.Forms.Label lblDefaultGraphs;
        private System.Windows.Forms.ComboBox cmbDefaultGraphs;
        private System.Windows.Forms.TextBox txbC;
        private System.Windows.Forms.TextBox txbB;
        private System.Windows.Forms.TextBox txbA;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblSlope;
        private System.Windows.Forms.Label lblGreyValue;
        private System.Windows.Forms.Label lblSlopeEq;
        private System.Windows.Forms.Panel panSlopeEq;
    }
}
