using System;
using System.Windows.Forms;
using System.Drawing;

namespace LaserScanning
{
    public partial class frmBatch : Form
    {
        /// <summary>
        /// Tabs are added in wizard step order, and DrawItem paints their headers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageInformation = new System.Windows.Forms.TabPage();
            this.lblInformation = new System.Windows.Forms.Label();
            this.tabPageLaserfiles = new System.Windows.Forms.TabPage();
            this.lbLaserdataFiles = new System.Windows.Forms.ListBox();
            this.btnDeleteAllLaserdataFiles = new System.Windows.Forms.Button();
            this.btnDeleteSelectedLaserdataFile = new System.Windows.Forms.Button();
            this.btnBrowseForLaserdataFiles = new System.Windows.Forms.Button();
            this.tabPageGRIDTIN = new System.Windows.Forms.TabPage();
            this.clbGRIDTIN = new System.Windows.Forms.CheckedListBox();
            this.tabPageObjectsAndImages = new System.Windows.Forms.TabPage();
            this.grbGRID = new System.Windows.Forms.GroupBox();
            this.lbGRIDTINSelected = new System.Windows.Forms.ListBox();
            this.grbShooseObjects = new System.Windows.Forms.GroupBox();
            this.cmbCliffOCADFileSetting = new System.Windows.Forms.ComboBox();
            this.lblFileformatSetting = new System.Windows.Forms.Label();
            this.cmbContourOCADFileSetting = new System.Windows.Forms.ComboBox();
            this.btnSaveObjectItems = new System.Windows.Forms.Button();
            this.txtGRID = new System.Windows.Forms.TextBox();
            this.lblGRID = new System.Windows.Forms.Label();
            this.cmbObjectDensityImageFileFormat = new System.Windows.Forms.ComboBox();
            this.cmbObjectHeightImageFileFormat = new System.Windows.Forms.ComboBox();
            this.cmbReliefImageFileFormat = new System.Windows.Forms.ComboBox();
            this.cmbSlopeImageFileFormat = new System.Windows.Forms.ComboBox();
            this.cmbIntensityImageFileFormat = new System.Windows.Forms.ComboBox();
            this.cmbPointClassImageFileFormat = new System.Windows.Forms.ComboBox();
            this.cmbCliffFileFormat = new System.Windows.Forms.ComboBox();
            this.cmbObjectDensityImageSettings = new System.Windows.Forms.ComboBox();
            this.cmbObjectHeightImageSettings = new System.Windows.Forms.ComboBox();
            this.cmbReliefImageSettings = new System.Windows.Forms.ComboBox();
            this.cmbSlopeImageSettings = new System.Windows.Forms.ComboBox();
            this.cmbIntensityImageSettings = new System.Windows.Forms.ComboBox();
            this.cmbPointClassImageSettings = new System.Windows.Forms.ComboBox();
            this.cmbCliffSettings = new System.Windows.Forms.ComboBox();
            this.lblFileFormat = new System.Windows.Forms.Label();
            this.cmbContourFileFormat = new System.Windows.Forms.ComboBox();
            this.lblObjectSetting = new System.Windows.Forms.Label();
            this.lblObject = new System.Windows.Forms.Label();
            this.cmbContourSettings = new System.Windows.Forms.ComboBox();
            this.ckbObjectDensityImage = new System.Windows.Forms.CheckBox();
            this.ckbObjectHeightImage = new System.Windows.Forms.CheckBox();
            this.ckbReliefImage = new System.Windows.Forms.CheckBox();
            this.ckbSlopeImage = new System.Windows.Forms.CheckBox();
            this.ckbIntensityImage = new System.Windows.Forms.CheckBox();
            this.ckbPointClassImage = new System.Windows.Forms.CheckBox();
            this.ckbCliff = new System.Windows.Forms.CheckBox();
            this.ckbContour = new System.Windows.Forms.CheckBox();
            this.tabPageSave = new System.Windows.Forms.TabPage();
            this.grbFilename = new System.Windows.Forms.GroupBox();
            this.lblExampel = new System.Windows.Forms.Label();
            this.txbExampleTextFileName = new System.Windows.Forms.TextBox();
            this.grbSuffixName = new System.Windows.Forms.GroupBox();
            this.rbSuffix_OwnName = new System.Windows.Forms.RadioButton();
            this.rbSuffix_Counter = new System.Windows.Forms.RadioButton();
            this.rbSuffix_GRIDTINName = new System.Windows.Forms.RadioButton();
            this.rbSuffix_ObjectImageType = new System.Windows.Forms.RadioButton();
            this.rbSuffix_Date = new System.Windows.Forms.RadioButton();
            this.rbSuffix_LaserfileName = new System.Windows.Forms.RadioButton();
            this.txbSuffix_OwnName = new System.Windows.Forms.TextBox();
            this.grbMainName = new System.Windows.Forms.GroupBox();
            this.rbMain_OwnName = new System.Windows.Forms.RadioButton();
            this.rbMain_Counter = new System.Windows.Forms.RadioButton();
            this.rbMain_GRIDTINName = new System.Windows.Forms.RadioButton();
            this.rbMain_ObjectImageType = new System.Windows.Forms.RadioButton();
            this.rbMain_Date = new System.Windows.Forms.RadioButton();
            this.rbMain_LaserfileName = new System.Windows.Forms.RadioButton();
            this.txbMain_OwnName = new System.Windows.Forms.TextBox();
            this.grbPrefixName = new System.Windows.Forms.GroupBox();
            this.rbPrefix_OwnName = new System.Windows.Forms.RadioButton();
            this.rbPrefix_Counter = new System.Windows.Forms.RadioButton();
            this.rbPrefix_GRIDTINName = new System.Windows.Forms.RadioButton();
            this.rbPrefix_ObjectImageType = new System.Windows.Forms.RadioButton();
            this.rbPrefix_Date = new System.Windows.Forms.RadioButton();
            this.rbPrefix_LaserfileName = new System.Windows.Forms.RadioButton();
            this.txbPrefix_OwnName = new System.Windows.Forms.TextBox();
            this.grbCatalog = new System.Windows.Forms.GroupBox();
            this.rbSaveToLaserfileFolder = new System.Windows.Forms.RadioButton();
            this.rbSubfolderObjectImageType = new System.Windows.Forms.RadioButton();
            this.rbSubSubfolderLaserfileNameAndGRIDTINName = new System.Windows.Forms.RadioButton();
            this.rbSubfolderLaserfileName = new System.Windows.Forms.RadioButton();
            this.rbMainFolder = new System.Windows.Forms.RadioButton();
            this.txtSaveFilesToFolder = new System.Windows.Forms.TextBox();
            this.btnBrowseSaveFolder = new System.Windows.Forms.Button();
            this.tabPageSumming = new System.Windows.Forms.TabPage();
            this.dgw = new System.Windows.Forms.DataGridView();
            this.tabPageProcess = new System.Windows.Forms.TabPage();
            this.lblAllProgressInfo = new System.Windows.Forms.Label();
            this.txtOutput = new System.Windows.Forms.TextBox();
            this.lblFileProgressInfo = new System.Windows.Forms.Label();
            this.tvProcess = new System.Windows.Forms.TreeView();
            this.lblTimeLeft = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.btnGo = new System.Windows.Forms.Button();
            this.tabPageLog = new System.Windows.Forms.TabPage();
            this.btnSaveLog = new System.Windows.Forms.Button();
            this.txtLog = new System.Windows.Forms.TextBox();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.grbInstruction = new System.Windows.Forms.GroupBox();
            this.txbInstruction = new System.Windows.Forms.TextBox();
            this.tabControl1.SuspendLayout();
            this.tabPageInformation.SuspendLayout();
            this.tabPageLaserfiles.SuspendLayout();
            this.tabPageGRIDTIN.SuspendLayout();
            this.tabPageObjectsAndImages.SuspendLayout();
            this.grbGRID.SuspendLayout();
            this.grbShooseObjects.SuspendLayout();
            this.tabPageSave.SuspendLayout();
            this.grbFilename.SuspendLayout();
            this.grbSuffixName.SuspendLayout();
            this.grbMainName.SuspendLayout();
            this.grbPrefixName.SuspendLayout();
            this.grbCatalog.SuspendLayout();
            this.tabPageSumming.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgw)).BeginInit();
            this.tabPageProcess.SuspendLayout();
            this.tabPageLog.SuspendLayout();
            this.grbInstruction.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPageInformation);
            this.tabControl1.Controls.Add(this.tabPageLaserfiles);
            this.tabControl1.Controls.Add(this.tabPageGRIDTIN);
            this.tabControl1.Controls.Add(this.tabPageObjectsAndImages);
            this.tabControl1.Controls.Add(this.tabPageSave);
            this.tabControl1.Controls.Add(this.tabPageSumming);
            this.tabControl1.Controls.Add(this.tabPageProcess);
            this.tabControl1.Controls.Add(this.tabPageLog);
            this.tabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl1.Location = new System.Drawing.Point(178, 1);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(678, 498);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Selecting);
            this.tabControl1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControl1_DrawItem);
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPageInformation
            // 
            this.tabPageInformation.Controls.Add(this.lblInformation);
            this.tabPageInformation.Location = new System.Drawing.Point(4, 22);
            this.tabPageInformation.Name = "tabPageInformation";
            this.tabPageInformation.Size = new System.Drawing.Size(670, 472);
            this.tabPageInformation.TabIndex = 9;
            this.tabPageInformation.Text = "Information";
            this.tabPageInformation.UseVisualStyleBackColor = true;
            // 
            // lblInformation
            // 
            this.lblInformation.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInformation.Location = new System.Drawing.Point(0, 0);
            this.lblInformation.Name = "lblInformation";
            this.lblInformation.Size = new System.Drawing.Size(670, 472);
            this.lblInformation.TabIndex = 0;
            this.lblInformation.Text = "label1";
            // 
            // tabPageLaserfiles
            // 
            this.tabPageLaserfiles.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPageLaserfiles.Controls.Add(this.lbLaserdataFiles);
            this.tabPageLaserfiles.Controls.Add(this.btnDeleteAllLaserdataFiles);
            this.tabPageLaserfiles.Controls.Add(this.btnDeleteSelectedLaserdataFile);
            this.tabPageLaserfiles.Controls.Add(this.btnBrowseForLaserdataFiles);
            this.tabPageLaserfiles.Location = new System.Drawing.Point(4, 22);
            this.tabPageLaserfiles.Name = "tabPageLaserfiles";
            this.tabPageLaserfiles.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLaserfiles.Size = new System.Drawing.Size(670, 472);
            this.tabPageLaserfiles.TabIndex = 1;
            this.tabPageLaserfiles.Text = "Laserdatafiler";
            this.tabPageLaserfiles.UseVisualStyleBackColor = true;
            // 
            // lbLaserdataFiles
            // 
            this.lbLaserdataFiles.AllowDrop = true;
            this.lbLaserdataFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbLaserdataFiles.FormattingEnabled = true;
            this.lbLaserdataFiles.Location = new System.Drawing.Point(3, 35);
            this.lbLaserdataFiles.Name = "lbLaserdataFiles";
            this.lbLaserdataFiles.ScrollAlwaysVisible = true;
            this.lbLaserdataFiles.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lbLaserdataFiles.Size = new System.Drawing.Size(630, 433);
            this.lbLaserdataFiles.TabIndex = 4;
            this.lbLaserdataFiles.SelectedIndexChanged += new System.EventHandler(this.lbLaserdataFiles_SelectedIndexChanged);
            this.lbLaserdataFiles.DragDrop += new System.Windows.Forms.DragEventHandler(this.lbLaserdataFiles_DragDrop);
            this.lbLaserdataFiles.DragEnter += new System.Windows.Forms.DragEventHandler(this.lbLaserdataFiles_DragEnter);
            // 
            // btnDeleteAllLaserdataFiles
            // 
            this.btnDeleteAllLaserdataFiles.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.btnDeleteAllLaserdataFiles.Location = new System.Drawing.Point(360, 6);
            this.btnDeleteAllLaserdataFiles.Name = "btnDeleteAllLaserdataFiles";
            this.btnDeleteAllLaserdataFiles.Size = new System.Drawing.Size(131, 23);
            this.btnDeleteAllLaserdataFiles.TabIndex = 3;
            this.btnDeleteAllLaserdataFiles.Text = "Ta bort alla";
            this.btnDeleteAllLaserdataFiles.UseVisualStyleBackColor = true;
            this.btnDeleteAllLaserdataFiles.Click += new System.EventHandler(this.btnDeleteAllLaserdataFiles_Click);
            // 
            // btnDeleteSelectedLaserdataFile
            // 
            this.btnDeleteSelectedLaserdataFile.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.btnDeleteSelectedLaserdataFile.Location = new System.Drawing.Point(223, 6);
            this.btnDeleteSelectedLaserdataFile.Name = "btnDeleteSelectedLaserdataFile";
            this.btnDeleteSelectedLaserdataFile.Size = new System.Drawing.Size(131, 23);
            this.btnDeleteSelectedLaserdataFile.TabIndex = 2;
            this.btnDeleteSelectedLaserdataFile.Text = "Ta bort selekterad";
            this.btnDeleteSelectedLaserdataFile.UseVisualStyleBackColor = true;
            this.btnDeleteSelectedLaserdataFile.Click += new System.EventHandler(this.btnDeleteSelectedLaserdataFile_Click);
            // 
            // btnBrowseForLaserdataFiles
            // 
            this.btnBrowseForLaserdataFiles.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.btnBrowseForLaserdataFiles.Location = new System.Drawing.Point(3, 6);
            this.btnBrowseForLaserdataFiles.Name = "btnBrowseForLaserdataFiles";
            this.btnBrowseForLaserdataFiles.Size = new System.Drawing.Size(108, 23);
            this.btnBrowseForLaserdataFiles.TabIndex = 0;
            this.btnBrowseForLaserdataFiles.Text = "Laserdata filer ...";
            this.btnBrowseForLaserdataFiles.UseVisualStyleBackColor = true;
            this.btnBrowseForLaserdataFiles.Click += new System.EventHandler(this.btnBrowseForLaserdataFiles_Click);
            // 
            // tabPageGRIDTIN
            // 
            this.tabPageGRIDTIN.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPageGRIDTIN.Controls.Add(this.clbGRIDTIN);
            this.tabPageGRIDTIN.Location = new System.Drawing.Point(4, 22);
            this.tabPageGRIDTIN.Name = "tabPageGRIDTIN";
            this.tabPageGRIDTIN.Size = new System.Drawing.Size(670, 472);
            this.tabPageGRIDTIN.TabIndex = 8;
            this.tabPageGRIDTIN.Text = "GRID/TIN";
            this.tabPageGRIDTIN.UseVisualStyleBackColor = true;
            // 
            // clbGRIDTIN
            // 
            this.clbGRIDTIN.CheckOnClick = true;
            this.clbGRIDTIN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbGRIDTIN.FormattingEnabled = true;
            this.clbGRIDTIN.Location = new System.Drawing.Point(0, 0);
            this.clbGRIDTIN.Name = "clbGRIDTIN";
            this.clbGRIDTIN.Size = new System.Drawing.Size(670, 469);
            this.clbGRIDTIN.TabIndex = 8;
            this.clbGRIDTIN.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbGRIDTIN_ItemCheck);
            // 
            // tabPageObjectsAndImages
            // 
            this.tabPageObjectsAndImages.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPageObjectsAndImages.Controls.Add(this.grbGRID);
            this.tabPageObjectsAndImages.Controls.Add(this.grbShooseObjects);
            this.tabPageObjectsAndImages.Location = new System.Drawing.Point(4, 22);
            this.tabPageObjectsAndImages.Name = "tabPageObjectsAndImages";
            this.tabPageObjectsAndImages.Size = new System.Drawing.Size(670, 472);
            this.tabPageObjectsAndImages.TabIndex = 3;
            this.tabPageObjectsAndImages.Text = "Objekt och Bilder";
            this.tabPageObjectsAndImages.UseVisualStyleBackColor = true;
            // 
            // grbGRID
            // 
            this.grbGRID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grbGRID.BackColor = System.Drawing.Color.Transparent;
            this.grbGRID.Controls.Add(this.lbGRIDTINSelected);
            this.grbGRID.Location = new System.Drawing.Point(5, 3);
            this.grbGRID.Name = "grbGRID";
            this.grbGRID.Size = new System.Drawing.Size(631, 122);
            this.grbGRID.TabIndex = 9;
            this.grbGRID.TabStop = false;
            this.grbGRID.Text = "GRID/TIN";
            // 
            // lbGRIDTINSelected
            // 
            this.lbGRIDTINSelected.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbGRIDTINSelected.FormattingEnabled = true;
            this.lbGRIDTINSelected.Location = new System.Drawing.Point(6, 13);
            this.lbGRIDTINSelected.Name = "lbGRIDTINSelected";
            this.lbGRIDTINSelected.ScrollAlwaysVisible = true;
            this.lbGRIDTINSelected.Size = new System.Drawing.Size(619, 95);
            this.lbGRIDTINSelected.TabIndex = 0;
            this.lbGRIDTINSelected.SelectedIndexChanged += new System.EventHandler(this.lbGRIDTINSelected_SelectedIndexChanged);
            // 
            // grbShooseObjects
            // 
            this.grbShooseObjects.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grbShooseObjects.BackColor = System.Drawing.Color.Transparent;
            this.grbShooseObjects.Controls.Add(this.cmbCliffOCADFileSetting);
            this.grbShooseObjects.Controls.Add(this.lblFileformatSetting);
            this.grbShooseObjects.Controls.Add(this.cmbContourOCADFileSetting);
            this.grbShooseObjects.Controls.Add(this.btnSaveObjectItems);
            this.grbShooseObjects.Controls.Add(this.txtGRID);
            this.grbShooseObjects.Controls.Add(this.lblGRID);
            this.grbShooseObjects.Controls.Add(this.cmbObjectDensityImageFileFormat);
            this.grbShooseObjects.Controls.Add(this.cmbObjectHeightImageFileFormat);
            this.grbShooseObjects.Controls.Add(this.cmbReliefImageFileFormat);
            this.grbShooseObjects.Controls.Add(this.cmbSlopeImageFileFormat);
            this.grbShooseObjects.Controls.Add(this.cmbIntensityImageFileFormat);
            this.grbShooseObjects.Controls.Add(this.cmbPointClassImageFileFormat);
            this.grbShooseObjects.Controls.Add(this.cmbCliffFileFormat);
            this.grbShooseObjects.Controls.Add(this.cmbObjectDensityImageSettings);
            this.grbShooseObjects.Controls.Add(this.cmbObjectHeightImageSettings);
            this.grbShooseObjects.Controls.Add(this.cmbReliefImageSettings);
            this.grbShooseObjects.Controls.Add(this.cmbSlopeImageSettings);
            this.grbShooseObjects.Controls.Add(this.cmbIntensityImageSettings);
            this.grbShooseObjects.Controls.Add(this.cmbPointClassImageSettings);
            this.grbShooseObjects.Controls.Add(this.cmbCliffSettings);
            this.grbShooseObjects.Controls.Add(this.lblFileFormat);
            this.grbShooseObjects.Controls.Add(this.cmbContourFileFormat);
            this.grbShooseObjects.Controls.Add(this.lblObjectSetting);
            this.grbShooseObjects.Controls.Add(this.lblObject);
            this.grbShooseObjects.Controls.Add(this.cmbContourSettings);
            this.grbShooseObjects.Controls.Add(this.ckbObjectDensityImage);
            this.grbShooseObjects.Controls.Add(this.ckbObjectHeightImage);
            this.grbShooseObjects.Controls.Add(this.ckbReliefImage);
            this.grbShooseObjects.Controls.Add(this.ckbSlopeImage);
            this.grbShooseObjects.Controls.Add(this.ckbIntensityImage);
            this.grbShooseObjects.Controls.Add(this.ckbPointClassImage);
            this.grbShooseObjects.Controls.Add(this.ckbCliff);
            this.grbShooseObjects.Controls.Add(this.ckbContour);
            this.grbShooseObjects.Location = new System.Drawing.Point(5, 133);
            this.grbShooseObjects.Name = "grbShooseObjects";
            this.grbShooseObjects.Size = new System.Drawing.Size(631, 336);
            this.grbShooseObjects.TabIndex = 8;
            this.grbShooseObjects.TabStop = false;
            this.grbShooseObjects.Text = "Objekt och bildinställningar för respektive GRID/TIN";
            // 
            // cmbCliffOCADFileSetting
            // 
            this.cmbCliffOCADFileSetting.FormattingEnabled = true;
            this.cmbCliffOCADFileSetting.Location = new System.Drawing.Point(412, 111);
            this.cmbCliffOCADFileSetting.Name = "cmbCliffOCADFileSetting";
            this.cmbCliffOCADFileSetting.Size = new System.Drawing.Size(121, 21);
            this.cmbCliffOCADFileSetting.TabIndex = 38;
            // 
            // lblFileformatSetting
            // 
            this.lblFileformatSetting.AutoSize = true;
            this.lblFileformatSetting.Location = new System.Drawing.Point(409, 62);
            this.lblFileformatSetting.Name = "lblFileformatSetting";
            this.lblFileformatSetting.Size = new System.Drawing.Size(54, 13);
            this.lblFileformatSetting.TabIndex = 37;
            this.lblFileformatSetting.Text = "Inställning";
            // 
            // cmbContourOCADFileSetting
            // 
            this.cmbContourOCADFileSetting.FormattingEnabled = true;
            this.cmbContourOCADFileSetting.Location = new System.Drawing.Point(412, 84);
            this.cmbContourOCADFileSetting.Name = "cmbContourOCADFileSetting";
            this.cmbContourOCADFileSetting.Size = new System.Drawing.Size(121, 21);
            this.cmbContourOCADFileSetting.TabIndex = 36;
            // 
            // btnSaveObjectItems
            // 
            this.btnSaveObjectItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveObjectItems.Location = new System.Drawing.Point(550, 308);
            this.btnSaveObjectItems.Name = "btnSaveObjectItems";
            this.btnSaveObjectItems.Size = new System.Drawing.Size(75, 22);
            this.btnSaveObjectItems.TabIndex = 35;
            this.btnSaveObjectItems.Text = "Spara";
            this.btnSaveObjectItems.UseVisualStyleBackColor = true;
            this.btnSaveObjectItems.Click += new System.EventHandler(this.btnSaveObjectItems_Click);
            // 
            // txtGRID
            // 
            this.txtGRID.Location = new System.Drawing.Point(49, 32);
            this.txtGRID.Name = "txtGRID";
            this.txtGRID.ReadOnly = true;
            this.txtGRID.Size = new System.Drawing.Size(484, 20);
            this.txtGRID.TabIndex = 34;
            // 
            // lblGRID
            // 
            this.lblGRID.AutoSize = true;
            this.lblGRID.Location = new System.Drawing.Point(6, 35);
            this.lblGRID.Name = "lblGRID";
            this.lblGRID.Size = new System.Drawing.Size(37, 13);
            this.lblGRID.TabIndex = 33;
            this.lblGRID.Text = "GRID:";
            // 
            // cmbObjectDensityImageFileFormat
            // 
            this.cmbObjectDensityImageFileFormat.FormattingEnabled = true;
            this.cmbObjectDensityImageFileFormat.Location = new System.Drawing.Point(348, 247);
            this.cmbObjectDensityImageFileFormat.Name = "cmbObjectDensityImageFileFormat";
            this.cmbObjectDensityImageFileFormat.Size = new System.Drawing.Size(59, 21);
            this.cmbObjectDensityImageFileFormat.TabIndex = 32;
            // 
            // cmbObjectHeightImageFileFormat
            // 
            this.cmbObjectHeightImageFileFormat.FormattingEnabled = true;
            this.cmbObjectHeightImageFileFormat.Location = new System.Drawing.Point(347, 224);
            this.cmbObjectHeightImageFileFormat.Name = "cmbObjectHeightImageFileFormat";
            this.cmbObjectHeightImageFileFormat.Size = new System.Drawing.Size(59, 21);
            this.cmbObjectHeightImageFileFormat.TabIndex = 31;
            // 
            // cmbReliefImageFileFormat
            // 
            this.cmbReliefImageFileFormat.FormattingEnabled = true;
            this.cmbReliefImageFileFormat.Location = new System.Drawing.Point(347, 201);
            this.cmbReliefImageFileFormat.Name = "cmbReliefImageFileFormat";
            this.cmbReliefImageFileFormat.Size = new System.Drawing.Size(59, 21);
            this.cmbReliefImageFileFormat.TabIndex = 30;
            // 
            // cmbSlopeImageFileFormat
            // 
            this.cmbSlopeImageFileFormat.FormattingEnabled = true;
            this.cmbSlopeImageFileFormat.Location = new System.Drawing.Point(348, 178);
            this.cmbSlopeImageFileFormat.Name = "cmbSlopeImageFileFormat";
            this.cmbSlopeImageFileFormat.Size = new System.Drawing.Size(59, 21);
            this.cmbSlopeImageFileFormat.TabIndex = 29;
            // 
            // cmbIntensityImageFileFormat
            // 
            this.cmbIntensityImageFileFormat.FormattingEnabled = true;
            this.cmbIntensityImageFileFormat.Location = new System.Drawing.Point(347, 155);
            this.cmbIntensityImageFileFormat.Name = "cmbIntensityImageFileFormat";
            this.cmbIntensityImageFileFormat.Size = new System.Drawing.Size(59, 21);
            this.cmbIntensityImageFileFormat.TabIndex = 28;
            // 
            // cmbPointClassImageFileFormat
            // 
            this.cmbPointClassImageFileFormat.FormattingEnabled = true;
            this.cmbPointClassImageFileFormat.Location = new System.Drawing.Point(347, 132);
            this.cmbPointClassImageFileFormat.Name = "cmbPointClassImageFileFormat";
            this.cmbPointClassImageFileFormat.Size = new System.Drawing.Size(59, 21);
            this.cmbPointClassImageFileFormat.TabIndex = 27;
            // 
            // cmbCliffFileFormat
            // 
            this.cmbCliffFileFormat.FormattingEnabled = true;
            this.cmbCliffFileFormat.Location = new System.Drawing.Point(348, 109);
            this.cmbCliffFileFormat.Name = "cmbCliffFileFormat";
            this.cmbCliffFileFormat.Size = new System.Drawing.Size(59, 21);
            this.cmbCliffFileFormat.TabIndex = 26;
            // 
            // cmbObjectDensityImageSettings
            // 
            this.cmbObjectDensityImageSettings.FormattingEnabled = true;
            this.cmbObjectDensityImageSettings.Location = new System.Drawing.Point(132, 247);
            this.cmbObjectDensityImageSettings.Name = "cmbObjectDensityImageSettings";
            this.cmbObjectDensityImageSettings.Size = new System.Drawing.Size(193, 21);
            this.cmbObjectDensityImageSettings.TabIndex = 25;
            // 
            // cmbObjectHeightImageSettings
            // 
            this.cmbObjectHeightImageSettings.FormattingEnabled = true;
            this.cmbObjectHeightImageSettings.Location = new System.Drawing.Point(132, 224);
            this.cmbObjectHeightImageSettings.Name = "cmbObjectHeightImageSettings";
            this.cmbObjectHeightImageSettings.Size = new System.Drawing.Size(193, 21);
            this.cmbObjectHeightImageSettings.TabIndex = 24;
            // 
            // cmbReliefImageSettings
            // 
            this.cmbReliefImageSettings.FormattingEnabled = true;
            this.cmbReliefImageSettings.Location = new System.Drawing.Point(132, 201);
            this.cmbReliefImageSettings.Name = "cmbReliefImageSettings";
            this.cmbReliefImageSettings.Size = new System.Drawing.Size(193, 21);
            this.cmbReliefImageSettings.TabIndex = 23;
            // 
            // cmbSlopeImageSettings
            // 
            this.cmbSlopeImageSettings.FormattingEnabled = true;
            this.cmbSlopeImageSettings.Location = new System.Drawing.Point(132, 178);
            this.cmbSlopeImageSettings.Name = "cmbSlopeImageSettings";
            this.cmbSlopeImageSettings.Size = new System.Drawing.Size(193, 21);
            this.cmbSlopeImageSettings.TabIndex = 22;
            // 
            // cmbIntensityImageSettings
            // 
            this.cmbIntensityImageSettings.FormattingEnabled = true;
            this.cmbIntensityImageSettings.Location = new System.Drawing.Point(132, 155);
            this.cmbIntensityImageSettings.Name = "cmbIntensityImageSettings";
            this.cmbIntensityImageSettings.Size = new System.Drawing.Size(193, 21);
            this.cmbIntensityImageSettings.TabIndex = 21;
            // 
            // cmbPointClassImageSettings
            // 
            this.cmbPointClassImageSettings.FormattingEnabled = true;
            this.cmbPointClassImageSettings.Location = new System.Drawing.Point(132, 132);
            this.cmbPointClassImageSettings.Name = "cmbPointClassImageSettings";
            this.cmbPointClassImageSettings.Size = new System.Drawing.Size(193, 21);
            this.cmbPointClassImageSettings.TabIndex = 20;
            // 
            // cmbCliffSettings
            // 
            this.cmbCliffSettings.FormattingEnabled = true;
            this.cmbCliffSettings.Location = new System.Drawing.Point(132, 109);
            this.cmbCliffSettings.Name = "cmbCliffSettings";
            this.cmbCliffSettings.Size = new System.Drawing.Size(193, 21);
            this.cmbCliffSettings.TabIndex = 19;
            // 
            // lblFileFormat
            // 
            this.lblFileFormat.AutoSize = true;
            this.lblFileFormat.Location = new System.Drawing.Point(344, 62);
            this.lblFileFormat.Name = "lblFileFormat";
            this.lblFileFormat.Size = new System.Drawing.Size(46, 13);
            this.lblFileFormat.TabIndex = 18;
            this.lblFileFormat.Text = "Filformat";
            // 
            // cmbContourFileFormat
            // 
            this.cmbContourFileFormat.FormattingEnabled = true;
            this.cmbContourFileFormat.Location = new System.Drawing.Point(347, 86);
            this.cmbContourFileFormat.Name = "cmbContourFileFormat";
            this.cmbContourFileFormat.Size = new System.Drawing.Size(59, 21);
            this.cmbContourFileFormat.TabIndex = 17;
            // 
            // lblObjectSetting
            // 
            this.lblObjectSetting.AutoSize = true;
            this.lblObjectSetting.Location = new System.Drawing.Point(129, 62);
            this.lblObjectSetting.Name = "lblObjectSetting";
            this.lblObjectSetting.Size = new System.Drawing.Size(54, 13);
            this.lblObjectSetting.TabIndex = 16;
            this.lblObjectSetting.Text = "Inställning";
            // 
            // lblObject
            // 
            this.lblObject.AutoSize = true;
            this.lblObject.Location = new System.Drawing.Point(6, 62);
            this.lblObject.Name = "lblObject";
            this.lblObject.Size = new System.Drawing.Size(38, 13);
            this.lblObject.TabIndex = 15;
            this.lblObject.Text = "Objekt";
            // 
            // cmbContourSettings
            // 
            this.cmbContourSettings.FormattingEnabled = true;
            this.cmbContourSettings.Location = new System.Drawing.Point(132, 86);
            this.cmbContourSettings.Name = "cmbContourSettings";
            this.cmbContourSettings.Size = new System.Drawing.Size(193, 21);
            this.cmbContourSettings.TabIndex = 14;
            // 
            // ckbObjectDensityImage
            // 
            this.ckbObjectDensityImage.AutoSize = true;
            this.ckbObjectDensityImage.Location = new System.Drawing.Point(6, 249);
            this.ckbObjectDensityImage.Name = "ckbObjectDensityImage";
            this.ckbObjectDensityImage.Size = new System.Drawing.Size(113, 17);
            this.ckbObjectDensityImage.TabIndex = 13;
            this.ckbObjectDensityImage.Text = "Objektdensitet bild";
            this.ckbObjectDensityImage.UseVisualStyleBackColor = true;
            // 
            // ckbObjectHeightImage
            // 
            this.ckbObjectHeightImage.AutoSize = true;
            this.ckbObjectHeightImage.Location = new System.Drawing.Point(6, 226);
            this.ckbObjectHeightImage.Name = "ckbObjectHeightImage";
            this.ckbObjectHeightImage.Size = new System.Drawing.Size(96, 17);
            this.ckbObjectHeightImage.TabIndex = 12;
            this.ckbObjectHeightImage.Text = "Objekthöjd bild";
            this.ckbObjectHeightImage.UseVisualStyleBackColor = true;
            // 
            // ckbReliefImage
            // 
            this.ckbReliefImage.AutoSize = true;
            this.ckbReliefImage.Location = new System.Drawing.Point(6, 203);
            this.ckbReliefImage.Name = "ckbReliefImage";
            this.ckbReliefImage.Size = new System.Drawing.Size(72, 17);
            this.ckbReliefImage.TabIndex = 11;
            this.ckbReliefImage.Text = "Relief bild";
            this.ckbReliefImage.UseVisualStyleBackColor = true;
            // 
            // ckbSlopeImage
            // 
            this.ckbSlopeImage.AutoSize = true;
            this.ckbSlopeImage.Location = new System.Drawing.Point(6, 180);
            this.ckbSlopeImage.Name = "ckbSlopeImage";
            this.ckbSlopeImage.Size = new System.Drawing.Size(80, 17);
            this.ckbSlopeImage.TabIndex = 10;
            this.ckbSlopeImage.Text = "Lutning bild";
            this.ckbSlopeImage.UseVisualStyleBackColor = true;
            // 
            // ckbIntensityImage
            // 
            this.ckbIntensityImage.AutoSize = true;
            this.ckbIntensityImage.Location = new System.Drawing.Point(6, 157);
            this.ckbIntensityImage.Name = "ckbIntensityImage";
            this.ckbIntensityImage.Size = new System.Drawing.Size(88, 17);
            this.ckbIntensityImage.TabIndex = 9;
            this.ckbIntensityImage.Text = "Intensitet bild";
            this.ckbIntensityImage.UseVisualStyleBackColor = true;
            // 
            // ckbPointClassImage
            // 
            this.ckbPointClassImage.AutoSize = true;
            this.ckbPointClassImage.Location = new System.Drawing.Point(6, 134);
            this.ckbPointClassImage.Name = "ckbPointClassImage";
            this.ckbPointClassImage.Size = new System.Drawing.Size(97, 17);
            this.ckbPointClassImage.TabIndex = 8;
            this.ckbPointClassImage.Text = "Punktklass bild";
            this.ckbPointClassImage.UseVisualStyleBackColor = true;
            // 
            // ckbCliff
            // 
            this.ckbCliff.AutoSize = true;
            this.ckbCliff.Location = new System.Drawing.Point(6, 111);
            this.ckbCliff.Name = "ckbCliff";
            this.ckbCliff.Size = new System.Drawing.Size(60, 17);
            this.ckbCliff.TabIndex = 7;
            this.ckbCliff.Text = "Branter";
            this.ckbCliff.UseVisualStyleBackColor = true;
            // 
            // ckbContour
            // 
            this.ckbContour.AutoSize = true;
            this.ckbContour.Location = new System.Drawing.Point(6, 88);
            this.ckbContour.Name = "ckbContour";
            this.ckbContour.Size = new System.Drawing.Size(78, 17);
            this.ckbContour.TabIndex = 1;
            this.ckbContour.Text = "Höjdkurvor";
            this.ckbContour.UseVisualStyleBackColor = true;
            // 
            // tabPageSave
            // 
            this.tabPageSave.Controls.Add(this.grbFilename);
            this.tabPageSave.Controls.Add(this.grbCatalog);
            this.tabPageSave.Location = new System.Drawing.Point(4, 22);
            this.tabPageSave.Name = "tabPageSave";
            this.tabPageSave.Size = new System.Drawing.Size(670, 472);
            this.tabPageSave.TabIndex = 7;
            this.tabPageSave.Text = "Spara";
            this.tabPageSave.UseVisualStyleBackColor = true;
            // 
            // grbFilename
            // 
            this.grbFilename.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grbFilename.Controls.Add(this.lblExampel);
            this.grbFilename.Controls.Add(this.txbExampleTextFileName);
            this.grbFilename.Controls.Add(this.grbSuffixName);
            this.grbFilename.Controls.Add(this.grbMainName);
            this.grbFilename.Controls.Add(this.grbPrefixName);
            this.grbFilename.Location = new System.Drawing.Point(12, 198);
            this.grbFilename.Name = "grbFilename";
            this.grbFilename.Size = new System.Drawing.Size(641, 259);
            this.grbFilename.TabIndex = 28;
            this.grbFilename.TabStop = false;
            this.grbFilename.Text = "Bygg upp filnamn";
            // 
            // lblExampel
            // 
            this.lblExampel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblExampel.AutoSize = true;
            this.lblExampel.Location = new System.Drawing.Point(9, 199);
            this.lblExampel.Name = "lblExampel";
            this.lblExampel.Size = new System.Drawing.Size(47, 13);
            this.lblExampel.TabIndex = 4;
            this.lblExampel.Text = "Exempel";
            // 
            // txbExampleTextFileName
            // 
            this.txbExampleTextFileName.Location = new System.Drawing.Point(68, 196);
            this.txbExampleTextFileName.Name = "txbExampleTextFileName";
            this.txbExampleTextFileName.ReadOnly = true;
            this.txbExampleTextFileName.Size = new System.Drawing.Size(557, 20);
            this.txbExampleTextFileName.TabIndex = 3;
            // 
            // grbSuffixName
            // 
            this.grbSuffixName.Controls.Add(this.rbSuffix_OwnName);
            this.grbSuffixName.Controls.Add(this.rbSuffix_Counter);
            this.grbSuffixName.Controls.Add(this.rbSuffix_GRIDTINName);
            this.grbSuffixName.Controls.Add(this.rbSuffix_ObjectImageType);
            this.grbSuffixName.Controls.Add(this.rbSuffix_Date);
            this.grbSuffixName.Controls.Add(this.rbSuffix_LaserfileName);
            this.grbSuffixName.Controls.Add(this.txbSuffix_OwnName);
            this.grbSuffixName.Location = new System.Drawing.Point(422, 19);
            this.grbSuffixName.Name = "grbSuffixName";
            this.grbSuffixName.Size = new System.Drawing.Size(202, 171);
            this.grbSuffixName.TabIndex = 2;
            this.grbSuffixName.TabStop = false;
            this.grbSuffixName.Text = "Suffix";
            // 
            // rbSuffix_OwnName
            // 
            this.rbSuffix_OwnName.AutoSize = true;
            this.rbSuffix_OwnName.Location = new System.Drawing.Point(6, 134);
            this.rbSuffix_OwnName.Name = "rbSuffix_OwnName";
            this.rbSuffix_OwnName.Size = new System.Drawing.Size(50, 17);
            this.rbSuffix_OwnName.TabIndex = 6;
            this.rbSuffix_OwnName.TabStop = true;
            this.rbSuffix_OwnName.Text = "Egen";
            this.rbSuffix_OwnName.UseVisualStyleBackColor = true;
            this.rbSuffix_OwnName.CheckedChanged += new System.EventHandler(this.rb_Suffix_CheckedChanged);
            // 
            // rbSuffix_Counter
            // 
            this.rbSuffix_Counter.AutoSize = true;
            this.rbSuffix_Counter.Location = new System.Drawing.Point(6, 111);
            this.rbSuffix_Counter.Name = "rbSuffix_Counter";
            this.rbSuffix_Counter.Size = new System.Drawing.Size(66, 17);
            this.rbSuffix_Counter.TabIndex = 5;
            this.rbSuffix_Counter.TabStop = true;
            this.rbSuffix_Counter.Text = "Räknare";
            this.rbSuffix_Counter.UseVisualStyleBackColor = true;
            this.rbSuffix_Counter.CheckedChanged += new System.EventHandler(this.rb_Suffix_CheckedChanged);
            // 
            // rbSuffix_GRIDTINName
            // 
            this.rbSuffix_GRIDTINName.AutoSize = true;
            this.rbSuffix_GRIDTINName.Location = new System.Drawing.Point(6, 65);
            this.rbSuffix_GRIDTINName.Name = "rbSuffix_GRIDTINName";
            this.rbSuffix_GRIDTINName.Size = new System.Drawing.Size(104, 17);
            this.rbSuffix_GRIDTINName.TabIndex = 4;
            this.rbSuffix_GRIDTINName.TabStop = true;
            this.rbSuffix_GRIDTINName.Text = "GRID/TIN namn";
            this.rbSuffix_GRIDTINName.UseVisualStyleBackColor = true;
            this.rbSuffix_GRIDTINName.CheckedChanged += new System.EventHandler(this.rb_Suffix_CheckedChanged);
            // 
            // rbSuffix_ObjectImageType
            // 
            this.rbSuffix_ObjectImageType.AutoSize = true;
            this.rbSuffix_ObjectImageType.Location = new System.Drawing.Point(6, 42);
            this.rbSuffix_ObjectImageType.Name = "rbSuffix_ObjectImageType";
            this.rbSuffix_ObjectImageType.Size = new System.Drawing.Size(95, 17);
            this.rbSuffix_ObjectImageType.TabIndex = 3;
            this.rbSuffix_ObjectImageType.TabStop = true;
            this.rbSuffix_ObjectImageType.Text = "Objekt/Bild typ";
            this.rbSuffix_ObjectImageType.UseVisualStyleBackColor = true;
            this.rbSuffix_ObjectImageType.CheckedChanged += new System.EventHandler(this.rb_Suffix_CheckedChanged);
            // 
            // rbSuffix_Date
            // 
            this.rbSuffix_Date.AutoSize = true;
            this.rbSuffix_Date.Location = new System.Drawing.Point(6, 88);
            this.rbSuffix_Date.Name = "rbSuffix_Date";
            this.rbSuffix_Date.Size = new System.Drawing.Size(56, 17);
            this.rbSuffix_Date.TabIndex = 2;
            this.rbSuffix_Date.TabStop = true;
            this.rbSuffix_Date.Text = "Datum";
            this.rbSuffix_Date.UseVisualStyleBackColor = true;
            this.rbSuffix_Date.CheckedChanged += new System.EventHandler(this.rb_Suffix_CheckedChanged);
            // 
            // rbSuffix_LaserfileName
            // 
            this.rbSuffix_LaserfileName.AutoSize = true;
            this.rbSuffix_LaserfileName.Location = new System.Drawing.Point(6, 19);
            this.rbSuffix_LaserfileName.Name = "rbSuffix_LaserfileName";
            this.rbSuffix_LaserfileName.Size = new System.Drawing.Size(84, 17);
            this.rbSuffix_LaserfileName.TabIndex = 1;
            this.rbSuffix_LaserfileName.TabStop = true;
            this.rbSuffix_LaserfileName.Text = "Laserfilnamn";
            this.rbSuffix_LaserfileName.UseVisualStyleBackColor = true;
            this.rbSuffix_LaserfileName.CheckedChanged += new System.EventHandler(this.rb_Suffix_CheckedChanged);
            // 
            // txbSuffix_OwnName
            // 
            this.txbSuffix_OwnName.Location = new System.Drawing.Point(108, 133);
            this.txbSuffix_OwnName.Name = "txbSuffix_OwnName";
            this.txbSuffix_OwnName.Size = new System.Drawing.Size(88, 20);
            this.txbSuffix_OwnName.TabIndex = 0;
            this.txbSuffix_OwnName.Validated += new System.EventHandler(this.txbSuffix_OwnName_Validated);
            // 
            // grbMainName
            // 
            this.grbMainName.Controls.Add(this.rbMain_OwnName);
            this.grbMainName.Controls.Add(this.rbMain_Counter);
            this.grbMainName.Controls.Add(this.rbMain_GRIDTINName);
            this.grbMainName.Controls.Add(this.rbMain_ObjectImageType);
            this.grbMainName.Controls.Add(this.rbMain_Date);
            this.grbMainName.Controls.Add(this.rbMain_LaserfileName);
            this.grbMainName.Controls.Add(this.txbMain_OwnName);
            this.grbMainName.Location = new System.Drawing.Point(214, 19);
            this.grbMainName.Name = "grbMainName";
            this.grbMainName.Size = new System.Drawing.Size(202, 171);
            this.grbMainName.TabIndex = 1;
            this.grbMainName.TabStop = false;
            this.grbMainName.Text = "Huvudnamn";
            // 
            // rbMain_OwnName
            // 
            this.rbMain_OwnName.AutoSize = true;
            this.rbMain_OwnName.Location = new System.Drawing.Point(6, 134);
            this.rbMain_OwnName.Name = "rbMain_OwnName";
            this.rbMain_OwnName.Size = new System.Drawing.Size(50, 17);
            this.rbMain_OwnName.TabIndex = 6;
            this.rbMain_OwnName.TabStop = true;
            this.rbMain_OwnName.Text = "Egen";
            this.rbMain_OwnName.UseVisualStyleBackColor = true;
            this.rbMain_OwnName.CheckedChanged += new System.EventHandler(this.rb_Main_CheckedChanged);
            // 
            // rbMain_Counter
            // 
            this.rbMain_Counter.AutoSize = true;
            this.rbMain_Counter.Location = new System.Drawing.Point(6, 111);
            this.rbMain_Counter.Name = "rbMain_Counter";
            this.rbMain_Counter.Size = new System.Drawing.Size(66, 17);
            this.rbMain_Counter.TabIndex = 5;
            this.rbMain_Counter.TabStop = true;
            this.rbMain_Counter.Text = "Räknare";
            this.rbMain_Counter.UseVisualStyleBackColor = true;
            this.rbMain_Counter.CheckedChanged += new System.EventHandler(this.rb_Main_CheckedChanged);
            // 
            // rbMain_GRIDTINName
            // 
            this.rbMain_GRIDTINName.AutoSize = true;
            this.rbMain_GRIDTINName.Location = new System.Drawing.Point(6, 65);
            this.rbMain_GRIDTINName.Name = "rbMain_GRIDTINName";
            this.rbMain_GRIDTINName.Size = new System.Drawing.Size(104, 17);
            this.rbMain_GRIDTINName.TabIndex = 4;
            this.rbMain_GRIDTINName.TabStop = true;
            this.rbMain_GRIDTINName.Text = "GRID/TIN namn";
            this.rbMain_GRIDTINName.UseVisualStyleBackColor = true;
            this.rbMain_GRIDTINName.CheckedChanged += new System.EventHandler(this.rb_Main_CheckedChanged);
            // 
            // rbMain_ObjectImageType
            // 
            this.rbMain_ObjectImageType.AutoSize = true;
            this.rbMain_ObjectImageType.Location = new System.Drawing.Point(6, 42);
            this.rbMain_ObjectImageType.Name = "rbMain_ObjectImageType";
            this.rbMain_ObjectImageType.Size = new System.Drawing.Size(95, 17);
            this.rbMain_ObjectImageType.TabIndex = 3;
            this.rbMain_ObjectImageType.TabStop = true;
            this.rbMain_ObjectImageType.Text = "Objekt/Bild typ";
            this.rbMain_ObjectImageType.UseVisualStyleBackColor = true;
            this.rbMain_ObjectImageType.CheckedChanged += new System.EventHandler(this.rb_Main_CheckedChanged);
            // 
            // rbMain_Date
            // 
            this.rbMain_Date.AutoSize = true;
            this.rbMain_Date.Location = new System.Drawing.Point(6, 88);
            this.rbMain_Date.Name = "rbMain_Date";
            this.rbMain_Date.Size = new System.Drawing.Size(56, 17);
            this.rbMain_Date.TabIndex = 2;
            this.rbMain_Date.TabStop = true;
            this.rbMain_Date.Text = "Datum";
            this.rbMain_Date.UseVisualStyleBackColor = true;
            this.rbMain_Date.CheckedChanged += new System.EventHandler(this.rb_Main_CheckedChanged);
            // 
            // rbMain_LaserfileName
            // 
            this.rbMain_LaserfileName.AutoSize = true;
            this.rbMain_LaserfileName.Location = new System.Drawing.Point(6, 19);
            this.rbMain_LaserfileName.Name = "rbMain_LaserfileName";
            this.rbMain_LaserfileName.Size = new System.Drawing.Size(84, 17);
            this.rbMain_LaserfileName.TabIndex = 1;
            this.rbMain_LaserfileName.TabStop = true;
            this.rbMain_LaserfileName.Text = "Laserfilnamn";
            this.rbMain_LaserfileName.UseVisualStyleBackColor = true;
            this.rbMain_LaserfileName.CheckedChanged += new System.EventHandler(this.rb_Main_CheckedChanged);
            // 
            // txbMain_OwnName
            // 
            this.txbMain_OwnName.Location = new System.Drawing.Point(108, 134);
            this.txbMain_OwnName.Name = "txbMain_OwnName";
            this.txbMain_OwnName.Size = new System.Drawing.Size(88, 20);
            this.txbMain_OwnName.TabIndex = 0;
            this.txbMain_OwnName.Validated += new System.EventHandler(this.txbMain_OwnName_Validated);
            // 
            // grbPrefixName
            // 
            this.grbPrefixName.Controls.Add(this.rbPrefix_OwnName);
            this.grbPrefixName.Controls.Add(this.rbPrefix_Counter);
            this.grbPrefixName.Controls.Add(this.rbPrefix_GRIDTINName);
            this.grbPrefixName.Controls.Add(this.rbPrefix_ObjectImageType);
            this.grbPrefixName.Controls.Add(this.rbPrefix_Date);
            this.grbPrefixName.Controls.Add(this.rbPrefix_LaserfileName);
            this.grbPrefixName.Controls.Add(this.txbPrefix_OwnName);
            this.grbPrefixName.Location = new System.Drawing.Point(6, 19);
            this.grbPrefixName.Name = "grbPrefixName";
            this.grbPrefixName.Size = new System.Drawing.Size(202, 171);
            this.grbPrefixName.TabIndex = 0;
            this.grbPrefixName.TabStop = false;
            this.grbPrefixName.Text = "Prefix";
            // 
            // rbPrefix_OwnName
            // 
            this.rbPrefix_OwnName.AutoSize = true;
            this.rbPrefix_OwnName.Location = new System.Drawing.Point(6, 134);
            this.rbPrefix_OwnName.Name = "rbPrefix_OwnName";
            this.rbPrefix_OwnName.Size = new System.Drawing.Size(50, 17);
            this.rbPrefix_OwnName.TabIndex = 6;
            this.rbPrefix_OwnName.TabStop = true;
            this.rbPrefix_OwnName.Text = "Egen";
            this.rbPrefix_OwnName.UseVisualStyleBackColor = true;
            this.rbPrefix_OwnName.CheckedChanged += new System.EventHandler(this.rb_Prefix_CheckedChanged);
            // 
            // rbPrefix_Counter
            // 
            this.rbPrefix_Counter.AutoSize = true;
            this.rbPrefix_Counter.Location = new System.Drawing.Point(6, 111);
            this.rbPrefix_Counter.Name = "rbPrefix_Counter";
            this.rbPrefix_Counter.Size = new System.Drawing.Size(66, 17);
            this.rbPrefix_Counter.TabIndex = 5;
            this.rbPrefix_Counter.TabStop = true;
            this.rbPrefix_Counter.Text = "Räknare";
            this.rbPrefix_Counter.UseVisualStyleBackColor = true;
            this.rbPrefix_Counter.CheckedChanged += new System.EventHandler(this.rb_Prefix_CheckedChanged);
            // 
            // rbPrefix_GRIDTINName
            // 
            this.rbPrefix_GRIDTINName.AutoSize = true;
            this.rbPrefix_GRIDTINName.Location = new System.Drawing.Point(6, 65);
            this.rbPrefix_GRIDTINName.Name = "rbPrefix_GRIDTINName";
            this.rbPrefix_GRIDTINName.Size = new System.Drawing.Size(104, 17);
            this.rbPrefix_GRIDTINName.TabIndex = 4;
            this.rbPrefix_GRIDTINName.TabStop = true;
            this.rbPrefix_GRIDTINName.Text = "GRID/TIN namn";
            this.rbPrefix_GRIDTINName.UseVisualStyleBackColor = true;
            this.rbPrefix_GRIDTINName.CheckedChanged += new System.EventHandler(this.rb_Prefix_CheckedChanged);
            // 
            // rbPrefix_ObjectImageType
            // 
            this.rbPrefix_ObjectImageType.AutoSize = true;
            this.rbPrefix_ObjectImageType.Location = new System.Drawing.Point(6, 42);
            this.rbPrefix_ObjectImageType.Name = "rbPrefix_ObjectImageType";
            this.rbPrefix_ObjectImageType.Size = new System.Drawing.Size(95, 17);
            this.rbPrefix_ObjectImageType.TabIndex = 3;
            this.rbPrefix_ObjectImageType.TabStop = true;
            this.rbPrefix_ObjectImageType.Text = "Objekt/Bild typ";
            this.rbPrefix_ObjectImageType.UseVisualStyleBackColor = true;
            this.rbPrefix_ObjectImageType.CheckedChanged += new System.EventHandler(this.rb_Prefix_CheckedChanged);
            // 
            // rbPrefix_Date
            // 
            this.rbPrefix_Date.AutoSize = true;
            this.rbPrefix_Date.Location = new System.Drawing.Point(6, 88);
            this.rbPrefix_Date.Name = "rbPrefix_Date";
            this.rbPrefix_Date.Size = new System.Drawing.Size(56, 17);
            this.rbPrefix_Date.TabIndex = 2;
            this.rbPrefix_Date.TabStop = true;
            this.rbPrefix_Date.Text = "Datum";
            this.rbPrefix_Date.UseVisualStyleBackColor = true;
            this.rbPrefix_Date.CheckedChanged += new System.EventHandler(this.rb_Prefix_CheckedChanged);
            // 
            // rbPrefix_LaserfileName
            // 
            this.rbPrefix_LaserfileName.AutoSize = true;
            this.rbPrefix_LaserfileName.Location = new System.Drawing.Point(6, 19);
            this.rbPrefix_LaserfileName.Name = "rbPrefix_LaserfileName";
            this.rbPrefix_LaserfileName.Size = new System.Drawing.Size(84, 17);
            this.rbPrefix_LaserfileName.TabIndex = 1;
            this.rbPrefix_LaserfileName.TabStop = true;
            this.rbPrefix_LaserfileName.Text = "Laserfilnamn";
            this.rbPrefix_LaserfileName.UseVisualStyleBackColor = true;
            this.rbPrefix_LaserfileName.CheckedChanged += new System.EventHandler(this.rb_Prefix_CheckedChanged);
            // 
            // txbPrefix_OwnName
            // 
            this.txbPrefix_OwnName.Location = new System.Drawing.Point(108, 134);
            this.txbPrefix_OwnName.Name = "txbPrefix_OwnName";
            this.txbPrefix_OwnName.Size = new System.Drawing.Size(88, 20);
            this.txbPrefix_OwnName.TabIndex = 0;
            this.txbPrefix_OwnName.Validated += new System.EventHandler(this.txbPrefix_OwnName_Validated);
            // 
            // grbCatalog
            // 
            this.grbCatalog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grbCatalog.Controls.Add(this.rbSaveToLaserfileFolder);
            this.grbCatalog.Controls.Add(this.rbSubfolderObjectImageType);
            this.grbCatalog.Controls.Add(this.rbSubSubfolderLaserfileNameAndGRIDTINName);
            this.grbCatalog.Controls.Add(this.rbSubfolderLaserfileName);
            this.grbCatalog.Controls.Add(this.rbMainFolder);
            this.grbCatalog.Controls.Add(this.txtSaveFilesToFolder);
            this.grbCatalog.Controls.Add(this.btnBrowseSaveFolder);
            this.grbCatalog.Location = new System.Drawing.Point(12, 15);
            this.grbCatalog.Name = "grbCatalog";
            this.grbCatalog.Size = new System.Drawing.Size(641, 177);
            this.grbCatalog.TabIndex = 27;
            this.grbCatalog.TabStop = false;
            this.grbCatalog.Text = "Katalogstruktur";
            // 
            // rbSaveToLaserfileFolder
            // 
            this.rbSaveToLaserfileFolder.AutoSize = true;
            this.rbSaveToLaserfileFolder.Location = new System.Drawing.Point(6, 27);
            this.rbSaveToLaserfileFolder.Name = "rbSaveToLaserfileFolder";
            this.rbSaveToLaserfileFolder.Size = new System.Drawing.Size(162, 17);
            this.rbSaveToLaserfileFolder.TabIndex = 21;
            this.rbSaveToLaserfileFolder.TabStop = true;
            this.rbSaveToLaserfileFolder.Text = "Spara filer till laserfilens folder";
            this.rbSaveToLaserfileFolder.UseVisualStyleBackColor = true;
            this.rbSaveToLaserfileFolder.CheckedChanged += new System.EventHandler(this.rbSaveToLaserfileFolder_CheckedChanged);
            // 
            // rbSubfolderObjectImageType
            // 
            this.rbSubfolderObjectImageType.AutoSize = true;
            this.rbSubfolderObjectImageType.Location = new System.Drawing.Point(6, 147);
            this.rbSubfolderObjectImageType.Name = "rbSubfolderObjectImageType";
            this.rbSubfolderObjectImageType.Size = new System.Drawing.Size(224, 17);
            this.rbSubfolderObjectImageType.TabIndex = 20;
            this.rbSubfolderObjectImageType.TabStop = true;
            this.rbSubfolderObjectImageType.Text = "Spara filer till subfolder \"Objekttyp/Bildtyp\"";
            this.rbSubfolderObjectImageType.UseVisualStyleBackColor = true;
            // 
            // rbSubSubfolderLaserfileNameAndGRIDTINName
            // 
            this.rbSubSubfolderLaserfileNameAndGRIDTINName.AutoSize = true;
            this.rbSubSubfolderLaserfileNameAndGRIDTINName.Location = new System.Drawing.Point(6, 124);
            this.rbSubSubfolderLaserfileNameAndGRIDTINName.Name = "rbSubSubfolderLaserfileNameAndGRIDTINName";
            this.rbSubSubfolderLaserfileNameAndGRIDTINName.Size = new System.Drawing.Size(308, 17);
            this.rbSubSubfolderLaserfileNameAndGRIDTINName.TabIndex = 19;
            this.rbSubSubfolderLaserfileNameAndGRIDTINName.TabStop = true;
            this.rbSubSubfolderLaserfileNameAndGRIDTINName.Text = "Spara filer till sub_subfolder \"Laserfilnamn - GRIDTIN namn\"";
            this.rbSubSubfolderLaserfileNameAndGRIDTINName.UseVisualStyleBackColor = true;
            // 
            // rbSubfolderLaserfileName
            // 
            this.rbSubfolderLaserfileName.AutoSize = true;
            this.rbSubfolderLaserfileName.Location = new System.Drawing.Point(6, 101);
            this.rbSubfolderLaserfileName.Name = "rbSubfolderLaserfileName";
            this.rbSubfolderLaserfileName.Size = new System.Drawing.Size(202, 17);
            this.rbSubfolderLaserfileName.TabIndex = 18;
            this.rbSubfolderLaserfileName.TabStop = true;
            this.rbSubfolderLaserfileName.Text = "Spara filer till subfolder \"Laserfilnamn\"";
            this.rbSubfolderLaserfileName.UseVisualStyleBackColor = true;
            // 
            // rbMainFolder
            // 
            this.rbMainFolder.AutoSize = true;
            this.rbMainFolder.Location = new System.Drawing.Point(6, 78);
            this.rbMainFolder.Name = "rbMainFolder";
            this.rbMainFolder.Size = new System.Drawing.Size(168, 17);
            this.rbMainFolder.TabIndex = 17;
            this.rbMainFolder.TabStop = true;
            this.rbMainFolder.Text = "Spara alla filer till samma folder";
            this.rbMainFolder.UseVisualStyleBackColor = true;
            // 
            // txtSaveFilesToFolder
            // 
            this.txtSaveFilesToFolder.Location = new System.Drawing.Point(97, 52);
            this.txtSaveFilesToFolder.Name = "txtSaveFilesToFolder";
            this.txtSaveFilesToFolder.ReadOnly = true;
            this.txtSaveFilesToFolder.Size = new System.Drawing.Size(528, 20);
            this.txtSaveFilesToFolder.TabIndex = 16;
            // 
            // btnBrowseSaveFolder
            // 
            this.btnBrowseSaveFolder.Location = new System.Drawing.Point(6, 50);
            this.btnBrowseSaveFolder.Name = "btnBrowseSaveFolder";
            this.btnBrowseSaveFolder.Size = new System.Drawing.Size(82, 23);
            this.btnBrowseSaveFolder.TabIndex = 15;
            this.btnBrowseSaveFolder.Text = "Huvudfolder...";
            this.btnBrowseSaveFolder.UseVisualStyleBackColor = true;
            this.btnBrowseSaveFolder.Click += new System.EventHandler(this.btnBrowseSaveFolder_Click);
            // 
            // tabPageSumming
            // 
            this.tabPageSumming.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPageSumming.Controls.Add(this.dgw);
            this.tabPageSumming.Location = new System.Drawing.Point(4, 22);
            this.tabPageSumming.Name = "tabPageSumming";
            this.tabPageSumming.Size = new System.Drawing.Size(670, 472);
            this.tabPageSumming.TabIndex = 4;
            this.tabPageSumming.Text = "Summering";
            this.tabPageSumming.UseVisualStyleBackColor = true;
            // 
            // dgw
            // 
            this.dgw.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgw.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgw.Location = new System.Drawing.Point(0, 0);
            this.dgw.Name = "dgw";
            this.dgw.Size = new System.Drawing.Size(670, 472);
            this.dgw.TabIndex = 2;
            // 
            // tabPageProcess
            // 
            this.tabPageProcess.BackColor = System.Drawing.Color.Transparent;
            this.tabPageProcess.Controls.Add(this.lblAllProgressInfo);
            this.tabPageProcess.Controls.Add(this.txtOutput);
            this.tabPageProcess.Controls.Add(this.lblFileProgressInfo);
            this.tabPageProcess.Controls.Add(this.tvProcess);
            this.tabPageProcess.Controls.Add(this.lblTimeLeft);
            this.tabPageProcess.Controls.Add(this.progressBar1);
            this.tabPageProcess.Controls.Add(this.btnGo);
            this.tabPageProcess.Location = new System.Drawing.Point(4, 22);
            this.tabPageProcess.Name = "tabPageProcess";
            this.tabPageProcess.Size = new System.Drawing.Size(670, 472);
            this.tabPageProcess.TabIndex = 5;
            this.tabPageProcess.Text = "Process";
            this.tabPageProcess.UseVisualStyleBackColor = true;
            // 
            // lblAllProgressInfo
            // 
            this.lblAllProgressInfo.AutoSize = true;
            this.lblAllProgressInfo.Location = new System.Drawing.Point(287, 13);
            this.lblAllProgressInfo.Name = "lblAllProgressInfo";
            this.lblAllProgressInfo.Size = new System.Drawing.Size(61, 13);
            this.lblAllProgressInfo.TabIndex = 11;
            this.lblAllProgressInfo.Text = "All progress";
            // 
            // txtOutput
            // 
            this.txtOutput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOutput.Location = new System.Drawing.Point(6, 378);
            this.txtOutput.Multiline = true;
            this.txtOutput.Name = "txtOutput";
            this.txtOutput.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtOutput.Size = new System.Drawing.Size(630, 89);
            this.txtOutput.TabIndex = 10;
            // 
            // lblFileProgressInfo
            // 
            this.lblFileProgressInfo.AutoSize = true;
            this.lblFileProgressInfo.Location = new System.Drawing.Point(121, 13);
            this.lblFileProgressInfo.Name = "lblFileProgressInfo";
            this.lblFileProgressInfo.Size = new System.Drawing.Size(66, 13);
            this.lblFileProgressInfo.TabIndex = 9;
            this.lblFileProgressInfo.Text = "File progress";
            // 
            // tvProcess
            // 
            this.tvProcess.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvProcess.BackColor = System.Drawing.SystemColors.Window;
            this.tvProcess.Location = new System.Drawing.Point(3, 58);
            this.tvProcess.Name = "tvProcess";
            this.tvProcess.Size = new System.Drawing.Size(633, 313);
            this.tvProcess.TabIndex = 8;
            // 
            // lblTimeLeft
            // 
            this.lblTimeLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTimeLeft.AutoSize = true;
            this.lblTimeLeft.Location = new System.Drawing.Point(443, 13);
            this.lblTimeLeft.Name = "lblTimeLeft";
            this.lblTimeLeft.Size = new System.Drawing.Size(50, 13);
            this.lblTimeLeft.TabIndex = 7;
            this.lblTimeLeft.Text = "Time left:";
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(124, 29);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(512, 23);
            this.progressBar1.TabIndex = 4;
            // 
            // btnGo
            // 
            this.btnGo.Location = new System.Drawing.Point(6, 29);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(109, 23);
            this.btnGo.TabIndex = 3;
            this.btnGo.Text = "Run";
            this.btnGo.UseVisualStyleBackColor = true;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // tabPageLog
            // 
            this.tabPageLog.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPageLog.Controls.Add(this.btnSaveLog);
            this.tabPageLog.Controls.Add(this.txtLog);
            this.tabPageLog.Location = new System.Drawing.Point(4, 22);
            this.tabPageLog.Name = "tabPageLog";
            this.tabPageLog.Size = new System.Drawing.Size(670, 472);
            this.tabPageLog.TabIndex = 6;
            this.tabPageLog.Text = "Log";
            this.tabPageLog.UseVisualStyleBackColor = true;
            // 
            // btnSaveLog
            // 
            this.btnSaveLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveLog.Location = new System.Drawing.Point(583, 432);
            this.btnSaveLog.Name = "btnSaveLog";
            this.btnSaveLog.Size = new System.Drawing.Size(75, 25);
            this.btnSaveLog.TabIndex = 20;
            this.btnSaveLog.Text = "Spara Logfil";
            this.btnSaveLog.UseVisualStyleBackColor = true;
            this.btnSaveLog.Click += new System.EventHandler(this.btnSaveLog_Click);
            // 
            // txtLog
            // 
            this.txtLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLog.Location = new System.Drawing.Point(3, 3);
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtLog.Size = new System.Drawing.Size(667, 423);
            this.txtLog.TabIndex = 0;
            // 
            // btnPrevious
            // 
            this.btnPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrevious.Location = new System.Drawing.Point(619, 505);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(75, 23);
            this.btnPrevious.TabIndex = 1;
            this.btnPrevious.Text = "< Backa";
            this.btnPrevious.UseVisualStyleBackColor = true;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.Location = new System.Drawing.Point(700, 505);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 2;
            this.btnNext.Text = "Nästa >";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(781, 505);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Stäng";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(194, 11);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(351, 20);
            this.textBox3.TabIndex = 2;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(113, 9);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 1;
            this.button2.Text = "button1";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 23);
            this.label2.TabIndex = 0;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // grbInstruction
            // 
            this.grbInstruction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.grbInstruction.Controls.Add(this.txbInstruction);
            this.grbInstruction.Location = new System.Drawing.Point(8, 12);
            this.grbInstruction.Name = "grbInstruction";
            this.grbInstruction.Size = new System.Drawing.Size(164, 487);
            this.grbInstruction.TabIndex = 5;
            this.grbInstruction.TabStop = false;
            // 
            // txbInstruction
            // 
            this.txbInstruction.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txbInstruction.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txbInstruction.Location = new System.Drawing.Point(6, 11);
            this.txbInstruction.Multiline = true;
            this.txbInstruction.Name = "txbInstruction";
            this.txbInstruction.ReadOnly = true;
            this.txbInstruction.Size = new System.Drawing.Size(152, 470);
            this.txbInstruction.TabIndex = 5;
            this.txbInstruction.Text = "Instruktion för varje sida";
            // 
            // frmBatch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(863, 540);
            this.Controls.Add(this.grbInstruction);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPrevious);
            this.Controls.Add(this.tabControl1);
            this.Name = "frmBatch";
            this.Text = "frmBatch";
            this.Load += new System.EventHandler(this.frmBatch_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPageInformation.ResumeLayout(false);
            this.tabPageLaserfiles.ResumeLayout(false);
            this.tabPageGRIDTIN.ResumeLayout(false);
            this.tabPageObjectsAndImages.ResumeLayout(false);
            this.grbGRID.ResumeLayout(false);
            this.grbShooseObjects.ResumeLayout(false);
            this.grbShooseObjects.PerformLayout();
            this.tabPageSave.ResumeLayout(false);
            this.grbFilename.ResumeLayout(false);
            this.grbFilename.PerformLayout();
            this.grbSuffixName.ResumeLayout(false);
            this.grbSuffixName.PerformLayout();
            this.grbMainName.ResumeLayout(false);
            this.grbMainName.PerformLayout();
            this.grbPrefixName.ResumeLayout(false);
            this.grbPrefixName.PerformLayout();
            this.grbCatalog.ResumeLayout(false);
            this.grbCatalog.PerformLayout();
            this.tabPageSumming.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgw)).EndInit();
            this.tabPageProcess.ResumeLayout(false);
            this.tabPageProcess.PerformLayout();
            this.tabPageLog.ResumeLayout(false);
            this.tabPageLog.PerformLayout();
            this.grbInstruction.ResumeLayout(false);
            this.grbInstruction.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
