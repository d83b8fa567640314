/*
 * Edits one intensity-image setting in a dialog. The setting holds a name, an active flag, audit
 * fields, a pixel size, the A, B and C coefficients of y = A·x² + B·x + C, and a no-data grey
 * value. The constructor id picks the mode: -1 builds a new setting, 0 shows the built-in default
 * read-only, and any other id loads that entry from the Image_Intensity XML list. Change tracking
 * compares control text with a snapshot taken after loading and after saving, and enables Save
 * when they differ. Save and OK validate first; then SaveForm copies the controls into a settings
 * object and SaveSettings rewrites the whole list. The panel paint handler plots the curve from
 * the three coefficient boxes.
 */
#region Imports
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Configuration;
using System.Reflection;
using System.IO;
using System.Data;
using System.Drawing;
#endregion

namespace LaserScanning.Maintenance
{
    using Point = System.Drawing.Point;
    /// <summary>
    /// Dialog for one IntensityImageSettings entry. OK and Delete set DialogResult.OK before
    /// closing, and the designer gives Cancel DialogResult.Cancel, so the caller can tell whether
    /// the stored list may have changed.
    /// </summary>
    public class frmRegistreraIntensityImageSettings : Form
    {
        #region Private variables

        /// <summary>
        /// -1 means a new unsaved setting, 0 the built-in default, and any other value the Id of a
        /// stored entry. SaveForm and Delete overwrite it, so later loads and saves act in the new
        /// mode.
        /// </summary>
        int m_Id;
        // Original form title
        string m_originalText;
        // Changed input
        bool m_isChanged = false;
        // Loading info
        bool m_isLoading = false;
        // List of all controls on form
        List<Control> m_controls = new List<Control>();
        // Store original input on controls on form
        Dictionary<Control, string> m_dictFormControls = new Dictionary<Control, string>();
        /// <summary>
        /// Refreshed by every LoadFormData, so after a save the name just written becomes the base
        /// that later renames are compared against.
        /// </summary>
        string m_originalName = "";         // Orginal name
        // from min brightness "0" (black)
        int m_maxIntensity;                 // Intensity
        // from max brightness "255" (white)
        int m_minIntensity;                 // Intensity
        /// <summary>
        /// Both scales are set once in LoadValueData from the designer panel size. They are passed
        /// with each pixel column to CommonFunctions.QuadricEquation when the curve is painted.
        /// </summary>
        double m_linearPanelXScale;         // Scale on linear panel x
        double m_linearPanelYScale;         // Scale on linear panel y

        #endregion

        #region Controls

        /// <summary>
        /// Owns errorProvider1 and toolTip1, which are created with it in InitializeComponent and
        /// released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabCtr;
        private System.Windows.Forms.TabPage tabPageIntensitySettings;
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
        private System.Windows.Forms.GroupBox grbPixelSize;
        private System.Windows.Forms.ComboBox cmbPixelSize;
        private System.Windows.Forms.Label lblPixelSize;
        private System.Windows.Forms.Panel pnlLinear;
        private System.Windows.Forms.Label lblGreyValueIntensityMax;
        private System.Windows.Forms.Label lblGreyValueIntensityMin;
        private System.Windows.Forms.Label lblGreyValueMin;
        private System.Windows.Forms.Label lblGreyValueOnNoValueData;
        private System.Windows.Forms.Label lblIntensity;
        private System.Windows.Forms.Label lblGreyValue;
        private System.Windows.Forms.ComboBox cmbDefaultGraphs;
        private System.Windows.Forms.Label lblIntensityEq;
        private System.Windows.Forms.Label lblDefaultGraphs;
        private System.Windows.Forms.Label lblEquationValue;
        private System.Windows.Forms.Label lblQuadricValue;
        private System.Windows.Forms.TextBox txbC;
        private System.Windows.Forms.Label lblLinearValue;
        private System.Windows.Forms.TextBox txbB;
        private System.Windows.Forms.TextBox txbA;
        private System.Windows.Forms.Label lblGreyValueMax;
        private System.Windows.Forms.TextBox txbNoDataValue;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.ToolTip toolTip1;

        #endregion

        /// <summary>
        /// Order matters: controls must be collected before loading so the default setting can be
        /// made read-only, and the baseline snapshot is taken only after data is loaded.
        /// </summary>
        public frmRegistreraIntensityImageSettings(int id)
        {
            // Must run first, since every later step reads or fills the designer controls and
            // InitializeLanguage uses the Name set here.
            InitializeComponent();

            m_Id = id;
            // Runs before loading so that LoadFormData can build the window title from
            // m_originalText.
            InitializeLanguage();
            // The control list must exist before LoadFormData, which passes it to
            // SetControlsToReadOnly for the default setting.
            GetAllControls(this);
            // Combo data sources are bound before LoadFormData assigns SelectedValue; without them
            // the stored pixel size and curve type would have no item to match.
            LoadValueData();
            LoadFormData();
            // Loaded values become the baseline, so opening the form alone never enables Save.
            SetAsOriginalInput(m_controls);
            // Set explicitly because InputChanged only ever turns Save on; apart from this line,
            // only a save turns it off again.
            btnSave.Enabled = false;
        }


        #region Load

        /// <summary>
        /// Replaces the designer's fixed Swedish texts with language-file texts looked up by
        /// application, section, key and user language. Shared buttons use the "Common" section,
        /// audit fields "CommonSettings", and form-specific labels this.Name.
        /// </summary>
        private void InitializeLanguage()
        {
            // The base title is kept so LoadFormData can append the new-setting suffix to it
            // without stacking suffixes on repeated loads.
            m_originalText = this.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "frmRegistreraIntensityImageSettings", GeneralClient.UserLanguage);
            btnDelete.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnDelete", GeneralClient.UserLanguage);
            btnSave.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnSave", GeneralClient.UserLanguage);
            btnCancel.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnCancel", GeneralClient.UserLanguage);
            btnOK.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnOK", GeneralClient.UserLanguage);

