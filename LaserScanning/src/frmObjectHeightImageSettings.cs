/*
 * Edits how an object height image is rendered: a pixel size, either a grey mapping given by the
 * quadratic y = A·x² + B·x + C or a colour table indexed per whole metre, plus a no-data grey
 * value, no-data and ground colours and a ground tolerance. The constructor takes the height range
 * and an array of laser point counts, derives panel scales from them, loads texts and lays out
 * labels. The caller then fills the public fields and calls SetFormValues, which copies them into
 * the controls, and OK parses the controls back into those fields. Two panels repaint from the
 * shared fields: one plots the grey curve, the other the colour table over the point counts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing.Drawing2D;


namespace LaserScanning
{
    /// <summary>The frmObjectHeightImageSettings is used to set the settings of the object height image</summary>
    public class frmObjectHeightImageSettings : Form
    {
        // Presentation parametrar.
        private int m_MaxNumberOfLaserPointsInObjectHeightMeter = 0;
        /// <summary>
        /// With the field above, holds the largest and smallest entries of the point-count array,
        /// found once in the constructor; they set the horizontal span of the colour panel, so the
        /// smallest count draws at x = 0 and the largest at the panel's right edge.
        /// </summary>
        private int m_MinNumberOfLaserPointsInObjectHeightMeter = 0;

        /// <summary>
        /// Colour panel scales set in the constructor: X is pixels per laser point based on the
        /// largest count, Y is pixels per metre of height and places the dashed min and max lines.
        /// </summary>
        private double m_ColorPanYScale = 1;
        private double m_ColorPanXScale = 1;

        /// <summary>
        /// Grey panel scales: X is pixels per metre (panel height over maximum height) and feeds
        /// both the dashed height markers and the curve evaluation; Y stays 1, so a grey value of
        /// 0..255 maps to as many pixels in the 256-pixel panel.
        /// </summary>
        private double m_GreyPanYScale = 1;
        private double m_GreyPanXScale = 1;

        #region Windows Form Designer generated code

        /// <summary>Variable needed by the Windows Form Designer.</summary>
        private System.ComponentModel.IContainer components = null;
        private GroupBox grbObjectHeightImage;
        private Button btnOK;
        private Button btnCancel;
        private ComboBox cmbPixelSize;
        private Label lblPixelSize;
        private Label lblMaxObjectHeight;
        private Label lblMinObjectHeight;
        private ColorDialog colorDialog1;
        private TabControl tbcObjectHeight;
        private TabPage tbpGrey;
        private TabPage tbpColor;
        private GroupBox grbLinear;
        private Label lblGreyValueObjectHeightMax;
        private Label lblGreyValuesObjectHeightMin;
        private Label lblGreyValueMin;
        private Label lblGreyValueOnNoValueData;
        private Label lblObjectHeight;
        private Label lblGreyValue;
        private ComboBox cmbDefaultGraphs;
        private Label lblObjectHeightEq;
        private Label lblDefaultGraphs;
        private Label label2;
        private Label label3;
        private TextBox txbC;
        private Label label1;
        private TextBox txbB;
        private TextBox txbA;
        private Label lblGreyValueMax;
        private TextBox txbNoDataValue;
        private GroupBox grbInterval;
        private Label lblGroundTolerance;
        private Label lblGroundColor;
        private Label lblMaxNumber;
        private Label label6;
        private Button btnNoDataColor;
        /// <summary>
        /// Upper end, exclusive, of the band that the colour add and delete buttons paint.
        /// </summary>
        private NumericUpDown nudIntervalTo;
        private NumericUpDown nudIntervalFrom;
        private Label lblHeightIntervalTo;
        private Label lblHeightIntervalFrom;
        private Button btnColorDelete;
        private Button btnColorAdd;
        private Label lblColorInterval;
        private Label lblObjectHeightMax;
        private Label label7;
        private Label lblNoDataColor;
        private Label lblHeight;
        private ComboBox cmbGroundTolerance;
        private Button btnGroundColor;
        private Label lblAddOrDelete;
        private Panel pnlColorInterval;
        private Panel pnlLinear;

        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null here and only
            // base.Dispose releases the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>Required method for Windows Form Designer support - do not modify
        /// the contents of this method with the code editor.</summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmObjectHeightImageSettings));
            this.grbObjectHeightImage = new System.Windows.Forms.GroupBox();
            this.tbcObjectHeight = new System.Windows.Forms.TabControl();
            this.tbpGrey = new System.Windows.Forms.TabPage();
            this.grbLinear = new System.Windows.Forms.GroupBox();
            this.pnlLinear = new System.Windows.Forms.Panel();
            this.lblGreyValueObjectHeightMax = new System.Windows.Forms.Label();
            this.lblGreyValuesObjectHeightMin = new System.Windows.Forms.Label();
            this.lblGreyValueMin = new System.Windows.Forms.Label();
            this.lblGreyValueOnNoValueData = new System.Windows.Forms.Label();
            this.lblObjectHeight = new System.Windows.Forms.Label();
            this.lblGreyValue = new System.Windows.Forms.Label();
            this.cmbDefaultGraphs = new System.Windows.Forms.ComboBox();
            this.lblObjectHeightEq = new System.Windows.Forms.Label();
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
            this.lblGroundTolerance = new System.Windows.Forms.Label();
            this.lblGroundColor = new System.Windows.Forms.Label();
            this.lblMaxNumber = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btnNoDataColor = new System.Windows.Forms.Button();
            this.nudIntervalTo = new System.Windows.Forms.NumericUpDown();
            this.nudIntervalFrom = new System.Windows.Forms.NumericUpDown();
            this.lblHeightIntervalTo = new System.Windows.Forms.Label();
            this.lblHeightIntervalFrom = new System.Windows.Forms.Label();
            this.btnColorDelete = new System.Windows.Forms.Button();
            this.btnColorAdd = new System.Windows.Forms.Button();
            this.lblColorInterval = new System.Windows.Forms.Label();
            this.lblObjectHeightMax = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblNoDataColor = new System.Windows.Forms.Label();
            this.lblHeight = new System.Windows.Forms.Label();
            this.cmbGroundTolerance = new System.Windows.Forms.ComboBox();
            this.btnGroundColor = new System.Windows.Forms.Button();
            this.lblAddOrDelete = new System.Windows.Forms.Label();
            this.lblMaxObjectHeight = new System.Windows.Forms.Label();
            this.lblMinObjectHeight = new System.Windows.Forms.Label();
            this.cmbPixelSize = new System.Windows.Forms.ComboBox();
            this.lblPixelSize = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.grbObjectHeightImage.SuspendLayout();
            this.tbcObjectHeight.SuspendLayout();
            this.tbpGrey.SuspendLayout();
            this.grbLinear.SuspendLayout();
            this.tbpColor.SuspendLayout();
            this.grbInterval.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudIntervalTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIntervalFrom)).BeginInit();
            this.SuspendLayout();
            // 
            // grbObjectHeightImage
            // 
            this.grbObjectHeightImage.Controls.Add(this.tbcObjectHeight);
            this.grbObjectHeightImage.Controls.Add(this.lblMaxObjectHeight);
            this.grbObjectHeightImage.Controls.Add(this.lblMinObjectHeight);
            this.grbObjectHeightImage.Controls.Add(this.cmbPixelSize);
            this.grbObjectHeightImage.Controls.Add(this.lblPixelSize);
            this.grbObjectHeightImage.Location = new System.Drawing.Point(12, 12);
            this.grbObjectHeightImage.Name = "grbObjectHeightImage";
            this.grbObjectHeightImage.Size = new System.Drawing.Size(644, 412);
            this.grbObjectHeightImage.TabIndex = 4;
            this.grbObjectHeightImage.TabStop = false;
            this.grbObjectHeightImage.Text = "Objekthöjdbild";
            // 
            // tbcObjectHeight
            // 
            this.tbcObjectHeight.Controls.Add(this.tbpGrey);
            this.tbcObjectHeight.Controls.Add(this.tbpColor);
            this.tbcObjectHeight.Location = new System.Drawing.Point(11, 45);
            this.tbcObjectHeight.Name = "tbcObjectHeight";
            this.tbcObjectHeight.SelectedIndex = 0;
            this.tbcObjectHeight.Size = new System.Drawing.Size(620, 355);
            this.tbcObjectHeight.TabIndex = 89;
            this.tbcObjectHeight.SelectedIndexChanged += new System.EventHandler(this.tbcObjectHeight_SelectedIndexChanged);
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
            this.grbLinear.Controls.Add(this.lblGreyValueObjectHeightMax);
            this.grbLinear.Controls.Add(this.lblGreyValuesObjectHeightMin);
            this.grbLinear.Controls.Add(this.lblGreyValueMin);
            this.grbLinear.Controls.Add(this.lblGreyValueOnNoValueData);
            this.grbLinear.Controls.Add(this.lblObjectHeight);
            this.grbLinear.Controls.Add(this.lblGreyValue);
            this.grbLinear.Controls.Add(this.cmbDefaultGraphs);
            this.grbLinear.Controls.Add(this.lblObjectHeightEq);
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
            // lblGreyValueObjectHeightMax
            // 
            this.lblGreyValueObjectHeightMax.AutoSize = true;
            this.lblGreyValueObjectHeightMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGreyValueObjectHeightMax.Location = new System.Drawing.Point(572, 279);
            this.lblGreyValueObjectHeightMax.Name = "lblGreyValueObjectHeightMax";
            this.lblGreyValueObjectHeightMax.Size = new System.Drawing.Size(14, 13);
            this.lblGreyValueObjectHeightMax.TabIndex = 85;
            this.lblGreyValueObjectHeightMax.Text = "0";
            // 
            // lblGreyValuesObjectHeightMin
            // 
            this.lblGreyValuesObjectHeightMin.AutoSize = true;
            this.lblGreyValuesObjectHeightMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGreyValuesObjectHeightMin.Location = new System.Drawing.Point(327, 279);
            this.lblGreyValuesObjectHeightMin.Name = "lblGreyValuesObjectHeightMin";
            this.lblGreyValuesObjectHeightMin.Size = new System.Drawing.Size(14, 13);
            this.lblGreyValuesObjectHeightMin.TabIndex = 84;
            this.lblGreyValuesObjectHeightMin.Text = "0";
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
            this.lblGreyValueOnNoValueData.Location = new System.Drawing.Point(6, 147);
            this.lblGreyValueOnNoValueData.Name = "lblGreyValueOnNoValueData";
            this.lblGreyValueOnNoValueData.Size = new System.Drawing.Size(99, 13);
            this.lblGreyValueOnNoValueData.TabIndex = 82;
            this.lblGreyValueOnNoValueData.Text = "\"NoData\" gråvärde";
            // 
            // lblObjectHeight
            // 
            this.lblObjectHeight.AutoSize = true;
            this.lblObjectHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblObjectHeight.Location = new System.Drawing.Point(404, 279);
            this.lblObjectHeight.Name = "lblObjectHeight";
            this.lblObjectHeight.Size = new System.Drawing.Size(72, 13);
            this.lblObjectHeight.TabIndex = 27;
            this.lblObjectHeight.Text = "Objekt höjd";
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
            this.cmbDefaultGraphs.Items.AddRange(new object[] { "Egen inställning", "Linjär", "Kvadratisk neg", "Kvadratisk pos" });
            this.cmbDefaultGraphs.Location = new System.Drawing.Point(106, 90);
            this.cmbDefaultGraphs.Name = "cmbDefaultGraphs";
            this.cmbDefaultGraphs.Size = new System.Drawing.Size(121, 21);
            this.cmbDefaultGraphs.TabIndex = 5;
            this.cmbDefaultGraphs.SelectedIndexChanged += new System.EventHandler(this.cmbDefaultGraphs_SelectedIndexChanged);
            // 
            // lblObjectHeightEq
            // 
            this.lblObjectHeightEq.AutoSize = true;
            this.lblObjectHeightEq.Location = new System.Drawing.Point(6, 29);
            this.lblObjectHeightEq.Name = "lblObjectHeightEq";
            this.lblObjectHeightEq.Size = new System.Drawing.Size(209, 13);
            this.lblObjectHeightEq.TabIndex = 7;
            this.lblObjectHeightEq.Text = "Objekthöjd ekvation (y =  A * x² + B * x + C)";
            // 
            // lblDefaultGraphs
            // 
            this.lblDefaultGraphs.AutoSize = true;
            this.lblDefaultGraphs.Location = new System.Drawing.Point(6, 93);
            this.lblDefaultGraphs.Name = "lblDefaultGraphs";
            this.lblDefaultGraphs.Size = new System.Drawing.Size(86, 13);
            this.lblDefaultGraphs.TabIndex = 22;
            this.lblDefaultGraphs.Text = "Standardvärden:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(18, 13);
            this.label2.TabIndex = 15;
            this.label2.Text = "y=";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(76, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(28, 13);
            this.label3.TabIndex = 16;
            this.label3.Text = "*x² +";
            // 
            // txbC
            // 
            this.txbC.Location = new System.Drawing.Point(181, 55);
            this.txbC.Name = "txbC";
            this.txbC.Size = new System.Drawing.Size(46, 20);
            this.txbC.TabIndex = 4;
            this.txbC.TextChanged += new System.EventHandler(this.txbC_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(154, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 13);
            this.label1.TabIndex = 17;
            this.label1.Text = "*x +";
            // 
            // txbB
            // 
            this.txbB.Location = new System.Drawing.Point(106, 55);
            this.txbB.Name = "txbB";
            this.txbB.Size = new System.Drawing.Size(46, 20);
            this.txbB.TabIndex = 3;
            this.txbB.TextChanged += new System.EventHandler(this.txbB_TextChanged);
            // 
            // txbA
            // 
            this.txbA.Location = new System.Drawing.Point(31, 55);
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
            this.txbNoDataValue.Location = new System.Drawing.Point(120, 144);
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
            this.grbInterval.Controls.Add(this.lblGroundTolerance);
            this.grbInterval.Controls.Add(this.lblGroundColor);
            this.grbInterval.Controls.Add(this.lblMaxNumber);
            this.grbInterval.Controls.Add(this.label6);
            this.grbInterval.Controls.Add(this.btnNoDataColor);
            this.grbInterval.Controls.Add(this.nudIntervalTo);
            this.grbInterval.Controls.Add(this.nudIntervalFrom);
            this.grbInterval.Controls.Add(this.lblHeightIntervalTo);
            this.grbInterval.Controls.Add(this.lblHeightIntervalFrom);
            this.grbInterval.Controls.Add(this.btnColorDelete);
            this.grbInterval.Controls.Add(this.btnColorAdd);
            this.grbInterval.Controls.Add(this.lblColorInterval);
            this.grbInterval.Controls.Add(this.lblObjectHeightMax);
            this.grbInterval.Controls.Add(this.label7);
            this.grbInterval.Controls.Add(this.lblNoDataColor);
            this.grbInterval.Controls.Add(this.lblHeight);
            this.grbInterval.Controls.Add(this.cmbGroundTolerance);
            this.grbInterval.Controls.Add(this.btnGroundColor);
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
            // lblGroundTolerance
            // 
            this.lblGroundTolerance.AutoSize = true;
            this.lblGroundTolerance.Location = new System.Drawing.Point(14, 149);
            this.lblGroundTolerance.Name = "lblGroundTolerance";
            this.lblGroundTolerance.Size = new System.Drawing.Size(71, 13);
            this.lblGroundTolerance.TabIndex = 136;
            this.lblGroundTolerance.Text = "Marktolerans:";
            // 
            // lblGroundColor
            // 
            this.lblGroundColor.AutoSize = true;
            this.lblGroundColor.Location = new System.Drawing.Point(14, 172);
            this.lblGroundColor.Name = "lblGroundColor";
            this.lblGroundColor.Size = new System.Drawing.Size(52, 13);
            this.lblGroundColor.TabIndex = 135;
            this.lblGroundColor.Text = "Markfärg:";
            // 
            // lblMaxNumber
            // 
            this.lblMaxNumber.AutoSize = true;
            this.lblMaxNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaxNumber.Location = new System.Drawing.Point(580, 279);
            this.lblMaxNumber.Name = "lblMaxNumber";
            this.lblMaxNumber.Size = new System.Drawing.Size(14, 13);
            this.lblMaxNumber.TabIndex = 133;
            this.lblMaxNumber.Text = "0";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(327, 279);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(36, 13);
            this.label6.TabIndex = 132;
            this.label6.Text = "0 (st)";
            // 
            // btnNoDataColor
            // 
            this.btnNoDataColor.Location = new System.Drawing.Point(103, 194);
            this.btnNoDataColor.Name = "btnNoDataColor";
            this.btnNoDataColor.Size = new System.Drawing.Size(32, 15);
            this.btnNoDataColor.TabIndex = 124;
            this.btnNoDataColor.UseVisualStyleBackColor = true;
            this.btnNoDataColor.Click += new System.EventHandler(this.btnNoDataColor_Click);
            // 
            // nudIntervalTo
            // 
            this.nudIntervalTo.Location = new System.Drawing.Point(103, 85);
            this.nudIntervalTo.Name = "nudIntervalTo";
            this.nudIntervalTo.Size = new System.Drawing.Size(50, 20);
            this.nudIntervalTo.TabIndex = 119;
            // 
            // nudIntervalFrom
            // 
            this.nudIntervalFrom.Location = new System.Drawing.Point(103, 59);
            this.nudIntervalFrom.Name = "nudIntervalFrom";
            this.nudIntervalFrom.Size = new System.Drawing.Size(50, 20);
            this.nudIntervalFrom.TabIndex = 118;
            // 
            // lblHeightIntervalTo
            // 
            this.lblHeightIntervalTo.AutoSize = true;
            this.lblHeightIntervalTo.Location = new System.Drawing.Point(14, 87);
            this.lblHeightIntervalTo.Name = "lblHeightIntervalTo";
            this.lblHeightIntervalTo.Size = new System.Drawing.Size(74, 13);
            this.lblHeightIntervalTo.TabIndex = 131;
            this.lblHeightIntervalTo.Text = "Höjdintrvall till:";
            // 
            // lblHeightIntervalFrom
            // 
            this.lblHeightIntervalFrom.AutoSize = true;
            this.lblHeightIntervalFrom.Location = new System.Drawing.Point(14, 61);
            this.lblHeightIntervalFrom.Name = "lblHeightIntervalFrom";
            this.lblHeightIntervalFrom.Size = new System.Drawing.Size(83, 13);
            this.lblHeightIntervalFrom.TabIndex = 130;
            this.lblHeightIntervalFrom.Text = "Höjdintrvall från:";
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
            // lblColorInterval
            // 
            this.lblColorInterval.AutoSize = true;
            this.lblColorInterval.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblColorInterval.Location = new System.Drawing.Point(405, 279);
            this.lblColorInterval.Name = "lblColorInterval";
            this.lblColorInterval.Size = new System.Drawing.Size(110, 13);
            this.lblColorInterval.TabIndex = 126;
            this.lblColorInterval.Text = "Antal laserpunkter";
            // 
            // lblObjectHeightMax
            // 
            this.lblObjectHeightMax.AutoSize = true;
            this.lblObjectHeightMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblObjectHeightMax.Location = new System.Drawing.Point(310, 20);
            this.lblObjectHeightMax.Name = "lblObjectHeightMax";
            this.lblObjectHeightMax.Size = new System.Drawing.Size(14, 13);
            this.lblObjectHeightMax.TabIndex = 128;
            this.lblObjectHeightMax.Text = "0";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(289, 263);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 13);
            this.label7.TabIndex = 127;
            this.label7.Text = "0 (m)";
            // 
            // lblNoDataColor
            // 
            this.lblNoDataColor.AutoSize = true;
            this.lblNoDataColor.Location = new System.Drawing.Point(14, 195);
            this.lblNoDataColor.Name = "lblNoDataColor";
            this.lblNoDataColor.Size = new System.Drawing.Size(78, 13);
            this.lblNoDataColor.TabIndex = 129;
            this.lblNoDataColor.Text = "\"NoData\" färg:";
            // 
            // lblHeight
            // 
            this.lblHeight.AutoSize = true;
            this.lblHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeight.Location = new System.Drawing.Point(245, 154);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(72, 13);
            this.lblHeight.TabIndex = 125;
            this.lblHeight.Text = "Objekt höjd";
            // 
            // cmbGroundTolerance
            // 
            this.cmbGroundTolerance.FormattingEnabled = true;
            this.cmbGroundTolerance.Items.AddRange(new object[] { "0.00", "0.01", "0.05", "0.10", "0.20", "0.30", "0.40", "0.50", "0.60", "0.70", "0.80", "0.90" });
            this.cmbGroundTolerance.Location = new System.Drawing.Point(101, 146);
            this.cmbGroundTolerance.Name = "cmbGroundTolerance";
            this.cmbGroundTolerance.Size = new System.Drawing.Size(52, 21);
            this.cmbGroundTolerance.TabIndex = 120;
            // 
            // btnGroundColor
            // 
            this.btnGroundColor.Location = new System.Drawing.Point(103, 171);
            this.btnGroundColor.Name = "btnGroundColor";
            this.btnGroundColor.Size = new System.Drawing.Size(32, 15);
            this.btnGroundColor.TabIndex = 123;
            this.btnGroundColor.UseVisualStyleBackColor = true;
            this.btnGroundColor.Click += new System.EventHandler(this.btnGroundColor_Click);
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
            // lblMaxObjectHeight
            // 
            this.lblMaxObjectHeight.AutoSize = true;
            this.lblMaxObjectHeight.Location = new System.Drawing.Point(273, 21);
            this.lblMaxObjectHeight.Name = "lblMaxObjectHeight";
            this.lblMaxObjectHeight.Size = new System.Drawing.Size(0, 13);
            this.lblMaxObjectHeight.TabIndex = 81;
            // 
            // lblMinObjectHeight
            // 
            this.lblMinObjectHeight.AutoSize = true;
            this.lblMinObjectHeight.Location = new System.Drawing.Point(160, 22);
            this.lblMinObjectHeight.Name = "lblMinObjectHeight";
            this.lblMinObjectHeight.Size = new System.Drawing.Size(0, 13);
            this.lblMinObjectHeight.TabIndex = 80;
            // 
            // cmbPixelSize
            // 
            this.cmbPixelSize.FormattingEnabled = true;
            this.cmbPixelSize.Items.AddRange(new object[] { "0.5", "1.0", "2.0", "3.0", "4.0", "5.0" });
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
            this.btnOK.Location = new System.Drawing.Point(513, 430);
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
            this.btnCancel.Location = new System.Drawing.Point(581, 430);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(62, 20);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Avbryt";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmObjectHeightImageSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(667, 459);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grbObjectHeightImage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmObjectHeightImageSettings";
            this.Text = "Inställningar objekthöjdbild";
            this.grbObjectHeightImage.ResumeLayout(false);
            this.grbObjectHeightImage.PerformLayout();
            this.tbcObjectHeight.ResumeLayout(false);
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

        #endregion

        //----------------------------------------------------------------------
        //--------------------- Form & global variable(s) ----------------------
        /// <summary>Object height image pizel size</summary>
        public float m_PixelSize;
        /// <summary>the imagetype is intervall or grey scale</summary>
        public ObjectHeightSettingType m_ObjectHeightSettingType;

        /// <summary>quadric coefficient in the function y = kx² + mx + k²</summary>
        public double m_QuadricCofficient;
        /// <summary>linear coefficient in the function y = kx² + mx + k²</summary>
        public double m_LinearCofficient;
        /// <summary>constant terrm in the function y = kx² + mx + k²</summary>
        public double m_ConstantTerm;
        /// <summary>grey scale image type defauls settings</summary>
        public ImageSettings.Image_Setting_Default_Type m_ImageSettingsType;
        /// <summary>Minimum height in the object height image</summary>
        private double m_minObjectHeightValue;
        /// <summary>Maximum height in the object height image</summary>
        private double m_maxObjectHeightValue;
        /// <summary>Nodata value in the colored object height image</summary>
        public int m_NoDataValue;
        /// <summary>Color intervall sesstings</summary>
        public Color[] m_ColorInterval;
        /// <summary>No data color </summary>
        public Color m_NoDataColor;
        /// <summary>Ground color </summary>
        public Color m_GroundColor;
        /// <summary>group color tolerance </summary>
        public double m_GroundTolerance;

        /// <summary>total number laser pointa in all object height intervall </summary>
        private int[] m_ObjectHeightNormalFordelning;

  

        /// <summary>Constructor to the form</summary>
        public frmObjectHeightImageSettings(double maxObjectHeight, double minObjectHeight, int[] objectHeightNormalFordelning)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The count array is kept by reference, and the paint handler reads it on every
            // repaint, so later changes by the caller show on the next repaint.
            m_maxObjectHeightValue = maxObjectHeight;
            m_minObjectHeightValue = minObjectHeight;
            m_ObjectHeightNormalFordelning = objectHeightNormalFordelning;
            // Both extremes are needed before the scales below; the minimum helper throws
            // IndexOutOfRangeException on an empty array, and a null array makes either helper
            // throw.
            m_MaxNumberOfLaserPointsInObjectHeightMeter = GetTheMaxNumberInArray(m_ObjectHeightNormalFordelning);
            m_MinNumberOfLaserPointsInObjectHeightMeter = GetTheMinNumberInArray(m_ObjectHeightNormalFordelning);

            //Grey panConfigurations
            m_GreyPanXScale = pnlColorInterval.Height / m_maxObjectHeightValue;
            // With the 256-pixel panel and a maximum height of 20, the X scale above is 12.8
            // pixels per metre; it uses pnlColorInterval's height, which equals pnlLinear's height
            // in the designer.
            m_GreyPanYScale = 1;

            //Color panConfigurations
            m_ColorPanXScale = pnlColorInterval.Height / (double)m_MaxNumberOfLaserPointsInObjectHeightMeter;
            // Example: a largest count of 500 gives 256 / 500 = 0.512 pixels per point, and a
            // maximum height of 20 gives 12.8 pixels per metre vertically; the count is cast to
            // double so the division is not integer division.
            m_ColorPanYScale = pnlColorInterval.Height / m_maxObjectHeightValue;

            // InitializeLanguage clears and refills the preset combo, which leaves it with no
            // selection until SetFormValues picks one.
            InitializeLanguage();
            // LoadFormData shifts labels left by their own width, so it must run only once per
            // form.
            LoadFormData();
        }


        /// <summary>Initialize language on the form od fiexed strings</summary>
        private void InitializeLanguage()
        {
            // Each text is looked up with the application, the form's Name and a control key in
            // the user's language; OK and Cancel use the shared "Common" group instead.
            this.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "frmObjectHeightImageSettings", GeneralClient.UserLanguage);
            this.grbObjectHeightImage.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "grbObjectHeightImage", GeneralClient.UserLanguage);
            this.tbpGrey.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "tbpGrey", GeneralClient.UserLanguage);
            this.tbpColor.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "tbpColor", GeneralClient.UserLanguage);
            this.lblPixelSize.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblPixelSize", GeneralClient.UserLanguage);
            // The height range is appended to the fetched prefix in fixed-point format; later
            // changes through SetObjectHeightMaxMin do not update these labels.
            this.lblMaxObjectHeight.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblMaxObjectHeight", GeneralClient.UserLanguage) + this.m_maxObjectHeightValue.ToString("F");
            this.lblMinObjectHeight.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblMinObjectHeight", GeneralClient.UserLanguage) + this.m_minObjectHeightValue.ToString("F");

            //Interval color form texts
            this.grbInterval.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "grbInterval", GeneralClient.UserLanguage);
            this.lblHeightIntervalFrom.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblHeightIntervalFrom", GeneralClient.UserLanguage);
            this.lblHeightIntervalTo.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblHeightIntervalTo", GeneralClient.UserLanguage);
            this.lblAddOrDelete.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblAddOrDelete", GeneralClient.UserLanguage);
            this.lblGroundTolerance.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblGroundTolerance", GeneralClient.UserLanguage);
            this.lblGroundColor.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblGroundColor", GeneralClient.UserLanguage);
            this.lblNoDataColor.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblNoDataColor", GeneralClient.UserLanguage);
            this.lblHeight.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblHeight", GeneralClient.UserLanguage);
            this.lblColorInterval.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblColorInterval", GeneralClient.UserLanguage);

            //liner form texts
            this.grbLinear.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "grbLinear", GeneralClient.UserLanguage);
            this.lblObjectHeightEq.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblObjectHeightEq", GeneralClient.UserLanguage);
            this.lblDefaultGraphs.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblDefaultGraphs", GeneralClient.UserLanguage);
            // Clearing drops the designer items and resets the selection to -1. The four items are
            // re-added in the order Own, Linear, QuadricNeg, QuadricPos, because SetFormValues and
            // the selection handler use the Image_Setting_Default_Type values as positions in this
            // list.
            this.cmbDefaultGraphs.Items.Clear();
            this.cmbDefaultGraphs.Items.Add(GeneralClient.GetLedText(GeneralClient.Application, this.Name, "cmbDefaultGraphs_Own", GeneralClient.UserLanguage));
            this.cmbDefaultGraphs.Items.Add(GeneralClient.GetLedText(GeneralClient.Application, this.Name, "cmbDefaultGraphs_Linear", GeneralClient.UserLanguage));
            this.cmbDefaultGraphs.Items.Add(GeneralClient.GetLedText(GeneralClient.Application, this.Name, "cmbDefaultGraphs_QuadricNeg", GeneralClient.UserLanguage));
            this.cmbDefaultGraphs.Items.Add(GeneralClient.GetLedText(GeneralClient.Application, this.Name, "cmbDefaultGraphs_QuadricPos", GeneralClient.UserLanguage));
            this.lblGreyValueOnNoValueData.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblGreyValueOnNoValueData", GeneralClient.UserLanguage);
            this.lblGreyValueMax.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblGreyValueMax", GeneralClient.UserLanguage);
            this.lblGreyValue.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblGreyValue", GeneralClient.UserLanguage);
            this.lblGreyValueMin.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblGreyValueMin", GeneralClient.UserLanguage);
            this.lblObjectHeight.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblObjectHeight", GeneralClient.UserLanguage);
            this.btnOK.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnOK", GeneralClient.UserLanguage);
            this.btnCancel.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnCancel", GeneralClient.UserLanguage);


        }


        /// <summary>Set form values in form components</summary>
        public void SetFormValues()
        {
            // Shown with one decimal in invariant culture, e.g. 0.5 or 2.0, so it matches the
            // fixed list entries; btnOK_Click parses it back after turning commas into dots.
            this.cmbPixelSize.Text = this.m_PixelSize.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture);
            // Changing the index fires cmbDefaultGraphs_SelectedIndexChanged, which fills or
            // clears the three coefficient boxes and enables or disables them; the stored
            // coefficient fields are not written into the boxes here.
            this.cmbDefaultGraphs.SelectedIndex = (int)this.m_ImageSettingsType;
            // The text change fires txbNoDataValue_TextChanged, which colours the box by validity.
            this.txbNoDataValue.Text = this.m_NoDataValue.ToString();


            // Both spin boxes share whole-metre bounds, the floored minimum and maximum height.
            // Their values minus the floored minimum are used as indices into m_ColorInterval.
            this.nudIntervalFrom.Minimum = this.nudIntervalTo.Minimum = (decimal)(int)Math.Floor(this.m_minObjectHeightValue);
            // Example: min 2.3 and max 17.8 give both spin boxes the range 2 to 17.
            this.nudIntervalFrom.Maximum = this.nudIntervalTo.Maximum = (decimal)(int)Math.Floor(this.m_maxObjectHeightValue);
            // The buttons' back colours show the current picks; the colour handlers keep them in
            // step with the fields.
            this.btnNoDataColor.BackColor = this.m_NoDataColor;
            this.btnGroundColor.BackColor = this.m_GroundColor;
            // Two decimals in invariant culture, so 0.1 reads 0.10 and matches a list entry.
            this.cmbGroundTolerance.Text = this.m_GroundTolerance.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);

            //If no colors has been set
            if (this.m_ColorInterval == null)
            {
                // One entry per whole metre spanned: min 2.3 and max 17.8 give 18 - 2 = 16
                // entries, indices 0..15, and spin value v maps to index v - 2. An array that is
                // already set is kept as is, even if its length differs from the current range.
                this.m_ColorInterval = new Color[(int)(Math.Ceiling(this.m_maxObjectHeightValue) - Math.Floor(this.m_minObjectHeightValue))];
                for (int i = m_ColorInterval.GetLowerBound(0); i <= m_ColorInterval.GetUpperBound(0); i++)
                {
                    // FromArgb with three components gives opaque white, the same colour
                    // btnColorDelete_Click restores.
                    m_ColorInterval[i] = Color.FromArgb(255, 255, 255);
                }
            }

            //Set which tap to show first in the tabbed settings control
            if (m_ObjectHeightSettingType == ObjectHeightSettingType.Interval) this.tbcObjectHeight.SelectedTab = tbpColor;
            else if (m_ObjectHeightSettingType == ObjectHeightSettingType.Linear) this.tbcObjectHeight.SelectedTab = tbpGrey;
        }

        /// <summary>Set new min max values</summary>
        /// <param name="max">new maximum obejct height value</param>
        /// <param name="min">new minimum obejct height value</param>
        public void SetObjectHeightMaxMin(double max, double min)
        {
            // Only the stored range changes; the panel scales and range labels filled in the
            // constructor keep the old values, while SetFormValues and the preset handler read the
            // new range, so this must be called before SetFormValues to take effect there.
            this.m_maxObjectHeightValue = max;
            this.m_minObjectHeightValue = min;
        }


        /// <summary>Get to max number from a list of numbers in an Int array</summary>
        /// <param name="intArray">list for where the max value is to be found</param>
        /// <returns></returns>
        private int GetTheMaxNumberInArray(int[] intArray)
        {
            // Starts at 0, so negative entries never win and an empty array returns 0; example {3,
            // 9, 4} returns 9.
            int maxIntValue = 0;
            foreach (int k in intArray)
            {
                if (k > maxIntValue) maxIntValue = k;
            }
            return maxIntValue;
        }


        /// <summary>Get to minimum number from a list of numbers in an Int array</summary>
        /// <param name="intArray">List of numbers where the smallest value will be found in</param>
        /// <returns>minimum/smallest number in the list of numbers</returns>
        private int GetTheMinNumberInArray(int[] intArray)
        {
            // Seeded with the first entry, so the array needs at least one element; example {3, 9,
            // 4} returns 3.
            int minNumber = intArray[0];

            foreach (int i in intArray)
            {
                if (i < minNumber) minNumber = i;
            }

            return minNumber;
        }

        /// <summary>A method to set form values,
        /// takes the min and max object height and min and maximum object lserpoints per meter
        /// and spteading the to wanted controls on the form</summary>
        private void LoadFormData()
        {
            //Set min and max values
            int roundedMaxObjectHeight = (int)Math.Floor(m_maxObjectHeightValue);
            // Floor drops to the whole metre below, so 17.8 shows as 17, matching the spin box
            // maximum.
            this.lblObjectHeightMax.Text = roundedMaxObjectHeight.ToString();
            this.lblMaxNumber.Text = m_MaxNumberOfLaserPointsInObjectHeightMeter.ToString();


            //Set the lables as less as much space needed
            this.lblObjectHeightMax.Left = lblObjectHeightMax.Left - lblObjectHeightMax.Width;
            // These shifts turn the designer's Left into the right edge: an AutoSize label at 580
            // that has grown to 20 pixels wide moves to 560, so its text ends at the panel edge.
            this.lblMaxNumber.Left = lblMaxNumber.Left - lblMaxNumber.Width;


            //linear grey value regression
            this.lblGreyValuesObjectHeightMin.Text = ((int)this.m_minObjectHeightValue).ToString();
            // Both grey-axis labels use an int cast, which truncates toward zero: 17.8 shows 17
            // and -1.7 shows -1, whereas the colour tab floors -1.7 to -2.
            this.lblGreyValueObjectHeightMax.Text = ((int)this.m_maxObjectHeightValue).ToString();
            // Only the max label is shifted; the min label stays left-aligned at the panel's left
            // edge.
            lblGreyValueObjectHeightMax.Left = lblGreyValueObjectHeightMax.Left - lblGreyValueObjectHeightMax.Width;

        }


        /// <summary>Get the text in the textbox components, the tree index textbox components used in the second degree equation y = ax² + bx + c</summary>
        private object[] getTextBoxExpresions()
        {
            // Order is A, B, C, matching the quadratic's coefficients; callers pass the array to
            // CommonFunctions.isNumeric before parsing the same boxes.
            return new object[] { txbA.Text, txbB.Text, txbC.Text};
        }

        /// <summary>Group with settings for linear regression between grey value and object height</summary>
        /// <summary>numbers comes as input in A value txbox</summary>
        private void txbA_TextChanged(object sender, EventArgs e)
        {
            // A non-numeric A turns the box pink; the panel repaints either way, and
            // pnlLinear_Paint leaves out the curve while the check fails.
            if (!CommonFunctions.isNumeric(txbA.Text)) txbA.BackColor = Color.LightPink;
            else txbA.BackColor = SystemColors.Window;
        	pnlLinear.Refresh();
        }

        /// <summary>Group with settings for linear regression between grey value and object height</summary>
        /// <summary>if a number is writent in the B value textbox the shape of the function is painted</summary>
        private void txbB_TextChanged(object sender, EventArgs e)
        {
            // Same validation and immediate repaint as the A box, applied to B.
            if (!CommonFunctions.isNumeric(txbB.Text)) txbB.BackColor = Color.LightPink;
            else txbB.BackColor = SystemColors.Window;
        	  pnlLinear.Refresh();
        }

        /// <summary>Group with settings for linear regression between grey value and object height</summary>
        /// <remarks>when a value is written in the C value textbox the function will be painted on the plot panel</remarks>
        private void txbC_TextChanged(object sender, EventArgs e)
        {
            if (!CommonFunctions.isNumeric(txbC.Text)) txbC.BackColor = Color.LightPink;
            else txbC.BackColor = SystemColors.Window;
        	  pnlLinear.Refresh();
        }

        /// <summary>Group with settings for linear regression between grey value and object height</summary>
        /// <remarks>When a defult graphs is choosen the coefficients of the function will be written</remarks> 
        private void cmbDefaultGraphs_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Own settings empties the three boxes and unlocks them for typing.
            if (cmbDefaultGraphs.SelectedIndex == (int)ImageSettings.Image_Setting_Default_Type.OWN_SETTINGS)
            {
                txbA.Text = "";
                txbB.Text = "";
                txbC.Text = "";
                SetTextBoxToEnable(true);

            }
            if (cmbDefaultGraphs.SelectedIndex == (int)ImageSettings.Image_Setting_Default_Type.NORMAL_LINEAR)
            {
                txbA.Text = "0";
                // Example: range 0 to 20 gives B = -255 / 20 = -12.75, so y = -12.75x + 255 runs
                // from 255 at x = 0 to 0 at x = 20; y reaches 0 where x equals max minus min.
                double dTemp = -(255 / (m_maxObjectHeightValue - m_minObjectHeightValue));
                // {0:0.#####} keeps at most five decimals and uses the current culture's
                // separator, which may be a comma; the parsers replace commas with dots before
                // reading in invariant culture.
                txbB.Text = string.Format("{0:0.#####}", dTemp);
                txbC.Text = "255";
                // Presets lock the boxes so the coefficients stay those of the chosen curve;
                // picking the same preset again fires nothing.
                SetTextBoxToEnable(false);
            }

            if (cmbDefaultGraphs.SelectedIndex == (int)ImageSettings.Image_Setting_Default_Type.QUADRATIC_NEG)
            {
                // Example: range 20 gives A = -255 / 400 = -0.6375, so y = 255 - 0.6375x² falls
                // from 255 at x = 0 to 0 at x = 20, flat near 0 and steep near 20.
                txbA.Text = string.Format("{0:0.#####}", (-(255 / Math.Pow((m_maxObjectHeightValue - m_minObjectHeightValue), 2))));
                txbB.Text = "0";
                txbC.Text = "255";
                SetTextBoxToEnable(false);

            }
            if (cmbDefaultGraphs.SelectedIndex == (int)ImageSettings.Image_Setting_Default_Type.QUADRATIC_POS)
            {
                string sTemp;
                // Example: range 20 gives A = 0.6375 and B = -510 / 20 = -25.5, so y = 0.6375x² -
                // 25.5x + 255 = 0.6375(x - 20)², which is 255 at x = 0 and falls fast before
                // flattening to 0 at x = 20.
                sTemp = string.Format("{0:0.#####}", (255 / Math.Pow((m_maxObjectHeightValue - m_minObjectHeightValue), 2)));
                txbA.Text = sTemp;
                sTemp = string.Format("{0:0.#####}", (-(510 / (m_maxObjectHeightValue - m_minObjectHeightValue))));
                txbB.Text = sTemp;
                txbC.Text = "255";
                SetTextBoxToEnable(false);
            }
        }

        /// <summary>OK button to set the new settings and close the form</summary>
        /// <remarks>written content has been converted to double or int values and tested to be valid</remarks>
        private void btnOK_Click(object sender, EventArgs e)
        {
            //Image size
            float pixelSize;
            // The button's DialogResult is OK, so the form closes after this handler returns. Each
            // value below reaches its field only if it parses; otherwise the previous field value
            // stays. Commas become dots, so 0,5 and 0.5 both read as 0.5.
            if (float.TryParse(cmbPixelSize.Text.Replace(",", "."), System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out pixelSize)) this.m_PixelSize = pixelSize;

            //Image type
            m_ImageSettingsType = (ImageSettings.Image_Setting_Default_Type)cmbDefaultGraphs.SelectedIndex;

            //Linear equation
            object[] textBoxExprecions = getTextBoxExpresions();
            // Coefficients are replaced only when CommonFunctions.isNumeric accepts the three
            // texts; the active tab is not consulted, so they are saved even while the colour tab
            // is shown.
            if (CommonFunctions.isNumeric(textBoxExprecions))
            {
                m_QuadricCofficient = Double.Parse(txbA.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                m_LinearCofficient = Double.Parse(txbB.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                m_ConstantTerm = Double.Parse(txbC.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);

            }
            //No data value
            if (CommonFunctions.isNumeric(txbNoDataValue.Text))
            {
                // A numeric but non-integer text such as 12.5 leaves the old value, and the range
                // check below still runs on whatever value is held.
                if (CommonFunctions.isInteger(txbNoDataValue.Text)) m_NoDataValue = Convert.ToInt32(txbNoDataValue.Text, System.Globalization.CultureInfo.InvariantCulture);
                // Out-of-range values fall back to 255: 300 and -1 both become 255, while 0 and
                // 255 stay.
                if (m_NoDataValue > 255 || m_NoDataValue < 0) m_NoDataValue = 255;//max value is 255
            }
            //Ground tolerance
            double groundTolerance;
            // Same comma handling as the pixel size. The colour table, no-data colour and ground
            // colour are written directly by their button handlers, so those edits stay in the
            // fields even after Cancel.
            if (double.TryParse(cmbGroundTolerance.Text.Replace(",", "."), System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out groundTolerance)) m_GroundTolerance = groundTolerance;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The button's DialogResult is Cancel, so the form closes with that result and leaves
            // all fields unchanged.
            this.Close();
        }

        /// <summary>enable or disable the linear regression terms of number</summary>
        private void SetTextBoxToEnable(bool value)
        {
            // The three coefficient boxes always share one enabled state.
            if (value)
            {
                txbA.Enabled = true;
                txbB.Enabled = true;
                txbC.Enabled = true;
            }
            else
            {
                txbA.Enabled = false;
                txbB.Enabled = false;
                txbC.Enabled = false;
            }
        }

        private void txbNoDataValue_TextChanged(object sender, EventArgs e)
        {
            // Pink marks text that is not numeric or not an integer, e.g. 12.5; only an integer
            // restores the window colour. No panel repaints, since neither plot draws this value.
            if (!CommonFunctions.isNumeric(txbNoDataValue.Text))
            {
                txbNoDataValue.BackColor = Color.LightPink;
            }
            else if (!CommonFunctions.isInteger(txbNoDataValue.Text))
            {
                txbNoDataValue.BackColor = Color.LightPink;
            }
            else txbNoDataValue.BackColor = System.Drawing.SystemColors.Window;
        }

        /// <summary>
        /// Redraws the grey-mapping plot on each paint: white background, axes, dashed markers at
        /// min and max height and, when the coefficients parse, the curve. Errors go to a message
        /// box instead of propagating.
        /// </summary>
        private void pnlLinear_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Graphics g;
                g = e.Graphics;

                //background colour
                g.FillRectangle(Brushes.White, pnlLinear.ClientRectangle);

                // Axes: p1 is the bottom-left corner, p2 the bottom-right and p3 the top-left, and
                // the arrow caps mark the ends of the height and grey axes.
                System.Drawing.Point p1 = new System.Drawing.Point(0, pnlLinear.ClientRectangle.Height - 1);
                System.Drawing.Point p2 = new System.Drawing.Point(pnlLinear.ClientRectangle.Width - 1, pnlLinear.ClientRectangle.Height - 1);
                System.Drawing.Point p3 = new System.Drawing.Point(0, 1);

                // One pen serves axes, markers and curve by switching its caps and dash style
                // between uses.
                Pen pGray = new Pen(Color.Black, 1);
                pGray.StartCap = LineCap.Flat;
                pGray.EndCap = LineCap.ArrowAnchor;
                g.DrawLine(pGray, p1, p2);
                g.DrawLine(pGray, p1, p3);

                // Dashed verticals sit at x = height * m_GreyPanXScale, e.g. heights 2 and 20 with
                // a scale of 12.8 land at x = 25 and x = 256; they span the full panel height
                // because the Y scale is 1.
                System.Drawing.Point p4 = new System.Drawing.Point((int)(m_minObjectHeightValue * m_GreyPanXScale), (int)((pnlLinear.ClientRectangle.Height - 1) * m_GreyPanYScale));
                System.Drawing.Point p5 = new System.Drawing.Point((int)(m_minObjectHeightValue * m_GreyPanXScale), 0);
                System.Drawing.Point p6 = new System.Drawing.Point((int)(m_maxObjectHeightValue * m_GreyPanXScale), (int)((pnlLinear.ClientRectangle.Height - 1) * m_GreyPanYScale));
                System.Drawing.Point p7 = new System.Drawing.Point((int)(m_maxObjectHeightValue * m_GreyPanXScale), 0);

                pGray.DashStyle = DashStyle.Dash;
                pGray.StartCap = LineCap.Flat;
                pGray.EndCap = LineCap.Flat;
                g.DrawLine(pGray, p4, p5);
                g.DrawLine(pGray, p6, p7);

                object[] textBoxExprecions = getTextBoxExpresions();
                // The curve is drawn only while CommonFunctions.isNumeric accepts the coefficient
                // texts; otherwise only axes and markers show.
                if (CommonFunctions.isNumeric(textBoxExprecions))
                {
                    //Gray paning for visual of the linear equation
                    pGray.StartCap = LineCap.Flat;
                    pGray.EndCap = LineCap.Flat;
                    // pPrev starts at the top-left corner, so the first in-range sample is joined
                    // to (0, 0).
                    System.Drawing.Point pPrev = new System.Drawing.Point(0, 0);
                    System.Drawing.Point pCurr = new System.Drawing.Point();
                    double yVal = 0;
                    // One sample per pixel column; CommonFunctions.QuadricEquation gets the three
                    // coefficients, parsed again on every pass with commas read as dots, the
                    // column and both grey scales, and returns the grey value in yVal.
                    for (int j = 0; j < pnlLinear.ClientRectangle.Width; j++)
                    {
                        CommonFunctions.QuadricEquation(Double.Parse(txbA.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture), Double.Parse(txbB.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture), Double.Parse(txbC.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture), Convert.ToDouble(j, System.Globalization.CultureInfo.InvariantCulture), m_GreyPanXScale, m_GreyPanYScale, ref yVal);
                        // Only grey values 0..255 are plotted; a sample outside skips its column,
                        // and the next in-range sample joins the last one drawn. Y is flipped so
                        // grey 0 sits on the bottom row: with 256 pixels, grey 255 maps to row 0.
                        if (yVal <= 255 && yVal >= 0)
                        {
                            pCurr.X = j;
                            pCurr.Y = (int)((pnlLinear.ClientRectangle.Height - 1) - (int)yVal);
                            g.DrawLine(pGray, pPrev, pCurr);

                            pPrev = pCurr;
                        }
                    }
                    pGray.Dispose();


                }

            }
            catch (Exception exe)
            {
                //Write exception Message.
                CommonFunctions.ShowMessageBox_Error(exe.ToString(), GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void btnColorAdd_Click(object sender, EventArgs e)
        {
            //Shows a dialog box an the colour the to user choose is paintet to show what colour is choosen
            this.colorDialog1.AllowFullOpen = true;
            // The three colour buttons share colorDialog1, so it opens with the last colour picked
            // by any of them.
            if(this.colorDialog1.ShowDialog(this.Owner)==DialogResult.OK )
            {

                //set choosen colors to the colorintervall matrix with the start selected index to stop index to the selected colour
                for(int i=(int)nudIntervalFrom.Value;i<(int)nudIntervalTo.Value;i++)
                {
                    // To is exclusive: from 5 to 9 with a minimum of 2 paints spin values 5..8,
                    // array indices 3..6. If From is not below To nothing is painted, yet From is
                    // still set to To below.
                    this.m_ColorInterval[i - (int)nudIntervalFrom.Minimum] = this.colorDialog1.Color;
                }
               
                // Refresh repaints at once, so the new band shows before From moves on to continue
                // where this band ended.
                this.pnlColorInterval.Refresh();

                //the end of the selected colour is the start of the next selecettion of colour.
                this.nudIntervalFrom.Value = this.nudIntervalTo.Value;
            }
        }

        private void btnColorDelete_Click(object sender, EventArgs e)
        {
            //The selected colour interval is set back to white colour.
            for (int i = (int)nudIntervalFrom.Value; i < (int)nudIntervalTo.Value; i++)
            {
                // Same exclusive range as btnColorAdd_Click; the band returns to white, the fill
                // SetFormValues starts with, and From is not advanced.
                this.m_ColorInterval[i - (int)nudIntervalFrom.Minimum] = System.Drawing.Color.White;
            }
            
            this.pnlColorInterval.Refresh();
        }

        /// <summary>
        /// Draws the colour preview: horizontal colour bars whose length follows the point count
        /// for each height step, then axes, dashed lines at the min and max heights, a stepped
        /// outline of the counts and a ground bar along the bottom. Any exception is shown in an
        /// error box instead of propagating.
        /// </summary>
        private void pnlColorInterval_Paint(object sender, PaintEventArgs e)
        {
            
            try
            {
                Graphics g;
                g = e.Graphics;
                g.FillRectangle(Brushes.White, pnlColorInterval.ClientRectangle);
                Pen p1 = new Pen(Color.Black, 1);
                System.Drawing.Point p2 = new System.Drawing.Point();
                System.Drawing.Point p3 = new System.Drawing.Point();
                System.Drawing.Point p4 = new System.Drawing.Point();
                System.Drawing.Point p5 = new System.Drawing.Point();

                //min 0, max object heigth, 0 min number point, max number point 
                //ColorPreview

                if (m_ColorInterval != null)
                {
                    //Painting solid lines for color interval bars 
                    int colorArraIndex = 0;
                    // Both indexes persist across rows, so when a lookup fails the row keeps the
                    // previous colour and bar length.
                    int colorPanelIndex = 0;
                    p1.DashStyle = DashStyle.Solid;
                    p1.StartCap = LineCap.Flat;
                    p1.EndCap = LineCap.Flat;
                    // Row i counts up from the bottom, y = Height - i; GetArrayIndexInPanel turns
                    // i into a colour index.
                    for (int i = 0; i <= this.pnlColorInterval.Height; i++)
                    {
                        if (GetArrayIndexInPanel(i, ref colorArraIndex)) p1.Color = m_ColorInterval[colorArraIndex];
                        p2.X = 0;
                        p2.Y = pnlColorInterval.Height - i;
                        // The colour index also selects the point count, so both arrays are read
                        // with one index per whole-metre step, and the count sets the bar's right
                        // end.
                        if (GetArrayIndexInPanel(i, ref colorArraIndex)) if (GetPanelValueFromNormalFordelningIndex(colorArraIndex, ref colorPanelIndex)) p3.X = colorPanelIndex;
                        p3.Y = pnlColorInterval.Height - i;
                        g.DrawLine(p1, p2, p3);
                    }

                }

                //Giving the panel panting borders and colors
                //Boarder
                p1.Color = Color.Black;
                // Axes with arrowheads: the bottom edge runs right for point counts, the left edge
                // runs up for height.
                p2.X = 0;
                p2.Y = pnlColorInterval.ClientRectangle.Height - 1;
                p3.X = pnlColorInterval.ClientRectangle.Width - 1;
                p3.Y = pnlColorInterval.ClientRectangle.Height - 1;
                p4.X = 0;
                p4.Y = 1;

                p1.StartCap = LineCap.Flat;
                p1.EndCap = LineCap.ArrowAnchor;

                g.DrawLine(p1, p2, p3);
                g.DrawLine(p1, p2, p4);

                p2.X = 0;
                // Dashed horizontals at min and max height, measured up from the bottom: height 20
                // at 12.8 pixels per metre lands at y = 256 - 256 = 0, height 2 at y = 256 - 25 =
                // 231.
                p2.Y = pnlColorInterval.ClientRectangle.Height - (int)(this.m_minObjectHeightValue * m_ColorPanYScale);
                p3.X = pnlColorInterval.ClientRectangle.Width - 1;
                p3.Y = pnlColorInterval.ClientRectangle.Height - (int)(this.m_minObjectHeightValue * m_ColorPanYScale);
                p4.X = 0;
                p4.Y = pnlColorInterval.ClientRectangle.Height - (int)(this.m_maxObjectHeightValue * m_ColorPanYScale);
                p5.X = pnlColorInterval.ClientRectangle.Width - 1;
                p5.Y = pnlColorInterval.ClientRectangle.Height - (int)(this.m_maxObjectHeightValue * m_ColorPanYScale);


                p1.DashStyle = DashStyle.Dash;
                p1.StartCap = LineCap.Flat;
                p1.EndCap = LineCap.Flat;
                g.DrawLine(p1, p2, p3);
                g.DrawLine(p1, p4, p5);


                int normalDistridIndex = 0;
                int pointInObjectHeightValueIndex = 0;
                
                //Painting graphs for normal distribution
                if (m_ObjectHeightNormalFordelning != null)
                {
                    normalDistridIndex = 0;
                    pointInObjectHeightValueIndex = 0;
                    p1.Color = Color.Black;
                    p1.DashStyle = DashStyle.Solid;
                    p1.StartCap = LineCap.Flat;
                    p1.EndCap = LineCap.Flat;
                    // First pass draws vertical steps: at the x of count i, from the y of index i
                    // up to the y of index i + 1. Stopping before the upper bound keeps i + 1
                    // inside the count array.
                    for (int i = 0; i < this.m_ObjectHeightNormalFordelning.GetUpperBound(0); i++)
                    {
                        if (GetPanelValueFromNormalFordelningIndex(i, ref normalDistridIndex)) p2.X = normalDistridIndex;
                        if (GetPanelValueFromColorIntervalIndex(i, ref pointInObjectHeightValueIndex)) p2.Y = pointInObjectHeightValueIndex;
                        if (GetPanelValueFromNormalFordelningIndex(i, ref normalDistridIndex)) p3.X = normalDistridIndex;
                        if (GetPanelValueFromColorIntervalIndex(i + 1, ref pointInObjectHeightValueIndex)) p3.Y = pointInObjectHeightValueIndex;
                        g.DrawLine(p1, p2, p3);
                    }

                    // Second pass draws horizontal steps at the y of index i + 1, from count i to
                    // count i + 1, so together the passes trace a staircase; counts 10 and 260 on
                    // a span of 10..510 over 256 pixels run from x = 0 to x = 128.
                    for (int i = 0; i < this.m_ObjectHeightNormalFordelning.GetUpperBound(0); i++)
                    {
                        if (GetPanelValueFromNormalFordelningIndex(i, ref normalDistridIndex)) p2.X = normalDistridIndex;
                        if (GetPanelValueFromColorIntervalIndex(i + 1, ref pointInObjectHeightValueIndex)) p2.Y = pointInObjectHeightValueIndex;
                        if (GetPanelValueFromNormalFordelningIndex(i + 1, ref normalDistridIndex)) p3.X = normalDistridIndex;
                        if (GetPanelValueFromColorIntervalIndex(i + 1, ref pointInObjectHeightValueIndex)) p3.Y = pointInObjectHeightValueIndex;
                        g.DrawLine(p1, p2, p3);
                    }
                }

                //painting for ground tolerance group color
                int pGroundIntPoint;
                // Color.Empty is the field's default, so no ground bar is drawn until a ground
                // colour is set or picked.
                if (m_GroundColor != Color.Empty)
                {
                    pGroundIntPoint = 0;
                    p1.Color = m_GroundColor;
                    p1.Width = 2;
                    p2.X = 0;
                    p2.Y = pnlColorInterval.ClientRectangle.Height - 1;
                    // The bar runs 2 pixels wide along the bottom from x = 0 to the x of the first
                    // count; the return value is ignored and the x is taken as computed.
                    GetPanelValueFromNormalFordelningIndex(0, ref pGroundIntPoint);
                    p3.X = pGroundIntPoint;
                    p3.Y = pnlColorInterval.ClientRectangle.Height - 1;
                    g.DrawLine(p1, p2, p3);

                }
                p1.Dispose();


            }
            catch (Exception exe)
            {
                //Write exception Message.
                CommonFunctions.ShowMessageBox_Error(exe.ToString(), GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void btnNoDataColor_Click(object sender, EventArgs e)
        {
            // The pick is stored both as the button's back colour and in m_NoDataColor; no panel
            // repaints, because neither preview draws this colour.
            if (this.colorDialog1.ShowDialog(this.Owner) == DialogResult.OK)
            {
                this.btnNoDataColor.BackColor = this.colorDialog1.Color;
                this.m_NoDataColor = this.btnNoDataColor.BackColor;
            }
        }

        private void btnGroundColor_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog(this.Owner) == DialogResult.OK)
            {
                this.btnGroundColor.BackColor = this.colorDialog1.Color;
                this.m_GroundColor = this.btnGroundColor.BackColor;
                // Invalidate queues a repaint so the ground bar is drawn in the new colour.
                this.pnlColorInterval.Invalidate();
            }
        }

        /// <summary>
        /// Scales a panel offset 0..Width onto 0..upper bound of the colour table: width 256 and 16
        /// entries give 15 / 256 per pixel, so offset 128 gives 7 and offset 256 gives 15. Outside
        /// 0..Width it returns false and leaves arrayIndex unchanged.
        /// </summary>
        private bool GetArrayIndexInPanel(int panelValue, ref int arrayIndex)
        {
            if (panelValue >= 0 && panelValue <= pnlColorInterval.Width)
            {
                double oneArrayIndexObjectHeightValuePerPixel = (double)((double)this.m_ColorInterval.GetUpperBound(0) / (double)pnlColorInterval.Width);
                arrayIndex = (int)(panelValue * oneArrayIndexObjectHeightValuePerPixel);
                return true;
            }
            else return false;
        }

        //Convert from NormalFordelningArrayIndex to PanelValue
        private bool GetPanelValueFromNormalFordelningIndex(int normalFordelningIndex, ref int panelXValue)
        {

            //Går igenom hur manga laserponter  
            int intPoints = this.m_ObjectHeightNormalFordelning[normalFordelningIndex];
            // Counts map linearly from the smallest at x = 0 to the largest at x = Width: counts
            // 10..510 on 256 pixels give 0.512 pixels per point, so 260 maps to (260 - 10) * 0.512
            // = 128. The cast truncates, and false means x fell outside the panel though
            // panelXValue is still written.
            double pixelPerNS = (double)((double)pnlColorInterval.Width - 0) / (double)(this.m_MaxNumberOfLaserPointsInObjectHeightMeter - m_MinNumberOfLaserPointsInObjectHeightMeter);
            panelXValue = (int)((intPoints - m_MinNumberOfLaserPointsInObjectHeightMeter) * pixelPerNS);
            if (panelXValue >= 0 && panelXValue <= pnlColorInterval.Width) return true;
            else return false;

        }

        //Convert from ColorIntervalIndex to PanelValue
        private bool GetPanelValueFromColorIntervalIndex(int colorIntervalIndex, ref int panelYValue)
        {
            // Index 0 maps to the bottom (y = Height) and the upper bound to the top (y = 0): 256
            // pixels and upper bound 15 give about 17.07 pixels per index, so index 3 gives 256 -
            // 51.2, truncated to 204. The value is written even when false is returned.
            double pixelPerNS = (double)pnlColorInterval.Height / (double)m_ColorInterval.GetUpperBound(0);
            panelYValue = (int)(pnlColorInterval.Height - colorIntervalIndex * pixelPerNS);

            if (panelYValue >= 0 && panelYValue <= pnlColorInterval.Height) return true;
            else return false;
        }

        /// <summary>Enum type with selecting grey or color scale object height settings</summary>
        public enum ObjectHeightSettingType : int
        {
            /// <summary>
            /// Values follow the tab order, grey first and colour second, though tabs are matched
            /// by reference rather than by index.
            /// </summary>
            Linear = 0,
            Interval = 1
        }

        private void tbcObjectHeight_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the setting type in step with the visible tab; the tab selection in
            // SetFormValues also fires this and writes back the same value.
            if (this.tbcObjectHeight.SelectedTab==tbpColor) m_ObjectHeightSettingType = ObjectHeightSettingType.Interval;
            if (tbcObjectHeight.SelectedTab == tbpGrey) m_ObjectHeightSettingType = ObjectHeightSettingType.Linear;
        }

    }
}
