namespace LaserScanning
{
    partial class frmObjectDensityImageSettings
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmObjectDensityImageSettings));
            this.grbObjectDensityImage = new System.Windows.Forms.GroupBox();
            this.nudHeightFilterTo = new System.Windows.Forms.NumericUpDown();
            this.nudHeightFilterFrom = new System.Windows.Forms.NumericUpDown();
            this.lblHeightFilterTo = new System.Windows.Forms.Label();
            this.lblHeightFilterFrom = new System.Windows.Forms.Label();
            this.cmbFilterArea = new System.Windows.Forms.ComboBox();
            this.lblFilterArea = new System.Windows.Forms.Label();
            this.tbcObjectDensity = new System.Windows.Forms.TabControl();
            this.tbpGrey = new System.Windows.Forms.TabPage();
            this.grbLinear = new System.Windows.Forms.GroupBox();
            this.pnlLinear = new System.Windows.Forms.Panel();
            this.lblGreyValueObjectDensityMax = new System.Windows.Forms.Label();
            this.lblGreyValuesObjectDensityMin = new System.Windows.Forms.Label();
            this.lblGreyValueMin = new System.Windows.Forms.Label();
            this.lblGreyValueOnNoValueData = new System.Windows.Forms.Label();
            this.lblObjectDensity = new System.Windows.Forms.Label();
            this.lblGreyValue = new System.Windows.Forms.Label();
            this.cmbDefaultGraphs = new System.Windows.Forms.ComboBox();
            this.lblObjectDensityEq = new System.Windows.Forms.Label();
            this.lblDefaultGraphs = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txbC = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txbB = new System.Windows.Forms.TextBox();
            this.txbA = new System.Windows.Forms.TextBox();
            this.lblGreyValueMax = new System.Windows.Forms.Label();
            this.txbNoDataValue = new System.Windows.Forms.TextBox();
            this.tbpColor = new System.Windows.Forms.TabPage();
            this.grbInterval = new System.Windows.Forms.GroupBox();
            this.pnlColorInterval = new System.Windows.Forms.Panel();
            this.btnNoDataColor = new System.Windows.Forms.Button();
            this.nudIntervalTo = new System.Windows.Forms.NumericUpDown();
            this.nudIntervalFrom = new System.Windows.Forms.NumericUpDown();
            this.lblDensityIntervalTo = new System.Windows.Forms.Label();
            this.lblDensityIntervalFrom = new System.Windows.Forms.Label();
            this.btnColorDelete = new System.Windows.Forms.Button();
            this.btnColorAdd = new System.Windows.Forms.Button();
            this.lblObjectDensityMax = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblNoDataColor = new System.Windows.Forms.Label();
            this.lblDensity = new System.Windows.Forms.Label();
            this.lblAddOrDelete = new System.Windows.Forms.Label();
            this.cmbPixelSize = new System.Windows.Forms.ComboBox();
            this.lblPixelSize = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.grbObjectDensityImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeightFilterTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeightFilterFrom)).BeginInit();
            this.tbcObjectDensity.SuspendLayout();
            this.tbpGrey.SuspendLayout();
            this.grbLinear.SuspendLayout();
            this.tbpColor.SuspendLayout();
            this.grbInterval.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudIntervalTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIntervalFrom)).BeginInit();
            this.SuspendLayout();
            // 
            // grbObjectDensityImage
            // 
            this.grbObjectDensityImage.Controls.Add(this.nudHeightFilterTo);
            this.grbObjectDensityImage.Controls.Add(this.nudHeightFilterFrom);
            this.grbObjectDensityImage.Controls.Add(this.lblHeightFilterTo);
            this.grbObjectDensityImage.Controls.Add(this.lblHeightFilterFrom);
            this.grbObjectDensityImage.Controls.Add(this.cmbFilterArea);
            this.grbObjectDensityImage.Controls.Add(this.lblFilterArea);
            this.grbObjectDensityImage.Controls.Add(this.tbcObjectDensity);
            this.grbObjectDensityImage.Controls.Add(this.cmbPixelSize);
            this.grbObjectDensityImage.Controls.Add(this.lblPixelSize);
            this.grbObjectDensityImage.Location = new System.Drawing.Point(12, 12);
            this.grbObjectDensityImage.Name = "grbObjectDensityImage";
            this.grbObjectDensityImage.Size = new System.Drawing.Size(644, 430);
            this.grbObjectDensityImage.TabIndex = 4;
            this.grbObjectDensityImage.TabStop = false;
            this.grbObjectDensityImage.Text = "Objektdensitetbild";
            // 
            // nudHeightFilterTo
            // 
            this.nudHeightFilterTo.Location = new System.Drawing.Point(427, 40);
            this.nudHeightFilterTo.Name = "nudHeightFilterTo";
            this.nudHeightFilterTo.Size = new System.Drawing.Size(51, 20);
            this.nudHeightFilterTo.TabIndex = 96;
            // 
            // nudHeightFilterFrom
            // 
            this.nudHeightFilterFrom.Location = new System.Drawing.Point(427, 18);
            this.nudHeightFilterFrom.Name = "nudHeightFilterFrom";
            this.nudHeightFilterFrom.Size = new System.Drawing.Size(51, 20);
            this.nudHeightFilterFrom.TabIndex = 95;
            // 
            // lblHeightFilterTo
            // 
            this.lblHeightFilterTo.AutoSize = true;
            this.lblHeightFilterTo.Location = new System.Drawing.Point(321, 42);
            this.lblHeightFilterTo.Name = "lblHeightFilterTo";
            this.lblHeightFilterTo.Size = new System.Drawing.Size(92, 13);
            this.lblHeightFilterTo.TabIndex = 94;
            this.lblHeightFilterTo.Text = "Objekthöjdfilter till:";
            // 
            // lblHeightFilterFrom
            // 
            this.lblHeightFilterFrom.AutoSize = true;
            this.lblHeightFilterFrom.Location = new System.Drawing.Point(321, 20);
            this.lblHeightFilterFrom.Name = "lblHeightFilterFrom";
            this.lblHeightFilterFrom.Size = new System.Drawing.Size(101, 13);
            this.lblHeightFilterFrom.TabIndex = 93;
            this.lblHeightFilterFrom.Text = "Objekthöjdfilter från:";
            // 
            // cmbFilterArea
            // 
            this.cmbFilterArea.FormattingEnabled = true;
            this.cmbFilterArea.Items.AddRange(new object[] {
            "9",
            "25",
            "100",
            "225",
            "400",
            "900",
            "2500"});
            this.cmbFilterArea.Location = new System.Drawing.Point(244, 17);
            this.cmbFilterArea.Name = "cmbFilterArea";
            this.cmbFilterArea.Size = new System.Drawing.Size(59, 21);
            this.cmbFilterArea.TabIndex = 91;
            // 
            // lblFilterArea
            // 
            this.lblFilterArea.AutoSize = true;
            this.lblFilterArea.Location = new System.Drawing.Point(157, 20);
            this.lblFilterArea.Name = "lblFilterArea";
            this.lblFilterArea.Size = new System.Drawing.Size(83, 13);
            this.lblFilterArea.TabIndex = 90;
            this.lblFilterArea.Text = "Filtersorlek (m²) :";
            // 
            // tbcObjectDensity
            // 
            this.tbcObjectDensity.Controls.Add(this.tbpGrey);
            this.tbcObjectDensity.Controls.Add(this.tbpColor);
            this.tbcObjectDensity.Location = new System.Drawing.Point(11, 66);
            this.tbcObjectDensity.Name = "tbcObjectDensity";
            this.tbcObjectDensity.SelectedIndex = 0;
            this.tbcObjectDensity.Size = new System.Drawing.Size(620, 355);
            this.tbcObjectDensity.TabIndex = 89;
            this.tbcObjectDensity.SelectedIndexChanged += new System.EventHandler(this.tbcObjectDensity_SelectedIndexChanged);
            // 
            // tbpGrey
            // 
            this.tbpGrey.BackColor = System.Drawing.SystemColors.Control;
            this.tbpGrey.Controls.Add(this.grbLinear);
            this.tbpGrey.Location = new System.Drawing.Point(4, 22);
            this.tbpGrey.Name = "tbpGrey";
            this.tbpGrey.Padding = new System.Windows.Forms.Padding(3);
            this.tbpGrey.Size = new System.Drawing.Size(612, 329);
            this.tbpGrey.TabIndex = 0;
            this.tbpGrey.Text = "Gråvärden";
            // 
            // grbLinear
            // 
            this.grbLinear.Controls.Add(this.pnlLinear);
            this.grbLinear.Controls.Add(this.lblGreyValueObjectDensityMax);
            this.grbLinear.Controls.Add(this.lblGreyValuesObjectDensityMin);
            this.grbLinear.Controls.Add(this.lblGreyValueMin);
            this.grbLinear.Controls.Add(this.lblGreyValueOnNoValueData);
            this.grbLinear.Controls.Add(this.lblObjectDensity);
            this.grbLinear.Controls.Add(this.lblGreyValue);
            this.grbLinear.Controls.Add(this.cmbDefaultGraphs);
            this.grbLinear.Controls.Add(this.lblObjectDensityEq);
            this.grbLinear.Controls.Add(this.lblDefaultGraphs);
            this.grbLinear.Controls.Add(this.label2);
            this.grbLinear.Controls.Add(this.label3);
            this.grbLinear.Controls.Add(this.txbC);
            this.grbLinear.Controls.Add(this.label1);
            this.grbLinear.Controls.Add(this.txbB);
            this.grbLinear.Controls.Add(this.txbA);
            this.grbLinear.Controls.Add(this.lblGreyValueMax);
            this.grbLinear.Controls.Add(this.txbNoDataValue);
            this.grbLinear.Location = new System.Drawing.Point(5, 5);
            this.grbLinear.Name = "grbLinear";
            this.grbLinear.Size = new System.Drawing.Size(600, 320);
            this.grbLinear.TabIndex = 85;
            this.grbLinear.TabStop = false;
            // 
            // pnlLinear
            // 
            this.pnlLinear.Location = new System.Drawing.Point(330, 20);
            this.pnlLinear.Name = "pnlLinear";
            this.pnlLinear.Size = new System.Drawing.Size(256, 256);
            this.pnlLinear.TabIndex = 86;
            this.pnlLinear.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlLinear_Paint);
            // 
            // lblGreyValueObjectDensityMax
            // 
            this.lblGreyValueObjectDensityMax.AutoSize = true;
            this.lblGreyValueObjectDensityMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGreyValueObjectDensityMax.Location = new System.Drawing.Point(557, 279);
            this.lblGreyValueObjectDensityMax.Name = "lblGreyValueObjectDensityMax";
            this.lblGreyValueObjectDensityMax.Size = new System.Drawing.Size(37, 13);
            this.lblGreyValueObjectDensityMax.TabIndex = 85;
            this.lblGreyValueObjectDensityMax.Text = "100%";
            // 
            // lblGreyValuesObjectDensityMin
            // 
            this.lblGreyValuesObjectDensityMin.AutoSize = true;
            this.lblGreyValuesObjectDensityMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGreyValuesObjectDensityMin.Location = new System.Drawing.Point(327, 279);
            this.lblGreyValuesObjectDensityMin.Name = "lblGreyValuesObjectDensityMin";
            this.lblGreyValuesObjectDensityMin.Size = new System.Drawing.Size(23, 13);
            this.lblGreyValuesObjectDensityMin.TabIndex = 84;
            this.lblGreyValuesObjectDensityMin.Text = "0%";
            // 
            // lblGreyValueMin
            // 
            this.lblGreyValueMin.AutoSize = true;
            this.lblGreyValueMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGreyValueMin.Location = new System.Drawing.Point(270, 263);
            this.lblGreyValueMin.Name = "lblGreyValueMin";
            this.lblGreyValueMin.Size = new System.Drawing.Size(54, 13);
            this.lblGreyValueMin.TabIndex = 28;
            this.lblGreyValueMin.Text = "0 (svart)";
            // 
            // lblGreyValueOnNoValueData
            // 
            this.lblGreyValueOnNoValueData.AutoSize = true;
            this.lblGreyValueOnNoValueData.Location = new System.Drawing.Point(6, 150);
            this.lblGreyValueOnNoValueData.Name = "lblGreyValueOnNoValueData";
            this.lblGreyValueOnNoValueData.Size = new System.Drawing.Size(99, 13);
            this.lblGreyValueOnNoValueData.TabIndex = 82;
            this.lblGreyValueOnNoValueData.Text = "\"NoData\" gråvärde";
            // 
            // lblObjectDensity
            // 
            this.lblObjectDensity.AutoSize = true;
            this.lblObjectDensity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblObjectDensity.Location = new System.Drawing.Point(404, 279);
            this.lblObjectDensity.Name = "lblObjectDensity";
            this.lblObjectDensity.Size = new System.Drawing.Size(93, 13);
            this.lblObjectDensity.TabIndex = 27;
            this.lblObjectDensity.Text = "Objekt densitet";
            // 
            // lblGreyValue
            // 
            this.lblGreyValue.AutoSize = true;
            this.lblGreyValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGreyValue.Location = new System.Drawing.Point(265, 147);
            this.lblGreyValue.Name = "lblGreyValue";
            this.lblGreyValue.Size = new System.Drawing.Size(59, 13);
            this.lblGreyValue.TabIndex = 26;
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
            this.cmbDefaultGraphs.Location = new System.Drawing.Point(106, 93);
            this.cmbDefaultGraphs.Name = "cmbDefaultGraphs";
            this.cmbDefaultGraphs.Size = new System.Drawing.Size(121, 21);
            this.cmbDefaultGraphs.TabIndex = 5;
            this.cmbDefaultGraphs.SelectedIndexChanged += new System.EventHandler(this.cmbDefaultGraphs_SelectedIndexChanged);
            // 
            // lblObjectDensityEq
            // 
            this.lblObjectDensityEq.AutoSize = true;
            this.lblObjectDensityEq.Location = new System.Drawing.Point(6, 32);
            this.lblObjectDensityEq.Name = "lblObjectDensityEq";
            this.lblObjectDensityEq.Size = new System.Drawing.Size(217, 13);
            this.lblObjectDensityEq.TabIndex = 7;
            this.lblObjectDensityEq.Text = "Objektdensitetkvation (y =  A * x² + B * x + C)";
            // 
            // lblDefaultGraphs
            // 
            this.lblDefaultGraphs.AutoSize = true;
            this.lblDefaultGraphs.Location = new System.Drawing.Point(6, 96);
            this.lblDefaultGraphs.Name = "lblDefaultGraphs";
            this.lblDefaultGraphs.Size = new System.Drawing.Size(86, 13);
            this.lblDefaultGraphs.TabIndex = 22;
            this.lblDefaultGraphs.Text = "Standardvärden:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(18, 13);
            this.label2.TabIndex = 15;
            this.label2.Text = "y=";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(76, 61);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(28, 13);
            this.label3.TabIndex = 16;
            this.label3.Text = "*x² +";
            // 
            // txbC
            // 
            this.txbC.Location = new System.Drawing.Point(181, 58);
            this.txbC.Name = "txbC";
            this.txbC.Size = new System.Drawing.Size(46, 20);
            this.txbC.TabIndex = 4;
            this.txbC.TextChanged += new System.EventHandler(this.txbC_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(154, 61);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 13);
            this.label1.TabIndex = 17;
            this.label1.Text = "*x +";
            // 
            // txbB
            // 
            this.txbB.Location = new System.Drawing.Point(106, 58);
            this.txbB.Name = "txbB";
            this.txbB.Size = new System.Drawing.Size(46, 20);
            this.txbB.TabIndex = 3;
            this.txbB.TextChanged += new System.EventHandler(this.txbB_TextChanged);
            // 
            // txbA
            // 
            this.txbA.Location = new System.Drawing.Point(31, 58);
            this.txbA.Name = "txbA";
            this.txbA.Size = new System.Drawing.Size(46, 20);
            this.txbA.TabIndex = 2;
            this.txbA.TextChanged += new System.EventHandler(this.txbA_TextChanged);
            // 
            // lblGreyValueMax
            // 
            this.lblGreyValueMax.AutoSize = true;
            this.lblGreyValueMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGreyValueMax.Location = new System.Drawing.Point(270, 16);
            this.lblGreyValueMax.Name = "lblGreyValueMax";
            this.lblGreyValueMax.Size = new System.Drawing.Size(54, 13);
            this.lblGreyValueMax.TabIndex = 29;
            this.lblGreyValueMax.Text = "255 (vit)";
            // 
            // txbNoDataValue
            // 
            this.txbNoDataValue.Location = new System.Drawing.Point(120, 147);
            this.txbNoDataValue.Name = "txbNoDataValue";
            this.txbNoDataValue.Size = new System.Drawing.Size(46, 20);
            this.txbNoDataValue.TabIndex = 83;
            this.txbNoDataValue.TextChanged += new System.EventHandler(this.txbNoDataValue_TextChanged);
            // 
            // tbpColor
            // 
            this.tbpColor.BackColor = System.Drawing.SystemColors.Control;
            this.tbpColor.Controls.Add(this.grbInterval);
            this.tbpColor.Location = new System.Drawing.Point(4, 22);
            this.tbpColor.Name = "tbpColor";
            this.tbpColor.Padding = new System.Windows.Forms.Padding(3);
            this.tbpColor.Size = new System.Drawing.Size(612, 329);
            this.tbpColor.TabIndex = 1;
            this.tbpColor.Text = "Färgskala";
            // 
            // grbInterval
            // 
            this.grbInterval.Controls.Add(this.pnlColorInterval);
            this.grbInterval.Controls.Add(this.btnNoDataColor);
            this.grbInterval.Controls.Add(this.nudIntervalTo);
            this.grbInterval.Controls.Add(this.nudIntervalFrom);
            this.grbInterval.Controls.Add(this.lblDensityIntervalTo);
            this.grbInterval.Controls.Add(this.lblDensityIntervalFrom);
            this.grbInterval.Controls.Add(this.btnColorDelete);
            this.grbInterval.Controls.Add(this.btnColorAdd);
            this.grbInterval.Controls.Add(this.lblObjectDensityMax);
            this.grbInterval.Controls.Add(this.label7);
            this.grbInterval.Controls.Add(this.lblNoDataColor);
            this.grbInterval.Controls.Add(this.lblDensity);
            this.grbInterval.Controls.Add(this.lblAddOrDelete);
            this.grbInterval.Location = new System.Drawing.Point(5, 5);
            this.grbInterval.Name = "grbInterval";
            this.grbInterval.Size = new System.Drawing.Size(600, 320);
            this.grbInterval.TabIndex = 118;
            this.grbInterval.TabStop = false;
            // 
            // pnlColorInterval
            // 
            this.pnlColorInterval.Location = new System.Drawing.Point(330, 20);
            this.pnlColorInterval.Name = "pnlColorInterval";
            this.pnlColorInterval.Size = new System.Drawing.Size(256, 256);
            this.pnlColorInterval.TabIndex = 138;
            this.pnlColorInterval.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlColorInterval_Paint);
            // 
            // btnNoDataColor
            // 
            this.btnNoDataColor.Location = new System.Drawing.Point(103, 125);
            this.btnNoDataColor.Name = "btnNoDataColor";
            this.btnNoDataColor.Size = new System.Drawing.Size(32, 15);
            this.btnNoDataColor.TabIndex = 124;
            this.btnNoDataColor.UseVisualStyleBackColor = true;
            this.btnNoDataColor.Click += new System.EventHandler(this.btnNoDataColor_Click);
            // 
            // nudIntervalTo
            // 
            this.nudIntervalTo.Location = new System.Drawing.Point(114, 85);
            this.nudIntervalTo.Name = "nudIntervalTo";
            this.nudIntervalTo.Size = new System.Drawing.Size(50, 20);
            this.nudIntervalTo.TabIndex = 119;
            // 
            // nudIntervalFrom
            // 
            this.nudIntervalFrom.Location = new System.Drawing.Point(114, 59);
            this.nudIntervalFrom.Name = "nudIntervalFrom";
            this.nudIntervalFrom.Size = new System.Drawing.Size(50, 20);
            this.nudIntervalFrom.TabIndex = 118;
            // 
            // lblDensityIntervalTo
            // 
            this.lblDensityIntervalTo.AutoSize = true;
            this.lblDensityIntervalTo.Location = new System.Drawing.Point(14, 87);
            this.lblDensityIntervalTo.Name = "lblDensityIntervalTo";
            this.lblDensityIntervalTo.Size = new System.Drawing.Size(91, 13);
            this.lblDensityIntervalTo.TabIndex = 131;
            this.lblDensityIntervalTo.Text = "Densitetintrvall till:";
            // 
            // lblDensityIntervalFrom
            // 
            this.lblDensityIntervalFrom.AutoSize = true;
            this.lblDensityIntervalFrom.Location = new System.Drawing.Point(14, 61);
            this.lblDensityIntervalFrom.Name = "lblDensityIntervalFrom";
            this.lblDensityIntervalFrom.Size = new System.Drawing.Size(100, 13);
            this.lblDensityIntervalFrom.TabIndex = 130;
            this.lblDensityIntervalFrom.Text = "Densitetintrvall från:";
            // 
            // btnColorDelete
            // 
            this.btnColorDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnColorDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnColorDelete.Image")));
            this.btnColorDelete.Location = new System.Drawing.Point(206, 63);
            this.btnColorDelete.Name = "btnColorDelete";
            this.btnColorDelete.Size = new System.Drawing.Size(30, 30);
            this.btnColorDelete.TabIndex = 122;
            this.btnColorDelete.UseVisualStyleBackColor = true;
            this.btnColorDelete.Click += new System.EventHandler(this.btnColorDelete_Click);
            // 
            // btnColorAdd
            // 
            this.btnColorAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnColorAdd.Image")));
            this.btnColorAdd.Location = new System.Drawing.Point(170, 63);
            this.btnColorAdd.Name = "btnColorAdd";
            this.btnColorAdd.Size = new System.Drawing.Size(30, 30);
            this.btnColorAdd.TabIndex = 121;
            this.btnColorAdd.UseVisualStyleBackColor = true;
            this.btnColorAdd.Click += new System.EventHandler(this.btnColorAdd_Click);
            // 
            // lblObjectDensityMax
            // 
            this.lblObjectDensityMax.AutoSize = true;
            this.lblObjectDensityMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblObjectDensityMax.Location = new System.Drawing.Point(289, 20);
            this.lblObjectDensityMax.Name = "lblObjectDensityMax";
            this.lblObjectDensityMax.Size = new System.Drawing.Size(37, 13);
            this.lblObjectDensityMax.TabIndex = 128;
            this.lblObjectDensityMax.Text = "100%";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(301, 263);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(23, 13);
            this.label7.TabIndex = 127;
            this.label7.Text = "0%";
            // 
            // lblNoDataColor
            // 
            this.lblNoDataColor.AutoSize = true;
            this.lblNoDataColor.Location = new System.Drawing.Point(14, 126);
            this.lblNoDataColor.Name = "lblNoDataColor";
            this.lblNoDataColor.Size = new System.Drawing.Size(78, 13);
            this.lblNoDataColor.TabIndex = 129;
            this.lblNoDataColor.Text = "\"NoData\" färg:";
            // 
            // lblDensity
            // 
            this.lblDensity.AutoSize = true;
            this.lblDensity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDensity.Location = new System.Drawing.Point(233, 154);
            this.lblDensity.Name = "lblDensity";
            this.lblDensity.Size = new System.Drawing.Size(93, 13);
            this.lblDensity.TabIndex = 125;
            this.lblDensity.Text = "Objekt densitet";
            // 
            // lblAddOrDelete
            // 
            this.lblAddOrDelete.AutoSize = true;
            this.lblAddOrDelete.Location = new System.Drawing.Point(14, 34);
            this.lblAddOrDelete.Name = "lblAddOrDelete";
            this.lblAddOrDelete.Size = new System.Drawing.Size(154, 13);
            this.lblAddOrDelete.TabIndex = 134;
            this.lblAddOrDelete.Text = "Lägg till en färg/Ta bort en färg";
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
            this.cmbPixelSize.TabIndex = 1;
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
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(504, 448);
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
            this.btnCancel.Location = new System.Drawing.Point(572, 448);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(62, 20);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Avbryt";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmObjectDensityImageSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(667, 480);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grbObjectDensityImage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmObjectDensityImageSettings";
            this.Text = "Inställningar objektdensitetbild";
            this.grbObjectDensityImage.ResumeLayout(false);
            this.grbObjectDensityImage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeightFilterTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeightFilterFrom)).EndInit();
            this.tbcObjectDensity.ResumeLayout(false);
            this.tbpGrey.ResumeLayout(false);
            this.grbLinear.ResumeLayout(false);
            this.grbLinear.PerformLayout();
            this.tbpColor.ResumeLayout(false);
            this.grbInterval.ResumeLayout(false);
            this.grbInterval.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudIntervalTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIntervalFrom)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox grbObjectDensityImage;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ComboBox cmbPixelSize;
        private System.Windows.Forms.Label lblPixelSize;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.TabControl tbcObjectDensity;
        private System.Windows.Forms.TabPage tbpGrey;
        private System.Windows.Forms.GroupBox grbLinear;
        private System.Windows.Forms.Panel pnlLinear;
        private System.Windows.Forms.Label lblGreyValueObjectDensityMax;
        private System.Windows.Forms.Label lblGreyValuesObjectDensityMin;
        private System.Windows.Forms.Label lblGreyValueMin;
        private System.Windows.Forms.Label lblGreyValueOnNoValueData;
        private System.Windows.Forms.Label lblObjectDensity;
        private System.Windows.Forms.Label lblGreyValue;
        private System.Windows.Forms.ComboBox cmbDefaultGraphs;
        private System.Windows.Forms.Label lblObjectDensityEq;
        private System.Windows.Forms.Label lblDefaultGraphs;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txbC;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txbB;
        private System.Windows.Forms.TextBox txbA;
        private System.Windows.Forms.Label lblGreyValueMax;
        private System.Windows.Forms.TextBox txbNoDataValue;
        private System.Windows.Forms.TabPage tbpColor;
        private System.Windows.Forms.GroupBox grbInterval;
        private System.Windows.Forms.Panel pnlColorInterval;
        private System.Windows.Forms.Button btnNoDataColor;
        private System.Windows.Forms.NumericUpDown nudIntervalTo;
        private System.Windows.Forms.NumericUpDown nudIntervalFrom;
        private System.Windows.Forms.Label lblDensityIntervalTo;
        private System.Windows.Forms.Label lblDensityIntervalFrom;
        private System.Windows.Forms.Button btnColorDelete;
        private System.Windows.Forms.Button btnColorAdd;
        private System.Windows.Forms.Label lblObjectDensityMax;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblNoDataColor;
        private System.Windows.Forms.Label lblDensity;
        private System.Windows.Forms.Label lblAddOrDelete;
        private System.Windows.Forms.NumericUpDown nudHeightFilterTo;
        private System.Windows.Forms.NumericUpDown nudHeightFilterFrom;
        private System.Windows.Forms.Label lblHeightFilterTo;
        private System.Windows.Forms.Label lblHeightFilterFrom;
        private System.Windows.Forms.ComboBox cmbFilterArea;
        private System.Windows.Forms.Label lblFilterArea;
    }
}