            grbCommon.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "grbCommon", GeneralClient.UserLanguage);
            chbActiveSetting.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "chbActiveSetting", GeneralClient.UserLanguage);
            lblCreatedWhen.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "lblCreatedWhen", GeneralClient.UserLanguage);
            lblVersion.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "lblVersion", GeneralClient.UserLanguage);
            lblUpdatedBy.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "lblUpdatedBy", GeneralClient.UserLanguage);
            lblUpdatedWhen.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "lblUpdatedWhen", GeneralClient.UserLanguage);
            lblCreatedBy.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "lblCreatedBy", GeneralClient.UserLanguage);
            lblName.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "lblName", GeneralClient.UserLanguage);

            tabPageIntensitySettings.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "tabPageIntensitySettings", GeneralClient.UserLanguage);
            grbPixelSize.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "grbPixelSize", GeneralClient.UserLanguage);
            lblPixelSize.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblPixelSize", GeneralClient.UserLanguage);

            tabPageGreyValues.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "tabPageGreyValues", GeneralClient.UserLanguage);
            lblIntensityEq.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblIntensityEq", GeneralClient.UserLanguage);
            lblDefaultGraphs.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblDefaultGraphs", GeneralClient.UserLanguage);
            lblGreyValueOnNoValueData.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblGreyValueOnNoValueData", GeneralClient.UserLanguage);
            lblGreyValueMax.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblGreyValueMax", GeneralClient.UserLanguage);
            lblGreyValue.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblGreyValue", GeneralClient.UserLanguage);
            lblGreyValueMin.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblGreyValueMin", GeneralClient.UserLanguage);
            lblGreyValueIntensityMin.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblGreyValueIntensityMin", GeneralClient.UserLanguage);
            lblIntensity.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblIntensity", GeneralClient.UserLanguage);
            lblGreyValueIntensityMax.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblGreyValueIntensityMax", GeneralClient.UserLanguage);
        }


        /// <summary>
        /// Binds both combo boxes to fixed lists and sets the axis scales for the graph panel. It
        /// must run before LoadFormData selects values in those combos.
        /// </summary>
        private void LoadValueData()
        {
            // Setting the combo data sources fires selection events; the flag keeps InputChanged
            // from reacting.
            m_isLoading = true;

            #region cmbPixelSize

            // Display text and stored float value for each pixel size; the saved PixelSize must
            // equal one of these values to be selected on load.
            Dictionary<string, float> dictCmbPixelSize = new Dictionary<string, float>()
            {
                {"0.5", 0.5f},
                {"1.0", 1},
                {"2.0", 2},
                {"3.0", 3},
                {"4.0", 4},
                {"5.0", 5},
                {"10.0", 10},
                {"25.0", 25},
                {"50.0", 50},
                {"100.0", 100},
                {"500.0", 500},
                {"1000.0", 1000}
            };
            // A BindingSource over a dictionary exposes KeyValuePair items, so DisplayMember "Key"
            // shows the text and ValueMember "Value" makes SelectedValue the boxed float that
            // SaveForm casts back.
            this.cmbPixelSize.DataSource = new BindingSource(dictCmbPixelSize, null);
            this.cmbPixelSize.DisplayMember = "Key";
            this.cmbPixelSize.ValueMember = "Value";

            #endregion

            #region cmbDefaultGraphs

            // The four texts come from the language file for the current user language, so the
            // visible curve names follow the same translation as the labels.
            string text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "cmbDefaultGraphs_Own", GeneralClient.UserLanguage);
            string liner = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "cmbDefaultGraphs_Linear", GeneralClient.UserLanguage);
            string negQadric = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "cmbDefaultGraphs_QuadricNeg", GeneralClient.UserLanguage);
            string posQuadric = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "cmbDefaultGraphs_QuadricPos", GeneralClient.UserLanguage);

            // Display text comes from the language file, so duplicate translations would throw on
            // adding the same key.
            Dictionary<string, CommonEnums.Linear_Equation_Type> dictCmbChartType = new Dictionary<string, CommonEnums.Linear_Equation_Type>()
            {
                {text, CommonEnums.Linear_Equation_Type.OWN_SETTINGS},
                {liner, CommonEnums.Linear_Equation_Type.NORMAL_LINEAR},
                {negQadric, CommonEnums.Linear_Equation_Type.QUADRATIC_NEG},
                {posQuadric, CommonEnums.Linear_Equation_Type.QUADRATIC_POS}
            };
            // SelectedValue becomes the Linear_Equation_Type value, which LoadFormData assigns and
            // SaveForm casts straight back to the enum.
            this.cmbDefaultGraphs.DataSource = new BindingSource(dictCmbChartType, null);
            this.cmbDefaultGraphs.DisplayMember = "Key";
            this.cmbDefaultGraphs.ValueMember = "Value";

            #endregion

            // The x axis spans intensity percent from 0 to 100, matching the "0" and "100%" labels
            // under the panel.
            m_maxIntensity = 100;
            m_minIntensity = 0;
            // Pixels per intensity percent on the x axis; with the designer's 256-pixel panel and
            // max 100 this is 2.56, so the right edge stands for 100%.
            m_linearPanelXScale = pnlLinear.Width / Convert.ToDouble(m_maxIntensity);
            // Pixels per grey level on the y axis; a 256-pixel-high panel gives 1.0, one row per
            // grey value 0..255.
            m_linearPanelYScale = pnlLinear.Height / 256.0;

            // Cleared at the end so that user-driven selection events afterwards reach
            // InputChanged again.
            m_isLoading = false;
        }

        /// <summary>
        /// Chooses the setting to show from m_Id, fills every control from it, and sets the title
        /// and which audit box can be typed in. Errors are shown in a message box and swallowed,
        /// leaving whatever fields were already filled.
        /// </summary>
        private void LoadFormData()
        {
            IntensityImageSettings settings;

            m_isLoading = true;
            try
            {
                #region Setting & Form Title
                // Get data
                if (m_Id == -1)
                {
                    // -1 Add New setting
                    settings = new IntensityImageSettings();
                    // The new object is filled through SetNewSetting before it is shown; nothing
                    // is written to the file until a save.
                    settings.SetNewSetting();
                    this.Text = m_originalText + " - " + GeneralClient.GetLedText(GeneralClient.Application, "INFO", "NEW", GeneralClient.UserLanguage);
                    // Created-by is only typed for a new setting; on edits the updater is typed
                    // instead.
                    txbCreatedBy.ReadOnly = false;
                    txbUpdatedBy.ReadOnly = true;

                }
                else if (m_Id == 0)
                {
                    // 0 Default setting
                    settings = new IntensityImageSettings();
                    // The default is built in memory and never read from the settings file, so it
                    // shows even when the file has no entries.
                    settings.SetDefaultSetting();
                    this.Text = GeneralClient.GetLedText(GeneralClient.Application, "INFO", "DEFAULT", GeneralClient.UserLanguage);
                    txbCreatedBy.ReadOnly = true;
                    txbUpdatedBy.ReadOnly = true;
                }
                else
                {
                    // Get from settings file
                    Settings_XmlAccess xmlConfigAccess = new Settings_XmlAccess();
                    // The file is re-read on each load, so the form always shows what is stored at
                    // that moment rather than a cached copy.
                    List<IntensityImageSettings> currentSettingsList = xmlConfigAccess.GetSettings<List<IntensityImageSettings>>(GeneralClient.XmlFileType.Image_Intensity);
                    // A list with no matching Id throws here and the form is left with blank
                    // fields after the error message.
                    settings = currentSettingsList.Find(O => O.Id == m_Id);
                    // Either case leaves settings unusable, so control jumps to the catch and no
                    // field below is filled.
                    if (currentSettingsList.Count == 0 || settings == null)
                        throw new Exception("No settings with Id = " + m_Id);
                    // An edit title carries the stored name, which refreshes after each save
                    // because SaveForm calls LoadFormData again.
                    this.Text = GeneralClient.GetLedText(GeneralClient.Application, "INFO", "EDIT", GeneralClient.UserLanguage) + " - " + settings.Name;
                    txbCreatedBy.ReadOnly = true;
                    txbUpdatedBy.ReadOnly = false;
                }
                #endregion Setting & Form Title

                #region Load form data
                // Original name - Need to change name again if changed
                m_originalName = settings.Name;

                txbName.Text = settings.Name;
                chbActiveSetting.Checked = settings.ActiveSetting;
                txbVersion.Text = settings.Version;
                txbCreatedBy.Text = settings.CreatedBy;
                // Dates are shown as short dates in the current culture and are never parsed back;
                // SaveForm sets the timestamps from DateTime.Now instead.
                txbCreatedWhen.Text = settings.CreatedWhen.ToShortDateString();
                txbUpdatedBy.Text = settings.UpdatedBy;
                txbUpdatedWhen.Text = settings.UpdatedWhen.ToShortDateString();

                // This selects the list item whose float value equals the stored PixelSize.
                cmbPixelSize.SelectedValue = settings.PixelSize;
                // Changing the selection fires cmbDefaultGraphs_SelectedIndexChanged, which can
                // write preset values into A, B and C. The lines below run afterwards, so the
                // stored coefficients are what the boxes finally show.
                cmbDefaultGraphs.SelectedValue = settings.LinearEquationType;

                // ToString uses the current culture, so a comma-decimal culture shows values such
                // as "0,0256". SaveForm reads them back by replacing the comma with a dot.
                txbA.Text = settings.QuadricCofficient.ToString();
                txbB.Text = settings.LinearCofficient.ToString();
                txbC.Text = settings.ConstantTerm.ToString();

                // An integer grey value; ToString gives plain digits, which CheckValidValues
                // accepts through isInteger.
                txbNoDataValue.Text = settings.NoDataValue.ToString();
                #endregion Load form data

                #region Read only
                // If it's default setting
                if (m_Id == 0 && m_controls != null)
                {
                    // SetControlsToReadOnly disables every button, Cancel included, so Cancel is
                    // turned back on to keep a way to close the dialog.
                    SetControlsToReadOnly(m_controls);
                    btnCancel.Enabled = true;
                }
                #endregion Read only
            }
            catch (Exception ex)
            {
                // Show Information Message 
                CommonFunctions.ShowMessageBox_Error(ex.ToString(), GeneralClient.Application + "-" + MethodInfo.GetCurrentMethod().Name);
            }
            // Reset after the catch as well, so a failed load still leaves change tracking active.
            m_isLoading = false;
        }
        #endregion Load

        #region Save

        /// <summary>
        /// Copies the control values into a settings object, hands it to SaveSettings, adopts the
        /// returned Id and reloads the form. The callers run CheckValidValues and
        /// CheckRequiredFields first, so the parses below see checked text.
        /// </summary>
        private void SaveForm()
        {
            // Declared outside the try so that each branch below can assign it before the shared
            // field copying.
            IntensityImageSettings settings;
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // A new setting starts from an empty object. An existing one is re-read from the
                // file, so any stored fields this form does not show keep their values.
                if (m_Id == -1)
                {
                    settings = new IntensityImageSettings();
                }
                else
                {
                    Settings_XmlAccess xmlConfigAccess = new Settings_XmlAccess();
                    List<IntensityImageSettings> currentSettingsList = xmlConfigAccess.GetSettings<List<IntensityImageSettings>>(GeneralClient.XmlFileType.Image_Intensity);
                    // Loading the list here and again in SaveSettings means the object passed on
                    // is a separate instance; SaveSettings replaces the stored entry by Id rather
                    // than mutating it.
                    settings = currentSettingsList.Find(O => O.Id == m_Id);
                }

                settings.Name = txbName.Text;
                settings.ActiveSetting = chbActiveSetting.Checked;
                // The creator and creation time are set only for a new setting; on later saves
                // they stay as read from the stored entry.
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
                // The version box is read-only in the designer, so this writes back the loaded
                // value unchanged.
                settings.Version = txbVersion.Text;

                // SelectedValue is the float from the pixel-size dictionary, hence the direct
                // cast.
                settings.PixelSize = (float)cmbPixelSize.SelectedValue;
                // The cast holds because ValueMember makes SelectedValue one of the enum values
                // bound in LoadValueData.
                settings.LinearEquationType = (CommonEnums.Linear_Equation_Type)cmbDefaultGraphs.SelectedValue;
                // Commas are turned into dots so both decimal separators parse under the invariant
                // culture.
                settings.QuadricCofficient = double.Parse(txbA.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                settings.LinearCofficient = double.Parse(txbB.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                settings.ConstantTerm = double.Parse(txbC.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                // The no-data grey is parsed as an integer; the message in CheckValidValues asks
                // for 0..255 but only integer form is checked.
                settings.NoDataValue = int.Parse(txbNoDataValue.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);

                #region Save to file
                // SaveSettings may rename the setting and assigns an Id for new or default
                // settings. It returns the object it stored, so the Id read next is the one in the
                // file.
                settings = SaveSettings(settings);
                // Id for new one
                m_Id = settings.Id;
                #endregion Save to file

                // Reloading refreshes the title and audit fields from what was just written.
                LoadFormData();
            }
            catch (Exception ex)
            {
                // Show Information Message 
                CommonFunctions.ShowMessageBox_Error(ex.ToString(), GeneralClient.Application + "-" + MethodInfo.GetCurrentMethod().Name);
                // Rethrowing lets btnSave_Click and btnOK_Click skip resetting the baseline and
                // closing, and they show their own message in turn.
                throw;
            }
            finally
            {
                // Runs on success and failure, so the wait cursor never outlives the save.
                this.Cursor = Cursors.Default;
            }
        }


        /// <summary>
        /// Reads the stored list, applies the name, active-flag and Id rules to the incoming
        /// setting, inserts it or replaces the matching entry, and writes the whole list back in
        /// one save.
        /// </summary>
        private IntensityImageSettings SaveSettings(IntensityImageSettings settings)
        {
            Settings_XmlAccess xmlConfigAccess = new Settings_XmlAccess();
            try
            {
                // Get current Settings from configuration files
                List<IntensityImageSettings> allsettings = new List<IntensityImageSettings>();
                try
                {
                    // Any read exception lands in the catch below, where the file length decides
                    // whether to carry on.
                    allsettings = xmlConfigAccess.GetSettings<List<IntensityImageSettings>>(GeneralClient.XmlFileType.Image_Intensity);
                }
                catch
                {
                    // A read failure on an empty settings file is treated as no settings yet; any
                    // other read failure aborts the save and is passed on.
                    if (new System.IO.FileInfo(GeneralClient.GetXmlFileNamePath(GeneralClient.XmlFileType.Image_Intensity)).Length == 0)
                        allsettings = new List<IntensityImageSettings>();
                    else
                    {
                        throw;
                    }
                }

                // Both lists are taken before the edited setting is added, so for an existing
                // entry they still contain its stored Id and name.
                List<int> allIds = allsettings.Select(O => O.Id).ToList();
                List<string> allNames = allsettings.Select(O => O.Name).ToList();

                #region Get unique name

                // The name is checked for uniqueness only when it differs from the name loaded
                // into the form, so re-saving an unchanged setting never clashes with its own
                // stored entry.
                if (m_originalName != settings.Name)
                {
                    // "DEFAULT" is rejected as a user name even if unique and replaced by a
                    // generated unique name.
                    if (!CommonFunctions.IsUniqueName(allNames, settings.Name) || settings.Name == "DEFAULT")
                    {
                        string tmpName = settings.Name;
                        // The typed name is kept in tmpName first so the warning can show both the
                        // old and the replacement name.
                        settings.Name = CommonFunctions.GetUniqueName(allNames, settings.Name);
                        CommonFunctions.ShowMessageBox_Warning("O-Laser dedicated a new unique value for the 'name' properties. " +
                            Environment.NewLine + "Old name: " + tmpName + " -> New name: " + settings.Name
                            , GeneralClient.Application + "-" + MethodInfo.GetCurrentMethod().Name);
                    }
                }
                #endregion Get unique name

                // Active setting
                if (settings.ActiveSetting == true)
                {
                    // Change old active setting to false
                    int oldActiveSettingIndex = allsettings.FindIndex(O => O.ActiveSetting == true);
                    // FindIndex clears only the first active entry, so the list keeps a single
                    // active setting as long as it had at most one before. When the edited entry
                    // was the active one, it is the one cleared and is then replaced below anyway.
                    if (oldActiveSettingIndex >= 0)
                    {
                        allsettings[oldActiveSettingIndex].ActiveSetting = false;
                    }
                }

                // New settings row
                if (m_Id == -1 || m_Id == 0)
                {
                    // The Id is one above what GetMaxId returns for the stored Ids. Saving the
                    // default (m_Id 0) therefore creates a new stored entry instead of changing
                    // the built-in one.
                    int newId = CommonFunctions.GetMaxId(allIds) + 1;
                    settings.Id = newId;
                }

                // Save old
                if (m_Id == -1 || m_Id == 0)
                    allsettings.Add(settings);
                else
                    allsettings[allsettings.FindIndex(O => O.Id == m_Id)] = settings;
                // The whole list is written back, so the cleared active flag on another entry is
                // saved together with this setting.
                xmlConfigAccess.SaveSettings<List<IntensityImageSettings>>(allsettings, GeneralClient.XmlFileType.Image_Intensity);
                // The same object is returned so SaveForm can read the Id and any generated name
                // from it.
                return settings;
            }
            catch
            {
                // This message is shown before rethrowing, so SaveForm shows its own message for
                // the same failure afterwards.
                CommonFunctions.ShowMessageBox_Error("Error when saving settings", GeneralClient.Application + "-" + MethodInfo.GetCurrentMethod().Name);
                throw;
            }
        }
        #endregion Save

        /// <summary>
        /// Removes the stored entry with the current Id and switches the form to a fresh new
        /// setting. The default and unsaved new settings are refused with a message before the file
        /// is read.
        /// </summary>
        private void Delete()
        {
            // Created before the try, although the file is read only once the two Id checks have
            // passed.
            Settings_XmlAccess xmlConfigAccess = new Settings_XmlAccess();
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // Check for default
                if (m_Id == 0)
                {
                    CommonFunctions.ShowMessageBox_Error("Delete default settings is not allowed");
                    return;
                }

                // Check for new
                if (m_Id == -1)
                {
                    CommonFunctions.ShowMessageBox_Error("Delete new settings is not possible");
                    return;
                }

                // Get old settings
                List<IntensityImageSettings> allsettings = xmlConfigAccess.GetSettings<List<IntensityImageSettings>>(GeneralClient.XmlFileType.Image_Intensity);

                // Find matches by Id, so Remove below drops that exact list element and only the
                // first entry with this Id.
                IntensityImageSettings setting = allsettings.Find(O => O.Id == m_Id);

                // Delete 
                bool result = allsettings.Remove(setting);
                // Save
                if (result)
                {
                    // The whole remaining list is written back in one save, as in SaveSettings.
                    xmlConfigAccess.SaveSettings<List<IntensityImageSettings>>(allsettings, GeneralClient.XmlFileType.Image_Intensity);
                    // After deleting, the form falls back to a fresh new setting so no stale Id
                    // stays in use.
                    m_Id = -1;
                    // Reloading with Id -1 runs the new-setting branch of LoadFormData, which
                    // clears the fields and resets the title.
                    LoadFormData();
                }
                else
                {
                    CommonFunctions.ShowMessageBox_Error("Error when deleting: " + setting.Name);
                }
            }
            catch (Exception ex)
            {
                CommonFunctions.ShowMessageBox_Error(ex.ToString());
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        #region Input changed function
        /// <summary>
        /// Compares every tracked control's text against the snapshot taken after loading or
        /// saving; during loading m_isLoading stops spurious change detection.
        /// </summary>
        private void InputChanged()
        {
            // If function is called when loading form data 
            if (m_isLoading)
                return;

            // Check for any changed input
            m_isChanged = false;
            // Reused as the out target of TryGetValue for each control in the loop.
            string value;
            foreach (Control c in m_controls)
            {
                // Controls without a snapshot entry, such as labels, panels, group boxes and
                // unselected combos, are skipped and never count as changed.
                if (m_dictFormControls.TryGetValue(c, out value))
                {
                    // Text is compared even though the snapshot holds Checked or SelectedValue for
                    // check boxes and combo boxes, so those differ from their snapshot by form
                    // rather than content.
                    if (c.Text != value)
                    {
                        // One difference is enough to enable Save, so the loop stops at the first
                        // changed control.
                        m_isChanged = true;
                        break;
                    }
                }
            }

            // Enable save click
            if (m_isChanged)
                btnSave.Enabled = true;
        }
        #endregion Input changed function

        #region Read-only

        // Get all controls on form
        private void GetAllControls(Control container)
        {
            // Recurses first, so nested controls are listed before their container.
            foreach (Control c in container.Controls)
            {
                // Example: txbName is added before grbCommon, and grbCommon before
                // tabPageIntensitySettings.
                GetAllControls(c);
                m_controls.Add(c);
            }
        }

        // Disable default settings, only allow Cancel button to close form
        private void SetControlsToReadOnly(List<Control> controls)
        {
            // Applied only to the default setting by LoadFormData. Labels, panels and tab pages
            // stay enabled, so the tabs can still be switched.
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
                // Button covers Delete, Save, OK and Cancel alike; LoadFormData turns Cancel back
                // on afterwards.
                if (c is Button)
                    ((Button)c).Enabled = false;
            }
        }

        // Original input, if user exit form without save
        private void SetAsOriginalInput(List<Control> controls)
        {
            // Snapshot of current input used as the unchanged baseline; a combo box without a
            // selection is left out and never counts as changed.
            m_dictFormControls.Clear();
            // Each control matches at most one of the type tests below, so Add never meets a
            // duplicate key in one pass, and the Clear above keeps repeated calls from throwing.
            foreach (Control c in controls)
            {
                if (c is RadioButton)
                    m_dictFormControls.Add(c, ((RadioButton)c).Checked.ToString());
                if (c is CheckBox)
                    m_dictFormControls.Add(c, ((CheckBox)c).Checked.ToString());
                if (c is ComboBox)
                {
                    // SelectedValue can be null before the data source binds or when nothing is
                    // selected.
                    if (((ComboBox)c).SelectedValue != null)
                        m_dictFormControls.Add(c, ((ComboBox)c).SelectedValue.ToString());
                }
                if (c is TextBox)
                    m_dictFormControls.Add(c, ((TextBox)c).Text);
                // No NumericUpDown is created in InitializeComponent, so this branch adds nothing
                // here.
                if (c is NumericUpDown)
                    m_dictFormControls.Add(c, ((NumericUpDown)c).Value.ToString());
            }
        }
        #endregion Read-only

        #region Control check
        /// <summary>
        /// Stops at the first invalid field, so only one error mark shows at a time.
        /// </summary>
        private bool CheckValidValues()
        {
            // Each failing check below returns false at once, so reaching the end means every
            // checked field passed.
            bool result = true;
            // One translated message is shared by all failures, except the no-data check, which
            // swaps in its own text.
            string text = GeneralClient.GetLedText(GeneralClient.Application, "Error", "WrongValue", GeneralClient.UserLanguage);

            #region Pixel sizes
            // Each check first clears the field's old mark, so a field fixed since the last
            // attempt no longer shows an error.
            errorProvider1.SetError(cmbPixelSize, "");
            // Pixel size comes from a drop-down list, so this mainly guards against a missing
            // selection.
            float pixelSize = CommonFunctions.ConvertToFloat(cmbPixelSize.Text);
            // NaN is the failure value this check relies on from CommonFunctions.ConvertToFloat.
            if (float.IsNaN(pixelSize))
            {
                errorProvider1.SetError(cmbPixelSize, text);
                return false;
            }
            #endregion Pixel sizes

            #region Intensity
            // Intensity
            if (tabCtr2.SelectedTab == tabPageGreyValues)
            {
                // A
                errorProvider1.SetError(txbA, "");
                // These checks sit inside the grey-values tab condition; tabCtr2 holds only that
                // page, so they normally run.
                double value = CommonFunctions.ConvertToDouble(txbA.Text);
                if (double.IsNaN(value))
                {
                    errorProvider1.SetError(txbA, text);
                    return false;
                }
                // B
                errorProvider1.SetError(txbB, "");
                value = CommonFunctions.ConvertToDouble(txbB.Text);
                if (double.IsNaN(value))
                {
                    errorProvider1.SetError(txbB, text);
                    return false;
                }
                // C
                errorProvider1.SetError(txbC, "");
                value = CommonFunctions.ConvertToDouble(txbC.Text);
                if (double.IsNaN(value))
                {
                    errorProvider1.SetError(txbC, text);
                    return false;
                }
                // No data value
                errorProvider1.SetError(txbNoDataValue, "");
                if (!CommonFunctions.isInteger(txbNoDataValue.Text))
                {
                    // The translated text is replaced here, so this field's error reads in English
                    // whatever the user language.
                    text = "Wring value, choose integer between 0 - 255";
                    errorProvider1.SetError(txbNoDataValue, text);
                    return false;
                }
            }
            #endregion Intensity

            // Only reached when no check returned early, so this is always true.
            return result;
        }

        /// <summary>
        /// Unlike CheckValidValues, checks every field so all missing values are marked at once.
        /// </summary>
        private bool CheckRequiredFields()
        {
            // Starts true and turns false on any empty field, so every field is still checked and
            // marked.
            bool result = true;
            string text = GeneralClient.GetLedText(GeneralClient.Application, "Error", "MissingValue", GeneralClient.UserLanguage);

            #region Common
            // Name
            errorProvider1.SetError(txbName, "");
            // Only the empty string counts as missing, so a name made only of spaces passes.
            if (txbName.Text == "")
            {
                errorProvider1.SetError(txbName, text);
                result = false;
            }

            // Created by
            errorProvider1.SetError(txbCreatedBy, "");
            // Required in every mode. For edits the box is read-only and holds the loaded creator,
            // so the check mainly bites for a new setting.
            if (txbCreatedBy.Text == "")
            {
                errorProvider1.SetError(txbCreatedBy, text);
                result = false;
            }
            #endregion Common

            #region Image pixel size
            errorProvider1.SetError(cmbPixelSize, "");
            // SelectedIndex is -1 when no pixel size is selected.
            if (cmbPixelSize.SelectedIndex == -1)
            {
                errorProvider1.SetError(cmbPixelSize, text);
                result = false;
            }
            #endregion Image pixel size

            #region Intensity
            // As in CheckValidValues, the coefficient checks depend on the grey-values tab being
            // selected.
            if (tabCtr2.SelectedTab == tabPageGreyValues)
            {
                // A
                errorProvider1.SetError(txbA, "");
                if (txbA.Text == "")
                {
                    errorProvider1.SetError(txbA, text);
                    result = false;
                }
                // B
                errorProvider1.SetError(txbB, "");
                if (txbB.Text == "")
                {
                    errorProvider1.SetError(txbB, text);
                    result = false;
                }
                // C
                errorProvider1.SetError(txbC, "");
                if (txbC.Text == "")
                {
                    errorProvider1.SetError(txbC, text);
                    result = false;
                }
            }
            #endregion Intensity

            return result;
        }
        #endregion Control check

        #region Intensity
        /// <summary>
        /// Disabled boxes still accept Text assignments from code, which is how the preset branches
        /// fill them before locking them.
        /// </summary>
        private void SetTextBoxToEnable(bool value)
        {
            // The two branches set all three boxes to the same state, the same as assigning value
            // to each box.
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
        /// Returns the raw texts in the order A, B, C, so that CommonFunctions.isNumeric can test
        /// the three together before the curve is drawn.
        /// </summary>
        private Object[] getTextBoxExpresions()
        {
            return new object[] { (txbA.Text), (txbB.Text), (txbC.Text) };
        }

        /// <summary>
        /// Marks a non-numeric coefficient pink and redraws the graph, which is skipped until all
        /// three are numeric.
        /// </summary>
        private void txbA_Validating(object sender, CancelEventArgs e)
        {
            // Validating runs when focus leaves the box. e.Cancel is never set, so focus always
            // moves on and the pink colour is only a warning.
            if (!CommonFunctions.isNumeric(txbA.Text))
                txbA.BackColor = Color.LightPink;
            else
                txbA.BackColor = SystemColors.Window;
            // Refresh repaints at once, so the curve follows the new coefficient as soon as focus
            // leaves the box.
            pnlLinear.Refresh();
            // The coefficient boxes have no TextChanged handler in the designer, so change
            // tracking for them runs only here.
            InputChanged();
        }

        /// <summary>
        /// Same check, repaint and change test as txbA_Validating, for the linear coefficient.
        /// </summary>
        private void txbB_Validating(object sender, CancelEventArgs e)
        {
            if (!CommonFunctions.isNumeric(txbB.Text))
                txbB.BackColor = Color.LightPink;
            else
                txbB.BackColor = SystemColors.Window;
            pnlLinear.Refresh();
            InputChanged();
        }

        /// <summary>
        /// Same check, repaint and change test as txbA_Validating, for the constant term.
        /// </summary>
        private void txbC_Validating(object sender, CancelEventArgs e)
        {
            if (!CommonFunctions.isNumeric(txbC.Text))
                txbC.BackColor = Color.LightPink;
            else
                txbC.BackColor = SystemColors.Window;
            pnlLinear.Refresh();
            InputChanged();
        }

        /// <summary>
        /// Fills A, B and C for the chosen curve, sets whether they can be edited, then repaints
        /// and re-checks for changes. It also runs during LoadFormData, where InputChanged returns
        /// early because of the loading flag.
        /// </summary>
        private void cmbDefaultGraphs_SelectedIndexChanged(object sender, EventArgs e)
        {
            IntensityImageSettings settings;

            // Index 0 is the own-settings entry; it reloads the stored coefficients only when the
            // stored setting was itself saved as own settings, otherwise the boxes keep whatever
            // the last preset wrote. Index order must match the dictionary built in LoadValueData.
            if (cmbDefaultGraphs.SelectedIndex == 0)
            {
                // If not new entry, get from xml
                if (m_Id != -1)
                {
                    // The file is read again on each own-settings selection, so the coefficients
                    // come from the stored entry rather than from the boxes.
                    Settings_XmlAccess xmlConfigAccess = new Settings_XmlAccess();
                    List<IntensityImageSettings> currentSettingsList = xmlConfigAccess.GetSettings<List<IntensityImageSettings>>(GeneralClient.XmlFileType.Image_Intensity);
                    settings = currentSettingsList.Find(O => O.Id == m_Id);

                    if (settings != null)
                    {
                        if (settings.LinearEquationType == CommonEnums.Linear_Equation_Type.OWN_SETTINGS)
                        {
                            // The "0.#####" format shows at most five decimals, e.g. 0.0256 stays
                            // "0.0256" and 1.234567 becomes "1.23457", in the current culture's
                            // decimal separator.
                            txbA.Text = String.Format("{0:0.#####}", settings.QuadricCofficient);
                            txbB.Text = String.Format("{0:0.#####}", settings.LinearCofficient);
                            txbC.Text = String.Format("{0:0.#####}", settings.ConstantTerm);
                        }
                    }
                }
                else
                {
                    // A new setting has no stored coefficients, so own settings starts from empty
                    // boxes, which CheckRequiredFields then rejects until filled.
                    txbA.Text = "";
                    txbB.Text = "";
                    txbC.Text = "";
                }

                // Only own settings leaves A, B and C editable; the presets below lock them so the
                // shown formula always matches the chosen curve.
                SetTextBoxToEnable(true);
            }
            //linear
            if (cmbDefaultGraphs.SelectedIndex == 1)
            {
                // Linear preset: y = -2.55x + 255 maps intensity 0 to grey 255 and intensity 100
                // to grey 0.
                txbA.Text = "0";
                // Formatted in the current culture, so a comma culture shows "-2,55", which
                // SaveForm and the paint handler accept after replacing the comma.
                double doubleVal = -2.55;
                txbB.Text = String.Format("{0:0.#####}", doubleVal);
                txbC.Text = "255";
                // The preset is locked so the boxes cannot drift away from the chosen curve type.
                SetTextBoxToEnable(false);
            }
            // quadratic neg
            else if (cmbDefaultGraphs.SelectedIndex == 2)
            {
                // Quadratic neg preset: y = -0.0256x² + 5.12x peaks at x = 100 with y = 256, so
                // the curve rises from 0 and tops out at full intensity.
                txbA.Text = String.Format("{0:0.#####}", -0.0256);
                txbB.Text = String.Format("{0:0.#####}", 5.12);
                txbC.Text = "0";
                SetTextBoxToEnable(false);
            }
            //quadratic pos
            else if (cmbDefaultGraphs.SelectedIndex == 3)
            {
                // Quadratic pos preset: y = 0.0256x² gives 0 at x = 0 and 256 at x = 100.
                txbA.Text = String.Format("{0:0.#####}", 0.0256);
                // A zero linear term and zero constant leave the curve as the pure square term.
                String dblB = "0";
                txbB.Text = dblB;
                txbC.Text = "0";
                SetTextBoxToEnable(false);
            }

            // Repaints the graph for the new coefficients before the change check.
            pnlLinear.Refresh();
            // The preset writes change the text of the coefficient boxes, which InputChanged
            // compares with their snapshot.
            InputChanged();
        }

        // Drawes the linear graph depending on input parameters 
        private void pnlLinear_Paint(object sender, PaintEventArgs e)
        {
            // Any exception while drawing is reported in a message box instead of escaping the
            // paint event.
            try
            {
                Graphics g = e.Graphics;
                // The background is refilled on every paint, so the previous curve is erased
                // before the new one is drawn.
                g.FillRectangle(Brushes.WhiteSmoke, pnlLinear.ClientRectangle);

                // With the 256 by 256 designer panel the axes meet at (0, 255); x runs to (255,
                // 255) and y up to (0, 1).
                Point minY = new Point(0, (pnlLinear.ClientRectangle.Height - 1));
                Point maxX = new Point(pnlLinear.ClientRectangle.Width - 1, (pnlLinear.ClientRectangle.Height - 1));
                Point maxY = new Point(0, 1);

                // Black line for X and Y axis
                Pen blackP = new Pen(Color.Black, 1.0f);
                blackP.StartCap = System.Drawing.Drawing2D.LineCap.Flat;
                // The end cap puts an arrow head on the far end of each axis line.
                blackP.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
                g.DrawLine(blackP, minY, maxX);
                g.DrawLine(blackP, minY, maxY);

                // Draw function if text contain normal numbers
                Object[] values = getTextBoxExpresions();
                // The curve is drawn only when all three coefficient texts are numeric, so parsing
                // below cannot fail on bad input.
                if (CommonFunctions.isNumeric(values))
                {
                    // The caps are reset so the curve segments are drawn without arrow heads.
                    blackP.StartCap = System.Drawing.Drawing2D.LineCap.Flat;
                    blackP.EndCap = System.Drawing.Drawing2D.LineCap.Flat;

                    // from starts at (0, 0), so the first in-range point is joined to the top-left
                    // corner.
                    Point from = new Point();
                    Point to = new Point();

                    // QuadricEquation writes its result into this variable through the ref
                    // parameter on each column.
                    double value = 0;
                    // Quadratic equation
                    for (int x = 0; x < pnlLinear.ClientRectangle.Width; x++)
                    {
                        // The three coefficients are parsed again for every pixel column, with the
                        // comma replaced and the invariant culture, the same way SaveForm parses
                        // them.
                        CommonFunctions.QuadricEquation(double.Parse(txbA.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture),
                                                        double.Parse(txbB.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture),
                                                        double.Parse(txbC.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture),
                                                        Convert.ToDouble(x, System.Globalization.CultureInfo.InvariantCulture), m_linearPanelXScale, m_linearPanelYScale,
                                                        ref value);

                        // Points whose computed grey lies outside 0..255 are skipped and the line
                        // is not broken there, so the next in-range point connects straight to the
                        // last one drawn; the first segment starts at (0,0), the top-left corner.
                        if (value <= 255 && value >= 0)
                        {
                            // Only columns whose value falls in the 0..255 grey range move the end
                            // point.
                            to.X = x;
                            // Panel Y grows downward, so grey is flipped against the bottom row;
                            // with a 256-pixel panel, grey 0 lands on row 255 and grey 255 on row
                            // 0.
                            to.Y = (pnlLinear.ClientRectangle.Height - 1) - (int)value;
                            // Each segment runs from the last drawn point to this one, and that
                            // point then becomes the start of the next segment.
                            g.DrawLine(blackP, from, to);
                            from = to;
                        }
                    }
                    blackP.Dispose();
                }
            }
            catch (Exception ex)
            {
                // The message carries the method name, which MethodInfo reads at run time.
                CommonFunctions.ShowMessageBox_Error(ex.ToString(), GeneralClient.Application + "-" + MethodInfo.GetCurrentMethod().Name);
            }
        }
        #endregion Intensity

        #region Button & Input changed
        /// <summary>
        /// Delete reports its own refusals and errors, so this catch sees only exceptions raised
        /// outside it.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Delete catches its own exceptions, so control always goes on to closing the
                // dialog.
                Delete();
                // The dialog closes with OK even when Delete refused or failed, since Delete
                // handles its own errors.
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
            catch
            {
                CommonFunctions.ShowMessageBox_Error("Error when delete");
            }
        }

        /// <summary>
        /// Runs the stop-at-first check first and the mark-all required check only when that
        /// passes, then saves and takes a new baseline.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!CheckValidValues())
                return;
            if (!CheckRequiredFields())
                return;

            try
            {
                // SaveForm rethrows after its own message, so on failure the lines below are
                // skipped and Save stays enabled.
                SaveForm();
                // Resetting the flag and the button matches the new baseline taken right after the
                // save.
                m_isChanged = false;
                btnSave.Enabled = false;
                // A new baseline after saving makes further edits compare against the saved
                // values.
                SetAsOriginalInput(m_controls);
            }
            catch
            {
                // Reached after SaveForm has already shown its detailed error, so the user sees
                // two messages.
                CommonFunctions.ShowMessageBox_Error("Error when saving");
            }
        }

        // Show OK, save and close form
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Same validation order as btnSave_Click, so OK never closes with an invalid or
            // missing field.
            if (!CheckValidValues())
                return;
            if (!CheckRequiredFields())
                return;

            try
            {
                SaveForm();
                m_isChanged = false;
                btnSave.Enabled = false;
                // OK closes only if validation passed; a failure inside SaveForm is reported there
                // and passed on, so the form stays open.
                DialogResult = System.Windows.Forms.DialogResult.OK;
                // Close runs only after a save that did not throw, so a failed save leaves the
                // dialog open.
                Close();
            }
            catch
            {
                CommonFunctions.ShowMessageBox_Error("Error when saving");
            }
        }

        /// <summary>
        /// Wired to chbActiveSetting in the designer.
        /// </summary>
        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            InputChanged();
        }

        /// <summary>
        /// Wired to cmbPixelSize in the designer; cmbDefaultGraphs has its own handler, which also
        /// calls InputChanged.
        /// </summary>
        private void cmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            InputChanged();
        }

        /// <summary>
        /// Wired to txbName, txbCreatedBy, txbUpdatedBy and txbNoDataValue in the designer.
        /// </summary>
        private void txt_TextChanged(object sender, EventArgs e)
        {
            InputChanged();
        }

        private void num_ValueChanged(object sender, EventArgs e)
        {
            InputChanged();
        }
        #endregion Button & Input changed

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the components container only when called with disposing true, then lets the
        /// base Form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds errorProvider1 and toolTip1, created with it in
            // InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always called, so the base Form's resources are released on every dispose path.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree: the four buttons and tabCtr on the form; grbCommon,
        /// grbPixelSize and tabCtr2 on the settings page; and the coefficient boxes, the no-data
        /// box and the 256 by 256 pnlLinear on the grey-values page. It also wires the change,
        /// validation and paint handlers, and most of its fixed texts are replaced later by
        /// InitializeLanguage.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabCtr = new System.Windows.Forms.TabControl();
            this.tabPageIntensitySettings = new System.Windows.Forms.TabPage();
            this.grbPixelSize = new System.Windows.Forms.GroupBox();
            this.cmbPixelSize = new System.Windows.Forms.ComboBox();
            this.lblPixelSize = new System.Windows.Forms.Label();
            this.tabCtr2 = new System.Windows.Forms.TabControl();
            this.tabPageGreyValues = new System.Windows.Forms.TabPage();
            this.pnlLinear = new System.Windows.Forms.Panel();
            this.lblGreyValueIntensityMax = new System.Windows.Forms.Label();
            this.lblGreyValueIntensityMin = new System.Windows.Forms.Label();
            this.lblGreyValueMin = new System.Windows.Forms.Label();
            this.lblGreyValueOnNoValueData = new System.Windows.Forms.Label();
            this.lblIntensity = new System.Windows.Forms.Label();
            this.lblGreyValue = new System.Windows.Forms.Label();
            this.cmbDefaultGraphs = new System.Windows.Forms.ComboBox();
            this.lblIntensityEq = new System.Windows.Forms.Label();
            this.lblDefaultGraphs = new System.Windows.Forms.Label();
            this.lblEquationValue = new System.Windows.Forms.Label();
            this.lblQuadricValue = new System.Windows.Forms.Label();
            this.txbC = new System.Windows.Forms.TextBox();
            this.lblLinearValue = new System.Windows.Forms.Label();
            this.txbB = new System.Windows.Forms.TextBox();
            this.txbA = new System.Windows.Forms.TextBox();
            this.lblGreyValueMax = new System.Windows.Forms.Label();
            this.txbNoDataValue = new System.Windows.Forms.TextBox();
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
            this.tabPageIntensitySettings.SuspendLayout();
            this.grbPixelSize.SuspendLayout();
            this.tabCtr2.SuspendLayout();
            this.tabPageGreyValues.SuspendLayout();
            this.grbCommon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabCtr
            // 
            this.tabCtr.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabCtr.Controls.Add(this.tabPageIntensitySettings);
            this.tabCtr.Location = new System.Drawing.Point(3, 2);
            this.tabCtr.Name = "tabCtr";
            this.tabCtr.SelectedIndex = 0;
            this.tabCtr.Size = new System.Drawing.Size(715, 505);
            this.tabCtr.TabIndex = 0;
            // 
            // tabPageIntensitySettings
            // 
            this.tabPageIntensitySettings.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageIntensitySettings.Controls.Add(this.grbPixelSize);
            this.tabPageIntensitySettings.Controls.Add(this.tabCtr2);
            this.tabPageIntensitySettings.Controls.Add(this.grbCommon);
            this.tabPageIntensitySettings.Location = new System.Drawing.Point(4, 22);
            this.tabPageIntensitySettings.Name = "tabPageIntensitySettings";
            this.tabPageIntensitySettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageIntensitySettings.Size = new System.Drawing.Size(707, 479);
            this.tabPageIntensitySettings.TabIndex = 0;
            this.tabPageIntensitySettings.Text = "Inställningar till Intensitetsbilder";
            // 
            // grbPixelSize
            // 
            this.grbPixelSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grbPixelSize.Controls.Add(this.cmbPixelSize);
            this.grbPixelSize.Controls.Add(this.lblPixelSize);
            this.grbPixelSize.Location = new System.Drawing.Point(6, 77);
            this.grbPixelSize.Name = "grbPixelSize";
            this.grbPixelSize.Size = new System.Drawing.Size(695, 48);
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
            // tabCtr2
            // 
            this.tabCtr2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabCtr2.Controls.Add(this.tabPageGreyValues);
            this.tabCtr2.Location = new System.Drawing.Point(6, 131);
            this.tabCtr2.Name = "tabCtr2";
            this.tabCtr2.SelectedIndex = 0;
            this.tabCtr2.Size = new System.Drawing.Size(698, 343);
            this.tabCtr2.TabIndex = 90;
            // 
            // tabPageGreyValues
            // 
            this.tabPageGreyValues.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageGreyValues.Controls.Add(this.pnlLinear);
            this.tabPageGreyValues.Controls.Add(this.lblGreyValueIntensityMax);
            this.tabPageGreyValues.Controls.Add(this.lblGreyValueIntensityMin);
            this.tabPageGreyValues.Controls.Add(this.lblGreyValueMin);
            this.tabPageGreyValues.Controls.Add(this.lblGreyValueOnNoValueData);
            this.tabPageGreyValues.Controls.Add(this.lblIntensity);
            this.tabPageGreyValues.Controls.Add(this.lblGreyValue);
            this.tabPageGreyValues.Controls.Add(this.cmbDefaultGraphs);
            this.tabPageGreyValues.Controls.Add(this.lblIntensityEq);
            this.tabPageGreyValues.Controls.Add(this.lblDefaultGraphs);
            this.tabPageGreyValues.Controls.Add(this.lblEquationValue);
            this.tabPageGreyValues.Controls.Add(this.lblQuadricValue);
            this.tabPageGreyValues.Controls.Add(this.txbC);
            this.tabPageGreyValues.Controls.Add(this.lblLinearValue);
            this.tabPageGreyValues.Controls.Add(this.txbB);
            this.tabPageGreyValues.Controls.Add(this.txbA);
            this.tabPageGreyValues.Controls.Add(this.lblGreyValueMax);
            this.tabPageGreyValues.Controls.Add(this.txbNoDataValue);
            this.tabPageGreyValues.Location = new System.Drawing.Point(4, 22);
            this.tabPageGreyValues.Name = "tabPageGreyValues";
            this.tabPageGreyValues.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGreyValues.Size = new System.Drawing.Size(690, 317);
            this.tabPageGreyValues.TabIndex = 0;
            this.tabPageGreyValues.Text = "Gråvärden";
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
            // lblGreyValueIntensityMax
            // 
            this.lblGreyValueIntensityMax.AutoSize = true;
            this.lblGreyValueIntensityMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGreyValueIntensityMax.Location = new System.Drawing.Point(622, 291);
            this.lblGreyValueIntensityMax.Name = "lblGreyValueIntensityMax";
            this.lblGreyValueIntensityMax.Size = new System.Drawing.Size(37, 13);
            this.lblGreyValueIntensityMax.TabIndex = 103;
            this.lblGreyValueIntensityMax.Text = "100%";
            // 
            // lblGreyValueIntensityMin
            // 
            this.lblGreyValueIntensityMin.AutoSize = true;
            this.lblGreyValueIntensityMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGreyValueIntensityMin.Location = new System.Drawing.Point(370, 291);
            this.lblGreyValueIntensityMin.Name = "lblGreyValueIntensityMin";
            this.lblGreyValueIntensityMin.Size = new System.Drawing.Size(14, 13);
            this.lblGreyValueIntensityMin.TabIndex = 102;
            this.lblGreyValueIntensityMin.Text = "0";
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
            // lblIntensity
            // 
            this.lblIntensity.AutoSize = true;
            this.lblIntensity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIntensity.Location = new System.Drawing.Point(480, 291);
            this.lblIntensity.Name = "lblIntensity";
            this.lblIntensity.Size = new System.Drawing.Size(60, 13);
            this.lblIntensity.TabIndex = 97;
            this.lblIntensity.Text = "Intensitet";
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
            // lblIntensityEq
            // 
            this.lblIntensityEq.AutoSize = true;
            this.lblIntensityEq.Location = new System.Drawing.Point(22, 37);
            this.lblIntensityEq.Name = "lblIntensityEq";
            this.lblIntensityEq.Size = new System.Drawing.Size(201, 13);
            this.lblIntensityEq.TabIndex = 91;
            this.lblIntensityEq.Text = "Intensitet ekvation (y =  A * x² + B * x + C)";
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
            // txbNoDataValue
            // 
            this.txbNoDataValue.Location = new System.Drawing.Point(136, 152);
            this.txbNoDataValue.Name = "txbNoDataValue";
            this.txbNoDataValue.Size = new System.Drawing.Size(46, 20);
            this.txbNoDataValue.TabIndex = 101;
            this.txbNoDataValue.TextChanged += new System.EventHandler(this.txt_TextChanged);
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
            this.btnOK.Location = new System.Drawing.Point(547, 519);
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
            this.btnDelete.Location = new System.Drawing.Point(385, 519);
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
            this.btnCancel.Location = new System.Drawing.Point(628, 519);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 22;
            this.btnCancel.Text = "Avbryt";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(466, 519);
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
            // frmRegistreraIntensityImageSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(718, 554);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.tabCtr);
            this.Name = "frmRegistreraIntensityImageSettings";
            this.Text = "Registrera intensitet";
            this.tabCtr.ResumeLayout(false);
            this.tabPageIntensitySettings.ResumeLayout(false);
            this.grbPixelSize.ResumeLayout(false);
            this.grbPixelSize.PerformLayout();
            this.tabCtr2.ResumeLayout(false);
            this.tabPageGreyValues.ResumeLayout(false);
            this.tabPageGreyValues.PerformLayout();
            this.grbCommon.ResumeLayout(false);
            this.grbCommon.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
