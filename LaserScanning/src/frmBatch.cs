/*
 * A Windows Forms form, frmBatch, with eight tab pages (information, laser files, GRID/TIN,
 * objects and images, save, summing, process and log) and Previous, Next and Close buttons. Both
 * constructors run the same sequence: InitializeComponent, then InitializeLanguage, then
 * LoadValueData and LoadFormData; the sized constructor also sets Width and Height before any text
 * is loaded. InitializeLanguage fetches every caption through GeneralClient.GetLedText, passing
 * the application, the form's Name, a key and the user language. Each result is either written
 * straight to a control's Text or kept in a string field for later use. The per-object-type
 * settings lists are public static, so they belong to the class rather than to any one open form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;


namespace LaserScanning
{
    public partial class frmBatch : Form
    {
        #region FormVariables
        //true = det har klickats pa knapparna Next eller Back av anvandaren (ej inladdning av formen)
        private bool m_BtnNextBackClicked = false;
        //standard jobbnamn
        private string m_DefaultJobName;
        //instruktionstexter för respektive flik
        private string m_Ledtext_Instruction_tabPage_Information;
        /// <summary>
        /// With m_Ledtext_Instruction_tabPage_Information above, these eight fields hold one
        /// instruction text per tab page, from Information through Log. InitializeLanguage fills
        /// each from a "txbInstruction_" key; none of them is written to a control there.
        /// </summary>
        private string m_Ledtext_Instruction_tabPage_Laserfile;
        private string m_Ledtext_Instruction_tabPage_GRIDTIN;
        private string m_Ledtext_Instruction_tabPage_ObjectAndImages;
        private string m_Ledtext_Instruction_tabPage_Save;
        private string m_Ledtext_Instruction_tabPage_Summing;
        private string m_Ledtext_Instruction_tabPage_Process;
        private string m_Ledtext_Instruction_tabPage_Log;
        /// <summary>
        /// Filled from the "lblInformation" key, the same key used for lblInformation.Text. It
        /// therefore starts out equal to that label's text and keeps that value even if the label's
        /// Text is later replaced.
        /// </summary>
        private string m_Ledtext_tabPage_Information;

        /// <summary>
        /// These lists are public static with no initializer, so each is null until some code
        /// assigns it. Once assigned, a list is shared by every frmBatch instance and by any class
        /// that reads it through the type name, so a change made through one form is seen by all of
        /// them.
        /// </summary>
        public static List<ContourSettings> m_ContourSettingsList;
        public static List<CliffSettings> m_CliffSettingsList;
        public static List<IntensityImageSettings> m_IntensityImageSettingsList;
        public static List<SlopeImageSettings> m_SlopeImageSettingsList;
        public static List<ReliefImageSettings> m_ReliefImageSettingsList;
        public static List<PointClassImageSettings> m_PointClassImageSettingsList;
        public static List<ObjectHeightImageSettings> m_ObjectHeightImageSettingsList;
        public static List<ObjectDensityImageSettings> m_ObjectDensityImageSettingsList;

        /// <summary>
        /// Contour and cliff each have their own OCADFileSettings list. The two lists share an
        /// element type but are kept apart by object kind, and like the lists above they are static
        /// and null until assigned.
        /// </summary>
        public static List<OCADFileSettings> m_ContourOCADFileSettingsList;
        public static List<OCADFileSettings> m_CliffOCADFileSettingsList;

        //variabel Prefix-namntillägg
        private string m_PrefixName = "";
        //variabel Main-namntillägg
        private string m_MainName = "";
        //variabel Suffix-namntillägg
        private string m_SuffixName = "";
        //objekt för Batch-jobb
        private Jobb m_Jobb = new Jobb();

        //Ledtext för kolumnnamn i dgw
        #region DataGridView_Ledtext
        //Laserfiler - dgw
        private string m_dgw_ColumnName_Laserfile;
        //GRIDTIN - dgw
        private string m_dgw_ColumnName_GRIDTIN;
        //Contour - dgw
        private string m_dgw_ColumnName_Contour;
        //Cliff - dgw
        private string m_dgw_ColumnName_Cliff;
        //PointClass - dgw
        private string m_dgw_ColumnName_PointClass;
        //Intensity - dgw
        private string m_dgw_ColumnName_Intensity;
        //Slope - dgw
        private string m_dgw_ColumnName_Slope;
        //Relief - dgw
        private string m_dgw_ColumnName_Relief;
        //ObjecttHeight - dgw
        private string m_dgw_ColumnName_ObjectHeight;
        //ObjecttDensity - dgw
        private string m_dgw_ColumnName_ObjectDensity;
        #endregion
        //BackgroundWorker för processen
        private System.ComponentModel.BackgroundWorker m_ProcessBgW;
        //filnamn på inställningsfilen
        private string m_AppSettingFileName;
        //AppSettings som DataSet
        private DataSet m_dsAppSettings;
        //variabel för btnGoOrigText
        private string m_btnGoOrigText;
        //variabel för btnGoCancelText
        private string m_btnGoCancelText;

        #region m_lblFileProgressInfo_Ledtext
        /// <summary>
        /// Five texts from the keys "lblFileProgressInfo1" through "lblFileProgressInfo5".
        /// lblFileProgressInfo.Text gets its own "lblFileProgressInfo" key; these five stay in
        /// fields and are not placed on any control by InitializeLanguage.
        /// </summary>
        private string m_lblFileProgressInfo_Ledtext1;
        private string m_lblFileProgressInfo_Ledtext2;
        private string m_lblFileProgressInfo_Ledtext3;
        private string m_lblFileProgressInfo_Ledtext4;
        private string m_lblFileProgressInfo_Ledtext5;
        #endregion
        //variabel för starttiden för jobbet
        DateTime m_StartProcessTime;
        //variabel för tiden kvar
        TimeSpan m_CountDownTime;
        //Ledtext i tvProgress för respektive objekttyp
        private string m_tvProgress_ObjectTypeContour;
        /// <summary>
        /// Like m_tvProgress_ObjectTypeContour above, each of these fields takes its text from a
        /// "tvProgress_ObjectType" key. There are eight in all, one for each object-type check box
        /// declared below.
        /// </summary>
        private string m_tvProgress_ObjectTypeCliff;
        private string m_tvProgress_ObjectTypePointClass;
        private string m_tvProgress_ObjectTypeIntensity;
        private string m_tvProgress_ObjectTypeSlope;
        private string m_tvProgress_ObjectTypeRelief;
        private string m_tvProgress_ObjectTypeObjectHeight;
        private string m_tvProgress_ObjectTypeObjectDensity;
        /// <summary>
        /// Set in the same chained assignment as lblTimeLeft.Text, so the caption as first loaded
        /// survives here after the label's text is overwritten.
        /// </summary>
        private string m_Ledtext_TimeLeft;
        /// <summary>
        /// The tab control and its eight TabPage fields. Each page's title comes from a key named
        /// after the page; the one exception is tabPageObjectsAndImages, whose key is spelled
        /// "tabPageObjectAndImages".
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageLaserfiles;
        /// <summary>
        /// btnPrevious, btnNext and btnClose get their captions from keys equal to their field
        /// names.
        /// </summary>
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TabPage tabPageObjectsAndImages;
        private System.Windows.Forms.TabPage tabPageSumming;
        private System.Windows.Forms.TabPage tabPageProcess;
        private System.Windows.Forms.TabPage tabPageLog;
        /// <summary>
        /// A BackgroundWorker held in its own field, separate from m_ProcessBgW declared above; the
        /// two are independent references.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Button btnBrowseForLaserdataFiles;
        /// <summary>
        /// Eight object-type check boxes. The group box's text key is "grbShooseObjects", spelled
        /// exactly as the field, and each check box's key likewise equals its field name.
        /// </summary>
        private System.Windows.Forms.GroupBox grbShooseObjects;
        private System.Windows.Forms.CheckBox ckbObjectHeightImage;
        private System.Windows.Forms.CheckBox ckbReliefImage;
        private System.Windows.Forms.CheckBox ckbSlopeImage;
        private System.Windows.Forms.CheckBox ckbIntensityImage;
        private System.Windows.Forms.CheckBox ckbPointClassImage;
        private System.Windows.Forms.CheckBox ckbCliff;
        private System.Windows.Forms.CheckBox ckbContour;
        private System.Windows.Forms.CheckBox ckbObjectDensityImage;
        private System.Windows.Forms.TabPage tabPageSave;
        /// <summary>
        /// textBox3, button2 and label2 are not among the controls InitializeLanguage gives text
        /// to.
        /// </summary>
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblObject;
        /// <summary>
        /// The settings and file-format combo boxes come in one pair per object type. Contour and
        /// cliff also get an OCAD file setting combo box, declared further down.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbContourSettings;
        private System.Windows.Forms.Label lblFileFormat;
        private System.Windows.Forms.ComboBox cmbContourFileFormat;
        private System.Windows.Forms.Label lblObjectSetting;
        private System.Windows.Forms.ProgressBar progressBar1;
        /// <summary>
        /// btnGo's caption comes from the "btnGo" key. A second caption, from the
        /// "m_btnGoCancelText" key, is kept in the m_btnGoCancelText field rather than on the
        /// button.
        /// </summary>
        private System.Windows.Forms.Button btnGo;
        private System.Windows.Forms.ComboBox cmbObjectDensityImageSettings;
        private System.Windows.Forms.ComboBox cmbObjectHeightImageSettings;
        private System.Windows.Forms.ComboBox cmbReliefImageSettings;
        private System.Windows.Forms.ComboBox cmbSlopeImageSettings;
        private System.Windows.Forms.ComboBox cmbIntensityImageSettings;
        private System.Windows.Forms.ComboBox cmbPointClassImageSettings;
        private System.Windows.Forms.ComboBox cmbCliffSettings;
        private System.Windows.Forms.ComboBox cmbObjectDensityImageFileFormat;
        private System.Windows.Forms.ComboBox cmbObjectHeightImageFileFormat;
        private System.Windows.Forms.ComboBox cmbReliefImageFileFormat;
        private System.Windows.Forms.ComboBox cmbSlopeImageFileFormat;
        private System.Windows.Forms.ComboBox cmbIntensityImageFileFormat;
        private System.Windows.Forms.ComboBox cmbPointClassImageFileFormat;
        private System.Windows.Forms.ComboBox cmbCliffFileFormat;
        /// <summary>
        /// The delete buttons get texts from keys equal to their field names; lbLaserdataFiles
        /// itself receives no text from InitializeLanguage.
        /// </summary>
        private System.Windows.Forms.Button btnDeleteSelectedLaserdataFile;
        private System.Windows.Forms.Button btnDeleteAllLaserdataFiles;
        private System.Windows.Forms.ListBox lbLaserdataFiles;
        /// <summary>
        /// grbGRID and lblGRID are labelled from their own keys; txtGRID gets no text from
        /// InitializeLanguage.
        /// </summary>
        private System.Windows.Forms.GroupBox grbGRID;
        private System.Windows.Forms.TextBox txtGRID;
        private System.Windows.Forms.Label lblGRID;
        private System.Windows.Forms.Button btnSaveObjectItems;
        /// <summary>
        /// Its loaded caption is also copied into m_Ledtext_TimeLeft.
        /// </summary>
        private System.Windows.Forms.Label lblTimeLeft;
        private System.Windows.Forms.TreeView tvProcess;
        /// <summary>
        /// tabPageGRIDTIN holds a checked list box and a plain list box; neither gets text from
        /// InitializeLanguage.
        /// </summary>
        private System.Windows.Forms.TabPage tabPageGRIDTIN;
        private System.Windows.Forms.ListBox lbGRIDTINSelected;
        private System.Windows.Forms.CheckedListBox clbGRIDTIN;
        /// <summary>
        /// dgw has ten header text fields, m_dgw_ColumnName_Laserfile through
        /// m_dgw_ColumnName_ObjectDensity. InitializeLanguage fills those fields but does not touch
        /// dgw itself.
        /// </summary>
        private System.Windows.Forms.DataGridView dgw;
        private System.Windows.Forms.Label lblFileProgressInfo;
        private System.Windows.Forms.TextBox txtLog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.TextBox txtOutput;
        private System.Windows.Forms.Button btnSaveLog;
        private System.Windows.Forms.Label lblAllProgressInfo;
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// OCAD file setting combo boxes exist only for contour and cliff, matching the two static
        /// OCADFileSettings lists. lblFileformatSetting is the only one of this group that gets a
        /// text key.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbCliffOCADFileSetting;
        private System.Windows.Forms.Label lblFileformatSetting;
        private System.Windows.Forms.ComboBox cmbContourOCADFileSetting;
        /// <summary>
        /// The information page's label is set from the "lblInformation" key, the same key stored
        /// in m_Ledtext_tabPage_Information.
        /// </summary>
        private System.Windows.Forms.TabPage tabPageInformation;
        private System.Windows.Forms.Label lblInformation;
        /// <summary>
        /// grbFilename and lblExampel are labelled from keys spelled as their field names;
        /// txbExampleTextFileName gets no text from InitializeLanguage.
        /// </summary>
        private System.Windows.Forms.GroupBox grbFilename;
        private System.Windows.Forms.Label lblExampel;
        private System.Windows.Forms.TextBox txbExampleTextFileName;
        /// <summary>
        /// The suffix group has six radio buttons and an own-name text box. The main and prefix
        /// groups below have the same shape. Every radio button's text key equals its field name,
        /// so prefix, main and suffix options each need their own entries even where the texts are
        /// alike.
        /// </summary>
        private System.Windows.Forms.GroupBox grbSuffixName;
        private System.Windows.Forms.RadioButton rbSuffix_OwnName;
        private System.Windows.Forms.RadioButton rbSuffix_Counter;
        private System.Windows.Forms.RadioButton rbSuffix_GRIDTINName;
        private System.Windows.Forms.RadioButton rbSuffix_ObjectImageType;
        private System.Windows.Forms.RadioButton rbSuffix_Date;
        private System.Windows.Forms.RadioButton rbSuffix_LaserfileName;
        private System.Windows.Forms.TextBox txbSuffix_OwnName;
        private System.Windows.Forms.GroupBox grbMainName;
        private System.Windows.Forms.RadioButton rbMain_OwnName;
        private System.Windows.Forms.RadioButton rbMain_Counter;
        private System.Windows.Forms.RadioButton rbMain_GRIDTINName;
        private System.Windows.Forms.RadioButton rbMain_ObjectImageType;
        private System.Windows.Forms.RadioButton rbMain_Date;
        private System.Windows.Forms.RadioButton rbMain_LaserfileName;
        private System.Windows.Forms.TextBox txbMain_OwnName;
        private System.Windows.Forms.GroupBox grbPrefixName;
        private System.Windows.Forms.RadioButton rbPrefix_OwnName;
        private System.Windows.Forms.RadioButton rbPrefix_Counter;
        private System.Windows.Forms.RadioButton rbPrefix_GRIDTINName;
        private System.Windows.Forms.RadioButton rbPrefix_ObjectImageType;
        private System.Windows.Forms.RadioButton rbPrefix_Date;
        private System.Windows.Forms.RadioButton rbPrefix_LaserfileName;
        private System.Windows.Forms.TextBox txbPrefix_OwnName;
        /// <summary>
        /// Folder-layout choices. rbMainFolder, the two subfolder options and
        /// rbSaveToLaserfileFolder declared below are all labelled from keys equal to their field
        /// names.
        /// </summary>
        private System.Windows.Forms.GroupBox grbCatalog;
        private System.Windows.Forms.RadioButton rbSubfolderObjectImageType;
        private System.Windows.Forms.RadioButton rbSubSubfolderLaserfileNameAndGRIDTINName;
        private System.Windows.Forms.RadioButton rbSubfolderLaserfileName;
        private System.Windows.Forms.RadioButton rbMainFolder;
        private System.Windows.Forms.TextBox txtSaveFilesToFolder;
        private System.Windows.Forms.Button btnBrowseSaveFolder;
        private System.Windows.Forms.GroupBox grbInstruction;
        private System.Windows.Forms.TextBox txbInstruction;
        /// <summary>
        /// Declared apart from the other folder options, but InitializeLanguage labels it in the
        /// same way, from the "rbSaveToLaserfileFolder" key.
        /// </summary>
        private System.Windows.Forms.RadioButton rbSaveToLaserfileFolder;
        /// <summary>
        /// Fixed sample values for the laser file name, GRID/TIN name and object type. With
        /// m_ExampleTextDate and m_ExampleTextCounter below, they line up with the radio button
        /// options other than OwnName.
        /// </summary>
        string m_ExampleTextLaserfileName = "MyLaserfileName";
        string m_ExampleTextGRIDTINName = "MyGRID";
        string m_ExampleTextObjectType = "MyImageType";
        /// <summary>
        /// This is evaluated once, when the instance is built, in the current culture's short date
        /// format with slashes as dashes, as in the file names. It does not change if the form stays
        /// open past midnight.
        /// </summary>
        string m_ExampleTextDate = DateTime.Now.ToShortDateString().Replace('/', '-');
        /// <summary>
        /// A fixed sample value whose name lines up with the Counter radio options.
        /// </summary>
        string m_ExampleTextCounter = "UniqueNumber";
        private System.ComponentModel.IContainer components = null;
        #endregion

        //Constructor without window size
        public frmBatch()
        {
            // InitializeLanguage sets Text on control fields that hold null until something
            // assigns them. It therefore has to run after InitializeComponent; otherwise the first
            // control it touches, btnClose, would throw a NullReferenceException.
            InitializeComponent();
            // The texts are fetched before LoadValueData and LoadFormData, so by the time either
            // of them runs, fields such as the column names, m_DefaultJobName and the instruction
            // texts are already filled.
            InitializeLanguage();
            LoadValueData();
            LoadFormData();
        }


        //Constructor with Parameters from a caller base, specific window width and height
        public frmBatch(int width, int height)
        {
            //Initialisering av komponenter i formen
            InitializeComponent();
            //Storlek på formens bredd och längd
            this.Width = width;
            // Width and Height are assigned after InitializeComponent, so these values replace
            // whatever size it set, and they are in place before the texts and data are loaded.
            // For example, frmBatch(800, 600) leaves the form at 800 by 600 pixels at this point.
            this.Height = height;
            //Laddar in språkbunden Ledtext
            InitializeLanguage();
            //Laddar in värden
            LoadValueData();
            //Laddar in formulärdata
            LoadFormData();
        }


        // Gets language dependent texts for the form
        private void InitializeLanguage()
        {
            // Every lookup in this method passes the same three arguments,
            // GeneralClient.Application, this.Name and GeneralClient.UserLanguage; only the key
            // changes. Changing the form's Name therefore changes the argument that all of these
            // calls receive. The window title uses the key "frmBatch".
            this.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "frmBatch", GeneralClient.UserLanguage);
            btnClose.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "btnClose", GeneralClient.UserLanguage);
            btnNext.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "btnNext", GeneralClient.UserLanguage);
            btnPrevious.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "btnPrevious", GeneralClient.UserLanguage);
            btnBrowseForLaserdataFiles.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "btnBrowseForLaserdataFiles", GeneralClient.UserLanguage);
            btnDeleteAllLaserdataFiles.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "btnDeleteAllLaserdataFiles", GeneralClient.UserLanguage);
            btnDeleteSelectedLaserdataFile.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "btnDeleteSelectedLaserdataFile", GeneralClient.UserLanguage);
            btnSaveObjectItems.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "btnSaveObjectItems", GeneralClient.UserLanguage);
            btnBrowseSaveFolder.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "btnBrowseSaveFolder", GeneralClient.UserLanguage);
            btnGo.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "btnGo", GeneralClient.UserLanguage);
            btnSaveLog.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "btnSaveLog", GeneralClient.UserLanguage);
            // Check box texts use keys equal to their field names, listed here alphabetically
            // rather than in declaration order.
            ckbCliff.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "ckbCliff", GeneralClient.UserLanguage);
            ckbContour.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "ckbContour", GeneralClient.UserLanguage);
            ckbIntensityImage.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "ckbIntensityImage", GeneralClient.UserLanguage);
            ckbObjectDensityImage.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "ckbObjectDensityImage", GeneralClient.UserLanguage);
            ckbObjectHeightImage.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "ckbObjectHeightImage", GeneralClient.UserLanguage);
            ckbPointClassImage.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "ckbPointClassImage", GeneralClient.UserLanguage);
            ckbReliefImage.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "ckbReliefImage", GeneralClient.UserLanguage);
            ckbSlopeImage.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "ckbSlopeImage", GeneralClient.UserLanguage);
            // Group box captions, including "grbShooseObjects" spelled exactly as the field.
            grbCatalog.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "grbCatalog", GeneralClient.UserLanguage);
            grbGRID.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "grbGRID", GeneralClient.UserLanguage);
            grbMainName.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "grbMainName", GeneralClient.UserLanguage);
            grbPrefixName.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "grbPrefixName", GeneralClient.UserLanguage);
            grbShooseObjects.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "grbShooseObjects", GeneralClient.UserLanguage);
            grbSuffixName.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "grbSuffixName", GeneralClient.UserLanguage);
            grbFilename.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "grbFilename", GeneralClient.UserLanguage);
            // Label captions; lblExampel's key keeps the field's spelling.
            lblAllProgressInfo.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblAllProgressInfo", GeneralClient.UserLanguage);
            lblExampel.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblExampel", GeneralClient.UserLanguage);
            lblFileFormat.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblFileFormat", GeneralClient.UserLanguage);
            lblFileformatSetting.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblFileformatSetting", GeneralClient.UserLanguage);
            lblFileProgressInfo.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblFileProgressInfo", GeneralClient.UserLanguage);
            // These five texts go to fields and not to labels. They sit next to
            // lblFileProgressInfo.Text, which is loaded from the separate "lblFileProgressInfo"
            // key.
            m_lblFileProgressInfo_Ledtext1 = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblFileProgressInfo1", GeneralClient.UserLanguage);
            m_lblFileProgressInfo_Ledtext2 = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblFileProgressInfo2", GeneralClient.UserLanguage);
            m_lblFileProgressInfo_Ledtext3 = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblFileProgressInfo3", GeneralClient.UserLanguage);
            m_lblFileProgressInfo_Ledtext4 = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblFileProgressInfo4", GeneralClient.UserLanguage);
            m_lblFileProgressInfo_Ledtext5 = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblFileProgressInfo5", GeneralClient.UserLanguage);
            lblGRID.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblGRID", GeneralClient.UserLanguage);
            lblInformation.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblInformation", GeneralClient.UserLanguage);
            lblObject.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblObject", GeneralClient.UserLanguage);
            lblObjectSetting.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblObjectSetting", GeneralClient.UserLanguage);
            // A chained assignment: the looked-up text goes first to lblTimeLeft.Text, then the
            // same string to m_Ledtext_TimeLeft. Only one lookup is made for both.
            m_Ledtext_TimeLeft = lblTimeLeft.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblTimeLeft", GeneralClient.UserLanguage);
            // Folder option captions, starting with rbSaveToLaserfileFolder, each from a key equal
            // to its field name.
            rbSaveToLaserfileFolder.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "rbSaveToLaserfileFolder", GeneralClient.UserLanguage);
            rbMainFolder.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "rbMainFolder", GeneralClient.UserLanguage);
            rbSubfolderLaserfileName.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "rbSubfolderLaserfileName", GeneralClient.UserLanguage);
            rbSubSubfolderLaserfileNameAndGRIDTINName.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "rbSubSubfolderLaserfileNameAndGRIDTINName", GeneralClient.UserLanguage);
            rbSubfolderObjectImageType.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "rbSubfolderObjectImageType", GeneralClient.UserLanguage);
            // Prefix, main and suffix options each use their own key, even though the three groups
            // offer the same six choices.
            rbPrefix_LaserfileName.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "rbPrefix_LaserfileName", GeneralClient.UserLanguage);
            rbPrefix_ObjectImageType.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "rbPrefix_ObjectImageType", GeneralClient.UserLanguage);
            rbPrefix_GRIDTINName.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "rbPrefix_GRIDTINName", GeneralClient.UserLanguage);
            rbPrefix_Date.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "rbPrefix_Date", GeneralClient.UserLanguage);
            rbPrefix_Counter.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "rbPrefix_Counter", GeneralClient.UserLanguage);
            rbPrefix_OwnName.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "rbPrefix_OwnName", GeneralClient.UserLanguage);
            rbMain_LaserfileName.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "rbMain_LaserfileName", GeneralClient.UserLanguage);
            rbMain_ObjectImageType.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "rbMain_ObjectImageType", GeneralClient.UserLanguage);
            rbMain_GRIDTINName.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "rbMain_GRIDTINName", GeneralClient.UserLanguage);
            rbMain_Date.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "rbMain_Date", GeneralClient.UserLanguage);
            rbMain_Counter.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "rbMain_Counter", GeneralClient.UserLanguage);
            rbMain_OwnName.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "rbMain_OwnName", GeneralClient.UserLanguage);
            rbSuffix_LaserfileName.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "rbSuffix_LaserfileName", GeneralClient.UserLanguage);
            rbSuffix_ObjectImageType.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "rbSuffix_ObjectImageType", GeneralClient.UserLanguage);
            rbSuffix_GRIDTINName.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "rbSuffix_GRIDTINName", GeneralClient.UserLanguage);
            rbSuffix_Date.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "rbSuffix_Date", GeneralClient.UserLanguage);
            rbSuffix_Counter.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "rbSuffix_Counter", GeneralClient.UserLanguage);
            rbSuffix_OwnName.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "rbSuffix_OwnName", GeneralClient.UserLanguage);
            // Tab titles. Each key equals its page's field name except at tabPageObjectsAndImages
            // below.
            tabPageInformation.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "tabPageInformation", GeneralClient.UserLanguage);
            tabPageLaserfiles.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "tabPageLaserfiles", GeneralClient.UserLanguage);
            tabPageGRIDTIN.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "tabPageGRIDTIN", GeneralClient.UserLanguage);
            // The key here is "tabPageObjectAndImages" with a singular "Object", not the control's
            // name, so the text entry has to exist under that spelling.
            tabPageObjectsAndImages.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "tabPageObjectAndImages", GeneralClient.UserLanguage);
            tabPageSave.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "tabPageSave", GeneralClient.UserLanguage);
            tabPageSumming.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "tabPageSumming", GeneralClient.UserLanguage);
            tabPageProcess.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "tabPageProcess", GeneralClient.UserLanguage);
            tabPageLog.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "tabPageLog", GeneralClient.UserLanguage);
            // The eight instruction texts use "txbInstruction_" keys whose suffixes match the
            // field names, such as "txbInstruction_ObjectAndImages". They are only stored here,
            // not shown in txbInstruction.
            m_Ledtext_Instruction_tabPage_Information = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "txbInstruction_Information", GeneralClient.UserLanguage);
            m_Ledtext_Instruction_tabPage_Laserfile = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "txbInstruction_Laserfile", GeneralClient.UserLanguage);
            m_Ledtext_Instruction_tabPage_GRIDTIN = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "txbInstruction_GRIDTIN", GeneralClient.UserLanguage);
            m_Ledtext_Instruction_tabPage_ObjectAndImages = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "txbInstruction_ObjectAndImages", GeneralClient.UserLanguage);
            m_Ledtext_Instruction_tabPage_Save = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "txbInstruction_Save", GeneralClient.UserLanguage);
            m_Ledtext_Instruction_tabPage_Summing = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "txbInstruction_Summing", GeneralClient.UserLanguage);
            m_Ledtext_Instruction_tabPage_Process = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "txbInstruction_Process", GeneralClient.UserLanguage);
            m_Ledtext_Instruction_tabPage_Log = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "txbInstruction_Log", GeneralClient.UserLanguage);
            // Uses the "lblInformation" key again, so this field and lblInformation.Text receive
            // the same looked-up text.
            m_Ledtext_tabPage_Information = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblInformation", GeneralClient.UserLanguage);
            // The cancel caption for btnGo is loaded under a key that keeps the "m_" field prefix,
            // unlike the control keys above.
            m_btnGoCancelText = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "m_btnGoCancelText", GeneralClient.UserLanguage);
            // Progress texts for the eight object types, from keys with the prefix
            // "tvProgress_ObjectType"; stored for later use, not placed on tvProcess here.
            m_tvProgress_ObjectTypeContour = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "tvProgress_ObjectTypeContour", GeneralClient.UserLanguage);
            m_tvProgress_ObjectTypeCliff = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "tvProgress_ObjectTypeCliff", GeneralClient.UserLanguage);
            m_tvProgress_ObjectTypePointClass = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "tvProgress_ObjectTypePointClass", GeneralClient.UserLanguage);
            m_tvProgress_ObjectTypeIntensity = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "tvProgress_ObjectTypeIntensity", GeneralClient.UserLanguage);
            m_tvProgress_ObjectTypeSlope = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "tvProgress_ObjectTypeSlope", GeneralClient.UserLanguage);
            m_tvProgress_ObjectTypeRelief = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "tvProgress_ObjectTypeRelief", GeneralClient.UserLanguage);
            m_tvProgress_ObjectTypeObjectHeight = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "tvProgress_ObjectTypeObjectHeight", GeneralClient.UserLanguage);
            m_tvProgress_ObjectTypeObjectDensity = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "tvProgress_ObjectTypeObjectDensity", GeneralClient.UserLanguage);
            // The ten dgw column header texts, from keys identical to the field names including
            // the "m_" prefix.
            m_dgw_ColumnName_Laserfile = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "m_dgw_ColumnName_Laserfile", GeneralClient.UserLanguage);
            m_dgw_ColumnName_GRIDTIN = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "m_dgw_ColumnName_GRIDTIN", GeneralClient.UserLanguage);
            m_dgw_ColumnName_Contour = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "m_dgw_ColumnName_Contour", GeneralClient.UserLanguage);
            m_dgw_ColumnName_Cliff = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "m_dgw_ColumnName_Cliff", GeneralClient.UserLanguage);
            m_dgw_ColumnName_PointClass = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "m_dgw_ColumnName_PointClass", GeneralClient.UserLanguage);
            m_dgw_ColumnName_Intensity = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "m_dgw_ColumnName_Intensity", GeneralClient.UserLanguage);
            m_dgw_ColumnName_Slope = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "m_dgw_ColumnName_Slope", GeneralClient.UserLanguage);
            m_dgw_ColumnName_Relief = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "m_dgw_ColumnName_Relief", GeneralClient.UserLanguage);
            m_dgw_ColumnName_ObjectHeight = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "m_dgw_ColumnName_ObjectHeight", GeneralClient.UserLanguage);
            m_dgw_ColumnName_ObjectDensity = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "m_dgw_ColumnName_ObjectDensity", GeneralClient.UserLanguage);
            // The default job name also comes from a key spelled as its field, so it follows the
            // user language like the other texts.
            m_DefaultJobName = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "m_DefaultJobName", GeneralClient.UserLanguage);
        }
    }
}
