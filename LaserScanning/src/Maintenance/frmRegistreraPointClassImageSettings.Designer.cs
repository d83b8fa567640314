namespace LaserScanning.Maintenance
{
    partial class frmRegistreraPointClassImageSettings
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
            this.tabPagePointClassSettings = new System.Windows.Forms.TabPage();
            this.btnDefaultColors = new System.Windows.Forms.Button();
            this.grbClassColors = new System.Windows.Forms.GroupBox();
            this.button13 = new System.Windows.Forms.Button();
            this.button12 = new System.Windows.Forms.Button();
            this.button11 = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.lblReserved3 = new System.Windows.Forms.Label();
            this.lblOverlap = new System.Windows.Forms.Label();
            this.lblReserved2 = new System.Windows.Forms.Label();
            this.lblReserved1 = new System.Windows.Forms.Label();
            this.lblWater = new System.Windows.Forms.Label();
            this.lblKey = new System.Windows.Forms.Label();
            this.button7 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button0 = new System.Windows.Forms.Button();
            this.lblLowPoint = new System.Windows.Forms.Label();
            this.lblBuilding = new System.Windows.Forms.Label();
            this.lblHighVeg = new System.Windows.Forms.Label();
            this.lblMeanVeg = new System.Windows.Forms.Label();
            this.lblLowVeg = new System.Windows.Forms.Label();
            this.lblGround = new System.Windows.Forms.Label();
            this.lblUnclassified = new System.Windows.Forms.Label();
            this.lblCreatedNeverClassified = new System.Windows.Forms.Label();
            this.grbPixelSize = new System.Windows.Forms.GroupBox();
            this.cmbPixelSize = new System.Windows.Forms.ComboBox();
            this.lblPixelSize = new System.Windows.Forms.Label();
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
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabCtr.SuspendLayout();
            this.tabPagePointClassSettings.SuspendLayout();
            this.grbClassColors.SuspendLayout();
            this.grbPixelSize.SuspendLayout();
            this.grbCommon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabCtr
            // 
            this.tabCtr.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabCtr.Controls.Add(this.tabPagePointClassSettings);
            this.tabCtr.Location = new System.Drawing.Point(3, 2);
            this.tabCtr.Name = "tabCtr";
            this.tabCtr.SelectedIndex = 0;
            this.tabCtr.Size = new System.Drawing.Size(666, 411);
            this.tabCtr.TabIndex = 0;
            // 
            // tabPagePointClassSettings
            // 
            this.tabPagePointClassSettings.BackColor = System.Drawing.SystemColors.Control;
            this.tabPagePointClassSettings.Controls.Add(this.btnDefaultColors);
            this.tabPagePointClassSettings.Controls.Add(this.grbClassColors);
            this.tabPagePointClassSettings.Controls.Add(this.grbPixelSize);
            this.tabPagePointClassSettings.Controls.Add(this.grbCommon);
            this.tabPagePointClassSettings.Location = new System.Drawing.Point(4, 22);
            this.tabPagePointClassSettings.Name = "tabPagePointClassSettings";
            this.tabPagePointClassSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePointClassSettings.Size = new System.Drawing.Size(658, 385);
            this.tabPagePointClassSettings.TabIndex = 0;
            this.tabPagePointClassSettings.Text = "Inställningar till Punktklassbilder";
            // 
            // btnDefaultColors
            // 
            this.btnDefaultColors.Location = new System.Drawing.Point(572, 353);
            this.btnDefaultColors.Name = "btnDefaultColors";
            this.btnDefaultColors.Size = new System.Drawing.Size(75, 23);
            this.btnDefaultColors.TabIndex = 95;
            this.btnDefaultColors.Text = "Default";
            this.btnDefaultColors.UseVisualStyleBackColor = true;
            this.btnDefaultColors.Click += new System.EventHandler(this.btnDefaultColors_Click);
            // 
            // grbClassColors
            // 
            this.grbClassColors.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.grbClassColors.Controls.Add(this.button13);
            this.grbClassColors.Controls.Add(this.button12);
            this.grbClassColors.Controls.Add(this.button11);
            this.grbClassColors.Controls.Add(this.button10);
            this.grbClassColors.Controls.Add(this.button9);
            this.grbClassColors.Controls.Add(this.button8);
            this.grbClassColors.Controls.Add(this.lblReserved3);
            this.grbClassColors.Controls.Add(this.lblOverlap);
            this.grbClassColors.Controls.Add(this.lblReserved2);
            this.grbClassColors.Controls.Add(this.lblReserved1);
            this.grbClassColors.Controls.Add(this.lblWater);
            this.grbClassColors.Controls.Add(this.lblKey);
            this.grbClassColors.Controls.Add(this.button7);
            this.grbClassColors.Controls.Add(this.button6);
            this.grbClassColors.Controls.Add(this.button5);
            this.grbClassColors.Controls.Add(this.button4);
            this.grbClassColors.Controls.Add(this.button3);
            this.grbClassColors.Controls.Add(this.button2);
            this.grbClassColors.Controls.Add(this.button1);
            this.grbClassColors.Controls.Add(this.button0);
            this.grbClassColors.Controls.Add(this.lblLowPoint);
            this.grbClassColors.Controls.Add(this.lblBuilding);
            this.grbClassColors.Controls.Add(this.lblHighVeg);
            this.grbClassColors.Controls.Add(this.lblMeanVeg);
            this.grbClassColors.Controls.Add(this.lblLowVeg);
            this.grbClassColors.Controls.Add(this.lblGround);
            this.grbClassColors.Controls.Add(this.lblUnclassified);
            this.grbClassColors.Controls.Add(this.lblCreatedNeverClassified);
            this.grbClassColors.Location = new System.Drawing.Point(6, 134);
            this.grbClassColors.Name = "grbClassColors";
            this.grbClassColors.Size = new System.Drawing.Size(641, 213);
            this.grbClassColors.TabIndex = 94;
            this.grbClassColors.TabStop = false;
            this.grbClassColors.Text = "Färger på klassificering";
            // 
            // button13
            // 
            this.button13.Location = new System.Drawing.Point(152, 188);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(33, 14);
            this.button13.TabIndex = 14;
            this.button13.UseVisualStyleBackColor = true;
            this.button13.Click += new System.EventHandler(this.bottom_Click);
            // 
            // button12
            // 
            this.button12.Location = new System.Drawing.Point(152, 175);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(33, 14);
            this.button12.TabIndex = 13;
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Click += new System.EventHandler(this.bottom_Click);
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(152, 162);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(33, 14);
            this.button11.TabIndex = 12;
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.bottom_Click);
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(152, 149);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(33, 14);
            this.button10.TabIndex = 11;
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new System.EventHandler(this.bottom_Click);
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(152, 136);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(33, 14);
            this.button9.TabIndex = 10;
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.bottom_Click);
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(152, 123);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(33, 14);
            this.button8.TabIndex = 9;
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.bottom_Click);
            // 
            // lblReserved3
            // 
            this.lblReserved3.AutoSize = true;
            this.lblReserved3.Location = new System.Drawing.Point(6, 189);
            this.lblReserved3.Name = "lblReserved3";
            this.lblReserved3.Size = new System.Drawing.Size(62, 13);
            this.lblReserved3.TabIndex = 32;
            this.lblReserved3.Text = "Resrverad3";
            // 
            // lblOverlap
            // 
            this.lblOverlap.AutoSize = true;
            this.lblOverlap.Location = new System.Drawing.Point(6, 176);
            this.lblOverlap.Name = "lblOverlap";
            this.lblOverlap.Size = new System.Drawing.Size(92, 13);
            this.lblOverlap.TabIndex = 31;
            this.lblOverlap.Text = "Överlappad punkt";
            // 
            // lblReserved2
            // 
            this.lblReserved2.AutoSize = true;
            this.lblReserved2.Location = new System.Drawing.Point(6, 163);
            this.lblReserved2.Name = "lblReserved2";
            this.lblReserved2.Size = new System.Drawing.Size(68, 13);
            this.lblReserved2.TabIndex = 30;
            this.lblReserved2.Text = "Reserverad2";
            // 
            // lblReserved1
            // 
            this.lblReserved1.AutoSize = true;
            this.lblReserved1.Location = new System.Drawing.Point(6, 150);
            this.lblReserved1.Name = "lblReserved1";
            this.lblReserved1.Size = new System.Drawing.Size(68, 13);
            this.lblReserved1.TabIndex = 29;
            this.lblReserved1.Text = "Reserverad1";
            // 
            // lblWater
            // 
            this.lblWater.AutoSize = true;
            this.lblWater.Location = new System.Drawing.Point(6, 137);
            this.lblWater.Name = "lblWater";
            this.lblWater.Size = new System.Drawing.Size(38, 13);
            this.lblWater.TabIndex = 28;
            this.lblWater.Text = "Vatten";
            // 
            // lblKey
            // 
            this.lblKey.AutoSize = true;
            this.lblKey.Location = new System.Drawing.Point(6, 124);
            this.lblKey.Name = "lblKey";
            this.lblKey.Size = new System.Drawing.Size(67, 13);
            this.lblKey.TabIndex = 27;
            this.lblKey.Text = "Nyckelpunkt";
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(152, 109);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(33, 14);
            this.button7.TabIndex = 8;
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.bottom_Click);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(152, 96);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(33, 14);
            this.button6.TabIndex = 7;
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.bottom_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(152, 83);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(33, 14);
            this.button5.TabIndex = 6;
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.bottom_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(152, 70);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(33, 14);
            this.button4.TabIndex = 5;
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.bottom_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(152, 57);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(33, 14);
            this.button3.TabIndex = 4;
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.bottom_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(152, 44);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(33, 14);
            this.button2.TabIndex = 3;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.bottom_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(152, 31);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(33, 14);
            this.button1.TabIndex = 2;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.bottom_Click);
            // 
            // button0
            // 
            this.button0.Location = new System.Drawing.Point(152, 18);
            this.button0.Name = "button0";
            this.button0.Size = new System.Drawing.Size(33, 14);
            this.button0.TabIndex = 1;
            this.button0.UseVisualStyleBackColor = true;
            this.button0.Click += new System.EventHandler(this.bottom_Click);
            // 
            // lblLowPoint
            // 
            this.lblLowPoint.AutoSize = true;
            this.lblLowPoint.Location = new System.Drawing.Point(6, 109);
            this.lblLowPoint.Name = "lblLowPoint";
            this.lblLowPoint.Size = new System.Drawing.Size(81, 13);
            this.lblLowPoint.TabIndex = 7;
            this.lblLowPoint.Text = "Lågpunkt (brus)";
            // 
            // lblBuilding
            // 
            this.lblBuilding.AutoSize = true;
            this.lblBuilding.Location = new System.Drawing.Point(6, 96);
            this.lblBuilding.Name = "lblBuilding";
            this.lblBuilding.Size = new System.Drawing.Size(49, 13);
            this.lblBuilding.TabIndex = 6;
            this.lblBuilding.Text = "Byggnad";
            // 
            // lblHighVeg
            // 
            this.lblHighVeg.AutoSize = true;
            this.lblHighVeg.Location = new System.Drawing.Point(6, 83);
            this.lblHighVeg.Name = "lblHighVeg";
            this.lblHighVeg.Size = new System.Drawing.Size(80, 13);
            this.lblHighVeg.TabIndex = 5;
            this.lblHighVeg.Text = "Hög vegetation";
            // 
            // lblMeanVeg
            // 
            this.lblMeanVeg.AutoSize = true;
            this.lblMeanVeg.Location = new System.Drawing.Point(6, 70);
            this.lblMeanVeg.Name = "lblMeanVeg";
            this.lblMeanVeg.Size = new System.Drawing.Size(107, 13);
            this.lblMeanVeg.TabIndex = 4;
            this.lblMeanVeg.Text = "Medelhög vegetation";
            // 
            // lblLowVeg
            // 
            this.lblLowVeg.AutoSize = true;
            this.lblLowVeg.Location = new System.Drawing.Point(6, 57);
            this.lblLowVeg.Name = "lblLowVeg";
            this.lblLowVeg.Size = new System.Drawing.Size(78, 13);
            this.lblLowVeg.TabIndex = 3;
            this.lblLowVeg.Text = "Låg vegetation";
            // 
            // lblGround
            // 
            this.lblGround.AutoSize = true;
            this.lblGround.Location = new System.Drawing.Point(6, 44);
            this.lblGround.Name = "lblGround";
            this.lblGround.Size = new System.Drawing.Size(31, 13);
            this.lblGround.TabIndex = 2;
            this.lblGround.Text = "Mark";
            // 
            // lblUnclassified
            // 
            this.lblUnclassified.AutoSize = true;
            this.lblUnclassified.Location = new System.Drawing.Point(6, 31);
            this.lblUnclassified.Name = "lblUnclassified";
            this.lblUnclassified.Size = new System.Drawing.Size(73, 13);
            this.lblUnclassified.TabIndex = 1;
            this.lblUnclassified.Text = "Oklassificerad";
            // 
            // lblCreatedNeverClassified
            // 
            this.lblCreatedNeverClassified.AutoSize = true;
            this.lblCreatedNeverClassified.Location = new System.Drawing.Point(6, 18);
            this.lblCreatedNeverClassified.Name = "lblCreatedNeverClassified";
            this.lblCreatedNeverClassified.Size = new System.Drawing.Size(114, 13);
            this.lblCreatedNeverClassified.TabIndex = 0;
            this.lblCreatedNeverClassified.Text = "Skapad, aldrig klassad";
            // 
            // grbPixelSize
            // 
            this.grbPixelSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grbPixelSize.Controls.Add(this.cmbPixelSize);
            this.grbPixelSize.Controls.Add(this.lblPixelSize);
            this.grbPixelSize.Location = new System.Drawing.Point(6, 77);
            this.grbPixelSize.Name = "grbPixelSize";
            this.grbPixelSize.Size = new System.Drawing.Size(641, 48);
            this.grbPixelSize.TabIndex = 93;
            this.grbPixelSize.TabStop = false;
            this.grbPixelSize.Text = "Pixel storlek";
            // 
            // cmbPixelSize
            // 
            this.cmbPixelSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPixelSize.FormattingEnabled = true;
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
            this.grbCommon.Size = new System.Drawing.Size(641, 65);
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
            this.btnOK.Location = new System.Drawing.Point(498, 425);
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
            this.btnDelete.Location = new System.Drawing.Point(336, 425);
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
            this.btnCancel.Location = new System.Drawing.Point(579, 425);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 22;
            this.btnCancel.Text = "Avbryt";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(417, 425);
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
            // frmRegistreraPointClassImageSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(669, 460);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.tabCtr);
            this.Name = "frmRegistreraPointClassImageSettings";
            this.Text = "frmRegistreraPointClassImageSettings";
            this.tabCtr.ResumeLayout(false);
            this.tabPagePointClassSettings.ResumeLayout(false);
            this.grbClassColors.ResumeLayout(false);
            this.grbClassColors.PerformLayout();
            this.grbPixelSize.ResumeLayout(false);
            this.grbPixelSize.PerformLayout();
            this.grbCommon.ResumeLayout(false);
            this.grbCommon.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabCtr;
        private System.Windows.Forms.TabPage tabPagePointClassSettings;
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
        private System.Windows.Forms.GroupBox grbPixelSize;
        private System.Windows.Forms.ComboBox cmbPixelSize;
        private System.Windows.Forms.Label lblPixelSize;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox grbClassColors;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Label lblReserved3;
        private System.Windows.Forms.Label lblOverlap;
        private System.Windows.Forms.Label lblReserved2;
        private System.Windows.Forms.Label lblReserved1;
        private System.Windows.Forms.Label lblWater;
        private System.Windows.Forms.Label lblKey;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button0;
        private System.Windows.Forms.Label lblLowPoint;
        private System.Windows.Forms.Label lblBuilding;
        private System.Windows.Forms.Label lblHighVeg;
        private System.Windows.Forms.Label lblMeanVeg;
        private System.Windows.Forms.Label lblLowVeg;
        private System.Windows.Forms.Label lblGround;
        private System.Windows.Forms.Label lblUnclassified;
        private System.Windows.Forms.Label lblCreatedNeverClassified;
        private System.Windows.Forms.Button btnDefaultColors;
    }
}
