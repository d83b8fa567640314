/*
 * Edits one object-height image setting kept in a list that Settings_XmlAccess reads from and
 * writes to the Image_ObjectHeight XML file; id -1 opens a new entry, 0 a read-only default, any
 * other id a stored entry. The constructor localizes texts, collects all child controls, binds the
 * combos, loads the setting and snapshots control values, which InputChanged compares against. The
 * grey tab maps height to grey by y = A*x² + B*x + C and plots it; the colour tab edits
 * m_ColorIntervalList, shared by the add, delete, paint and tooltip handlers. Saving writes only
 * the selected tab's fields, stores the list and reloads under the stored id.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Globalization;
using System.IO;
using System.Linq;

namespace LaserScanning.Maintenance
{
    using Point = System.Drawing.Point;
    public partial class frmRegistreraObjectHeightImageSettings : Form
    {
        #region Public properties

        /// <summary>
        /// Id of the settings
        /// -1..New settings
        /// 0..Default settings
        /// Others..Exiting settings
        /// </summary>
        private int m_Id;

        /// <summary>
        /// Original text
        /// </summary>
        private string m_originalText = "";

        /// <summary>
        /// The pnl color interval mouse position
        /// </summary>
        private int m_panelHeightMousePos = 0;

        /// <summary>
        /// The pnl color interval mouse y position
        /// </summary>
        private int m_panelYPos = 0;

        /// <summary>
        /// The pnl color interval mouse position text
        /// </summary>
        private string m_panelHeightPosTooltipText = "";

        /// <summary>
        /// Color interval
        /// </summary>
        private ColorIntervalListObjectHeight m_ColorIntervalList;

        /// <summary>
        /// The maximum object height value
        /// </summary>
        private int m_maxObjectHeightValue;

        /// <summary>
        /// The minimum object height value
        /// </summary>
        private int m_minObjectHeightValue;

        /// <summary>
        /// The maximum grey value
        /// </summary>
        private int m_maxGreyValue;

        /// <summary>
        /// The minimum grey value
        /// </summary>
        private int m_minGreyValue;

        /// <summary>
        /// The grey pan x scale
        /// </summary>
        private double m_GreyPanXScale;

        /// <summary>
        /// The grey pan y scale
        /// </summary>
        private double m_GreyPanYScale;

        #endregion Public properties

        #region Private properties

        /// <summary>
        /// Set to <c>true</c> if form data is changed by the user
        /// </summary>
        private bool m_isChanged = false;

        /// <summary>
        /// Set to <c>true</c> when data loading is in progress
        /// </summary>
        private bool m_isLoading = false;

        /// <summary>
        /// Original name in form
        /// </summary>
        private string m_originalName = "";

        /// <summary>
        /// All controls in the form
        /// </summary>
        private List<Control> m_controls = new List<Control>();

        /// <summary>
        /// Original user input in the controls
        /// </summary>
        private Dictionary<Control, string> m_dictFormControls = new Dictionary<Control, string>();

        #endregion Private properties

        #region Public methods

        /// <summary>
        /// Initializes a new instance of the <see cref="frmRegistreraObjectHeightImageSettings" /> class.
        /// </summary>
        /// <param name="id">The id.</param>
        public frmRegistreraObjectHeightImageSettings(Int32 id)
        {
            // InitializeComponent must run first, since every later step touches the
            // designer-created controls.
            InitializeComponent();

            // The id decides which branch LoadFormData, SaveForm, SaveSettings and Delete take, so
            // it is stored before any loading.
            m_Id = id;

            // Texts are localized before loading because LoadFormData appends the new-setting
            // marker to m_originalText, which is captured here.
            InitializeLanguage();

            // Collects the control tree once; m_controls is reused by the read-only switch for the
            // default setting and by every snapshot and change comparison.
            GetAllControls(this);

            // Combo data sources are bound before LoadFormData, which selects items by value
            // (pixel size), by display text (ground tolerance) and by index (graph preset).
            LoadValueData();
            LoadFormData();

            // The snapshot is taken after loading so the loaded values count as unchanged;
            // InputChanged compares the controls against it.
            SetAsOriginalInput(m_controls);

            //Disable the save-button as no change has been made
            btnSave.Enabled = false;
        }

        #endregion Public methods

        #region Private functions

        /// <summary>
        /// Initializes the language texts.
        /// </summary>
        private void InitializeLanguage()
        {
            // Every text comes from GeneralClient.GetLedText, keyed by application, a section, a
            // key and the user language: shared buttons use the Common section, the general group
            // uses CommonSettings, and this form's own controls use the form Name as section. The
            // window title is also kept in m_originalText so LoadFormData can append the
            // new-setting marker to it.
            m_originalText = this.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, this.Name, GeneralClient.UserLanguage);
            //buttons
            btnDelete.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnDelete", GeneralClient.UserLanguage); ;
            btnSave.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnSave", GeneralClient.UserLanguage); 
            btnCancel.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnCancel", GeneralClient.UserLanguage); ;
            btnOK.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnOK", GeneralClient.UserLanguage); ;
            //groupbox Common
            grbCommon.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "grbCommon", GeneralClient.UserLanguage); ;
            chbActiveSetting.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "chbActiveSetting", GeneralClient.UserLanguage); ;
            lblCreatedWhen.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "lblCreatedWhen", GeneralClient.UserLanguage); ;
            lblVersion.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "lblVersion", GeneralClient.UserLanguage); ;
            lblUpdatedBy.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "lblUpdatedBy", GeneralClient.UserLanguage); ;
            lblUpdatedWhen.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "lblUpdatedWhen", GeneralClient.UserLanguage); ;
            lblCreatedBy.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "lblCreatedBy", GeneralClient.UserLanguage); ;
            lblName.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "lblName", GeneralClient.UserLanguage); ;
            //frmRegistreraObjectHeightImageSettings
            tabPageObjectHeightSettings.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "tabPageObjectHeightSettings", GeneralClient.UserLanguage); ;
            grbPixelSize.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "grbPixelSize", GeneralClient.UserLanguage); ;
            lblPixelSize.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblPixelSize", GeneralClient.UserLanguage); ;
            tabPageGreyValues.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "tabPageGreyValues", GeneralClient.UserLanguage); ;
            lblObjectHeightEq.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblObjectHeightEq", GeneralClient.UserLanguage); ;
            lblDefaultGraphs.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblDefaultGraphs", GeneralClient.UserLanguage); ;
            lblGreyValueOnNoValueData.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblGreyValueOnNoValueData", GeneralClient.UserLanguage); ;
            lblGreyValueMax.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblGreyValueMax", GeneralClient.UserLanguage); ;
            lblGreyValue.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblGreyValue", GeneralClient.UserLanguage); ;
            lblGreyValueMin.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblGreyValueMin", GeneralClient.UserLanguage); ;
            // The grey graph's axis labels, set to 0, Objekthöjd and 100% in the designer, are
            // replaced by localized texts here.
            lblGreyValueObjectHeightMin.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblGreyValueObjectHeightMin", GeneralClient.UserLanguage); ;
            lblObjectHeight.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblObjectHeight", GeneralClient.UserLanguage); ;
            lblGreyValueObjectHeightMax.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblGreyValueObjectHeightMax", GeneralClient.UserLanguage); ;
            tabPageColorStep.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "tabPageColorStep", GeneralClient.UserLanguage); ;
            grbAbsolutRelativ.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "grbAbsolutRelativ", GeneralClient.UserLanguage); ;
            rbAbsolut.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "rbAbsolut", GeneralClient.UserLanguage); ;
            rbRelativ.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "rbRelativ", GeneralClient.UserLanguage); ;
            grbColor.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "grbColor", GeneralClient.UserLanguage); ;
            lblAddOrDelete.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblAddOrDelete", GeneralClient.UserLanguage); ;
            lblHeightIntervalFrom.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblHeightIntervalFrom", GeneralClient.UserLanguage); ;
            lblHeightIntervalTo.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblHeightIntervalTo", GeneralClient.UserLanguage); ;
            grbGroundColor.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "grbGroundColor", GeneralClient.UserLanguage); ;
            lblGroundTolerance.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblGroundTolerance", GeneralClient.UserLanguage); ;
            lblGroundColor.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblGroundColor", GeneralClient.UserLanguage); ;
            lblNoDataColor.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblNoDataColor", GeneralClient.UserLanguage); ;
            //tooltip
            toolTip1.SetToolTip(btnColorAdd, GeneralClient.GetLedText(GeneralClient.Application, this.Name, "toolTip_btnColorAdd", GeneralClient.UserLanguage));
            // The prefix for the colour panel's height tooltip, used by
            // pnlColorInterval_MouseMove, is loaded just after the two icon-button tooltips.
            toolTip1.SetToolTip(btnColorDelete, GeneralClient.GetLedText(GeneralClient.Application, this.Name, "toolTip_btnColorDelete", GeneralClient.UserLanguage));
            //variables
            m_panelHeightPosTooltipText = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "m_panelHeightPosTooltipText", GeneralClient.UserLanguage); ;
        }

        /// <summary>
        /// Loads the value data.
        /// </summary>
        private void LoadValueData()
        {
            // Sets m_isLoading so that change events raised while binding the combos do not reach
            // the comparison in InputChanged.
            m_isLoading = true;

            // The grey graph spans object height 0 to 100 along x and grey 0 to 255 along y.
            m_maxObjectHeightValue = 100;
            m_minObjectHeightValue = 0;
            m_maxGreyValue = 255;
            m_minGreyValue = 0;
            // Pixels per unit on each axis, taken from the panel's current size: at the designed
            // 256 by 256 pixels, x gives 256 / 100 = 2.56 pixels per height unit and y gives 256 /
            // 255, about 1.004 pixels per grey step. Both are passed to
            // CommonFunctions.QuadricEquation when plotting.
            m_GreyPanXScale = (double)pnlLinear.Width / (double)m_maxObjectHeightValue;
            m_GreyPanYScale = (double)pnlLinear.Height / (double)m_maxGreyValue;


            // Display strings map to float values; SaveForm reads SelectedValue back as float and
            // LoadFormData selects by the stored float, so a stored pixel size must equal one of
            // these values to be selected.
            var dictPixelSize = new Dictionary<string, float>()
            {   
            {"0.5",0.5f},
            {"1.0",1.0f},
            {"2.0",2.0f},
            {"3.0",3.0f},
            {"4.0",4.0f},
            {"5.0",5.0f},
            {"10.0",10.0f},
            {"25.0",25.0f},
            {"50.0",50.0f},
            {"100.0",100.0f},
            {"500.0",500.0f},
            {"1000.0",1000.0f},
            };
            // A BindingSource over the dictionary exposes its KeyValuePair entries, hence Key as
            // the shown text and Value as SelectedValue.
            cmbPixelSize.DataSource = new BindingSource(dictPixelSize, null);
            cmbPixelSize.DisplayMember = "Key";
            cmbPixelSize.ValueMember = "Value";

            // Tolerance keys carry two decimals because LoadFormData selects by setting Text to
            // the stored tolerance formatted as 0.00, e.g. 0.05f becomes "0.05", which must match
            // a key here.
            var dictTolerance = new Dictionary<string, float>()
            {   
            {"0.00",0.0f},
            {"0.01",0.01f},
            {"0.05",0.05f},
            {"0.10",0.1f},
            {"0.20",0.2f},
            {"0.30",0.3f},
            {"0.40",0.4f},
            {"0.50",0.5f},
            {"0.60",0.6f},
            {"0.70",0.7f},
            {"0.80",0.8f},
            {"0.90",0.9f},
            };
            cmbGroundTolerance.DataSource = new BindingSource(dictTolerance, null);
            cmbGroundTolerance.DisplayMember = "Key";
            cmbGroundTolerance.ValueMember = "Value";

            // Preset names are localized; as dictionary keys they must all differ, since adding a
            // duplicate key to a Dictionary throws.
            string Own = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "cmbDefaultGraphs_Own", GeneralClient.UserLanguage);
            string Linear = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "cmbDefaultGraphs_Linear", GeneralClient.UserLanguage);
            string QuadricNeg = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "cmbDefaultGraphs_QuadricNeg", GeneralClient.UserLanguage);
            string QuadricPos = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "cmbDefaultGraphs_QuadricPos", GeneralClient.UserLanguage);

            // Listed in the order Own, Linear, QuadricNeg, QuadricPos: LoadFormData selects the
            // item by casting the stored equation type to an index, and
            // cmbDefaultGraphs_SelectedIndexChanged acts on indexes 0 to 3, so this order must
            // match both the enum values and that handler.
            var dictLinearEquation = new Dictionary<string, CommonEnums.Linear_Equation_Type>()
            {   
            {Own,CommonEnums.Linear_Equation_Type.OWN_SETTINGS},
            {Linear,CommonEnums.Linear_Equation_Type.NORMAL_LINEAR},
            {QuadricNeg,CommonEnums.Linear_Equation_Type.QUADRATIC_NEG},
            {QuadricPos,CommonEnums.Linear_Equation_Type.QUADRATIC_POS},
            };
            // Binding can select the first item and raise SelectedIndexChanged, running the preset
            // handler before any setting is loaded; LoadFormData later sets the index and the
            // coefficient boxes itself.
            cmbDefaultGraphs.DataSource = new BindingSource(dictLinearEquation, null);
            cmbDefaultGraphs.DisplayMember = "Key";
            cmbDefaultGraphs.ValueMember = "Value";

            m_isLoading = false;
        }

        /// <summary>
        /// Loads all the form data.
        /// </summary>
        private void LoadFormData()
        {
            // Control events still fire during loading (radio buttons, preset combo) but
            // InputChanged returns at once; the flag is cleared after the try/catch, so a failed
            // load also ends the loading state.
            m_isLoading = true;
            try
            {
                ObjectHeightImageSettings currSetting;
                // Id -1: a new setting whose starting values come from SetNewSetting; the creator
                // name can be typed while the updater box stays read-only.
                if (m_Id == -1)
                {
                    currSetting = new ObjectHeightImageSettings();
                    currSetting.SetNewSetting();
                    this.Text = m_originalText + " - " + GeneralClient.GetLedText(GeneralClient.Application, "INFO", "NEW", GeneralClient.UserLanguage);

                    txbCreatedBy.ReadOnly = false;
                    txbUpdatedBy.ReadOnly = true;
                }
                else if (m_Id == 0)
                {
                    //Default = read only form
                    currSetting = new ObjectHeightImageSettings();
                    // Id 0: built from SetDefaultSetting rather than read from the file; the title
                    // shows only the default marker and the whole form is made read-only further
                    // down.
                    currSetting.SetDefaultSetting();
                    this.Text = GeneralClient.GetLedText(GeneralClient.Application, "INFO", "DEFAULT", GeneralClient.UserLanguage);

                    txbCreatedBy.ReadOnly = true;
                    txbUpdatedBy.ReadOnly = true;
                }
                else
                {
                    // Any other id is looked up in the list read from the XML file; an empty list
                    // or a missing id throws, which the catch below turns into an error box,
                    // leaving the controls unfilled.
                    Settings_XmlAccess xmlSettings = new Settings_XmlAccess();
                    List<ObjectHeightImageSettings> settingsList = xmlSettings.GetSettings<List<ObjectHeightImageSettings>>(GeneralClient.XmlFileType.Image_ObjectHeight);
                    currSetting = settingsList.Find(o => o.Id == m_Id);

                    if (settingsList.Count == 0 || currSetting == null)
                        throw new Exception("No settings with Id = " + m_Id);
                    // In edit mode the creator is fixed and the updater name becomes editable.
                    this.Text = GeneralClient.GetLedText(GeneralClient.Application, "INFO", "EDIT", GeneralClient.UserLanguage) + " - " + currSetting.Name;

                    txbCreatedBy.ReadOnly = true;
                    txbUpdatedBy.ReadOnly = false;
                }

                //settings
                m_originalName = currSetting.Name;
                // m_originalName lets SaveSettings skip its uniqueness check when the name was not
                // changed.
                txbName.Text = currSetting.Name;
                chbActiveSetting.Checked = currSetting.ActiveSetting;
                txbVersion.Text = currSetting.Version;
                txbCreatedBy.Text = currSetting.CreatedBy;
                // Dates are shown as short date strings only; SaveForm never parses them back but
                // sets timestamps from DateTime.Now.
                txbCreatedWhen.Text = currSetting.CreatedWhen.ToShortDateString();
                txbUpdatedBy.Text = currSetting.UpdatedBy;
                txbUpdatedWhen.Text = currSetting.UpdatedWhen.ToShortDateString();
                // Selects by float value, matched against the combo's ValueMember.
                cmbPixelSize.SelectedValue = currSetting.PixelSize;

                // The stored mode picks the tab, and SaveForm reads the selected tab to decide the
                // mode, so the selected tab is what switches between grey and colour-step output.
                if (currSetting.LinearSteppType == CommonEnums.Linear_Stepp_Type.LINEAR)
                    tabCtr2.SelectTab(tabPageGreyValues);
                else if (currSetting.LinearSteppType == CommonEnums.Linear_Stepp_Type.STEPP)
                    tabCtr2.SelectTab(tabPageColorStep);

                //textBoxes
                cmbDefaultGraphs.SelectedIndex = (Int32)currSetting.LinearEquationType;
                // The preset index is set just before these assignments because its handler
                // rewrites A, B and C; assigning the stored coefficients afterwards makes them win
                // over the preset's values. ToString uses the current culture, so a decimal comma
                // may appear, which later parsing handles by turning commas into points.
                txbA.Text = currSetting.QuadricCofficient.ToString();
                txbB.Text = currSetting.LinearCofficient.ToString();
                txbC.Text = currSetting.ConstantTerm.ToString();

                // A setting without an interval list gets an empty one, and a list without entries
                // gets an empty entry list, so the paint, add, delete and tooltip handlers can use
                // m_ColorIntervalList.ColorIntervals without checking either level for null.
                if (currSetting.GetColorIntervalList != null)
                    m_ColorIntervalList = currSetting.GetColorIntervalList;
                else
                    m_ColorIntervalList = new ColorIntervalListObjectHeight();

                if (m_ColorIntervalList.ColorIntervals == null)
                    m_ColorIntervalList.ColorIntervals = new List<ColorIntervalObjectHeight>();

                // SetNudIntervals resets both interval boxes to the mode's range before the radio
                // button is checked; checking raises CheckedChanged, which calls SetNudIntervals
                // again and repaints, while InputChanged stays muted. Any value other than RELATIV
                // or ABSOLUT falls back to absolute.
                if (currSetting.AbsolutRelativType == CommonEnums.Absolut_Relativ_Type.RELATIV)
                {
                    SetNudIntervals(CommonEnums.Absolut_Relativ_Type.RELATIV);
                    rbRelativ.Checked = true;
                }
                else if (currSetting.AbsolutRelativType == CommonEnums.Absolut_Relativ_Type.ABSOLUT)
                {
                    SetNudIntervals(CommonEnums.Absolut_Relativ_Type.ABSOLUT);
                    rbAbsolut.Checked = true;
                }
                else
                {
                    SetNudIntervals(CommonEnums.Absolut_Relativ_Type.ABSOLUT);
                    rbAbsolut.Checked = true;
                }

                // The designer limits this box to 0..255; a stored value outside that range makes
                // NumericUpDown throw, which ends loading in the catch with an error box.
                nudNoDataGreyValue.Value = (decimal)currSetting.NoDataValue;
                // Colours are stored as 32-bit ARGB integers and shown as the buttons' background
                // colours, which SaveForm reads back with ToArgb.
                btnNoDataColor.BackColor = Color.FromArgb(currSetting.ARGB_NoDataColor);
                btnGroundColor.BackColor = Color.FromArgb(currSetting.ARGB_GroundColor);
                // Formatted with the invariant culture so the text matches the tolerance keys
                // regardless of the user's locale.
                cmbGroundTolerance.Text = currSetting.GroundTolerance.ToString("0.00", CultureInfo.InvariantCulture);

                //if Default the hold controls read only
                if (m_Id == 0 && m_controls != null)
                {
                    // For the default setting every radio button, check box, combo, text box,
                    // numeric box and button is disabled, including Cancel, which is enabled again
                    // so the dialog can still be closed.
                    SetControlsToReadOnly(m_controls);
                    btnCancel.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // Shows the full exception text together with the application and method name.
                CommonFunctions.ShowMessageBox_Error(ex.ToString(), GeneralClient.Application + "-" + MethodInfo.GetCurrentMethod().Name);
            }
            m_isLoading = false;
        }

        /// <summary>
        /// Saves the form.
        /// </summary>
        private void SaveForm()
        {
            // The wait cursor is reset in finally, also when saving fails.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                ObjectHeightImageSettings currSetting;
                // A new setting starts from a fresh object; otherwise the stored entry is read
                // again from the file, so fields belonging to the tab that is not selected keep
                // their stored values.
                if (m_Id == -1)
                {
                    currSetting = new ObjectHeightImageSettings();
                }
                else
                {
                    //Update
                    Settings_XmlAccess xmlSettings = new Settings_XmlAccess();
                    List<ObjectHeightImageSettings> settingsList = xmlSettings.GetSettings<List<ObjectHeightImageSettings>>(GeneralClient.XmlFileType.Image_ObjectHeight);
                    // If the id is no longer in the file, Find returns null and the next
                    // assignment throws; the catch reports it and rethrows to the button handler.
                    currSetting = settingsList.Find(o => o.Id == m_Id);
                }

                currSetting.Name = txbName.Text;
                currSetting.ActiveSetting = chbActiveSetting.Checked;

                // A new setting takes the creator as first updater and both timestamps from now;
                // an existing one only updates the updater name and the update time.
                if (m_Id == -1)
                {
                    currSetting.CreatedBy = txbCreatedBy.Text;
                    currSetting.CreatedWhen = DateTime.Now;
                    currSetting.UpdatedBy = txbCreatedBy.Text;
                    currSetting.UpdatedWhen = DateTime.Now;
                }
                else
                {
                    currSetting.UpdatedBy = txbUpdatedBy.Text;
                    currSetting.UpdatedWhen = DateTime.Now;
                }
                currSetting.Version = txbVersion.Text;
                // SelectedValue is the float from the bound dictionary, so the cast needs a
                // selected item; CheckRequiredFields rejects SelectedIndex -1 before SaveForm
                // runs.
                currSetting.PixelSize = (float)cmbPixelSize.SelectedValue;

                // Only the selected tab's values are written: the colour-step tab stores mode,
                // intervals, no-data colour and ground settings; the grey tab stores preset,
                // coefficients and no-data grey value. The other tab's fields keep what the object
                // already held.
                if (tabCtr2.SelectedTab == tabPageColorStep)
                {
                    currSetting.LinearSteppType = CommonEnums.Linear_Stepp_Type.STEPP;

                    if (rbAbsolut.Checked)
                        currSetting.AbsolutRelativType = CommonEnums.Absolut_Relativ_Type.ABSOLUT;
                    else
                        currSetting.AbsolutRelativType = CommonEnums.Absolut_Relativ_Type.RELATIV;

                    currSetting.GetColorIntervalList = m_ColorIntervalList;

                    currSetting.ARGB_NoDataColor = btnNoDataColor.BackColor.ToArgb();
                    // Tolerance is read from SelectedValue, not from the displayed text, and the
                    // float cast needs an item to be selected.
                    currSetting.GroundTolerance = (float)cmbGroundTolerance.SelectedValue;
                    currSetting.ARGB_GroundColor = btnGroundColor.BackColor.ToArgb();
                }
                else
                {
                    currSetting.LinearSteppType = CommonEnums.Linear_Stepp_Type.LINEAR;

                    currSetting.LinearEquationType = (CommonEnums.Linear_Equation_Type)cmbDefaultGraphs.SelectedValue;
                    // Commas are turned into points before invariant parsing, so "-2,55" and
                    // "-2.55" both give -2.55; CheckValidValues runs its own check on these texts
                    // before SaveForm is called.
                    currSetting.QuadricCofficient = double.Parse(txbA.Text.Replace(",", "."), CultureInfo.InvariantCulture);
                    currSetting.LinearCofficient = double.Parse(txbB.Text.Replace(",", "."), CultureInfo.InvariantCulture);
                    currSetting.ConstantTerm = double.Parse(txbC.Text.Replace(",", "."), CultureInfo.InvariantCulture);

                    currSetting.NoDataValue = (Int32)nudNoDataGreyValue.Value;
                }

                // SaveSettings may rename the setting and assigns an id to new entries; it returns
                // the same object it was given, carrying those changes.
                currSetting = SaveSettings(currSetting);

                // Adopting the stored id switches a new form into edit mode, so the reload below
                // reads the entry back from the file, shows the edit title and refreshes
                // m_originalName.
                m_Id = currSetting.Id;

                LoadFormData();
            }
            catch (Exception ex)
            {
                CommonFunctions.ShowMessageBox_Error(ex.ToString(), GeneralClient.Application + "-" + MethodInfo.GetCurrentMethod().Name);
                // Rethrown so btnSave_Click and btnOK_Click skip resetting the change state and do
                // not close the dialog.
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Save settings to xml file.
        /// </summary>
        /// <param name="settings">The settings.</param>
        private ObjectHeightImageSettings SaveSettings(ObjectHeightImageSettings settings)
        {
            Settings_XmlAccess xmlSettings = new Settings_XmlAccess();
            List<ObjectHeightImageSettings> settingsList;

            try
            {
                // An unreadable list is replaced by an empty one only when the file has zero
                // length; any other read failure, or a missing file, for which FileInfo.Length
                // throws, goes to the outer catch.
                try
                {
                    settingsList = xmlSettings.GetSettings<List<ObjectHeightImageSettings>>(GeneralClient.XmlFileType.Image_ObjectHeight);
                }
                catch
                {
                    //if empty
                    if (new FileInfo(GeneralClient.GetXmlFileNamePath(GeneralClient.XmlFileType.Image_ObjectHeight)).Length == 0)
                        settingsList = new List<ObjectHeightImageSettings>();
                    else
                    {
                        throw;
                    }
                }

                // Existing ids are captured before anything is added, for computing the next id.
                List<Int32> existedIdList = settingsList.Select(o => o.Id).ToList();

                //check name
                List<string> existedNameList = settingsList.Select(o => o.Name).ToList();
                // The name check runs only when the name differs from the loaded one, so re-saving
                // an entry under its own name is not taken as a clash with itself. A clashing name
                // or the reserved name DEFAULT is replaced by CommonFunctions.GetUniqueName, and a
                // warning shows old and new names.
                if (m_originalName != settings.Name)
                {
                    if (!CommonFunctions.IsUniqueName(existedNameList, settings.Name) || settings.Name == "DEFAULT")
                    {
                        string oldName = settings.Name;
                        settings.Name = CommonFunctions.GetUniqueName(existedNameList, settings.Name);
                        CommonFunctions.ShowMessageBox_Warning("O-Laser dedicated a new unique value for the 'name' properties. " + Environment.NewLine
                            + "Old name: " + oldName + " -> New name: " + settings.Name, GeneralClient.Application + "-" + MethodInfo.GetCurrentMethod().Name);
                    }
                }

                //check IsActive
                if (settings.ActiveSetting)
                {
                    // Saving an active setting clears the flag on the first active entry found in
                    // the list. In edit mode that entry can be the stored copy of this same
                    // setting, which is replaced below anyway.
                    int existedTrues = settingsList.FindIndex(o => o.ActiveSetting == true);
                    if (existedTrues >= 0)
                    {
                        settingsList[existedTrues].ActiveSetting = false;
                    }
                }

                //check Id
                if (m_Id == -1 || m_Id == 0)
                {
                    // New ids are one above what GetMaxId returns for the existing ids, e.g. 5
                    // when it returns 4. Id 0 also gets a fresh id here and is added as a new
                    // entry, so nothing is ever stored under id 0.
                    int id = CommonFunctions.GetMaxId(existedIdList) + 1;
                    settings.Id = id;
                }

                //add to list
                if (m_Id == -1 || m_Id == 0)
                    settingsList.Add(settings);
                else
                    settingsList[settingsList.FindIndex(o => o.Id == m_Id)] = settings;

                //save list to file
                xmlSettings.SaveSettings(settingsList, GeneralClient.XmlFileType.Image_ObjectHeight);
            }
            catch
            {
                // Any failure shows a generic box and is rethrown to SaveForm, which shows its own
                // box and rethrows again.
                CommonFunctions.ShowMessageBox_Error("Error when saving settings", GeneralClient.Application + "-" + MethodInfo.GetCurrentMethod().Name);
                throw;
            }

            //return settings
            return settings;
        }

        /// <summary>
        /// Deletes this settings.
        /// </summary>
        private void Delete()
        {
            // Default and new forms have no stored entry to remove; both cases return with an
            // error box, and the finally still restores the cursor.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                Settings_XmlAccess xmlSettings = new Settings_XmlAccess();
                if (m_Id == 0)
                {
                    CommonFunctions.ShowMessageBox_Error("Delete default settings is not allowed");
                    return;
                }
                if (m_Id == -1)
                {
                    CommonFunctions.ShowMessageBox_Error("Delete new settings is not possible");
                    return;
                }

                List<ObjectHeightImageSettings> settingsList = xmlSettings.GetSettings<List<ObjectHeightImageSettings>>(GeneralClient.XmlFileType.Image_ObjectHeight);
                ObjectHeightImageSettings currSetting = settingsList.Find(o => o.Id == m_Id);

                // The file is rewritten only when Remove reports that the entry was in the list.
                bool result = settingsList.Remove(currSetting);
                if (result)
                {
                    xmlSettings.SaveSettings(settingsList, GeneralClient.XmlFileType.Image_ObjectHeight);
                    // After removal the form reloads as a blank new setting so it no longer refers
                    // to the deleted id.
                    m_Id = -1;
                    LoadFormData();
                }
                else
                {
                    CommonFunctions.ShowMessageBox_Error("Error when deleting: " + currSetting.Name);
                }
            }
            catch (Exception ex)
            {
                // Errors are shown here and not rethrown, so btnDelete_Click goes on to close the
                // dialog.
                CommonFunctions.ShowMessageBox_Error(ex.ToString());
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Inputs changed.
        /// </summary>
        private void InputChanged()
        {
            // Ignored during loads, when programmatic changes would otherwise enable Save.
            if (m_isLoading)
                return;
            // Compares each tracked control's Text with the string captured by SetAsOriginalInput
            // and stops at the first difference; controls without a snapshot entry, such as labels
            // and buttons, are skipped.
            m_isChanged = false;
            string originalValue;
            foreach (Control ctr in m_controls)
            {
                if (m_dictFormControls.TryGetValue(ctr, out originalValue))
                {
                    if (ctr.Text != originalValue)
                    {
                        m_isChanged = true;
                        break;
                    }
                }
            }
            // Only switches Save on; it is switched off by the constructor and after a successful
            // save, not when the input returns to its original values.
            if (m_isChanged)
                btnSave.Enabled = true;
        }

        /// <summary>
        /// Get all available controls in this form
        /// </summary>
        /// <param name="container">Container</param>
        private void GetAllControls(Control container)
        {
            // Depth-first walk: each control's children are added before the control itself, so
            // the list also holds tab pages, group boxes and labels, but not the form.
            foreach (Control control in container.Controls)
            {
                GetAllControls(control);
                //save all controls (not including form)
                m_controls.Add(control);
            }
        }

        /// <summary>
        /// Set all radiobutton, combobox, checkbox, textbox, numericupdown and button to read only.
        /// </summary>
        /// <param name="controls">Controls</param>
        private void SetControlsToReadOnly(List<Control> controls)
        {
            //Set controls read only
            foreach (Control control in controls)
            {
                // Independent checks, one per control type, each setting Enabled to false; the
                // caller re-enables Cancel afterwards.
                if (control is RadioButton)
                    ((RadioButton)control).Enabled = false;

                if (control is CheckBox)
                    ((CheckBox)control).Enabled = false;

                if (control is ComboBox)
                    ((ComboBox)control).Enabled = false;

                if (control is TextBox)
                    ((TextBox)control).Enabled = false;

                if (control is NumericUpDown)
                    ((NumericUpDown)control).Enabled = false;

                if (control is Button)
                    ((Button)control).Enabled = false;
            }
        }

        /// <summary>
        /// Set all control as original input
        /// </summary>
        /// <param name="controls">Controls</param>
        private void SetAsOriginalInput(List<Control> controls)
        {
            // Cleared first because the snapshot is retaken after each save, and Dictionary.Add
            // would throw on a control already present.
            m_dictFormControls.Clear();
            //Save the current input of the controls
            foreach (Control control in controls)
            {
                // Radio buttons and check boxes are recorded by Checked, combos by SelectedValue
                // (skipped when none is selected), text boxes by Text and numeric boxes by Value;
                // other control types get no entry.
                if (control is RadioButton)
                    m_dictFormControls.Add(control, ((RadioButton)control).Checked.ToString());

                if (control is CheckBox)
                    m_dictFormControls.Add(control, ((CheckBox)control).Checked.ToString());

                if (control is ComboBox)
                    if (((ComboBox)control).SelectedValue != null) m_dictFormControls.Add(control, ((ComboBox)control).SelectedValue.ToString());

                if (control is TextBox)
                    m_dictFormControls.Add(control, ((TextBox)control).Text);

                if (control is NumericUpDown)
                    m_dictFormControls.Add(control, ((NumericUpDown)control).Value.ToString());
            }
        }

        /// <summary>
        /// If any parameter is wrong then return as false
        /// </summary>
        /// <returns>true allowed to save rvalues in form</returns>
        private Boolean CheckValidValues()
        {
            bool returnValue = true;

            // Stops at the first wrong value and returns false; each tested control's error mark
            // is cleared just before its test, so a corrected field loses its mark on the next
            // try.
            string text = GeneralClient.GetLedText(GeneralClient.Application, "Error", "WrongValue", GeneralClient.UserLanguage);

            errorProvider1.SetError(cmbPixelSize, "");
            // A NaN result from the conversion marks the pixel size as wrong.
            float pixelSizeConvertResult = CommonFunctions.ConvertToFloat(cmbPixelSize.Text);
            if (float.IsNaN(pixelSizeConvertResult))
            {
                errorProvider1.SetError(cmbPixelSize, text);
                return false;
            }

            // Coefficients are tested only when the grey tab is selected, matching SaveForm, which
            // parses them only in that mode.
            if (tabCtr2.SelectedTab == tabPageGreyValues)
            {
                errorProvider1.SetError(txbA, "");
                double aConvertResult = CommonFunctions.ConvertToDouble(txbA.Text);
                if (double.IsNaN(aConvertResult))
                {
                    errorProvider1.SetError(txbA, text);
                    return false;
                }
                errorProvider1.SetError(txbB, "");
                aConvertResult = CommonFunctions.ConvertToDouble(txbB.Text);
                if (double.IsNaN(aConvertResult))
                {
                    errorProvider1.SetError(txbB, text);
                    return false;
                }
                errorProvider1.SetError(txbC, "");
                aConvertResult = CommonFunctions.ConvertToDouble(txbC.Text);
                if (double.IsNaN(aConvertResult))
                {
                    errorProvider1.SetError(txbC, text);
                    return false;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// If any mandatory field is missing return as false
        /// </summary>
        /// <returns>true allowed to save form</returns>
        private Boolean CheckRequiredFields()
        {
            Boolean returnValue = true;

            // Unlike CheckValidValues, every field is tested so all missing values get an error
            // mark at once; the result is false if any is missing.
            string text = GeneralClient.GetLedText(GeneralClient.Application, "Error", "MissingValue", GeneralClient.UserLanguage);

            errorProvider1.SetError(txbName, "");
            if (txbName.Text == "")
            {
                errorProvider1.SetError(txbName, text);
                returnValue = false;
            }

            errorProvider1.SetError(txbCreatedBy, "");
            // The creator name is required in every mode; in edit and default mode it is filled
            // from the stored setting.
            if (txbCreatedBy.Text == "")
            {
                errorProvider1.SetError(txbCreatedBy, text);
                returnValue = false;
            }

            errorProvider1.SetError(cmbPixelSize, "");
            if (cmbPixelSize.SelectedIndex == -1)
            {
                errorProvider1.SetError(cmbPixelSize, text);
                returnValue = false;
            }

            if (tabCtr2.SelectedTab == tabPageGreyValues)
            {
                errorProvider1.SetError(txbA, "");
                if (txbA.Text == "")
                {
                    errorProvider1.SetError(txbA, text);
                    returnValue = false;
                }
                errorProvider1.SetError(txbB, "");
                if (txbB.Text == "")
                {
                    errorProvider1.SetError(txbB, text);
                    returnValue = false;
                }
                errorProvider1.SetError(txbC, "");
                if (txbC.Text == "")
                {
                    errorProvider1.SetError(txbC, text);
                    returnValue = false;
                }
            }

            // In colour-step mode one of the two radio buttons must be checked; the error mark
            // goes on the absolute button.
            if (tabCtr2.SelectedTab == tabPageColorStep)
            {
                errorProvider1.SetError(rbAbsolut, "");
                errorProvider1.SetError(rbRelativ, "");
                if (!rbAbsolut.Checked && !rbRelativ.Checked)
                {
                    errorProvider1.SetError(rbAbsolut, text);
                    returnValue = false;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Sets the nud intervals.
        /// </summary>
        /// <param name="absolutRelativType">Type of the absolut relativ.</param>
        private void SetNudIntervals(CommonEnums.Absolut_Relativ_Type absolutRelativType)
        {
            // Both boxes get range 0..100 in relative mode and 0..1000 in absolute mode, step 1,
            // and are reset to 0, so switching modes discards any entered interval.
            if (absolutRelativType == CommonEnums.Absolut_Relativ_Type.RELATIV)
            {
                nudIntervalFrom.Minimum = 0;
                nudIntervalFrom.Maximum = 100;
                nudIntervalFrom.Increment = 1;
                nudIntervalFrom.Value = 0;

                nudIntervalTo.Minimum = 0;
                nudIntervalTo.Maximum = 100;
                nudIntervalTo.Increment = 1;
                nudIntervalTo.Value = 0;
            }
            else if (absolutRelativType == CommonEnums.Absolut_Relativ_Type.ABSOLUT)
            {
                nudIntervalFrom.Minimum = 0;
                nudIntervalFrom.Maximum = 1000;
                nudIntervalFrom.Increment = 1;
                nudIntervalFrom.Value = 0;

                nudIntervalTo.Minimum = 0;
                nudIntervalTo.Maximum = 1000;
                nudIntervalTo.Increment = 1;
                nudIntervalTo.Value = 0;
            }
        }

        /// <summary>
        /// Sets the textbox to enable.
        /// </summary>
        /// <param name="value">True if anable</param>
        private void SetTextBoxToEnable(bool value)
        {
            // Presets lock the three coefficient boxes; only the own-setting preset (index 0)
            // unlocks them.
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

        /// <summary>
        /// Gets the textbox expresions.
        /// </summary>
        /// <returns></returns>
        private object[] getTextBoxExpresions()
        {
            // Texts of A, B and C in that order, passed to CommonFunctions.isNumeric by the paint
            // handler.
            return new object[] { this.txbA.Text, this.txbB.Text, this.txbC.Text };
        }

        #endregion Private functions

        #region ImeventHandlers

        #region TabGrayValue

        /// <summary>
        /// Handles the Validating event of the txbA control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs" /> instance containing the event data.</param>
        private void txbA_Validating(Object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Marks a non-numeric coefficient pink but leaves e.Cancel unset, so focus can still
            // leave; the graph is then redrawn from the new text and change tracking updated.
            if (!CommonFunctions.isNumeric(txbA.Text))
                txbA.BackColor = System.Drawing.Color.LightPink;
            else
                txbA.BackColor = System.Drawing.SystemColors.Window;
            pnlLinear.Refresh();

            InputChanged();
        }

        /// <summary>
        /// Handles the Validating event of the txbB control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void txbB_Validating(Object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Same pattern as txbA: pink when not numeric, then redraw and change check.
            if (!CommonFunctions.isNumeric(txbB.Text))
                txbB.BackColor = System.Drawing.Color.LightPink;
            else
                txbB.BackColor = System.Drawing.SystemColors.Window;
            pnlLinear.Refresh();

            InputChanged();
        }

        /// <summary>
        /// Handles the Validating event of the txbC control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void txbC_Validating(Object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Same pattern as txbA for the constant term.
            if (!CommonFunctions.isNumeric(txbC.Text))
                txbC.BackColor = System.Drawing.Color.LightPink;
            else
                txbC.BackColor = System.Drawing.SystemColors.Window;
            pnlLinear.Refresh();

            InputChanged();
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cmb control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void cmbDefaultGraphs_SelectedIndexChanged(Object sender, EventArgs e)
        {
            // The presets map height 0..distance to grey 255..0 with distance 100 and
            // roundingDepth 0, so each curve starts at white (255) at x = 0 and reaches black (0)
            // at x = 100.
            double distance = 100;
            double roundingDepth = 0;
            // Own setting: outside new mode it restores the coefficients stored for this id, but
            // only when that entry was saved as an own setting; for a new form the boxes are
            // cleared. Either way the boxes are unlocked.
            if (cmbDefaultGraphs.SelectedIndex == 0)
            {
                if (m_Id != -1)
                {//if edit-mode
                    Settings_XmlAccess xmlSettings = new Settings_XmlAccess();
                    List<ObjectHeightImageSettings> settingsList = xmlSettings.GetSettings<List<ObjectHeightImageSettings>>(GeneralClient.XmlFileType.Image_ObjectHeight);
                    ObjectHeightImageSettings currSetting = settingsList.Find(o => o.Id == m_Id);
                    if (currSetting != null && currSetting.LinearEquationType == CommonEnums.Linear_Equation_Type.OWN_SETTINGS)
                    {
                        // Formats with up to five decimals in the current culture.
                        txbA.Text = string.Format("{0:0.#####}", currSetting.QuadricCofficient);
                        txbB.Text = string.Format("{0:0.#####}", currSetting.LinearCofficient);
                        txbC.Text = string.Format("{0:0.#####}", currSetting.ConstantTerm);
                    }
                }
                else
                {
                    txbA.Text = "";
                    txbB.Text = "";
                    txbC.Text = "";
                }
                this.SetTextBoxToEnable(true);
            }
            // Linear: A = 0, B = -(255 / 100) = -2.55, C = 255, so y = -2.55x + 255 gives 255 at x
            // = 0 and 0 at x = 100.
            if (cmbDefaultGraphs.SelectedIndex == 1) // Linjär
            {
                txbA.Text = "0";
                var tempD = -(double)(255 / (distance - roundingDepth));
                txbB.Text = string.Format("{0:0.#####}", tempD);
                txbC.Text = "255";

                this.SetTextBoxToEnable(false);
            }
            else if (cmbDefaultGraphs.SelectedIndex == 2) // Kvadratisk neg
            {
                // Negative quadratic: A = -(255 / 100²) = -0.0255, B = 0, C = 255, so y falls
                // slowly at first and reaches 0 at x = 100, since -0.0255 * 10000 + 255 = 0.
                txbA.Text = string.Format("{0:0.#####}", (double)(-(255 / Math.Pow((distance - roundingDepth), 2))));
                var tempE = "0";
                txbB.Text = tempE;
                txbC.Text = "255";

                this.SetTextBoxToEnable(false);
            }
            else if (cmbDefaultGraphs.SelectedIndex == 3) // Kvadratisk pos
            {
                // Positive quadratic: A = 255 / 10000 = 0.0255, B = -510 / 100 = -5.1, C = 255,
                // which is 0.0255(x - 100)²: steep at first and flat at x = 100, where y = 255 -
                // 510 + 255 = 0.
                txbA.Text = string.Format("{0:0.#####}", (double)(255 / Math.Pow((distance - roundingDepth), 2)));
                txbB.Text = string.Format("{0:0.#####}", (double)(-(510 / (distance - roundingDepth))));
                txbC.Text = "255";

                this.SetTextBoxToEnable(false);
            }

            // Redraw and change check run for every index, including the own-setting case.
            pnlLinear.Refresh();

            InputChanged();
        }

        /// <summary>
        /// Handles the Paint event of the pnlLinear control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.PaintEventArgs" /> instance containing the event data.</param>
        private void pnlLinear_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Clears the panel, then draws both axes from the bottom-left corner: x along the
                // bottom row to the right edge, y up the left edge, each ending in an arrow cap.
                Graphics g = e.Graphics;
                g.FillRectangle(Brushes.WhiteSmoke, pnlLinear.ClientRectangle);

                // Xaxel
                Point PointStart = new Point(0, pnlLinear.ClientRectangle.Height - 1);
                Point pointEnd = new Point(pnlLinear.ClientRectangle.Width - 1, pnlLinear.ClientRectangle.Height - 1);

                // Yaxel
                Point pointHeight = new Point(0, 1);

                Pen myPen = new Pen(Color.Black, 1);
                myPen.StartCap = LineCap.Flat;
                myPen.EndCap = LineCap.ArrowAnchor;
                g.DrawLine(myPen, PointStart, pointEnd);
                g.DrawLine(myPen, PointStart, pointHeight);

                object[] ob = this.getTextBoxExpresions();
                // The curve is drawn only when all three coefficient texts are numeric; otherwise
                // only the axes appear.
                if (CommonFunctions.isNumeric(ob))
                {
                    myPen.StartCap = LineCap.Flat;
                    myPen.EndCap = LineCap.Flat;

                    // addPoint holds the previous point so each column is joined to the last by a
                    // line; it starts at the panel's top-left origin.
                    Point addPoint = new Point();
                    Point resultPoint = new Point();
                    Double result = 0;

                    for (int i = 0; i < pnlLinear.ClientRectangle.Width; i++)
                    {
                        // For each pixel column i, CommonFunctions.QuadricEquation gets the parsed
                        // coefficients (commas turned into points), the column and both scales
                        // from LoadValueData, and writes its value into result.
                        CommonFunctions.QuadricEquation(
                            double.Parse(txbA.Text.Replace(",", "."), CultureInfo.InvariantCulture),
                            double.Parse(txbB.Text.Replace(",", "."), CultureInfo.InvariantCulture),
                            double.Parse(txbC.Text.Replace(",", "."), CultureInfo.InvariantCulture),
                            Convert.ToDouble(i, CultureInfo.InvariantCulture),
                            m_GreyPanXScale, m_GreyPanYScale,
                            ref result);
                        if (result <= 255 || result >= 0)
                        {
                            resultPoint.X = i;
                            // Screen y grows downward, so the value is subtracted from the bottom
                            // row: a result of 0 lands on the x axis and larger values higher up.
                            resultPoint.Y = pnlLinear.ClientRectangle.Height - 1 - (int)result;
                            g.DrawLine(myPen, addPoint, resultPoint);
                            addPoint = resultPoint;
                        }

                    }
                    myPen.Dispose();

                }
                   
            }
            catch (Exception ex)
            {
                // Painting errors, such as a coefficient that passes isNumeric but not
                // double.Parse, are shown in an error box.
                CommonFunctions.ShowMessageBox_Error(ex.ToString(), GeneralClient.Application + "-" + MethodInfo.GetCurrentMethod().Name);
            }
        }

        #endregion TabGrayValue

        #region TabColorStepp

        /// <summary>
        /// Handles the Absolut event of the rb control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void rbAbsolut_CheckedChanged(Object sender, EventArgs e)
        {
            // CheckedChanged fires on both radio buttons when the choice moves; the Checked guard
            // does the work only for the newly checked one. The interval boxes switch to the
            // absolute range and the colour panel is redrawn using the last interval's top as its
            // scale.
            if (rbAbsolut.Checked)
            {
                SetNudIntervals(CommonEnums.Absolut_Relativ_Type.ABSOLUT);
                pnlColorInterval.Refresh();

                InputChanged();
            }
        }

        /// <summary>
        /// Handles the Relativ event of the rb control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void rbRelativ_CheckedChanged(Object sender, EventArgs e)
        {
            // Relative mode: the interval boxes get the 0..100 range and the panel is redrawn with
            // 100 as its scale.
            if (rbRelativ.Checked)
            {
                SetNudIntervals(CommonEnums.Absolut_Relativ_Type.RELATIV);
                pnlColorInterval.Refresh();

                InputChanged();
            }
        }

        /// <summary>
        /// Handles the Click event of the btnColorAdd control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnColorAdd_Click(Object sender, EventArgs e)
        {
            // The interval must satisfy from < to; equal values are rejected too.
            if (nudIntervalFrom.Value >= nudIntervalTo.Value)
            {
                CommonFunctions.ShowMessageBox_Warning("Error - Interval values are incorrect. Try to keep 'from' value less than 'to' value.");
            }
            else
            {
                colorDialog1.AllowFullOpen = true;
                if (colorDialog1.ShowDialog(Owner) == DialogResult.OK)
                {
                    // The range and the chosen colour are passed to
                    // m_ColorIntervalList.AddInterval; 'from' then takes the old 'to', so the next
                    // interval continues where this one ended, e.g. after adding 0–10 both boxes
                    // read 10.
                    var tempColorObject = new ColorIntervalObjectHeight((Int32)nudIntervalFrom.Value, (Int32)nudIntervalTo.Value, colorDialog1.Color.ToArgb());
                    m_ColorIntervalList.AddInterval(tempColorObject);

                    pnlColorInterval.Refresh();
                    nudIntervalFrom.Value = nudIntervalTo.Value;

                    InputChanged();
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the btnColorDelete control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnColorDelete_Click(Object sender, EventArgs e)
        {
            if (nudIntervalFrom.Value >= nudIntervalTo.Value)
            {
                CommonFunctions.ShowMessageBox_Warning("Error - Interval values are incorrect. Try to keep 'from' value less than 'to' value.");
            }
            else
            {
                int from = (Int32)nudIntervalFrom.Value;
                int to = (Int32)nudIntervalTo.Value;
                // Deleting adds an interval over the range with Color.Empty's ARGB as its colour,
                // so that range is painted with no visible fill; 'to' is then set to 'from', e.g.
                // after deleting 20–30 both boxes read 20.
                ColorIntervalObjectHeight tempColorObject = new ColorIntervalObjectHeight(from, to, Color.Empty.ToArgb());
                m_ColorIntervalList.AddInterval(tempColorObject);

                pnlColorInterval.Refresh();
                nudIntervalTo.Value = nudIntervalFrom.Value;

                InputChanged();
            }
        }

        /// <summary>
        /// Handles the Paint event of the pnlColorInterval control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.PaintEventArgs" /> instance containing the event data.</param>
        private void pnlColorInterval_Paint(object sender, PaintEventArgs e)
        {
            // Nothing is drawn for an empty list, and the top label keeps its previous text.
            List<ColorIntervalObjectHeight> colorList = m_ColorIntervalList.ColorIntervals;

            if (colorList == null || colorList.Count == 0)
                return;

            int bottomHeight = 0;
            int topHeight = 0;
            // The vertical scale is the Top of the list's last interval in absolute mode and 100
            // in relative mode.
            if (rbAbsolut.Checked)
                topHeight = colorList[colorList.Count - 1].Top;
            else
                topHeight = 100;

            try
            {
                Graphics g = e.Graphics;
                g.FillRectangle(Brushes.WhiteSmoke, pnlColorInterval.ClientRectangle);

                int panelWidth = pnlColorInterval.Width;
                int panelHeight = pnlColorInterval.Height;
                Rectangle rect;
                int rectTop;
                int rectLeft = 0;
                int rectHeight;
                int rectWith = panelWidth;
                int intervalHeight;
                SolidBrush colorBrush = new SolidBrush(Color.White);

                foreach (ColorIntervalObjectHeight tempColor in colorList)
                {
                    // Each interval becomes a full-width band whose top edge is panelHeight * (1 -
                    // Top / topHeight) and whose height is panelHeight * (Top - Bottom) /
                    // topHeight in integer arithmetic. With a 256-pixel panel, scale 100 and
                    // interval 20–50: top 256 * 0.5 = 128, height 256 * 30 / 100 = 76, so the band
                    // covers rows 128 to 203.
                    intervalHeight = tempColor.Top - tempColor.Bottom;
                    rectTop = (int)((double)panelHeight * (1 - (double)tempColor.Top / (double)topHeight));
                    rectHeight = panelHeight * intervalHeight / topHeight;
                    colorBrush.Color = Color.FromArgb(tempColor.ARGB_Color);
                    rect = new Rectangle(rectLeft, rectTop, rectWith, rectHeight);
                    g.FillRectangle(colorBrush, rect);
                }

                // The ground colour is a 5-pixel band along the bottom, drawn over the intervals
                // only when a ground colour is set and the tolerance text parses to more than 0.
                rectTop = panelHeight - 5;
                rectHeight = 5;
                if (btnGroundColor.BackColor != Color.Empty && float.Parse(cmbGroundTolerance.Text.Replace(",", "."), CultureInfo.InvariantCulture) > 0)
                {
                    colorBrush.Color = btnGroundColor.BackColor;
                    rect = new Rectangle(rectLeft, rectTop, rectWith, rectHeight);
                    g.FillRectangle(colorBrush, rect);
                }

                // The top label shows the absolute scale in metres, or 100% in relative mode.
                if (rbAbsolut.Checked)
                    lblObjectHeightMax.Text = m_ColorIntervalList.ColorIntervals[m_ColorIntervalList.ColorIntervals.Count - 1].Top.ToString() + " (m)";
                else if (rbRelativ.Checked)
                    lblObjectHeightMax.Text = "100%";
            }
            catch (Exception ex)
            {
                // A scale of 0 makes the integer height division throw, and a tolerance text that
                // float.Parse rejects also throws; both end here in an error box.
                CommonFunctions.ShowMessageBox_Error(ex.ToString(), GeneralClient.Application + "-" + MethodInfo.GetCurrentMethod().Name);
            }
        }
        #endregion TabColorStepp

        #region All

        /// <summary>
        /// Handles the CheckedChanged event of the chk control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void chk_CheckedChanged(Object sender, EventArgs e)
        {
            // Wired to the active-setting check box.
            InputChanged();
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cmb control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void cmb_SelectedIndexChanged(Object sender, EventArgs e)
        {
            // Wired to the pixel-size combo.
            InputChanged();
        }

        /// <summary>
        /// Handles the TextChanged event of the txt control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void txt_TextChanged(Object sender, EventArgs e)
        {
            InputChanged();
        }

        /// <summary>
        /// Handles the Validated event of the txt control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void txt_Validating(Object sender, EventArgs e)
        {
            // Wired to the Validated event of the name, creator and updater boxes.
            InputChanged();
        }

        /// <summary>
        /// Handles the ValueChanged event of the num control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void num_ValueChanged(Object sender, EventArgs e)
        {
            InputChanged();
        }

        /// <summary>
        /// Handles the Click event of the btnDelete control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnDelete_Click(Object sender, EventArgs e)
        {
            try
            {
                // Delete handles its own errors and refusals, so the dialog closes with OK even
                // when nothing was removed.
                Delete();
                DialogResult = DialogResult.OK;
                Close();
            }
            catch
            {
                CommonFunctions.ShowMessageBox_Error("Error when delete");
            }
        }

        /// <summary>
        /// Handles the Click event of the btnSave control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnSave_Click(Object sender, EventArgs e)
        {
            // Values are checked for format first, then for presence; either failure leaves the
            // form open with error marks.
            if (!CheckValidValues())
                return;

            // Kolla required
            if (!CheckRequiredFields())
                return;

            try
            {
                // SaveForm rethrows on failure, so the reset below runs only after a successful
                // save; the snapshot is then retaken so later edits are compared with the saved
                // values.
                SaveForm();
                m_isChanged = false;
                btnSave.Enabled = false;

                //User can continue to change data-> save original data again
                SetAsOriginalInput(m_controls);
            }
            catch
            {
                CommonFunctions.ShowMessageBox_Error("Error when saving");
            }
        }

        /// <summary>
        /// Handles the Click event of the btnOK control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnOK_Click(Object sender, EventArgs e)
        {
            if (!CheckValidValues())
                return;

            // Kolla required
            if (!CheckRequiredFields())
                return;

            try
            {
                // Same checks and save as the Save button, then closes with OK; a failed save
                // keeps the dialog open.
                SaveForm();
                m_isChanged = false;
                btnSave.Enabled = false;

                DialogResult = DialogResult.OK;
                Close();
            }
            catch
            {
                CommonFunctions.ShowMessageBox_Error("Error when saving");
            }
        }

        /// <summary>
        /// Handles the Click event of the btnNoDataColor control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnNoDataColor_Click(Object sender, EventArgs e)
        {
            // The picked colour becomes the button's background, which SaveForm stores as ARGB in
            // colour-step mode.
            colorDialog1.AllowFullOpen = true;

            if (colorDialog1.ShowDialog(Owner) == DialogResult.OK)
            {
                btnNoDataColor.BackColor = colorDialog1.Color;
                InputChanged();
            }
        }

        /// <summary>
        /// Handles the Click event of the btnGroundColor control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnGroundColor_Click(Object sender, EventArgs e)
        {
            // The picked ground colour is also what pnlColorInterval_Paint uses for its bottom
            // band.
            colorDialog1.AllowFullOpen = true;

            if (colorDialog1.ShowDialog(Owner) == DialogResult.OK)
            {
                btnGroundColor.BackColor = colorDialog1.Color;
                InputChanged();
            }
        }

        /// <summary>
        /// Handles the MouseMove event of the pnlColorInterval control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
        private void pnlColorInterval_MouseMove(object sender, MouseEventArgs e)
        {
            // Recomputed only when the vertical position changes, since the value depends on y
            // alone.
            if (m_panelYPos == e.Y)
                return;
            m_panelYPos = e.Y;

            List<ColorIntervalObjectHeight> colorList = m_ColorIntervalList.ColorIntervals;

            if (colorList == null || colorList.Count == 0)
                return;

            int topHeight = 0;
            if (rbAbsolut.Checked)
                topHeight = colorList[colorList.Count - 1].Top;
            else
                topHeight = 100;

            // Height under the cursor, on the same scale as the paint handler, truncated to int:
            // in relative mode at y = 64 on a 256-pixel panel, 100 * (1 - 64 / 256) = 75; in
            // absolute mode with a last top of 40 at y = 128, 40 * 0.5 = 20.
            m_panelHeightMousePos = (int)((double)topHeight * (1 - (double)e.Y / (double)pnlColorInterval.Height));
            toolTip1.SetToolTip(pnlColorInterval, m_panelHeightPosTooltipText + " " + m_panelHeightMousePos);
        }
        #endregion All

     

        #endregion ImeventHandlers
    }
}
