namespace LaserScanning.Maintenance
{
    partial class frmRegistreraObjectHeightImageSettings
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRegistreraObjectHeightImageSettings));
            this.tabCtr = new System.Windows.Forms.TabControl();
            this.tabPageObjectHeightSettings = new System.Windows.Forms.TabPage();
            this.grbPixelSize = new System.Windows.Forms.GroupBox();
            this.cmbPixelSize = new System.Windows.Forms.ComboBox();
            this.lblPixelSize = new System.Windows.Forms.Label();
            this.tabCtr2 = new System.Windows.Forms.TabControl();
            this.tabPageGreyValues = new System.Windows.Forms.TabPage();
            this.nudNoDataGreyValue = new System.Windows.Forms.NumericUpDown();
            this.pnlLinear = new System.Windows.Forms.Panel();
            this.lblGreyValueObjectHeightMax = new System.Windows.Forms.Label();
            this.lblGreyValueObjectHeightMin = new System.Windows.Forms.Label();
            this.lblGreyValueMin = new System.Windows.Forms.Label();
            this.lblGreyValueOnNoValueData = new System.Windows.Forms.Label();
            this.lblObjectHeight = new System.Windows.Forms.Label();
            this.lblGreyValue = new System.Windows.Forms.Label();
            this.cmbDefaultGraphs = new System.Windows.Forms.ComboBox();
            this.lblObjectHeightEq = new System.Windows.Forms.Label();
            this.lblDefaultGraphs = new System.Windows.Forms.Label();
            this.lblEquationValue = new System.Windows.Forms.Label();
            this.lblQuadricValue = new System.Windows.Forms.Label();
            this.txbC = new System.Windows.Forms.TextBox();
            this.lblLinearValue = new System.Windows.Forms.Label();
            this.txbB = new System.Windows.Forms.TextBox();
            this.txbA = new System.Windows.Forms.TextBox();
            this.lblGreyValueMax = new System.Windows.Forms.Label();
            this.tabPageColorStep = new System.Windows.Forms.TabPage();
            this.grbGroundColor = new System.Windows.Forms.GroupBox();
            this.lblGroundTolerance = new System.Windows.Forms.Label();
            this.lblGroundColor = new System.Windows.Forms.Label();
            this.cmbGroundTolerance = new System.Windows.Forms.ComboBox();
            this.btnGroundColor = new System.Windows.Forms.Button();
            this.grbAbsolutRelativ = new System.Windows.Forms.GroupBox();
            this.rbRelativ = new System.Windows.Forms.RadioButton();
            this.rbAbsolut = new System.Windows.Forms.RadioButton();
            this.grbColor = new System.Windows.Forms.GroupBox();
            this.btnNoDataColor = new System.Windows.Forms.Button();
            this.lblNoDataColor = new System.Windows.Forms.Label();
            this.lblAddOrDelete = new System.Windows.Forms.Label();
            this.btnColorAdd = new System.Windows.Forms.Button();
            this.btnColorDelete = new System.Windows.Forms.Button();
            this.lblHeightIntervalFrom = new System.Windows.Forms.Label();
            this.lblHeightIntervalTo = new System.Windows.Forms.Label();
            this.nudIntervalTo = new System.Windows.Forms.NumericUpDown();
            this.nudIntervalFrom = new System.Windows.Forms.NumericUpDown();
            this.pnlColorInterval = new System.Windows.Forms.Panel();
            this.lblObjectHeightMax = new System.Windows.Forms.Label();
            this.lblObjectHeightMin = new System.Windows.Forms.Label();
            this.lblHeight = new System.Windows.Forms.Label();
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
            this.tabPageObjectHeightSettings.SuspendLayout();
            this.grbPixelSize.SuspendLayout();
            this.tabCtr2.SuspendLayout();
            this.tabPageGreyValues.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNoDataGreyValue)).BeginInit();
            this.tabPageColorStep.SuspendLayout();
            this.grbGroundColor.SuspendLayout();
            this.grbAbsolutRelativ.SuspendLayout();
            this.grbColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudIntervalTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIntervalFrom)).BeginInit();
            this.grbCommon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabCtr
            // 
            this.tabCtr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabCtr.Controls.Add(this.tabPageObjectHeightSettings);
            this.tabCtr.Location = new System.Drawing.Point(0, 0);
            this.tabCtr.Name = "tabCtr";
            this.tabCtr.SelectedIndex = 0;
            this.tabCtr.Size = new System.Drawing.Size(723, 503);
            this.tabCtr.TabIndex = 1;
            // 
            // tabPageObjectHeightSettings
            // 
            this.tabPageObjectHeightSettings.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageObjectHeightSettings.Controls.Add(this.grbPixelSize);
            this.tabPageObjectHeightSettings.Controls.Add(this.tabCtr2);
            this.tabPageObjectHeightSettings.Controls.Add(this.grbCommon);
            this.tabPageObjectHeightSettings.Location = new System.Drawing.Point(4, 22);
            this.tabPageObjectHeightSettings.Name = "tabPageObjectHeightSettings";
            this.tabPageObjectHeightSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageObjectHeightSettings.Size = new System.Drawing.Size(715, 477);
            this.tabPageObjectHeightSettings.TabIndex = 0;
            this.tabPageObjectHeightSettings.Text = "Inställningar till Objekthöjdbilder";
            // 
            // grbPixelSize
            // 
            this.grbPixelSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grbPixelSize.Controls.Add(this.cmbPixelSize);
            this.grbPixelSize.Controls.Add(this.lblPixelSize);
            this.grbPixelSize.Location = new System.Drawing.Point(6, 77);
            this.grbPixelSize.Name = "grbPixelSize";
            this.grbPixelSize.Size = new System.Drawing.Size(703, 47);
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
            "100.0",
            "500.0",
            "1000.0"});
            this.cmbPixelSize.Location = new System.Drawing.Point(93, 13);
            this.cmbPixelSize.Name = "cmbPixelSize";
            this.cmbPixelSize.Size = new System.Drawing.Size(59, 21);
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
            this.tabCtr2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabCtr2.Controls.Add(this.tabPageGreyValues);
            this.tabCtr2.Controls.Add(this.tabPageColorStep);
            this.tabCtr2.Location = new System.Drawing.Point(6, 130);
            this.tabCtr2.Name = "tabCtr2";
            this.tabCtr2.SelectedIndex = 0;
            this.tabCtr2.Size = new System.Drawing.Size(706, 341);
            this.tabCtr2.TabIndex = 90;
            // 
            // tabPageGreyValues
            // 
            this.tabPageGreyValues.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageGreyValues.Controls.Add(this.nudNoDataGreyValue);
            this.tabPageGreyValues.Controls.Add(this.pnlLinear);
            this.tabPageGreyValues.Controls.Add(this.lblGreyValueObjectHeightMax);
            this.tabPageGreyValues.Controls.Add(this.lblGreyValueObjectHeightMin);
            this.tabPageGreyValues.Controls.Add(this.lblGreyValueMin);
            this.tabPageGreyValues.Controls.Add(this.lblGreyValueOnNoValueData);
            this.tabPageGreyValues.Controls.Add(this.lblObjectHeight);
            this.tabPageGreyValues.Controls.Add(this.lblGreyValue);
            this.tabPageGreyValues.Controls.Add(this.cmbDefaultGraphs);
            this.tabPageGreyValues.Controls.Add(this.lblObjectHeightEq);
            this.tabPageGreyValues.Controls.Add(this.lblDefaultGraphs);
            this.tabPageGreyValues.Controls.Add(this.lblEquationValue);
            this.tabPageGreyValues.Controls.Add(this.lblQuadricValue);
            this.tabPageGreyValues.Controls.Add(this.txbC);
            this.tabPageGreyValues.Controls.Add(this.lblLinearValue);
            this.tabPageGreyValues.Controls.Add(this.txbB);
            this.tabPageGreyValues.Controls.Add(this.txbA);
            this.tabPageGreyValues.Controls.Add(this.lblGreyValueMax);
            this.tabPageGreyValues.Location = new System.Drawing.Point(4, 22);
            this.tabPageGreyValues.Name = "tabPageGreyValues";
            this.tabPageGreyValues.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGreyValues.Size = new System.Drawing.Size(698, 315);
            this.tabPageGreyValues.TabIndex = 0;
            this.tabPageGreyValues.Text = "Gråvärden";
            // 
            // nudNoDataGreyValue
            // 
            this.nudNoDataGreyValue.Location = new System.Drawing.Point(127, 153);
            this.nudNoDataGreyValue.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudNoDataGreyValue.Name = "nudNoDataGreyValue";
            this.nudNoDataGreyValue.Size = new System.Drawing.Size(50, 20);
            this.nudNoDataGreyValue.TabIndex = 141;
            // 
            // pnlLinear
            // 
            this.pnlLinear.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlLinear.Location = new System.Drawing.Point(388, 28);
            this.pnlLinear.Name = "pnlLinear";
            this.pnlLinear.Size = new System.Drawing.Size(256, 256);
            this.pnlLinear.TabIndex = 104;
            this.pnlLinear.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlLinear_Paint);
            // 
            // lblGreyValueObjectHeightMax
            // 
            this.lblGreyValueObjectHeightMax.AutoSize = true;
            this.lblGreyValueObjectHeightMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGreyValueObjectHeightMax.Location = new System.Drawing.Point(622, 291);
            this.lblGreyValueObjectHeightMax.Name = "lblGreyValueObjectHeightMax";
            this.lblGreyValueObjectHeightMax.Size = new System.Drawing.Size(37, 13);
            this.lblGreyValueObjectHeightMax.TabIndex = 103;
            this.lblGreyValueObjectHeightMax.Text = "100%";
            // 
            // lblGreyValueObjectHeightMin
            // 
            this.lblGreyValueObjectHeightMin.AutoSize = true;
            this.lblGreyValueObjectHeightMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGreyValueObjectHeightMin.Location = new System.Drawing.Point(370, 291);
            this.lblGreyValueObjectHeightMin.Name = "lblGreyValueObjectHeightMin";
            this.lblGreyValueObjectHeightMin.Size = new System.Drawing.Size(14, 13);
            this.lblGreyValueObjectHeightMin.TabIndex = 102;
            this.lblGreyValueObjectHeightMin.Text = "0";
            // 
            // lblGreyValueMin
            // 
            this.lblGreyValueMin.AutoSize = true;
            this.lblGreyValueMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGreyValueMin.Location = new System.Drawing.Point(313, 275);
            this.lblGreyValueMin.Name = "lblGreyValueMin";
            this.lblGreyValueMin.Size = new System.Drawing.Size(54, 13);
            this.lblGreyValueMin.TabIndex = 98;
            this.lblGreyValueMin.Text = "0 (svart)";
            // 
            // lblGreyValueOnNoValueData
            // 
            this.lblGreyValueOnNoValueData.AutoSize = true;
            this.lblGreyValueOnNoValueData.Location = new System.Drawing.Point(22, 155);
            this.lblGreyValueOnNoValueData.Name = "lblGreyValueOnNoValueData";
            this.lblGreyValueOnNoValueData.Size = new System.Drawing.Size(99, 13);
            this.lblGreyValueOnNoValueData.TabIndex = 100;
            this.lblGreyValueOnNoValueData.Text = "\"NoData\" gråvärde";
            // 
            // lblObjectHeight
            // 
            this.lblObjectHeight.AutoSize = true;
            this.lblObjectHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblObjectHeight.Location = new System.Drawing.Point(480, 291);
            this.lblObjectHeight.Name = "lblObjectHeight";
            this.lblObjectHeight.Size = new System.Drawing.Size(68, 13);
            this.lblObjectHeight.TabIndex = 97;
            this.lblObjectHeight.Text = "Objekthöjd";
            // 
            // lblGreyValue
            // 
            this.lblGreyValue.AutoSize = true;
            this.lblGreyValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGreyValue.Location = new System.Drawing.Point(308, 159);
            this.lblGreyValue.Name = "lblGreyValue";
            this.lblGreyValue.Size = new System.Drawing.Size(59, 13);
            this.lblGreyValue.TabIndex = 96;
            this.lblGreyValue.Text = "Gråvärde";
            // 
            // cmbDefaultGraphs
            // 
            this.cmbDefaultGraphs.FormattingEnabled = true;
            this.cmbDefaultGraphs.Items.AddRange(new object[] {
            "Egen inställning",
            "Linjär",
            "Kvadratisk neg",
            "Kvadratisk pos"});
            this.cmbDefaultGraphs.Location = new System.Drawing.Point(122, 98);
            this.cmbDefaultGraphs.Name = "cmbDefaultGraphs";
            this.cmbDefaultGraphs.Size = new System.Drawing.Size(121, 21);
            this.cmbDefaultGraphs.TabIndex = 90;
            this.cmbDefaultGraphs.SelectedIndexChanged += new System.EventHandler(this.cmbDefaultGraphs_SelectedIndexChanged);
            // 
            // lblObjectHeightEq
            // 
            this.lblObjectHeightEq.AutoSize = true;
            this.lblObjectHeightEq.Location = new System.Drawing.Point(22, 37);
            this.lblObjectHeightEq.Name = "lblObjectHeightEq";
            this.lblObjectHeightEq.Size = new System.Drawing.Size(226, 13);
            this.lblObjectHeightEq.TabIndex = 91;
            this.lblObjectHeightEq.Text = "Objektdensitet ekvation (y =  A * x² + B * x + C)";
            // 
            // lblDefaultGraphs
            // 
            this.lblDefaultGraphs.AutoSize = true;
            this.lblDefaultGraphs.Location = new System.Drawing.Point(22, 101);
            this.lblDefaultGraphs.Name = "lblDefaultGraphs";
            this.lblDefaultGraphs.Size = new System.Drawing.Size(86, 13);
            this.lblDefaultGraphs.TabIndex = 95;
            this.lblDefaultGraphs.Text = "Standardvärden:";
            // 
            // lblEquationValue
            // 
            this.lblEquationValue.AutoSize = true;
            this.lblEquationValue.Location = new System.Drawing.Point(31, 66);
            this.lblEquationValue.Name = "lblEquationValue";
            this.lblEquationValue.Size = new System.Drawing.Size(18, 13);
            this.lblEquationValue.TabIndex = 92;
            this.lblEquationValue.Text = "y=";
            // 
            // lblQuadricValue
            // 
            this.lblQuadricValue.AutoSize = true;
            this.lblQuadricValue.Location = new System.Drawing.Point(92, 66);
            this.lblQuadricValue.Name = "lblQuadricValue";
            this.lblQuadricValue.Size = new System.Drawing.Size(28, 13);
            this.lblQuadricValue.TabIndex = 93;
            this.lblQuadricValue.Text = "*x² +";
            // 
            // txbC
            // 
            this.txbC.Location = new System.Drawing.Point(197, 63);
            this.txbC.Name = "txbC";
            this.txbC.Size = new System.Drawing.Size(46, 20);
            this.txbC.TabIndex = 89;
            this.txbC.Validating += new System.ComponentModel.CancelEventHandler(this.txbC_Validating);
            // 
            // lblLinearValue
            // 
            this.lblLinearValue.AutoSize = true;
            this.lblLinearValue.Location = new System.Drawing.Point(170, 66);
            this.lblLinearValue.Name = "lblLinearValue";
            this.lblLinearValue.Size = new System.Drawing.Size(25, 13);
            this.lblLinearValue.TabIndex = 94;
            this.lblLinearValue.Text = "*x +";
            // 
            // txbB
            // 
            this.txbB.Location = new System.Drawing.Point(122, 63);
            this.txbB.Name = "txbB";
            this.txbB.Size = new System.Drawing.Size(46, 20);
            this.txbB.TabIndex = 88;
            this.txbB.Validating += new System.ComponentModel.CancelEventHandler(this.txbB_Validating);
            // 
            // txbA
            // 
            this.txbA.Location = new System.Drawing.Point(47, 63);
            this.txbA.Name = "txbA";
            this.txbA.Size = new System.Drawing.Size(46, 20);
            this.txbA.TabIndex = 87;
            this.txbA.Validating += new System.ComponentModel.CancelEventHandler(this.txbA_Validating);
            // 
            // lblGreyValueMax
            // 
            this.lblGreyValueMax.AutoSize = true;
            this.lblGreyValueMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGreyValueMax.Location = new System.Drawing.Point(313, 28);
            this.lblGreyValueMax.Name = "lblGreyValueMax";
            this.lblGreyValueMax.Size = new System.Drawing.Size(54, 13);
            this.lblGreyValueMax.TabIndex = 99;
            this.lblGreyValueMax.Text = "255 (vit)";
            // 
            // tabPageColorStep
            // 
            this.tabPageColorStep.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageColorStep.Controls.Add(this.grbGroundColor);
            this.tabPageColorStep.Controls.Add(this.grbAbsolutRelativ);
            this.tabPageColorStep.Controls.Add(this.grbColor);
            this.tabPageColorStep.Controls.Add(this.pnlColorInterval);
            this.tabPageColorStep.Controls.Add(this.lblObjectHeightMax);
            this.tabPageColorStep.Controls.Add(this.lblObjectHeightMin);
            this.tabPageColorStep.Controls.Add(this.lblHeight);
            this.tabPageColorStep.Location = new System.Drawing.Point(4, 22);
            this.tabPageColorStep.Name = "tabPageColorStep";
            this.tabPageColorStep.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageColorStep.Size = new System.Drawing.Size(698, 315);
            this.tabPageColorStep.TabIndex = 1;
            this.tabPageColorStep.Text = "Färgskala";
            // 
            // grbGroundColor
            // 
            this.grbGroundColor.Controls.Add(this.lblGroundTolerance);
            this.grbGroundColor.Controls.Add(this.lblGroundColor);
            this.grbGroundColor.Controls.Add(this.cmbGroundTolerance);
            this.grbGroundColor.Controls.Add(this.btnGroundColor);
            this.grbGroundColor.Location = new System.Drawing.Point(6, 203);
            this.grbGroundColor.Name = "grbGroundColor";
            this.grbGroundColor.Size = new System.Drawing.Size(310, 70);
            this.grbGroundColor.TabIndex = 161;
            this.grbGroundColor.TabStop = false;
            this.grbGroundColor.Text = "Markfärg";
            // 
            // lblGroundTolerance
            // 
            this.lblGroundTolerance.AutoSize = true;
            this.lblGroundTolerance.Location = new System.Drawing.Point(6, 16);
            this.lblGroundTolerance.Name = "lblGroundTolerance";
            this.lblGroundTolerance.Size = new System.Drawing.Size(71, 13);
            this.lblGroundTolerance.TabIndex = 163;
            this.lblGroundTolerance.Text = "Marktolerans:";
            // 
            // lblGroundColor
            // 
            this.lblGroundColor.AutoSize = true;
            this.lblGroundColor.Location = new System.Drawing.Point(6, 45);
            this.lblGroundColor.Name = "lblGroundColor";
            this.lblGroundColor.Size = new System.Drawing.Size(52, 13);
            this.lblGroundColor.TabIndex = 162;
            this.lblGroundColor.Text = "Markfärg:";
            // 
            // cmbGroundTolerance
            // 
            this.cmbGroundTolerance.FormattingEnabled = true;
            this.cmbGroundTolerance.Location = new System.Drawing.Point(109, 13);
            this.cmbGroundTolerance.Name = "cmbGroundTolerance";
            this.cmbGroundTolerance.Size = new System.Drawing.Size(50, 21);
            this.cmbGroundTolerance.TabIndex = 158;
            // 
            // btnGroundColor
            // 
            this.btnGroundColor.Location = new System.Drawing.Point(109, 40);
            this.btnGroundColor.Name = "btnGroundColor";
            this.btnGroundColor.Size = new System.Drawing.Size(50, 22);
            this.btnGroundColor.TabIndex = 159;
            this.btnGroundColor.UseVisualStyleBackColor = true;
            this.btnGroundColor.Click += new System.EventHandler(this.btnGroundColor_Click);
            // 
            // grbAbsolutRelativ
            // 
            this.grbAbsolutRelativ.Controls.Add(this.rbRelativ);
            this.grbAbsolutRelativ.Controls.Add(this.rbAbsolut);
            this.grbAbsolutRelativ.Location = new System.Drawing.Point(6, 6);
            this.grbAbsolutRelativ.Name = "grbAbsolutRelativ";
            this.grbAbsolutRelativ.Size = new System.Drawing.Size(310, 52);
            this.grbAbsolutRelativ.TabIndex = 160;
            this.grbAbsolutRelativ.TabStop = false;
            this.grbAbsolutRelativ.Text = "Absolut eller Relativa värden";
            // 
            // rbRelativ
            // 
            this.rbRelativ.AutoSize = true;
            this.rbRelativ.Location = new System.Drawing.Point(184, 19);
            this.rbRelativ.Name = "rbRelativ";
            this.rbRelativ.Size = new System.Drawing.Size(100, 17);
            this.rbRelativ.TabIndex = 1;
            this.rbRelativ.TabStop = true;
            this.rbRelativ.Text = "Relativa värden";
            this.rbRelativ.UseVisualStyleBackColor = true;
            this.rbRelativ.CheckedChanged += new System.EventHandler(this.rbRelativ_CheckedChanged);
            // 
            // rbAbsolut
            // 
            this.rbAbsolut.AutoSize = true;
            this.rbAbsolut.Location = new System.Drawing.Point(6, 19);
            this.rbAbsolut.Name = "rbAbsolut";
            this.rbAbsolut.Size = new System.Drawing.Size(102, 17);
            this.rbAbsolut.TabIndex = 0;
            this.rbAbsolut.TabStop = true;
            this.rbAbsolut.Text = "Absoluta värden";
            this.rbAbsolut.UseVisualStyleBackColor = true;
            this.rbAbsolut.CheckedChanged += new System.EventHandler(this.rbAbsolut_CheckedChanged);
            // 
            // grbColor
            // 
            this.grbColor.Controls.Add(this.btnNoDataColor);
            this.grbColor.Controls.Add(this.lblNoDataColor);
            this.grbColor.Controls.Add(this.lblAddOrDelete);
            this.grbColor.Controls.Add(this.btnColorAdd);
            this.grbColor.Controls.Add(this.btnColorDelete);
            this.grbColor.Controls.Add(this.lblHeightIntervalFrom);
            this.grbColor.Controls.Add(this.lblHeightIntervalTo);
            this.grbColor.Controls.Add(this.nudIntervalTo);
            this.grbColor.Controls.Add(this.nudIntervalFrom);
            this.grbColor.Location = new System.Drawing.Point(6, 64);
            this.grbColor.Name = "grbColor";
            this.grbColor.Size = new System.Drawing.Size(310, 133);
            this.grbColor.TabIndex = 159;
            this.grbColor.TabStop = false;
            this.grbColor.Text = "Färger";
            // 
            // btnNoDataColor
            // 
            this.btnNoDataColor.Location = new System.Drawing.Point(108, 97);
            this.btnNoDataColor.Name = "btnNoDataColor";
            this.btnNoDataColor.Size = new System.Drawing.Size(50, 22);
            this.btnNoDataColor.TabIndex = 162;
            this.btnNoDataColor.UseVisualStyleBackColor = true;
            this.btnNoDataColor.Click += new System.EventHandler(this.btnNoDataColor_Click);
            // 
            // lblNoDataColor
            // 
            this.lblNoDataColor.AutoSize = true;
            this.lblNoDataColor.Location = new System.Drawing.Point(6, 102);
            this.lblNoDataColor.Name = "lblNoDataColor";
            this.lblNoDataColor.Size = new System.Drawing.Size(78, 13);
            this.lblNoDataColor.TabIndex = 163;
            this.lblNoDataColor.Text = "\"NoData\" färg:";
            // 
            // lblAddOrDelete
            // 
            this.lblAddOrDelete.AutoSize = true;
            this.lblAddOrDelete.Location = new System.Drawing.Point(5, 16);
            this.lblAddOrDelete.Name = "lblAddOrDelete";
            this.lblAddOrDelete.Size = new System.Drawing.Size(154, 13);
            this.lblAddOrDelete.TabIndex = 155;
            this.lblAddOrDelete.Text = "Lägg till en färg/Ta bort en färg";
            // 
            // btnColorAdd
            // 
            this.btnColorAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnColorAdd.Image")));
            this.btnColorAdd.Location = new System.Drawing.Point(184, 54);
            this.btnColorAdd.Name = "btnColorAdd";
            this.btnColorAdd.Size = new System.Drawing.Size(30, 30);
            this.btnColorAdd.TabIndex = 142;
            this.btnColorAdd.UseVisualStyleBackColor = true;
            this.btnColorAdd.Click += new System.EventHandler(this.btnColorAdd_Click);
            // 
            // btnColorDelete
            // 
            this.btnColorDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnColorDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnColorDelete.Image")));
            this.btnColorDelete.Location = new System.Drawing.Point(229, 54);
            this.btnColorDelete.Name = "btnColorDelete";
            this.btnColorDelete.Size = new System.Drawing.Size(30, 30);
            this.btnColorDelete.TabIndex = 143;
            this.btnColorDelete.UseVisualStyleBackColor = true;
            this.btnColorDelete.Click += new System.EventHandler(this.btnColorDelete_Click);
            // 
            // lblHeightIntervalFrom
            // 
            this.lblHeightIntervalFrom.AutoSize = true;
            this.lblHeightIntervalFrom.Location = new System.Drawing.Point(5, 71);
            this.lblHeightIntervalFrom.Name = "lblHeightIntervalFrom";
            this.lblHeightIntervalFrom.Size = new System.Drawing.Size(100, 13);
            this.lblHeightIntervalFrom.TabIndex = 151;
            this.lblHeightIntervalFrom.Text = "Densitetintrvall från:";
            // 
            // lblHeightIntervalTo
            // 
            this.lblHeightIntervalTo.AutoSize = true;
            this.lblHeightIntervalTo.Location = new System.Drawing.Point(5, 44);
            this.lblHeightIntervalTo.Name = "lblHeightIntervalTo";
            this.lblHeightIntervalTo.Size = new System.Drawing.Size(91, 13);
            this.lblHeightIntervalTo.TabIndex = 152;
            this.lblHeightIntervalTo.Text = "Densitetintrvall till:";
            // 
            // nudIntervalTo
            // 
            this.nudIntervalTo.Location = new System.Drawing.Point(108, 42);
            this.nudIntervalTo.Name = "nudIntervalTo";
            this.nudIntervalTo.Size = new System.Drawing.Size(50, 20);
            this.nudIntervalTo.TabIndex = 140;
            // 
            // nudIntervalFrom
            // 
            this.nudIntervalFrom.Location = new System.Drawing.Point(108, 69);
            this.nudIntervalFrom.Name = "nudIntervalFrom";
            this.nudIntervalFrom.Size = new System.Drawing.Size(50, 20);
            this.nudIntervalFrom.TabIndex = 139;
            // 
            // pnlColorInterval
            // 
            this.pnlColorInterval.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlColorInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlColorInterval.Location = new System.Drawing.Point(416, 25);
            this.pnlColorInterval.Name = "pnlColorInterval";
            this.pnlColorInterval.Size = new System.Drawing.Size(256, 256);
            this.pnlColorInterval.TabIndex = 158;
            this.pnlColorInterval.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlColorInterval_Paint);
            this.pnlColorInterval.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlColorInterval_MouseMove);
            // 
            // lblObjectHeightMax
            // 
            this.lblObjectHeightMax.AutoSize = true;
            this.lblObjectHeightMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblObjectHeightMax.Location = new System.Drawing.Point(370, 25);
            this.lblObjectHeightMax.Name = "lblObjectHeightMax";
            this.lblObjectHeightMax.Size = new System.Drawing.Size(0, 13);
            this.lblObjectHeightMax.TabIndex = 149;
            // 
            // lblObjectHeightMin
            // 
            this.lblObjectHeightMin.AutoSize = true;
            this.lblObjectHeightMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblObjectHeightMin.Location = new System.Drawing.Point(370, 268);
            this.lblObjectHeightMin.Name = "lblObjectHeightMin";
            this.lblObjectHeightMin.Size = new System.Drawing.Size(0, 13);
            this.lblObjectHeightMin.TabIndex = 148;
            // 
            // lblHeight
            // 
            this.lblHeight.AutoSize = true;
            this.lblHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeight.Location = new System.Drawing.Point(346, 150);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(68, 13);
            this.lblHeight.TabIndex = 146;
            this.lblHeight.Text = "Objekthöjd";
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
            this.grbCommon.Size = new System.Drawing.Size(703, 65);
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
            this.txbUpdatedBy.Validated += new System.EventHandler(this.txt_Validating);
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
            this.txbCreatedBy.Validated += new System.EventHandler(this.txt_Validating);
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
            this.txbName.Validated += new System.EventHandler(this.txt_Validating);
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
            this.btnOK.Location = new System.Drawing.Point(564, 509);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 25;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Location = new System.Drawing.Point(402, 509);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 23;
            this.btnDelete.Text = "Ta bort";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(645, 509);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 26;
            this.btnCancel.Text = "Avbryt";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(483, 509);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 24;
            this.btnSave.Text = "Spara";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // frmRegistreraObjectHeightImageSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(724, 541);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.tabCtr);
            this.Name = "frmRegistreraObjectHeightImageSettings";
            this.Text = "frmRegistreraObjectHeightImageSettings";
            this.tabCtr.ResumeLayout(false);
            this.tabPageObjectHeightSettings.ResumeLayout(false);
            this.grbPixelSize.ResumeLayout(false);
            this.grbPixelSize.PerformLayout();
            this.tabCtr2.ResumeLayout(false);
            this.tabPageGreyValues.ResumeLayout(false);
            this.tabPageGreyValues.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNoDataGreyValue)).EndInit();
            this.tabPageColorStep.ResumeLayout(false);
            this.tabPageColorStep.PerformLayout();
            this.grbGroundColor.ResumeLayout(false);
            this.grbGroundColor.PerformLayout();
            this.grbAbsolutRelativ.ResumeLayout(false);
            this.grbAbsolutRelativ.PerformLayout();
            this.grbColor.ResumeLayout(false);
            this.grbColor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudIntervalTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIntervalFrom)).EndInit();
            this.grbCommon.ResumeLayout(false);
            this.grbCommon.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabCtr;
        private System.Windows.Forms.TabPage tabPageObjectHeightSettings;
        private System.Windows.Forms.GroupBox grbPixelSize;
        private System.Windows.Forms.ComboBox cmbPixelSize;
        private System.Windows.Forms.Label lblPixelSize;
        private System.Windows.Forms.TabControl tabCtr2;
        private System.Windows.Forms.TabPage tabPageGreyValues;
        private System.Windows.Forms.Panel pnlLinear;
        private System.Windows.Forms.Label lblGreyValueObjectHeightMax;
        private System.Windows.Forms.Label lblGreyValueObjectHeightMin;
        private System.Windows.Forms.Label lblGreyValueMin;
        private System.Windows.Forms.Label lblGreyValueOnNoValueData;
        private System.Windows.Forms.Label lblObjectHeight;
        private System.Windows.Forms.Label lblGreyValue;
        private System.Windows.Forms.ComboBox cmbDefaultGraphs;
        private System.Windows.Forms.Label lblObjectHeightEq;
        private System.Windows.Forms.Label lblDefaultGraphs;
        private System.Windows.Forms.Label lblEquationValue;
        private System.Windows.Forms.Label lblQuadricValue;
        private System.Windows.Forms.TextBox txbC;
        private System.Windows.Forms.Label lblLinearValue;
        private System.Windows.Forms.TextBox txbB;
        private System.Windows.Forms.TextBox txbA;
        private System.Windows.Forms.Label lblGreyValueMax;
        private System.Windows.Forms.TabPage tabPageColorStep;
        private System.Windows.Forms.GroupBox grbGroundColor;
        private System.Windows.Forms.Label lblGroundTolerance;
        private System.Windows.Forms.Label lblGroundColor;
        private System.Windows.Forms.ComboBox cmbGroundTolerance;
        private System.Windows.Forms.Button btnGroundColor;
        private System.Windows.Forms.GroupBox grbAbsolutRelativ;
        private System.Windows.Forms.RadioButton rbRelativ;
        private System.Windows.Forms.RadioButton rbAbsolut;
        private System.Windows.Forms.GroupBox grbColor;
        private System.Windows.Forms.Button btnNoDataColor;
        private System.Windows.Forms.Label lblNoDataColor;
        private System.Windows.Forms.Label lblAddOrDelete;
        private System.Windows.Forms.Button btnColorAdd;
        private System.Windows.Forms.Button btnColorDelete;
        private System.Windows.Forms.Label lblHeightIntervalFrom;
        private System.Windows.Forms.Label lblHeightIntervalTo;
        private System.Windows.Forms.NumericUpDown nudIntervalTo;
        private System.Windows.Forms.NumericUpDown nudIntervalFrom;
        private System.Windows.Forms.Panel pnlColorInterval;
        private System.Windows.Forms.Label lblObjectHeightMax;
        private System.Windows.Forms.Label lblObjectHeightMin;
        private System.Windows.Forms.Label lblHeight;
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
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.NumericUpDown nudNoDataGreyValue;
    }
}
