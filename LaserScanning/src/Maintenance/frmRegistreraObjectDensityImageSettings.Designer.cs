namespace LaserScanning.Maintenance
{
    partial class frmRegistreraObjectDensityImageSettings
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRegistreraObjectDensityImageSettings));
            this.tabCtr = new System.Windows.Forms.TabControl();
            this.tabPageObjectDensitySettings = new System.Windows.Forms.TabPage();
            this.grbPixelSize = new System.Windows.Forms.GroupBox();
            this.ckbActivateHeightFilter = new System.Windows.Forms.CheckBox();
            this.nudHeightFilterTo = new System.Windows.Forms.NumericUpDown();
            this.nudHeightFilterFrom = new System.Windows.Forms.NumericUpDown();
            this.lblHeightFilterTo = new System.Windows.Forms.Label();
            this.lblHeightFilterFrom = new System.Windows.Forms.Label();
            this.cmbFilterArea = new System.Windows.Forms.ComboBox();
            this.lblFilterArea = new System.Windows.Forms.Label();
            this.cmbPixelSize = new System.Windows.Forms.ComboBox();
            this.lblPixelSize = new System.Windows.Forms.Label();
            this.tabCtr2 = new System.Windows.Forms.TabControl();
            this.tabPageGreyValues = new System.Windows.Forms.TabPage();
            this.nudNoDataGreyValue = new System.Windows.Forms.NumericUpDown();
            this.pnlLinear = new System.Windows.Forms.Panel();
            this.lblGreyValueObjectDensityMax = new System.Windows.Forms.Label();
            this.lblGreyValueObjectDensityMin = new System.Windows.Forms.Label();
            this.lblGreyValueMin = new System.Windows.Forms.Label();
            this.lblGreyValueOnNoValueData = new System.Windows.Forms.Label();
            this.lblObjectDensity = new System.Windows.Forms.Label();
            this.lblGreyValue = new System.Windows.Forms.Label();
            this.cmbDefaultGraphs = new System.Windows.Forms.ComboBox();
            this.lblObjectDensityEq = new System.Windows.Forms.Label();
            this.lblDefaultGraphs = new System.Windows.Forms.Label();
            this.lblEquationValue = new System.Windows.Forms.Label();
            this.lblQuadricValue = new System.Windows.Forms.Label();
            this.txbC = new System.Windows.Forms.TextBox();
            this.lblLinearValue = new System.Windows.Forms.Label();
            this.txbB = new System.Windows.Forms.TextBox();
            this.txbA = new System.Windows.Forms.TextBox();
            this.lblGreyValueMax = new System.Windows.Forms.Label();
            this.tabPageColorStep = new System.Windows.Forms.TabPage();
            this.grbColor = new System.Windows.Forms.GroupBox();
            this.btnNoDataColor = new System.Windows.Forms.Button();
            this.lblNoDataColor = new System.Windows.Forms.Label();
            this.lblAddOrDelete = new System.Windows.Forms.Label();
            this.btnColorAdd = new System.Windows.Forms.Button();
            this.btnColorDelete = new System.Windows.Forms.Button();
            this.lblDensityIntervalFrom = new System.Windows.Forms.Label();
            this.lblDensityIntervalTo = new System.Windows.Forms.Label();
            this.nudIntervalTo = new System.Windows.Forms.NumericUpDown();
            this.nudIntervalFrom = new System.Windows.Forms.NumericUpDown();
            this.pnlColorInterval = new System.Windows.Forms.Panel();
            this.lblObjectDensityMax = new System.Windows.Forms.Label();
            this.lblObjectDensityMin = new System.Windows.Forms.Label();
            this.lblDensity = new System.Windows.Forms.Label();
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
            this.tabPageObjectDensitySettings.SuspendLayout();
            this.grbPixelSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeightFilterTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeightFilterFrom)).BeginInit();
            this.tabCtr2.SuspendLayout();
            this.tabPageGreyValues.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNoDataGreyValue)).BeginInit();
            this.tabPageColorStep.SuspendLayout();
            this.grbColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudIntervalTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIntervalFrom)).BeginInit();
            this.grbCommon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabCtr
            // 
            this.tabCtr.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabCtr.Controls.Add(this.tabPageObjectDensitySettings);
            this.tabCtr.Location = new System.Drawing.Point(0, 0);
            this.tabCtr.Name = "tabCtr";
            this.tabCtr.SelectedIndex = 0;
            this.tabCtr.Size = new System.Drawing.Size(715, 530);
            this.tabCtr.TabIndex = 0;
            this.tabCtr.TabStop = false;
            // 
            // tabPageObjectDensitySettings
            // 
            this.tabPageObjectDensitySettings.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageObjectDensitySettings.Controls.Add(this.grbPixelSize);
            this.tabPageObjectDensitySettings.Controls.Add(this.tabCtr2);
            this.tabPageObjectDensitySettings.Controls.Add(this.grbCommon);
            this.tabPageObjectDensitySettings.Location = new System.Drawing.Point(4, 22);
            this.tabPageObjectDensitySettings.Name = "tabPageObjectDensitySettings";
            this.tabPageObjectDensitySettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageObjectDensitySettings.Size = new System.Drawing.Size(707, 504);
            this.tabPageObjectDensitySettings.TabIndex = 0;
            this.tabPageObjectDensitySettings.Text = "Inställningar till Objektdensitetbilder";
            // 
            // grbPixelSize
            // 
            this.grbPixelSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grbPixelSize.Controls.Add(this.ckbActivateHeightFilter);
            this.grbPixelSize.Controls.Add(this.nudHeightFilterTo);
            this.grbPixelSize.Controls.Add(this.nudHeightFilterFrom);
            this.grbPixelSize.Controls.Add(this.lblHeightFilterTo);
            this.grbPixelSize.Controls.Add(this.lblHeightFilterFrom);
            this.grbPixelSize.Controls.Add(this.cmbFilterArea);
            this.grbPixelSize.Controls.Add(this.lblFilterArea);
            this.grbPixelSize.Controls.Add(this.cmbPixelSize);
            this.grbPixelSize.Controls.Add(this.lblPixelSize);
            this.grbPixelSize.Location = new System.Drawing.Point(6, 77);
            this.grbPixelSize.Name = "grbPixelSize";
            this.grbPixelSize.Size = new System.Drawing.Size(695, 73);
            this.grbPixelSize.TabIndex = 93;
            this.grbPixelSize.TabStop = false;
            this.grbPixelSize.Text = "Pixel storlek";
            // 
            // ckbActivateHeightFilter
            // 
            this.ckbActivateHeightFilter.AutoSize = true;
            this.ckbActivateHeightFilter.Location = new System.Drawing.Point(320, 31);
            this.ckbActivateHeightFilter.Name = "ckbActivateHeightFilter";
            this.ckbActivateHeightFilter.Size = new System.Drawing.Size(107, 17);
            this.ckbActivateHeightFilter.TabIndex = 13;
            this.ckbActivateHeightFilter.Text = "Aktivera höjdfilter";
            this.ckbActivateHeightFilter.UseVisualStyleBackColor = true;
            this.ckbActivateHeightFilter.CheckedChanged += new System.EventHandler(this.ckbActivateHeightFilter_CheckedChanged);
            // 
            // nudHeightFilterTo
            // 
            this.nudHeightFilterTo.Location = new System.Drawing.Point(540, 44);
            this.nudHeightFilterTo.Name = "nudHeightFilterTo";
            this.nudHeightFilterTo.Size = new System.Drawing.Size(51, 20);
            this.nudHeightFilterTo.TabIndex = 15;
            this.nudHeightFilterTo.Validating += new System.ComponentModel.CancelEventHandler(this.nudHeightFilterTo_Validating);
            // 
            // nudHeightFilterFrom
            // 
            this.nudHeightFilterFrom.Location = new System.Drawing.Point(540, 14);
            this.nudHeightFilterFrom.Name = "nudHeightFilterFrom";
            this.nudHeightFilterFrom.Size = new System.Drawing.Size(51, 20);
            this.nudHeightFilterFrom.TabIndex = 14;
            this.nudHeightFilterFrom.Validating += new System.ComponentModel.CancelEventHandler(this.nudHeightFilterFrom_Validating);
            // 
            // lblHeightFilterTo
            // 
            this.lblHeightFilterTo.AutoSize = true;
            this.lblHeightFilterTo.Location = new System.Drawing.Point(433, 46);
            this.lblHeightFilterTo.Name = "lblHeightFilterTo";
            this.lblHeightFilterTo.Size = new System.Drawing.Size(92, 13);
            this.lblHeightFilterTo.TabIndex = 100;
            this.lblHeightFilterTo.Text = "Objekthöjdfilter till:";
            // 
            // lblHeightFilterFrom
            // 
            this.lblHeightFilterFrom.AutoSize = true;
            this.lblHeightFilterFrom.Location = new System.Drawing.Point(433, 16);
            this.lblHeightFilterFrom.Name = "lblHeightFilterFrom";
            this.lblHeightFilterFrom.Size = new System.Drawing.Size(101, 13);
            this.lblHeightFilterFrom.TabIndex = 99;
            this.lblHeightFilterFrom.Text = "Objekthöjdfilter från:";
            // 
            // cmbFilterArea
            // 
            this.cmbFilterArea.FormattingEnabled = true;
            this.cmbFilterArea.Location = new System.Drawing.Point(93, 43);
            this.cmbFilterArea.Name = "cmbFilterArea";
            this.cmbFilterArea.Size = new System.Drawing.Size(59, 21);
            this.cmbFilterArea.TabIndex = 12;
            this.cmbFilterArea.SelectedIndexChanged += new System.EventHandler(this.cmb_SelectedIndexChanged);
            // 
            // lblFilterArea
            // 
            this.lblFilterArea.AutoSize = true;
            this.lblFilterArea.Location = new System.Drawing.Point(6, 46);
            this.lblFilterArea.Name = "lblFilterArea";
            this.lblFilterArea.Size = new System.Drawing.Size(83, 13);
            this.lblFilterArea.TabIndex = 97;
            this.lblFilterArea.Text = "Filtersorlek (m²) :";
            // 
            // cmbPixelSize
            // 
            this.cmbPixelSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPixelSize.FormattingEnabled = true;
            this.cmbPixelSize.Location = new System.Drawing.Point(93, 13);
            this.cmbPixelSize.Name = "cmbPixelSize";
            this.cmbPixelSize.Size = new System.Drawing.Size(59, 21);
            this.cmbPixelSize.TabIndex = 11;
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
            this.tabCtr2.Controls.Add(this.tabPageGreyValues);
            this.tabCtr2.Controls.Add(this.tabPageColorStep);
            this.tabCtr2.Location = new System.Drawing.Point(5, 156);
            this.tabCtr2.Name = "tabCtr2";
            this.tabCtr2.SelectedIndex = 0;
            this.tabCtr2.Size = new System.Drawing.Size(698, 342);
            this.tabCtr2.TabIndex = 90;
            // 
            // tabPageGreyValues
            // 
            this.tabPageGreyValues.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageGreyValues.Controls.Add(this.nudNoDataGreyValue);
            this.tabPageGreyValues.Controls.Add(this.pnlLinear);
            this.tabPageGreyValues.Controls.Add(this.lblGreyValueObjectDensityMax);
            this.tabPageGreyValues.Controls.Add(this.lblGreyValueObjectDensityMin);
            this.tabPageGreyValues.Controls.Add(this.lblGreyValueMin);
            this.tabPageGreyValues.Controls.Add(this.lblGreyValueOnNoValueData);
            this.tabPageGreyValues.Controls.Add(this.lblObjectDensity);
            this.tabPageGreyValues.Controls.Add(this.lblGreyValue);
            this.tabPageGreyValues.Controls.Add(this.cmbDefaultGraphs);
            this.tabPageGreyValues.Controls.Add(this.lblObjectDensityEq);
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
            this.tabPageGreyValues.Size = new System.Drawing.Size(690, 316);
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
            this.nudNoDataGreyValue.TabIndex = 142;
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
            // lblGreyValueObjectDensityMax
            // 
            this.lblGreyValueObjectDensityMax.AutoSize = true;
            this.lblGreyValueObjectDensityMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGreyValueObjectDensityMax.Location = new System.Drawing.Point(622, 291);
            this.lblGreyValueObjectDensityMax.Name = "lblGreyValueObjectDensityMax";
            this.lblGreyValueObjectDensityMax.Size = new System.Drawing.Size(37, 13);
            this.lblGreyValueObjectDensityMax.TabIndex = 103;
            this.lblGreyValueObjectDensityMax.Text = "100%";
            // 
            // lblGreyValueObjectDensityMin
            // 
            this.lblGreyValueObjectDensityMin.AutoSize = true;
            this.lblGreyValueObjectDensityMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGreyValueObjectDensityMin.Location = new System.Drawing.Point(370, 291);
            this.lblGreyValueObjectDensityMin.Name = "lblGreyValueObjectDensityMin";
            this.lblGreyValueObjectDensityMin.Size = new System.Drawing.Size(14, 13);
            this.lblGreyValueObjectDensityMin.TabIndex = 102;
            this.lblGreyValueObjectDensityMin.Text = "0";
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
            // lblObjectDensity
            // 
            this.lblObjectDensity.AutoSize = true;
            this.lblObjectDensity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblObjectDensity.Location = new System.Drawing.Point(480, 291);
            this.lblObjectDensity.Name = "lblObjectDensity";
            this.lblObjectDensity.Size = new System.Drawing.Size(93, 13);
            this.lblObjectDensity.TabIndex = 97;
            this.lblObjectDensity.Text = "Objekt densitet";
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
            this.cmbDefaultGraphs.TabIndex = 24;
            this.cmbDefaultGraphs.SelectedIndexChanged += new System.EventHandler(this.cmbDefaultGraphs_SelectedIndexChanged);
            // 
            // lblObjectDensityEq
            // 
            this.lblObjectDensityEq.AutoSize = true;
            this.lblObjectDensityEq.Location = new System.Drawing.Point(22, 37);
            this.lblObjectDensityEq.Name = "lblObjectDensityEq";
            this.lblObjectDensityEq.Size = new System.Drawing.Size(226, 13);
            this.lblObjectDensityEq.TabIndex = 91;
            this.lblObjectDensityEq.Text = "Objektdensitet ekvation (y =  A * x² + B * x + C)";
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
            this.txbC.TabIndex = 23;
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
            this.txbB.TabIndex = 22;
            this.txbB.Validating += new System.ComponentModel.CancelEventHandler(this.txbB_Validating);
            // 
            // txbA
            // 
            this.txbA.Location = new System.Drawing.Point(47, 63);
            this.txbA.Name = "txbA";
            this.txbA.Size = new System.Drawing.Size(46, 20);
            this.txbA.TabIndex = 21;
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
            this.tabPageColorStep.Controls.Add(this.grbColor);
            this.tabPageColorStep.Controls.Add(this.pnlColorInterval);
            this.tabPageColorStep.Controls.Add(this.lblObjectDensityMax);
            this.tabPageColorStep.Controls.Add(this.lblObjectDensityMin);
            this.tabPageColorStep.Controls.Add(this.lblDensity);
            this.tabPageColorStep.Location = new System.Drawing.Point(4, 22);
            this.tabPageColorStep.Name = "tabPageColorStep";
            this.tabPageColorStep.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageColorStep.Size = new System.Drawing.Size(690, 316);
            this.tabPageColorStep.TabIndex = 1;
            this.tabPageColorStep.Text = "Färgskala";
            // 
            // grbColor
            // 
            this.grbColor.Controls.Add(this.btnNoDataColor);
            this.grbColor.Controls.Add(this.lblNoDataColor);
            this.grbColor.Controls.Add(this.lblAddOrDelete);
            this.grbColor.Controls.Add(this.btnColorAdd);
            this.grbColor.Controls.Add(this.btnColorDelete);
            this.grbColor.Controls.Add(this.lblDensityIntervalFrom);
            this.grbColor.Controls.Add(this.lblDensityIntervalTo);
            this.grbColor.Controls.Add(this.nudIntervalTo);
            this.grbColor.Controls.Add(this.nudIntervalFrom);
            this.grbColor.Location = new System.Drawing.Point(6, 6);
            this.grbColor.Name = "grbColor";
            this.grbColor.Size = new System.Drawing.Size(289, 133);
            this.grbColor.TabIndex = 159;
            this.grbColor.TabStop = false;
            this.grbColor.Text = "Färger";
            // 
            // btnNoDataColor
            // 
            this.btnNoDataColor.Location = new System.Drawing.Point(108, 97);
            this.btnNoDataColor.Name = "btnNoDataColor";
            this.btnNoDataColor.Size = new System.Drawing.Size(50, 22);
            this.btnNoDataColor.TabIndex = 35;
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
            this.btnColorAdd.TabIndex = 36;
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
            this.btnColorDelete.TabIndex = 37;
            this.btnColorDelete.UseVisualStyleBackColor = true;
            this.btnColorDelete.Click += new System.EventHandler(this.btnColorDelete_Click);
            // 
            // lblDensityIntervalFrom
            // 
            this.lblDensityIntervalFrom.AutoSize = true;
            this.lblDensityIntervalFrom.Location = new System.Drawing.Point(5, 71);
            this.lblDensityIntervalFrom.Name = "lblDensityIntervalFrom";
            this.lblDensityIntervalFrom.Size = new System.Drawing.Size(100, 13);
            this.lblDensityIntervalFrom.TabIndex = 151;
            this.lblDensityIntervalFrom.Text = "Densitetintrvall från:";
            // 
            // lblDensityIntervalTo
            // 
            this.lblDensityIntervalTo.AutoSize = true;
            this.lblDensityIntervalTo.Location = new System.Drawing.Point(5, 44);
            this.lblDensityIntervalTo.Name = "lblDensityIntervalTo";
            this.lblDensityIntervalTo.Size = new System.Drawing.Size(91, 13);
            this.lblDensityIntervalTo.TabIndex = 152;
            this.lblDensityIntervalTo.Text = "Densitetintrvall till:";
            // 
            // nudIntervalTo
            // 
            this.nudIntervalTo.Location = new System.Drawing.Point(108, 42);
            this.nudIntervalTo.Name = "nudIntervalTo";
            this.nudIntervalTo.Size = new System.Drawing.Size(50, 20);
            this.nudIntervalTo.TabIndex = 33;
            // 
            // nudIntervalFrom
            // 
            this.nudIntervalFrom.Location = new System.Drawing.Point(108, 69);
            this.nudIntervalFrom.Name = "nudIntervalFrom";
            this.nudIntervalFrom.Size = new System.Drawing.Size(50, 20);
            this.nudIntervalFrom.TabIndex = 34;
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
            // lblObjectDensityMax
            // 
            this.lblObjectDensityMax.AutoSize = true;
            this.lblObjectDensityMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblObjectDensityMax.Location = new System.Drawing.Point(370, 25);
            this.lblObjectDensityMax.Name = "lblObjectDensityMax";
            this.lblObjectDensityMax.Size = new System.Drawing.Size(0, 13);
            this.lblObjectDensityMax.TabIndex = 149;
            // 
            // lblObjectDensityMin
            // 
            this.lblObjectDensityMin.AutoSize = true;
            this.lblObjectDensityMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblObjectDensityMin.Location = new System.Drawing.Point(370, 268);
            this.lblObjectDensityMin.Name = "lblObjectDensityMin";
            this.lblObjectDensityMin.Size = new System.Drawing.Size(0, 13);
            this.lblObjectDensityMin.TabIndex = 148;
            // 
            // lblDensity
            // 
            this.lblDensity.AutoSize = true;
            this.lblDensity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDensity.Location = new System.Drawing.Point(325, 151);
            this.lblDensity.Name = "lblDensity";
            this.lblDensity.Size = new System.Drawing.Size(54, 13);
            this.lblDensity.TabIndex = 146;
            this.lblDensity.Text = "Densitet";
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
            this.grbCommon.Size = new System.Drawing.Size(695, 65);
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
            this.chbActiveSetting.TabIndex = 5;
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
            this.txbCreatedWhen.TabIndex = 6;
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
            this.txbVersion.TabIndex = 4;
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
            this.txbUpdatedBy.TabIndex = 3;
            this.txbUpdatedBy.Validated += new System.EventHandler(this.txt_Validated);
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
            this.txbUpdatedWhen.TabIndex = 7;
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
            this.txbCreatedBy.Validated += new System.EventHandler(this.txt_Validated);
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
            this.txbName.Validated += new System.EventHandler(this.txt_Validated);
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
            this.btnOK.Location = new System.Drawing.Point(547, 544);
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
            this.btnDelete.Location = new System.Drawing.Point(385, 544);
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
            this.btnCancel.Location = new System.Drawing.Point(628, 544);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 22;
            this.btnCancel.Text = "Avbryt";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(466, 544);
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
            // frmRegistreraObjectDensityImageSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(718, 579);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.tabCtr);
            this.Name = "frmRegistreraObjectDensityImageSettings";
            this.Text = "frmRegistreraObjectDensityImageSettings";
            this.tabCtr.ResumeLayout(false);
            this.tabPageObjectDensitySettings.ResumeLayout(false);
            this.grbPixelSize.ResumeLayout(false);
            this.grbPixelSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeightFilterTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeightFilterFrom)).EndInit();
            this.tabCtr2.ResumeLayout(false);
            this.tabPageGreyValues.ResumeLayout(false);
            this.tabPageGreyValues.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNoDataGreyValue)).EndInit();
            this.tabPageColorStep.ResumeLayout(false);
            this.tabPageColorStep.PerformLayout();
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
        private System.Windows.Forms.TabPage tabPageObjectDensitySettings;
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
        private System.Windows.Forms.TabPage tabPageGreyValues;
        private System.Windows.Forms.TabPage tabPageColorStep;
        private System.Windows.Forms.GroupBox grbPixelSize;
        private System.Windows.Forms.ComboBox cmbPixelSize;
        private System.Windows.Forms.Label lblPixelSize;
        private System.Windows.Forms.Panel pnlLinear;
        private System.Windows.Forms.Label lblGreyValueObjectDensityMax;
        private System.Windows.Forms.Label lblGreyValueObjectDensityMin;
        private System.Windows.Forms.Label lblGreyValueMin;
        private System.Windows.Forms.Label lblGreyValueOnNoValueData;
        private System.Windows.Forms.Label lblObjectDensity;
        private System.Windows.Forms.Label lblGreyValue;
        private System.Windows.Forms.ComboBox cmbDefaultGraphs;
        private System.Windows.Forms.Label lblObjectDensityEq;
        private System.Windows.Forms.Label lblDefaultGraphs;
        private System.Windows.Forms.Label lblEquationValue;
        private System.Windows.Forms.Label lblQuadricValue;
        private System.Windows.Forms.TextBox txbC;
        private System.Windows.Forms.Label lblLinearValue;
        private System.Windows.Forms.TextBox txbB;
        private System.Windows.Forms.TextBox txbA;
        private System.Windows.Forms.Label lblGreyValueMax;
        private System.Windows.Forms.Panel pnlColorInterval;
        private System.Windows.Forms.NumericUpDown nudIntervalTo;
        private System.Windows.Forms.NumericUpDown nudIntervalFrom;
        private System.Windows.Forms.Label lblDensityIntervalTo;
        private System.Windows.Forms.Label lblDensityIntervalFrom;
        private System.Windows.Forms.Button btnColorDelete;
        private System.Windows.Forms.Button btnColorAdd;
        private System.Windows.Forms.Label lblObjectDensityMax;
        private System.Windows.Forms.Label lblObjectDensityMin;
        private System.Windows.Forms.Label lblDensity;
        private System.Windows.Forms.Label lblAddOrDelete;
        private System.Windows.Forms.GroupBox grbColor;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.Button btnNoDataColor;
        private System.Windows.Forms.Label lblNoDataColor;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.NumericUpDown nudHeightFilterTo;
        private System.Windows.Forms.NumericUpDown nudHeightFilterFrom;
        private System.Windows.Forms.Label lblHeightFilterTo;
        private System.Windows.Forms.Label lblHeightFilterFrom;
        private System.Windows.Forms.ComboBox cmbFilterArea;
        private System.Windows.Forms.Label lblFilterArea;
        private System.Windows.Forms.CheckBox ckbActivateHeightFilter;
        private System.Windows.Forms.NumericUpDown nudNoDataGreyValue;
    }
}
