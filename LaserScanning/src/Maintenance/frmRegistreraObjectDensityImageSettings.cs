/*
 * Edits one object-density image setting kept in an XML settings list. The setting holds general
 * metadata, a pixel size and filter area, an optional height filter, and either a grey-value curve
 * y = A*x² + B*x + C or a list of density colour intervals; which of the last two applies depends
 * on the selected inner tab. The constructor localizes texts, binds the combo boxes, loads the
 * entry chosen by id (-1 new, 0 built-in default shown read-only, any other value a stored Id) and
 * records each control's value as a baseline, which InputChanged compares against to enable Save.
 * Save and OK validate the input, copy the fields into a settings object and hand it to
 * SaveSettings. SaveSettings merges it into the list freshly read from XML, assigning an Id, a
 * unique name and clearing the active flag of the previously active entry, then writes the list
 * back; afterwards the form reloads the saved entry. Two panels paint the grey curve and the
 * colour intervals from the current input.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Configuration;
using System.IO;
using System.Xml;




namespace LaserScanning.Maintenance
{
    using Point = System.Drawing.Point;
    public partial class frmRegistreraObjectDensityImageSettings : Form
    {
        //Properties
        private int m_Id;
        /// <summary>
        /// Name as loaded by LoadFormData; SaveSettings enforces a unique name only when the
        /// current name differs from this, so re-saving an entry under its own name never renames
        /// it.
        /// </summary>
        private string m_originalName = "";
        /// <summary>
        /// Set by InputChanged when a tracked control differs from its baseline, and cleared by the
        /// Save and OK handlers after a successful save.
        /// </summary>
        private bool m_isChanged = false;
        /// <summary>
        /// True while LoadValueData or LoadFormData fill controls, so the change events those
        /// assignments raise return early from InputChanged instead of enabling Save.
        /// </summary>
        private bool m_isLoading = false;
        /// <summary>
        /// Localized title without any suffix; for a new entry LoadFormData appends " - " and the
        /// NEW text to it.
        /// </summary>
        private string m_originalText;
        /// <summary>
        /// Every control on the form, flattened once by GetAllControls; it drives the baseline, the
        /// change check and the read-only blocking of the default entry.
        /// </summary>
        private List<Control> m_controls = new List<Control>();
        /// <summary>
        /// Baseline string per control, written by SetAsOriginalInput. Controls with no entry, such
        /// as labels, panels or combo boxes without a selected value, are skipped by InputChanged.
        /// </summary>
        private Dictionary<Control, string> m_dictFormControls = new Dictionary<Control, string>();
        /// <summary>
        /// Density percentage under the mouse in the colour panel, computed on mouse move and shown
        /// in the panel's tooltip.
        /// </summary>
        private int m_panelDensityMousePos;
        /// <summary>
        /// Last mouse Y seen over the colour panel; a move with the same Y is ignored, so purely
        /// horizontal motion does not reset the tooltip. It starts at 0, so a first move at Y 0 is
        /// also ignored.
        /// </summary>
        private int m_panelYPos;
        /// <summary>
        /// Localized tooltip prefix; the density number is appended on each mouse move.
        /// </summary>
        private string m_panelDensityPosTooltipText;
        /// <summary>
        /// Working colour intervals: the add and delete buttons change it, pnlColorInterval_Paint
        /// draws it and SaveForm stores it. LoadFormData makes sure both it and its ColorIntervals
        /// list are non-null.
        /// </summary>
        private ColorIntervalListObjectDensity m_ColorIntervalList;
        /// <summary>
        /// Density axis runs 0..100 and grey axis 0..255, fixed in LoadValueData; only the two
        /// maxima feed the panel scales.
        /// </summary>
        private int m_maxObjectDensityValue;
        private int m_minObjectDensityValue;
        private int m_maxGreyValue;
        private int m_minGreyValue;
        /// <summary>
        /// Pixels per density unit on pnlLinear: with the designer's 256-pixel-wide panel, 256 /
        /// 100 = 2.56.
        /// </summary>
        private double m_GreyPanXScale;
        /// <summary>
        /// Pixels per grey level on pnlLinear: 256 / 255 ≈ 1.0039, so grey 255 reaches the full
        /// 256-pixel height.
        /// </summary>
        private double m_GreyPanYScale;

        //Konstruktor
        public frmRegistreraObjectDensityImageSettings(int id)
        {
            // Must run first, because every later step reads or writes the designer controls.
            InitializeComponent();
            // Set before LoadFormData, which chooses between new (-1), default (0) and a stored
            // entry by this value.
            this.m_Id = id;

            InitializeLanguage();
            // Runs before LoadFormData because the default entry is blocked through m_controls; an
            // empty list would leave that form editable.
            GetAllControls(this);
            LoadValueData();
            // Runs after LoadValueData so that selecting pixel size, filter area and graph type by
            // SelectedValue finds the bound data sources.
            LoadFormData();
            // Captured after loading, so the loaded values count as unchanged and Save stays off
            // until the user edits something.
            SetAsOriginalInput(m_controls);
            // Only InputChanged turns Save back on.
            btnSave.Enabled = false;
        }

        #region Constructor Stuff

        //Load Language
        private void InitializeLanguage()
        {
            // Each text is looked up by application, section, key and user language. The title is
            // also kept in m_originalText so LoadFormData can add a suffix to it later.
            m_originalText = this.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "frmRegistreraObjectDensityImageSettings", GeneralClient.UserLanguage);
            // Buttons and the general group read from the shared "Common" and "CommonSettings"
            // sections, while texts specific to this form use the form's Name as section.
            btnDelete.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnDelete", GeneralClient.UserLanguage);
            btnSave.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnSave", GeneralClient.UserLanguage);
            btnCancel.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnCancel", GeneralClient.UserLanguage);
            btnOK.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnOK", GeneralClient.UserLanguage);
            //Common
            grbCommon.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "grbCommon", GeneralClient.UserLanguage);
            chbActiveSetting.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "chbActiveSetting", GeneralClient.UserLanguage);
            lblCreatedWhen.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "lblCreatedWhen", GeneralClient.UserLanguage);
            lblVersion.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "lblVersion", GeneralClient.UserLanguage);
            lblUpdatedBy.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "lblUpdatedBy", GeneralClient.UserLanguage);
            lblUpdatedWhen.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "lblUpdatedWhen", GeneralClient.UserLanguage);
            lblCreatedBy.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "lblCreatedBy", GeneralClient.UserLanguage);
            lblName.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "lblName", GeneralClient.UserLanguage);
            //tabPageObjectDensitySettings - all control
            tabPageObjectDensitySettings.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "tabPageObjectDensitySettings", GeneralClient.UserLanguage);
            //Pixel Size
            grbPixelSize.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "grbPixelSize", GeneralClient.UserLanguage);
            lblPixelSize.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblPixelSize", GeneralClient.UserLanguage);
            //Filter area
            lblFilterArea.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblFilterArea", GeneralClient.UserLanguage);
            ckbActivateHeightFilter.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "ckbActivateHeightFilter", GeneralClient.UserLanguage);
            lblHeightFilterFrom.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblHeightFilterFrom", GeneralClient.UserLanguage);
            lblHeightFilterTo.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblHeightFilterTo", GeneralClient.UserLanguage);

            //Grey values - all control
            tabPageGreyValues.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "tabPageGreyValues", GeneralClient.UserLanguage);
            lblObjectDensityEq.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblObjectDensityEq", GeneralClient.UserLanguage);
            lblDefaultGraphs.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblDefaultGraphs", GeneralClient.UserLanguage);
            lblGreyValueOnNoValueData.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblGreyValueOnNoValueData", GeneralClient.UserLanguage);
            lblGreyValueMax.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblGreyValueMax", GeneralClient.UserLanguage);
            lblGreyValue.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblGreyValue", GeneralClient.UserLanguage);
            lblGreyValueMin.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblGreyValueMin", GeneralClient.UserLanguage);
            lblGreyValueObjectDensityMin.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblGreyValueObjectDensityMin", GeneralClient.UserLanguage);
            lblObjectDensity.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblObjectDensity", GeneralClient.UserLanguage);
            lblGreyValueObjectDensityMax.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblGreyValueObjectDensityMax", GeneralClient.UserLanguage);

            //Color step - all control
            tabPageColorStep.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "tabPageColorStep", GeneralClient.UserLanguage);
            grbColor.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "grbColor", GeneralClient.UserLanguage);
            lblAddOrDelete.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblAddOrDelete", GeneralClient.UserLanguage);
            lblDensityIntervalFrom.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblDensityIntervalFrom", GeneralClient.UserLanguage);
            lblDensityIntervalTo.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblDensityIntervalTo", GeneralClient.UserLanguage);
            lblNoDataColor.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblNoDataColor", GeneralClient.UserLanguage);
            lblDensity.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblDensity", GeneralClient.UserLanguage);

            // The add and delete colour buttons show only images, so the tooltips carry their
            // meaning.
            toolTip1.SetToolTip(btnColorAdd, GeneralClient.GetLedText(GeneralClient.Application, this.Name, "toolTip_btnColorAdd", GeneralClient.UserLanguage));
            toolTip1.SetToolTip(btnColorDelete, GeneralClient.GetLedText(GeneralClient.Application, this.Name, "toolTip_btnColorDelete", GeneralClient.UserLanguage));
            m_panelDensityPosTooltipText = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "m_panelDensityPosTooltipText", GeneralClient.UserLanguage);
        }

        //Load Value Data
        private void LoadValueData()
        {
            // Binding data sources can raise SelectedIndexChanged, so the loading flag keeps those
            // handlers from flagging changes.
            m_isLoading = true;
            m_maxObjectDensityValue = 100;
            m_minObjectDensityValue = 0;
            m_maxGreyValue = 255;
            m_minGreyValue = 0;
            // With the 256x256 designer panel these come to 2.56 px per density percent and about
            // 1.0039 px per grey level; changing the panel size changes the curve scaling.
            m_GreyPanXScale = (double)pnlLinear.Width / m_maxObjectDensityValue;
            m_GreyPanYScale = (double)pnlLinear.Height / m_maxGreyValue;


            //PixelSize
            Dictionary<string, float> pixelSizeMetres = new Dictionary<string, float>
            {
                {"0.5", 0.5f},
                {"1.0", 1f},
                {"2.0", 2f},
                {"3.0", 3f},
                {"4.0", 4f},
                {"5.0", 5f},
                {"10.0", 10f},
                {"25.0", 25f},
                {"50.0", 50f},
                {"100.0", 100f},
                {"500.0", 500f},
                {"1000.0", 1000f}
            };          
            // A BindingSource over a dictionary lists KeyValuePair items. Key is shown as text and
            // Value becomes SelectedValue as a boxed float, which SaveForm unboxes with a (float)
            // cast and LoadFormData matches against settings.PixelSize.
            cmbPixelSize.DataSource = new BindingSource(pixelSizeMetres, null);
            cmbPixelSize.DisplayMember = "Key";
            cmbPixelSize.ValueMember = "Value";

            // Filter areas are bound as ints, so SaveForm reads SelectedValue back with an (int)
            // cast.
            Dictionary<string, int> filterArea = new Dictionary<string, int>
            {
                {"9", 9},
                {"25", 25},
                {"100", 100},
                {"225", 225},
                {"400", 400},
                {"900", 900},
                {"2500", 2500}
            };
            cmbFilterArea.DataSource = new BindingSource(filterArea,null);
            cmbFilterArea.DisplayMember = "Key";
            cmbFilterArea.ValueMember = "Value";

            //Combo box - Default graphs
            string ownSettingsText = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "cmbDefaultGraphs_Own", GeneralClient.UserLanguage);
            // Localized names of the four curve choices become the dictionary keys below.
            string linearText = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "cmbDefaultGraphs_Linear", GeneralClient.UserLanguage);
            string quadricNegText = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "cmbDefaultGraphs_QuadricNeg", GeneralClient.UserLanguage);
            string quadricPosText = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "cmbDefaultGraphs_QuadricPos", GeneralClient.UserLanguage);

            // Keys are the localized texts, so two identical translations would make this
            // initializer throw ArgumentException. cmbDefaultGraphs_SelectedIndexChanged relies on
            // indices 0..3 matching the order of these four entries.
            Dictionary<string, CommonEnums.Linear_Equation_Type> defaultGraphs = new Dictionary<string, CommonEnums.Linear_Equation_Type> 
            {
                {ownSettingsText,   CommonEnums.Linear_Equation_Type.OWN_SETTINGS},
                {linearText,        CommonEnums.Linear_Equation_Type.NORMAL_LINEAR},
                {quadricNegText,    CommonEnums.Linear_Equation_Type.QUADRATIC_NEG},
                {quadricPosText,    CommonEnums.Linear_Equation_Type.QUADRATIC_POS}
            };           
            // Replaces the designer's fixed item list with the localized entries and their enum
            // values.
            cmbDefaultGraphs.DataSource = new BindingSource(defaultGraphs, null);
            cmbDefaultGraphs.DisplayMember = "Key";
            cmbDefaultGraphs.ValueMember = "Value";

            //Grey value ekvation
            lblObjectDensityMax.Text = "100%";
            // Top and bottom labels of the colour panel, which maps 100 to its top edge and 0 to
            // its bottom edge.
            lblObjectDensityMin.Text = "0%";

            // Cleared only after all bindings are done.
            m_isLoading = false;
        }
        #endregion

        #region Handle Xml & Data

        //Load Data from xml to all form control fields
        private void LoadFormData()
        {
            ObjectDensityImageSettings settings;
            // Blocks InputChanged while controls are filled; it is reset after the try/catch, so a
            // failed load also clears it.
            m_isLoading = true;
            try
            {
                // New entry: SetNewSetting fills the starting values. Created-by is editable
                // because a new entry records its creator, and updated-by is locked.
                if (m_Id == -1)
                {
                    // create new
                    settings = new ObjectDensityImageSettings();
                    settings.SetNewSetting();
                    this.Text = m_originalText + " - " + GeneralClient.GetLedText(GeneralClient.Application, "INFO", "NEW", GeneralClient.UserLanguage);
                    
                    txbCreatedBy.ReadOnly = false;
                    txbUpdatedBy.ReadOnly = true;
                }
                else if (m_Id == 0)
                {
                    //Read - Default
                    settings = new ObjectDensityImageSettings();
                    // Default entry: built in code rather than read from XML, and the title is
                    // replaced as a whole. Both name fields are locked.
                    settings.SetDefaultSetting();
                    this.Text = GeneralClient.GetLedText(GeneralClient.Application, "INFO", "DEFAULT", GeneralClient.UserLanguage);
                    
                    txbCreatedBy.ReadOnly = true;
                    txbUpdatedBy.ReadOnly = true;
                }
                else
                {
                    // get real
                    // Read from XmlData
                    Settings_XmlAccess accessor = new Settings_XmlAccess();
                    // Stored entry: the whole list is read and searched by Id. An unknown Id
                    // throws into the catch below, which shows the error and leaves the remaining
                    // fields as LoadValueData left them.
                    List<ObjectDensityImageSettings> list = accessor.GetSettings<List<ObjectDensityImageSettings>>(GeneralClient.XmlFileType.Image_ObjectDensity);
                    settings = list.Find(o => o.Id == m_Id);
                    if (list.Count == 0 || settings == null) throw new Exception("No settings with Id = " + m_Id);
                    // Title becomes the localized EDIT text plus the stored name.
                    this.Text = GeneralClient.GetLedText(GeneralClient.Application, "INFO", "EDIT", GeneralClient.UserLanguage) + " - " + settings.Name;

                    txbCreatedBy.ReadOnly = true;
                    txbUpdatedBy.ReadOnly = false;
                }
                // Remembered so SaveSettings can tell whether the user renamed the entry.
                m_originalName = settings.Name;
                //Set Settings in form
                
                //Tab1 - Object Densitet Settings
                txbName.Text = settings.Name;
                chbActiveSetting.Checked =settings.ActiveSetting;
                txbVersion.Text = settings.Version;
                txbCreatedBy.Text = settings.CreatedBy;
                // Dates are shown in short date form only; SaveForm never reads these boxes back
                // and sets the times itself.
                txbCreatedWhen.Text = settings.CreatedWhen.ToShortDateString();
                txbUpdatedBy.Text = settings.UpdatedBy;
                txbUpdatedWhen.Text = settings.UpdatedWhen.ToShortDateString();
                // Matched against the float values bound in LoadValueData.
                cmbPixelSize.SelectedValue = settings.PixelSize;


                //Height filter seetings
                cmbFilterArea.SelectedValue = settings.FilterArea;
                ckbActivateHeightFilter.Checked = settings.ActivateHeightFilter;
                // A NumericUpDown throws ArgumentOutOfRangeException for a value outside
                // Minimum..Maximum (the designer leaves the defaults 0..100 here). That lands in
                // the catch and skips every field after it.
                nudHeightFilterFrom.Value = settings.HeightFilterFrom;
                nudHeightFilterTo.Value = settings.HeightFilterTo;
                //Settings -- Grey value/Color step
                if (settings.LinearSteppType == CommonEnums.Linear_Stepp_Type.LINEAR)
                {
                    // The inner tab is the mode switch: grey curve for LINEAR, colour steps for
                    // STEPP. SaveForm derives the mode back from the selected tab, and any other
                    // value leaves the tab as it is.
                    tabCtr2.SelectTab(tabPageGreyValues);
                }
                else if (settings.LinearSteppType == CommonEnums.Linear_Stepp_Type.STEPP)
                {
                    tabCtr2.SelectTab(tabPageColorStep);
                }
                // Set before the coefficients because selecting a preset fires
                // cmbDefaultGraphs_SelectedIndexChanged, which overwrites txbA–txbC; the stored
                // coefficients written next take precedence.
                cmbDefaultGraphs.SelectedValue = settings.LinearEquationType;
                // ToString uses the current culture, so a decimal comma can appear; SaveForm and
                // the curve painting replace it before parsing.
                txbA.Text = settings.QuadricCofficient.ToString();
                txbB.Text = settings.LinearCofficient.ToString();
                txbC.Text = settings.ConstantTerm.ToString();

                //Set Colors, Values
                if (settings.GetColorIntervalList != null)
                    m_ColorIntervalList = settings.GetColorIntervalList;
                else
                    m_ColorIntervalList = new ColorIntervalListObjectDensity();
                // A stored list may come back without its inner list, so an empty one is created
                // so that painting and AddInterval have something to work on.
                if (m_ColorIntervalList.ColorIntervals == null)
                    m_ColorIntervalList.ColorIntervals = new List<ColorIntervalObjectDensity>();

                //Set Color values
                nudNoDataGreyValue.Value = settings.NoDataValue;
                // The NoData colour is kept as an ARGB int and shown as the button's background,
                // which is where SaveForm reads it back.
                btnNoDataColor.BackColor = Color.FromArgb(settings.ARGB_NoDataColor);

                //Block form if Default
                if (m_Id == 0)
                {
                    // The default entry is blocked by disabling every input and button in
                    // m_controls, Cancel included, so Cancel is re-enabled to let the user close
                    // the dialog.
                    if (m_controls != null)
                    {
                        SetControlsToReadOnly(m_controls);
                        btnCancel.Enabled = true;
                    }
                }
            }
            catch (Exception e)
            {
                // Load errors are only reported; the form stays open with whatever was filled in.
                CommonFunctions.ShowMessageBox_Error(e.ToString(), GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);
            }
            // Outside the try so it runs even after a failed load.
            m_isLoading = false;
        }

        //Save Form
        private void SaveForm()
        {
            ObjectDensityImageSettings settings;
            try
            {
                // Wait cursor while reading and writing XML; the finally block restores it on
                // every path.
                this.Cursor = Cursors.WaitCursor;
                //Create a new setting or use the previously selected setting
                if (m_Id == -1)
                {
                    // New entries start from a fresh object. Any other id reloads the stored
                    // entry, so its Id and any properties this form does not set keep their stored
                    // values.
                    settings = new ObjectDensityImageSettings();
                }
                else
                {
                    Settings_XmlAccess accessor = new Settings_XmlAccess();
                    List<ObjectDensityImageSettings> list = accessor.GetSettings<List<ObjectDensityImageSettings>>(GeneralClient.XmlFileType.Image_ObjectDensity);
                    settings = list.Find(o => o.Id == m_Id);
                }

                settings.Name = txbName.Text;
                settings.ActiveSetting = chbActiveSetting.Checked;
                // A new entry records its creator as the updater too, with the same moment; an
                // edit touches only the updated fields.
                if (m_Id == -1)
                {
                    settings.CreatedBy = txbCreatedBy.Text;
                    settings.CreatedWhen = DateTime.Now;
                    settings.UpdatedBy = txbCreatedBy.Text;
                    settings.UpdatedWhen = DateTime.Now;
                }
                else
                {
                    settings.UpdatedBy = txbUpdatedBy.Text;
                    settings.UpdatedWhen = DateTime.Now;
                }
                settings.Version = txbVersion.Text;
                // CheckRequiredFields has already ensured a selection, so SelectedValue is the
                // boxed float bound in LoadValueData.
                settings.PixelSize = (float)cmbPixelSize.SelectedValue;
                settings.FilterArea = (int)cmbFilterArea.SelectedValue;
                settings.ActivateHeightFilter = ckbActivateHeightFilter.Checked;
                settings.HeightFilterFrom = (int)nudHeightFilterFrom.Value;
                settings.HeightFilterTo = (int)nudHeightFilterTo.Value;

                // Whichever inner tab is showing at save time decides whether the grey curve or
                // the colour steps apply.
                if (tabCtr2.SelectedTab == tabPageColorStep)
                {
                    settings.LinearSteppType = CommonEnums.Linear_Stepp_Type.STEPP;
                }
                else
                {
                    settings.LinearSteppType = CommonEnums.Linear_Stepp_Type.LINEAR;
                }
                
                // Unboxes the enum value bound in LoadValueData.
                settings.LinearEquationType = (CommonEnums.Linear_Equation_Type)cmbDefaultGraphs.SelectedValue;
                // Commas become points before invariant parsing, so "2,55" and "2.55" both give
                // 2.55. The coefficients are parsed whichever tab is selected, so these boxes must
                // hold numbers even in colour-step mode; otherwise a FormatException reaches the
                // catch below.
                settings.QuadricCofficient = Double.Parse(txbA.Text.Replace(",", "."), CultureInfo.InvariantCulture);
                settings.LinearCofficient = Double.Parse(txbB.Text.Replace(",", "."), CultureInfo.InvariantCulture);
                settings.ConstantTerm = Double.Parse(txbC.Text.Replace(",", "."), CultureInfo.InvariantCulture);
                // The same list object the colour buttons have been editing.
                settings.GetColorIntervalList = m_ColorIntervalList;
                settings.NoDataValue = (int)nudNoDataGreyValue.Value;
                settings.ARGB_NoDataColor = btnNoDataColor.BackColor.ToArgb();

                // SaveSettings may rename the entry and assigns an Id to a new one, so its
                // returned object supplies the Id the form continues with.
                settings = SaveSettings(settings);
                m_Id = settings.Id;

                // Reloading turns a new entry into an edited one (EDIT title, creator locked) and
                // shows any name SaveSettings assigned.
                LoadFormData();
            }
            catch (Exception e)
            {
                // Rethrown so the Save and OK handlers skip their post-save steps.
                CommonFunctions.ShowMessageBox_Error(e.ToString(), GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        //Save settings
        private ObjectDensityImageSettings SaveSettings(ObjectDensityImageSettings settings)
        {
            // Always works on a freshly read list, so entries saved elsewhere since the form
            // opened are kept.
            Settings_XmlAccess accessor = new Settings_XmlAccess();
            List<ObjectDensityImageSettings> settingsList;
            try
            {
                try
                {
                    // A read failure is tolerated only when the file exists and has length 0,
                    // which counts as an empty list. Any other failure, including a missing file,
                    // for which FileInfo.Length throws, goes to the outer catch.
                    settingsList = accessor.GetSettings<List<ObjectDensityImageSettings>>(GeneralClient.XmlFileType.Image_ObjectDensity);
                }
                catch
                {
                    //An empty file holds no settings yet
                    if (new FileInfo(GeneralClient.GetXmlFileNamePath(GeneralClient.XmlFileType.Image_ObjectDensity)).Length == 0)
                        settingsList = new List<ObjectDensityImageSettings>();
                    else
                    {
                        throw;
                    }
                }

                //Add to list of old ids
                List<int> idList = settingsList.Select(o => o.Id).ToList();
                // Names of the stored entries, used for the uniqueness check.
                List<string> nameList = settingsList.Select(o => o.Name).ToList();

                //See if name was changed
                if (m_originalName != settings.Name)
                {
                    // The name is replaced when it clashes with a stored name or equals the
                    // reserved "DEFAULT". The check runs only for a changed name, so an entry's
                    // own stored copy never counts as a clash.
                    if (!CommonFunctions.IsUniqueName(nameList, settings.Name) || (settings.Name == "DEFAULT"))
                    {
                        string oldName = settings.Name;
                        settings.Name = CommonFunctions.GetUniqueName(nameList, settings.Name);
                        
                        // The user is told both the old and the new name so the rename is not
                        // silent.
                        CommonFunctions.ShowMessageBox_Warning("O-Laser dedicated a new unique value for the 'name' properties. " + Environment.NewLine
                            + "Old name: " + oldName + " -> New name: " + settings.Name
                            , GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);
                    }
                }

                //Deactivate old settings if this setting is selected as active
                if (settings.ActiveSetting)
                {
                    // Only the first active entry found is switched off. If that entry is the one
                    // being edited, the replacement below puts the edited object back in its
                    // place, so it stays active.
                    int index = settingsList.FindIndex(o => o.ActiveSetting == true);
                    if(index>=0)
                    {
                        settingsList[index].ActiveSetting = false;
                    }
                }

                //Create IDs for the added row
                if (m_Id == -1 || m_Id == 0)
                {   
                    // New Id is the largest stored Id plus one, e.g. stored Ids 1, 2, 5 give 6.
                    // Saving the default entry (Id 0) therefore creates a new entry rather than
                    // overwriting anything.
                    int newId = CommonFunctions.GetMaxId(idList) + 1;
                    settings.Id = newId;
                }

                // save
                if (m_Id == -1 || m_Id == 0) //Create a new Setting from form
                    settingsList.Add(settings);
                else //edit Setting from form
                    settingsList[settingsList.FindIndex(o => o.Id == m_Id)] = settings;

                // The whole list is written back in one call.
                accessor.SaveSettings<List<ObjectDensityImageSettings>>(settingsList, GeneralClient.XmlFileType.Image_ObjectDensity);
            }
            catch
            {
                // Shows a generic message and rethrows so SaveForm reports the details and stops.
                CommonFunctions.ShowMessageBox_Error("Error when saving settings", GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);
                throw;
            }

            return settings;
        }

        //Delete
        private void Delete()
        {
            Settings_XmlAccess accessor = new Settings_XmlAccess();
            List<ObjectDensityImageSettings> list;
            ObjectDensityImageSettings settings;
            bool ok;

            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The built-in default and an unsaved new entry cannot be deleted; the early
                // returns still pass through finally, which restores the cursor.
                if(m_Id == 0)
                {
                    CommonFunctions.ShowMessageBox_Error("Delete default settings is not allowed");
                    return;
                }
                if (m_Id == -1)
                {
                    CommonFunctions.ShowMessageBox_Error("Delete new settings is not possible");
                    return;
                }

                // Reads the list again and removes the object found for this Id.
                list = accessor.GetSettings<List<ObjectDensityImageSettings>>(GeneralClient.XmlFileType.Image_ObjectDensity);
                settings = list.Find(o => o.Id == m_Id);
                ok = list.Remove(settings);

                if (ok)
                {
                    // Written back only when something was removed.
                    accessor.SaveSettings<List<ObjectDensityImageSettings>>(list, GeneralClient.XmlFileType.Image_ObjectDensity);

                    // After deletion the form switches to new-entry mode with fresh values.
                    m_Id = -1;
                    LoadFormData();
                }
                else
                {
                    CommonFunctions.ShowMessageBox_Error("Error when deleting: " + settings.Name);
                }
            }
            catch (Exception ee)
            {
                // Errors are reported here and not rethrown, so btnDelete_Click goes on to close
                // the dialog in every case.
                CommonFunctions.ShowMessageBox_Error(ee.ToString());
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        //Check if there has been an change
        /// <summary>
        /// Set m_isChanged true if there is any change to save
        /// </summary>
        private void InputChanged()
        {
            // Events raised while controls are being filled must not count as user changes.
            if (m_isLoading)//window is getting loaded
            {
                return;
            }
            // Recomputed from scratch on each call; the first control whose text differs from its
            // baseline ends the loop.
            m_isChanged = false;
            String valueOut;
            foreach (Control ctr in m_controls)
            {
                if (m_dictFormControls.TryGetValue(ctr, out valueOut))
                {
                    // Compares the control's Text with the stored baseline string.
                    if (ctr.Text != valueOut)
                    {
                        m_isChanged = true;
                        break;
                    }
                }
            }

            // This method only ever enables Save; it is disabled again only by the Save and OK
            // handlers.
            if (m_isChanged)
            {
                btnSave.Enabled = true;
            }
        }

        #endregion

        #region Check and set controls
        //get all controls recursively
        private void GetAllControls(Control container)
        {
            // Depth-first: each child's descendants are added before the child itself, and the
            // starting container is not added.
            foreach (Control c in container.Controls)
            {
                GetAllControls(c);
                m_controls.Add(c);
            }
        }

        //set all controls to read only
        private void SetControlsToReadOnly(List<Control> controls)
        {
            // Controls are disabled rather than set read-only, and labels and panels are left
            // alone. RadioButton and CheckBox are separate classes, so each control matches at
            // most one of these tests.
            foreach (Control c in controls)
            {
                if (c is RadioButton)
                    ((RadioButton)c).Enabled = false;
                if (c is CheckBox)
                    ((CheckBox)c).Enabled = false;
                if (c is ComboBox)
                    ((ComboBox)c).Enabled = false;
                if (c is TextBox)
                    ((TextBox)c).Enabled = false;
                if (c is NumericUpDown)
                    ((NumericUpDown)c).Enabled = false;
                if (c is Button)
                    ((Button)c).Enabled = false;
            }
        }

        //set current controls values to mark its original value
        private void SetAsOriginalInput(List<Control> controls)
        {
            //clear dictionary first
            m_dictFormControls.Clear();

            // Stores each control's current value as a string. Dictionary.Add needs every control
            // only once, which holds because the dictionary is cleared first and m_controls lists
            // each control once.
            foreach (Control c in controls)
            {
                if (c is RadioButton)
                    m_dictFormControls.Add(c, ((RadioButton)c).Checked.ToString());
                if (c is CheckBox)
                    m_dictFormControls.Add(c, ((CheckBox)c).Checked.ToString());
                if (c is ComboBox)
                {
                    // A combo box without a selected value gets no baseline and is skipped by
                    // InputChanged.
                    if (((ComboBox)c).SelectedValue != null)
                        m_dictFormControls.Add(c, ((ComboBox)c).SelectedValue.ToString());
                }
                if (c is TextBox)
                    m_dictFormControls.Add(c, c.Text);
                if (c is NumericUpDown)
                    m_dictFormControls.Add(c, ((NumericUpDown)c).Value.ToString());
            }
        }

        //check that the user has inputted the correct values in the form contol fields
        private bool CheckValidValues()
        {
            // Stops at the first invalid field, so each call sets at most one error icon, and
            // icons are cleared only for the fields it reaches.
            bool ok = true;
            string errorTxt = GeneralClient.GetLedText(GeneralClient.Application, "Error", "WrongValue", GeneralClient.UserLanguage); ;

            //Pixel Size
            errorProvider1.SetError(cmbPixelSize, "");
            // A NaN result from the conversion counts as a value that is not a number.
            float cmbPixelSizeTry = CommonFunctions.ConvertToFloat(cmbPixelSize.Text);
            if (Single.IsNaN(cmbPixelSizeTry))
            {
                errorProvider1.SetError(cmbPixelSize, errorTxt);
                return false;
            }
            errorProvider1.SetError(cmbFilterArea, "");
            // The filter area is typed text, so it must be a whole number.
            if(!CommonFunctions.isInteger(cmbFilterArea.Text))
            {
                errorProvider1.SetError(cmbFilterArea, errorTxt);
                return false;
            }

            //Height filter
            if (ckbActivateHeightFilter.Checked)
            {
                errorProvider1.SetError(nudHeightFilterFrom, "");
                // From must be at least 0 and strictly below To; e.g. From 10 and To 10 fails
                // here, on the From box.
                if ((int)nudHeightFilterFrom.Value < 0 || ((int)nudHeightFilterFrom.Value >= (int)nudHeightFilterTo.Value))
                {
                    errorProvider1.SetError(nudHeightFilterFrom, errorTxt);
                    return false;
                }
                errorProvider1.SetError(nudHeightFilterTo, "");
                // To must be positive and above From.
                if ((int)nudHeightFilterTo.Value <= 0 || ((int)nudHeightFilterTo.Value <= (int)nudHeightFilterFrom.Value))
                {
                    errorProvider1.SetError(nudHeightFilterTo, errorTxt);
                    return false;
                }
            }

            //Linear Eq.
            if (tabCtr2.SelectedTab == tabPageGreyValues)
            {
                // Coefficients are checked only when the grey-curve tab is selected.
                errorProvider1.SetError(txbA, "");
                Double txbATry = CommonFunctions.ConvertToDouble(txbA.Text);
                if (Double.IsNaN(txbATry))
                {
                    errorProvider1.SetError(txbA, errorTxt);
                    return false;
                }

                errorProvider1.SetError(txbB, "");
                txbATry = CommonFunctions.ConvertToDouble(txbB.Text);
                if (Double.IsNaN(txbATry))
                {
                    errorProvider1.SetError(txbB, errorTxt);
                    return false;
                }

                errorProvider1.SetError(txbC, "");
                txbATry = CommonFunctions.ConvertToDouble(txbC.Text);
                if (Double.IsNaN(txbATry))
                {
                    errorProvider1.SetError(txbC, errorTxt);
                    return false;
                }
            }

            // Reached only when every check above passed.
            return ok;
        }

        //check that the required fields does have values
        private bool CheckRequiredFields()
        {
            // Unlike CheckValidValues, every field is checked, so all missing fields get an error
            // icon in one pass.
            bool ok = true;
            string errorTxt = GeneralClient.GetLedText(GeneralClient.Application, "Error", "MissingValue", GeneralClient.UserLanguage);

            errorProvider1.SetError(txbName, "");
            // An empty name or creator blocks saving.
            if (txbName.Text == "")
            {
                errorProvider1.SetError(txbName, errorTxt);
                ok = false;
            }
            errorProvider1.SetError(txbCreatedBy, "");
            if (txbCreatedBy.Text == "")
            {
                errorProvider1.SetError(txbCreatedBy, errorTxt);
                ok = false;
            }

            errorProvider1.SetError(cmbPixelSize, "");
            // -1 means nothing is selected in the combo box.
            if (cmbPixelSize.SelectedIndex == -1)
            {
                errorProvider1.SetError(cmbPixelSize, errorTxt);
                ok = false;
            }

            errorProvider1.SetError(cmbFilterArea, "");
            if (cmbFilterArea.SelectedIndex == -1)
            {
                errorProvider1.SetError(cmbFilterArea, errorTxt);
                ok = false;
            }


            //Linear Eq.
            if (tabCtr2.SelectedTab == tabPageGreyValues)
            {
                // Empty coefficients are missing only in grey-curve mode.
                errorProvider1.SetError(txbA, "");
                if (txbA.Text == "")
                {
                    errorProvider1.SetError(txbA, errorTxt);
                    ok = false;
                }

                errorProvider1.SetError(txbB, "");
                if (txbB.Text == "")
                {
                    errorProvider1.SetError(txbB, errorTxt);
                    ok = false;
                }

                errorProvider1.SetError(txbC, "");
                if (txbC.Text == "")
                {
                    errorProvider1.SetError(txbC, errorTxt);
                    ok = false;
                }
            }

            return ok;
        }

        /// <summary>
        /// Either type gives both interval boxes range 0..100, step 1 and value 0; any other type
        /// leaves them untouched.
        /// </summary>
        private void SetNudIntervals(CommonEnums.Absolut_Relativ_Type absolutRelativType)
        {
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
                nudIntervalFrom.Maximum = 100;
                nudIntervalFrom.Increment = 1;
                nudIntervalFrom.Value = 0;

                nudIntervalTo.Minimum = 0;
                nudIntervalTo.Maximum = 100;
                nudIntervalTo.Increment = 1;
                nudIntervalTo.Value = 0;
            }
        }

        /// <summary>
        /// The coefficient boxes are editable only for the Own setting; the presets lock them.
        /// </summary>
        private void SetTextBoxToEnable(bool value)
        {
            //Own or other settings
            if (value == true)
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
        /// Current coefficient texts, packed for the numeric check in pnlLinear_Paint.
        /// </summary>
        private object[] getTextBoxExpresions()
        {
            return new object[] { txbA.Text, txbB.Text, txbC.Text };
        }
        #endregion

        #region Handle TextBoxes
        /// <summary>
        /// Colours the box pink when the text is not numeric but leaves e.Cancel unset, so focus
        /// can still move on; then the curve is redrawn and the change check runs.
        /// </summary>
        private void txbA_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!CommonFunctions.isNumeric(txbA.Text))
                txbA.BackColor = Color.LightPink;
            else
                txbA.BackColor = System.Drawing.SystemColors.Window;
            pnlLinear.Refresh();
            InputChanged();
        }
        /// <summary>
        /// Same handling as txbA, for the linear coefficient.
        /// </summary>
        private void txbB_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!CommonFunctions.isNumeric(txbB.Text))
                txbB.BackColor = Color.LightPink;
            else
                txbB.BackColor = System.Drawing.SystemColors.Window;
            pnlLinear.Refresh();
            InputChanged();
        }
        /// <summary>
        /// Same handling as txbA, for the constant term.
        /// </summary>
        private void txbC_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!CommonFunctions.isNumeric(txbC.Text))
                txbC.BackColor = Color.LightPink;
            else
                txbC.BackColor = System.Drawing.SystemColors.Window;
            pnlLinear.Refresh();
            InputChanged();
        }
        #endregion

        #region Events
        #region ComboBox
        /// <summary>
        /// Fills the coefficients for the chosen preset over the density range 0..100 and redraws
        /// the curve. It can also run while the load methods set the selection, in which case
        /// InputChanged returns early.
        /// </summary>
        private void cmbDefaultGraphs_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Calculate Coefficient B from Max and Min values (not usable for quadratic).
            double gX1 = 100;
            // Lower end of the density range; gX1 above is the upper end.
            double gX2 = 0;

            // Index 0 is Own settings, matching the dictionary order in LoadValueData.
            if (cmbDefaultGraphs.SelectedIndex == 0) //Own settings
            {
                // For a saved entry, its stored coefficients are restored only if it was saved as
                // Own settings; otherwise the boxes keep their current values. A new entry gets
                // empty boxes.
                if (m_Id != -1)
                {
                    Settings_XmlAccess accessor = new Settings_XmlAccess();
                    List<ObjectDensityImageSettings> settingsList = accessor.GetSettings<List<ObjectDensityImageSettings>>(GeneralClient.XmlFileType.Image_ObjectDensity);
                    ObjectDensityImageSettings settings = settingsList.Find(o => o.Id == m_Id);
                    if ((settings != null) && (settings.LinearEquationType == CommonEnums.Linear_Equation_Type.OWN_SETTINGS))
                    {
                        txbA.Text = String.Format("{0:0.#####}", settings.QuadricCofficient);
                        txbB.Text = String.Format("{0:0.#####}", settings.LinearCofficient);
                        txbC.Text = String.Format("{0:0.#####}", settings.ConstantTerm);
                    }
                }
                else
                {
                    txbA.Text = "";
                    txbB.Text = "";
                    txbC.Text = "";
                }
                // Own settings is the only choice that lets the user type coefficients.
                SetTextBoxToEnable(true);
            }
            if (cmbDefaultGraphs.SelectedIndex == 1) //Linear
            {
                txbA.Text = "0";
                // -255 / (100 - 0) = -2.55, so y = -2.55x + 255 runs from 255 at x = 0 to 0 at x =
                // 100.
                double N = -255 / (gX1 - gX2);
                txbB.Text = String.Format("{0:0.#####}", N);
                txbC.Text = "255";
                SetTextBoxToEnable(false);
            }
            else if (cmbDefaultGraphs.SelectedIndex == 2) //Quadratic neg
            {
                // A = -255 / 100² = -0.0255, B = 0, C = 255: y falls from 255 at x = 0 to 0 at x =
                // 100, slowly at first.
                txbA.Text = String.Format("{0:0.#####}", -(255 / Math.Pow(gX1 - gX2, 2)));
                txbB.Text = "0";
                txbC.Text = "255";
                SetTextBoxToEnable(false);
            }
            else if (cmbDefaultGraphs.SelectedIndex == 3) //Quadratic pos
            {
                // A = 0.0255, B = -5.1, C = 255: x = 0 gives 255, x = 50 gives 63.75 - 255 + 255 =
                // 63.75, and x = 100 gives 255 - 510 + 255 = 0.
                txbA.Text = String.Format("{0:0.#####}", (255 / Math.Pow(gX1 - gX2, 2)));
                txbB.Text = String.Format("{0:0.#####}", -(510 / (gX1 - gX2)));
                txbC.Text = "255";
                SetTextBoxToEnable(false);
            }
            // Refresh repaints the panel immediately so the preset curve appears at once.
            pnlLinear.Refresh();
            InputChanged();
        }
        #endregion

        #region Panel paint
        private void pnlLinear_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Redraws the whole panel on each paint: background, axes, then the curve when all
                // three coefficients are numeric.
                Graphics graphics = e.Graphics;
                //Set Background
                graphics.FillRectangle(Brushes.WhiteSmoke, pnlLinear.ClientRectangle);

                //Paint X and Y axis arrows
                Point yPositionOne = new Point(0, pnlLinear.ClientRectangle.Height - 1);
                // The x axis runs along the bottom row and the y axis up the left column to row 1;
                // the arrow end caps mark the positive ends.
                Point xPositionOne = new Point(pnlLinear.ClientRectangle.Width - 1, pnlLinear.ClientRectangle.Height - 1);
                Point yParallel = new Point(0, 1);
                Pen axisPen = new Pen(Color.Black, 1);
                axisPen.StartCap = LineCap.Flat;
                axisPen.EndCap = LineCap.ArrowAnchor;
                graphics.DrawLine(axisPen, yPositionOne, xPositionOne);
                graphics.DrawLine(axisPen, yPositionOne, yParallel);

                //Paint equation
                if (CommonFunctions.isNumeric(getTextBoxExpresions()))
                {
                    // Caps are reset so the curve segments have no arrowheads.
                    axisPen.StartCap = LineCap.Flat;
                    axisPen.EndCap = LineCap.Flat;
                    Point previousPos = new Point();
                    Point currentPos = new Point();

                    double pY = 0;
                    int x = 0;

                    // One sample per pixel column across the panel's width.
                    for (x = 0; x < pnlLinear.ClientRectangle.Width; x++)
                    {
                        // The shared helper gets the three coefficients, the pixel column and both
                        // scales, and returns through pY a height above the bottom row. The texts
                        // are parsed again for every column after the same comma-to-point
                        // replacement.
                        CommonFunctions.QuadricEquation(Double.Parse(txbA.Text.Replace(",", "."), CultureInfo.InvariantCulture),
                            Double.Parse(txbB.Text.Replace(",", "."), CultureInfo.InvariantCulture),
                            Double.Parse(txbC.Text.Replace(",", "."), CultureInfo.InvariantCulture), Convert.ToDouble(x),
                            m_GreyPanXScale, m_GreyPanYScale, ref pY);

                        if ((pY <= 255) || (pY >= 0))
                        {
                            // Flips the y axis so a larger pY is drawn higher.
                            currentPos.X = x;
                            currentPos.Y = pnlLinear.ClientRectangle.Height - 1 - (int)pY;
                            graphics.DrawLine(axisPen, previousPos, currentPos);

                            // Each segment joins the previous sample to the current one.
                            previousPos = currentPos;
                        }
                    }
                    axisPen.Dispose();
                }
            }
            catch (Exception eee)
            {
                // Paint errors are shown in a message box instead of escaping the paint event.
                CommonFunctions.ShowMessageBox_Error(eee.ToString(), GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);
            }
        }
        
        #endregion

        #region Button
        //Add Color
        private void btnColorAdd_Click(object sender, EventArgs e)
        {
            // An interval needs From strictly below To; e.g. 20 and 20 is rejected.
            if (nudIntervalFrom.Value >= nudIntervalTo.Value)
            {
                CommonFunctions.ShowMessageBox_Warning("Error - Interval values are incorrect. Try to keep 'from' value less than 'to' value.");
            }
            else
            {
                colorDialog1.AllowFullOpen = true;
                // The interval is added only when a colour is confirmed.
                if (colorDialog1.ShowDialog(this.Owner) == DialogResult.OK)
                {
                    // Bounds are truncated to whole percentages and the colour is stored as ARGB.
                    ColorIntervalObjectDensity ciNew = new ColorIntervalObjectDensity((int)nudIntervalFrom.Value, (int)nudIntervalTo.Value, colorDialog1.Color.ToArgb());
                    m_ColorIntervalList.AddInterval(ciNew);
                    // Redraws the colour panel; the line after it moves From up to To so the next
                    // interval can continue where this one ended.
                    pnlColorInterval.Refresh();

                    //Helper to set new values
                    nudIntervalFrom.Value = nudIntervalTo.Value;

                    // Reports the edit to the change check.
                    InputChanged();
                }
            }
        }

        //Delete Color
        private void btnColorDelete_Click(object sender, EventArgs e)
        {
            if (nudIntervalFrom.Value >= nudIntervalTo.Value)
            {
                CommonFunctions.ShowMessageBox_Warning("Error - Interval values are incorrect. Try to keep 'from' value less than 'to' value.");
            }
            else
            {
                // Removing a colour adds an interval with Color.Empty's ARGB, which is fully
                // transparent. Painted, it leaves the background or any interval drawn before it
                // visible; how it combines with overlapping intervals is left to AddInterval.
                int tempFIndex = (int)nudIntervalFrom.Value;
                int tempTIndex = (int)nudIntervalTo.Value;
                ColorIntervalObjectDensity ciNoColor;
                Color noColor = Color.Empty;
                ciNoColor = new ColorIntervalObjectDensity(tempFIndex, tempTIndex, noColor.ToArgb());
                m_ColorIntervalList.AddInterval(ciNoColor);
                pnlColorInterval.Refresh();
                // To drops back to From, so From and To are equal until the user picks a new
                // range.
                nudIntervalTo.Value = nudIntervalFrom.Value;

                InputChanged();
            }
        }
        #endregion

        #region colorInterval
        private void pnlColorInterval_Paint(object sender, PaintEventArgs e)
        {
            // With no intervals the method returns before filling the background, so only the
            // panel's own BackColor shows.
            List<ColorIntervalObjectDensity> cIList = m_ColorIntervalList.ColorIntervals;
            if (cIList == null || cIList.Count == 0) return;
            int minValue = 0;
            int maxValue = 100;
            try
            {
                Graphics graphics = e.Graphics;

                //Set Background
                graphics.FillRectangle(Brushes.WhiteSmoke, pnlColorInterval.ClientRectangle);

                // Uses the panel's outer size with a 0..100 density range mapped bottom to top.
                int pWidth = pnlColorInterval.Width;
                int pHeight = pnlColorInterval.Height;
                Rectangle recPos;
                int pY;
                int xStart = 0;
                int rectW = pWidth;
                int rectH;
                SolidBrush myBrushCol = new SolidBrush(Color.White);
                // Intervals are drawn in list order as full-width bands, so a later one covers an
                // earlier one where they overlap.
                foreach (ColorIntervalObjectDensity cI in cIList)
                {
                    // Band height in density units; e.g. an interval with Top 60 and Bottom 20
                    // gives 40.
                    rectH = (cI.Top - cI.Bottom); //Height
                    // Top edge in pixels, measured down from the panel's top: 256 * (1 - 60/100) =
                    // 102.4, truncated to 102.
                    pY = (int)(pHeight * (1 - (double)cI.Top / maxValue));
                    // Integer arithmetic: 256 * 40 / 100 = 102 pixels, so the band covers rows 102
                    // to 203.
                    int rH = ((pHeight * rectH) / maxValue);
                    // Reuses one brush, changing only its colour for each band.
                    myBrushCol.Color = Color.FromArgb(cI.ARGB_Color);
                    recPos = new Rectangle(xStart, pY, rectW, rH);
                    graphics.FillRectangle(myBrushCol, recPos);
                }
            }
            catch (Exception nn)
            {
                // Paint errors are shown instead of escaping the paint event.
                CommonFunctions.ShowMessageBox_Error(nn.ToString(), GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);
            }
        }
        #endregion
        #endregion

        #region Event

        #region Button
        //Delete
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Delete reports its own errors, so the dialog closes with OK even when nothing
                // was removed.
                Delete();
                DialogResult = DialogResult.OK;
                Close();
            }
            catch
            {
                CommonFunctions.ShowMessageBox_Error("Error when delete");
            }
        }

        //Save
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Format checks run first; required fields are checked only if the formats pass.
            if (!CheckValidValues())
                return;
            else if (!CheckRequiredFields())
                return;
            try
            {
                SaveForm();
                m_isChanged = false;
                btnSave.Enabled = false;
                // SaveForm has reloaded the saved entry, so the baseline is re-recorded from those
                // values.
                SetAsOriginalInput(m_controls);
            }
            catch
            {
                CommonFunctions.ShowMessageBox_Error("Error when saving");
            }
        }

        //OK - Save and quit
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Same validation order as btnSave_Click.
            if (!CheckValidValues())
                return;
            else if (!CheckRequiredFields())
                return;
            try
            {
                SaveForm();
                m_isChanged = false;
                btnSave.Enabled = false;
                // OK closes after SaveForm returns; a failed save is passed on, so the dialog stays
                // open.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch
            {
                CommonFunctions.ShowMessageBox_Error("Error when saving");
            }
        }
        #endregion

        #region Check box Focus
        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            // Check boxes report changes as soon as they are toggled.
            InputChanged();
        }
        #endregion

        #region Combo Boxes Focus
        private void cmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shared by the pixel size and filter area combo boxes.
            InputChanged();
        }
        #endregion

        #region Text Boxes Focus
        private void txt_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Set IsChanged for some input controls
        /// </summary>
        private void txt_Validated(object sender, EventArgs e)
        {
            // Shared by the name and user text boxes; it runs after focus leaves them.
            InputChanged();
        }

        /// <summary>
        /// Set IsChanged for some input controls
        /// </summary>
        private void num_ValueChanged(object sender, EventArgs e)
        {
            InputChanged();
        }
        #endregion

        #region NumericUpDown
        private void btnNoDataColor_Click(object sender, EventArgs e)
        {
            // The chosen NoData colour is kept only as the button's background until SaveForm
            // stores it.
            colorDialog1.AllowFullOpen=true;
            if (colorDialog1.ShowDialog(this.Owner) == DialogResult.OK)
            {
                btnNoDataColor.BackColor = colorDialog1.Color;
                InputChanged();
            }
        }
        #endregion

        //Check if Density color values got a new density Hover value
        private void pnlColorInterval_MouseMove(object sender, MouseEventArgs e)
        {
            // Skips work when only X changed.
            if (m_panelYPos == e.Y) //Do anything only if the position is different from previos
                return;


            m_panelYPos = e.Y;
            //Check if the panel contains a type that isnt "blank"
            List<ColorIntervalObjectDensity> cIList = m_ColorIntervalList.ColorIntervals;
            // Without intervals there is nothing to hover, and the tooltip keeps its previous
            // text.
            if (cIList == null || cIList.Count == 0) 
                return;

            //Max Density value
            int maxDensityValue = 100;

            //Calculate mouse position in Density Range
            m_panelDensityMousePos = (int)( maxDensityValue * (1- (double)e.Y / pnlColorInterval.Height)); //Used to set correct density input value when clicking

            // Y is converted to a density counted from the bottom: Y 64 on the 256-pixel panel
            // gives (int)(100 * (1 - 64/256)) = 75.
            toolTip1.SetToolTip(pnlColorInterval, m_panelDensityPosTooltipText + " " + m_panelDensityMousePos.ToString());
        }

        #region Height Filter
        private void ckbActivateHeightFilter_CheckedChanged(object sender, EventArgs e)
        {
            // The height boxes can be edited only while the filter is active; CheckValidValues
            // checks them only in that case too.
            if (ckbActivateHeightFilter.Checked)
            {
                nudHeightFilterFrom.Enabled = true;
                nudHeightFilterTo.Enabled = true;
            }
            else if (!ckbActivateHeightFilter.Checked)
            {
                nudHeightFilterFrom.Enabled = false;
                nudHeightFilterTo.Enabled = false;
            }
            InputChanged();
        }

        private void nudHeightFilterFrom_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The From box reports changes when focus leaves it.
            InputChanged();
        }
        private void nudHeightFilterTo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The To box reports changes when focus leaves it.
            InputChanged();
        }
        #endregion
        #endregion
    }
}
