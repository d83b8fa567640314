/*
 * Runs a dialog that creates, shows or edits one relief image setting in a list kept in an XML
 * settings file, and can also delete it. The constructor sets the texts, collects the control
 * tree, binds the pixel size combo, fills the controls, and stores their values as the baseline.
 * Edits raise events that call InputChanged, which compares against that baseline to enable Save.
 * Save and OK validate the input, build the setting in SaveForm, and rewrite the whole list in
 * SaveSettings, which may rename the setting or give it a new Id. m_Id then takes that Id and the
 * controls reload. Two small panels redraw previews of the light elevation and direction whenever
 * their numbers change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace LaserScanning.Maintenance
{
    using Point = System.Drawing.Point;
    public class frmRegistreraReliefImageSettings : System.Windows.Forms.Form
    {
        #region Declarations
        private System.Windows.Forms.TabControl tabCtr;
        private System.Windows.Forms.TabPage tabPageReliefSettings;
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
        /// <summary>
        /// Holds the markers that CheckValidValues and CheckRequiredFields set on the name,
        /// created-by and pixel size controls.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TabControl tabCtr2;
        private System.Windows.Forms.TabPage tabPageRelief;
        private System.Windows.Forms.GroupBox grbRelief;
        private System.Windows.Forms.Panel panLightDirection;
        private System.Windows.Forms.Panel panLightAngle;
        private System.Windows.Forms.NumericUpDown numLightDirection;
        private System.Windows.Forms.NumericUpDown numLightAngle;
        private System.Windows.Forms.Label lblLightDirection;
        private System.Windows.Forms.Label lblLightAngle;

        #endregion

        #region Variables
        /// <summary>
        /// Selects the mode and the stored entry. It starts as the constructor argument and changes
        /// after a save (to the saved Id) or a delete (to -1).
        /// </summary>
        int m_Id;
        /// <summary>
        /// Set by InputChanged and cleared after a successful save.
        /// </summary>
        bool m_isChanged = false;
        /// <summary>
        /// While true, InputChanged returns at once, so values put into controls by code are not
        /// taken as user edits.
        /// </summary>
        bool m_isLoading = false;
        /// <summary>
        /// The localized title without any suffix.
        /// </summary>
        string m_originalText;
        /// <summary>
        /// The name as last loaded. SaveSettings renames only when the current name differs from
        /// it.
        /// </summary>
        string m_originalName = "";
        /// <summary>
        /// Every control under the form at any depth. Children are added before their parent.
        /// </summary>
        List<Control> m_controls = new List<Control>();
        /// <summary>
        /// Baseline text per input control, written by SetAsOriginalInput and read by InputChanged.
        /// </summary>
        Dictionary<Control, string> m_dictFormControls = new Dictionary<Control, string>();

        private int m_panelHeightMousePos;
        private int m_panelYPos;
        private string m_panelHeightPosTooltipText;
        #endregion

        #region Constructor
        /// <summary>
        /// id selects the mode for the whole dialog: -1 creates a new setting, 0 shows the built-in
        /// default read-only, and any other value edits the stored setting with that Id.
        /// </summary>
        public frmRegistreraReliefImageSettings(int id)
        {
            // GetAllControls must run before LoadFormData, because the default mode locks every
            // control in m_controls. SetAsOriginalInput must run after it, so the loaded values
            // become the baseline for change detection.
            InitializeComponent();
            m_Id = id;
            //
            // Set text
            //
            InitializeLanguage();
            //
            // Initialize controls
            //
            GetAllControls(this);
            //
            // Load data
            //
            LoadValueData();
            // LoadValueData runs first, so the combo already holds its float values when
            // LoadFormData selects one of them.
            LoadFormData();
            //
            // Store initial values
            //
            SetAsOriginalInput(m_controls);
            //
            // save not possible
            //
            btnSave.Enabled = false;
        }
        #endregion
        /// <summary>
        /// Looks up each caption by application, section and key in the user's language. Texts that
        /// belong to this form use the form's Name as the section. Shared captions use "Common" or
        /// "CommonSettings".
        /// </summary>
        private void InitializeLanguage()
        {
            // The untranslated title is kept in m_originalText so LoadFormData can append the
            // "new" suffix to it.
            m_originalText = this.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, this.Name, GeneralClient.UserLanguage);

            // The four buttons share their captions with other dialogs through the "Common"
            // section.
            this.btnDelete.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnDelete", GeneralClient.UserLanguage); ;
            this.btnSave.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnSave", GeneralClient.UserLanguage);
            this.btnCancel.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnCancel", GeneralClient.UserLanguage);
            this.btnOK.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnOK", GeneralClient.UserLanguage);
            //
            // tabPageReliefSettings
            //
            this.tabPageReliefSettings.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "tabPageReliefSettings", GeneralClient.UserLanguage);
            // The general group and its labels come from the shared "CommonSettings" section, so
            // they match the other settings dialogs.
            this.grbCommon.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "grbCommon", GeneralClient.UserLanguage);
            this.chbActiveSetting.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "chbActiveSetting", GeneralClient.UserLanguage);
            this.lblCreatedWhen.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "lblCreatedWhen", GeneralClient.UserLanguage);
            this.lblVersion.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "lblVersion", GeneralClient.UserLanguage);
            this.lblUpdatedBy.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "lblUpdatedBy", GeneralClient.UserLanguage);
            this.lblUpdatedWhen.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "lblUpdatedWhen", GeneralClient.UserLanguage);
            this.lblCreatedBy.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "lblCreatedBy", GeneralClient.UserLanguage);
            this.lblName.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "lblName", GeneralClient.UserLanguage);
            //
            // tabPageRelief
            //
            tabPageRelief.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "tabPageRelief", GeneralClient.UserLanguage);

            // The relief group and its labels are specific to this form, so they are looked up
            // under the form's own Name.
            grbRelief.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "grbRelief", GeneralClient.UserLanguage);
            lblLightAngle.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblLightAngle", GeneralClient.UserLanguage);
            lblLightDirection.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblLightDirection", GeneralClient.UserLanguage); ;
        }
        #region Load, Save & Delete
        /// <summary>
        /// The combo is bound to a dictionary, so the text shown is the key string and
        /// SelectedValue is the float. This binding replaces the item list set up in
        /// InitializeComponent. SaveForm casts SelectedValue straight to float, so the value type
        /// must stay float.
        /// </summary>
        private void LoadValueData()
        {
            // Setting DataSource raises SelectedIndexChanged; the flag keeps InputChanged from
            // reacting to it.
            m_isLoading = true;
            // The keys repeat the item strings that InitializeComponent gave the combo, so the
            // visible choices stay the same after binding.
            Dictionary<string, float> dictPixelSize = new Dictionary<string, float>
            {
                { "0.5", 0.5f },
                { "1.0", 1.0f },
                { "2.0", 2.0f },
                { "3.0", 3.0f },
                { "4.0", 4.0f },
                { "5.0", 5.0f },
                { "10.0", 10.0f },
                { "25.0", 25.0f },
                { "50.0", 50.0f },
                { "100.0", 100.0f },
                { "500.0", 500.0f },
                { "1000.0", 1000.0f }
            };
            // A BindingSource over a dictionary lists KeyValuePair items, so "Key" and "Value"
            // name that pair's properties.
            cmbPixelSize.DataSource = new BindingSource(dictPixelSize, null);
            cmbPixelSize.DisplayMember = "Key";
            cmbPixelSize.ValueMember = "Value";
            // The flag is cleared only after both members are set, because those assignments can
            // also change the selection.
            m_isLoading = false;
        }
        /// <summary>
        /// Fills the controls from a setting chosen by m_Id. It runs again after every save or
        /// delete, so the title and the read-only state follow the new m_Id. m_isLoading suppresses
        /// change detection while the controls are filled. Any failure, including an unknown Id, is
        /// shown as a message and leaves the controls as they were.
        /// </summary>
        private void LoadFormData()
        {
            // Set before any control is touched, since every assignment below can raise a change
            // event.
            m_isLoading = true;
            try
            {
                ReliefImageSettings settings;
                if (m_Id == -1)
                {
                    settings = new ReliefImageSettings();
                    settings.SetNewSetting();
                    // A new setting may set its creator but not its updater; an edited one is the
                    // reverse.
                    this.Text = m_originalText + " - " + GeneralClient.GetLedText(GeneralClient.Application, "INFO", "NEW", GeneralClient.UserLanguage);
                    txbCreatedBy.ReadOnly = false;
                    txbUpdatedBy.ReadOnly = true;
                }
                else if (m_Id == 0)
                {
                    // The default is built in memory and never read from the file, so it can be
                    // shown even when the file holds no entries.
                    settings = new ReliefImageSettings();
                    settings.SetDefaultSetting();
                    this.Text = GeneralClient.GetLedText(GeneralClient.Application, "INFO", "DEFAULT", GeneralClient.UserLanguage);
                    txbCreatedBy.ReadOnly = true;
                    txbUpdatedBy.ReadOnly = true;
                }
                else
                {
                    // The whole list is read even to show one entry, because the file stores all
                    // settings as one list.
                    Settings_XmlAccess xmlAccess = new Settings_XmlAccess();
                    List<ReliefImageSettings> allSettings = xmlAccess.GetSettings<List<ReliefImageSettings>>(GeneralClient.XmlFileType.Image_Relief);
                    // Find returns null when no entry has this Id, and the next line turns that
                    // into an exception.
                    settings = allSettings.Find(o => o.Id == m_Id);
                    // An Id that is no longer in the file is reported through the catch below
                    // rather than shown as empty fields.
                    if (allSettings.Count == 0 || settings == null) throw new Exception("No settings with Id = " + m_Id);

                    // The edit title names the setting, so reloading after a rename shows the
                    // final name.
                    this.Text = GeneralClient.GetLedText(GeneralClient.Application, "INFO", "EDIT", GeneralClient.UserLanguage) + " - " + settings.Name;

                    txbCreatedBy.ReadOnly = true;
                    txbUpdatedBy.ReadOnly = false;
                }
                // SaveSettings compares against this name, so keeping an unchanged name never
                // triggers the uniqueness rename.
                m_originalName = settings.Name;

                txbName.Text = settings.Name;
                chbActiveSetting.Checked = settings.ActiveSetting;
                txbVersion.Text = settings.Version;
                txbCreatedBy.Text = settings.CreatedBy;
                // Only the short date is shown. SaveForm sets the times from DateTime.Now and
                // never reads these boxes back.
                txbCreatedWhen.Text = settings.CreatedWhen.ToShortDateString();
                txbUpdatedBy.Text = settings.UpdatedBy;
                txbUpdatedWhen.Text = settings.UpdatedWhen.ToShortDateString();
                // This works only if the stored PixelSize equals one of the combo's float values.
                // Otherwise the combo shows no selection and CheckRequiredFields rejects the save.
                cmbPixelSize.SelectedValue = settings.PixelSize;
                // NumericUpDown throws if the value lies outside 0 to 90. The catch then shows it,
                // and the direction and read-only steps below are skipped. Setting Value also
                // raises ValueChanged, which repaints the preview.
                numLightAngle.Value = settings.LightAngle;
                numLightDirection.Value = settings.LightDirection;
                //
                // Default settings cannot be changed
                //
                if (m_Id == 0 && m_controls != null)
                {
                    SetControlsToReadOnly(m_controls);
                    btnCancel.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // The message title joins the application name and this method's name, so the
                // error shows where it came from.
                CommonFunctions.ShowMessageBox_Error(ex.ToString(), GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);
            }
            // Cleared after the catch as well, so a failed load does not leave change detection
            // switched off.
            m_isLoading = false;
        }
        /// <summary>
        /// Builds a setting from the controls and hands it to SaveSettings. For an existing Id it
        /// starts from the stored copy, so fields this form does not show are kept. The default
        /// (m_Id 0) takes this branch too.
        /// </summary>
        private void SaveForm()
        {
            try
            {
                // The finally block restores the cursor, even when the error is passed on.
                Cursor = Cursors.WaitCursor;

                ReliefImageSettings settings;
                if (m_Id == -1)
                {
                    settings = new ReliefImageSettings();
                }
                else
                {
                    Settings_XmlAccess xmlAccess = new Settings_XmlAccess();
                    List<ReliefImageSettings> allSettings = xmlAccess.GetSettings<List<ReliefImageSettings>>(GeneralClient.XmlFileType.Image_Relief);
                    settings = allSettings.Find(o => o.Id == m_Id);
                }
                // Only the fields shown on the form are overwritten. Everything else keeps the
                // value read above.
                settings.Name = txbName.Text;
                settings.ActiveSetting = chbActiveSetting.Checked;
                // A new setting takes its creator as its first updater, so both audit pairs are
                // filled on the first write.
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
                // txbVersion is read-only in the designer, so this writes back the version that
                // was loaded.
                settings.Version = txbVersion.Text;
                // The button handlers run CheckRequiredFields first, which rejects index -1, so
                // SelectedValue holds a boxed float here and the unboxing cast succeeds.
                settings.PixelSize = (float)cmbPixelSize.SelectedValue;
                // The cast to int drops any fractional part of the decimal Value.
                settings.LightAngle = (int)numLightAngle.Value;
                settings.LightDirection = (int)numLightDirection.Value;
                // SaveSettings may change the name and assign the Id, so the returned object
                // replaces the local one.
                settings = SaveSettings(settings);
                // After the first save of a new or default setting, m_Id becomes the Id it was
                // given. Later saves then update that entry instead of adding another one.
                m_Id = settings.Id;

                // Reloading refreshes the title, the read-only flags and the audit fields from the
                // values just saved.
                LoadFormData();
            }
            catch (Exception ex)
            {
                CommonFunctions.ShowMessageBox_Error(ex.ToString(), GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);
                // Rethrowing makes the button handler skip its reset of the Save state and show
                // its own message. The dialog stays open.
                throw;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Reads the whole list, applies the name, active-flag and Id rules, writes the whole list
        /// back, and returns the setting with its final name and Id. On any failure it shows an
        /// error and passes it on.
        /// </summary>
        private ReliefImageSettings SaveSettings(ReliefImageSettings settings)
        {
            // SaveSettings does its own read of the file instead of using the copy SaveForm read.
            // The list it writes is built from this read.
            Settings_XmlAccess xmlAccess = new Settings_XmlAccess();
            List<ReliefImageSettings> allSettings;

            try
            {
                try
                {
                    // A missing file also fails here. FileInfo.Length then throws as well, and the
                    // outer catch handles it.
                    allSettings = xmlAccess.GetSettings<List<ReliefImageSettings>>(GeneralClient.XmlFileType.Image_Relief);
                }
                catch
                {
                    // An unreadable file of zero length counts as an empty list, so the first
                    // setting can be written to a freshly created file. Unreadable content of any
                    // other length stops the save.
                    if (new System.IO.FileInfo(GeneralClient.GetXmlFileNamePath(GeneralClient.XmlFileType.Image_Relief)).Length == 0)
                        allSettings = new List<ReliefImageSettings>();
                    else
                    {
                        // The rethrow reaches the outer catch, which shows the general save error
                        // and passes the exception on to SaveForm.
                        throw;
                    }
                }

                // Both lists are taken from the file as read. For an edited entry they still hold
                // its stored Id and name.
                List<int> allId = allSettings.Select(o => o.Id).ToList();
                List<string> allName = allSettings.Select(o => o.Name).ToList();
                //
                // No duplicate names
                //
                if (m_originalName != settings.Name)
                {
                    // The name "DEFAULT" is reserved: it is replaced even when no other entry uses
                    // it.
                    if (!CommonFunctions.IsUniqueName(allName, settings.Name) || settings.Name == "DEFAULT")
                    {
                        // The name the user typed is kept only to show it in the warning.
                        string oldName = settings.Name;
                        settings.Name = CommonFunctions.GetUniqueName(allName, settings.Name);

                        CommonFunctions.ShowMessageBox_Warning("O-Laser dedicated a new unique value for the 'name' properties. " + Environment.NewLine + "Old name: " + oldName + " -> New name: " + settings.Name, GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);
                    }
                }
                // Only one setting may be active. The one found active loses its flag before this
                // one is written with its own.
                if (settings.ActiveSetting)
                {
                    // Only the first active entry is found and cleared. If it is the entry being
                    // edited, the replacement below brings back this setting's own flag.
                    int idx = allSettings.FindIndex(o => o.ActiveSetting);
                    if (idx >= 0)
                    {
                        // The cleared flag reaches the file only through the single write below,
                        // together with this setting.
                        allSettings[idx].ActiveSetting = false;
                    }
                }
                // Both new and default settings are stored as a new entry with the next Id. For
                // example, stored Ids 1, 2 and 5 give 6. Saving from the default therefore never
                // overwrites an existing entry.
                if (m_Id == -1 || m_Id == 0)
                {
                    int newId = CommonFunctions.GetMaxId(allId);
                    newId += 1;
                    settings.Id = newId;
                }

                // An edit replaces the entry at its old index, so the entry keeps its place in the
                // list.
                if (m_Id == -1 || m_Id == 0)
                    allSettings.Add(settings);
                else
                    allSettings[allSettings.FindIndex(o => o.Id == m_Id)] = settings;

                // The whole list is written in one call, including any active flag cleared above.
                xmlAccess.SaveSettings<List<ReliefImageSettings>>(allSettings, GeneralClient.XmlFileType.Image_Relief);

                return settings;
            }
            catch
            {
                // Shown in addition to any message from the caller, then passed on so SaveForm
                // does not treat the save as done.
                CommonFunctions.ShowMessageBox_Error("Error when saving settings", GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);
                throw;
            }
        }
        /// <summary>
        /// The default and unsaved settings cannot be deleted. After a delete, m_Id is set to -1
        /// and the form reloads as a blank new setting.
        /// </summary>
        private void Delete()
        {
            // The refusals below return before the file is read, and the finally block still
            // restores the cursor.
            Settings_XmlAccess xmlAccess = new Settings_XmlAccess();
            List<ReliefImageSettings> allSettings;
            ReliefImageSettings settingsFind;
            bool success;
            try
            {
                Cursor = Cursors.WaitCursor;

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
                // The file is read again here, so the delete works on what is stored now and not
                // on what was loaded.
                allSettings = xmlAccess.GetSettings<List<ReliefImageSettings>>(GeneralClient.XmlFileType.Image_Relief);
                settingsFind = allSettings.Find(o => o.Id == m_Id);
                // settingsFind was taken from this same list, so Remove finds that object and
                // returns true.
                success = allSettings.Remove(settingsFind);
                if (success)
                {
                    xmlAccess.SaveSettings<List<ReliefImageSettings>>(allSettings, GeneralClient.XmlFileType.Image_Relief);
                    // With m_Id at -1, the reload below shows a blank new setting with the "new"
                    // title.
                    m_Id = -1;
                    LoadFormData();
                }
                else
                {
                    CommonFunctions.ShowMessageBox_Error("Error when deleting: " + settingsFind.Name);
                }
            }
            catch (Exception ex)
            {
                // Errors are shown here and not passed on, so btnDelete_Click closes the dialog
                // with OK even after a failed delete.
                CommonFunctions.ShowMessageBox_Error(ex.ToString());
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
        #endregion

        #region Utilities
        /// <summary>
        /// Check if input is changed
        /// </summary>
        private void InputChanged()
        {
            // Events raised while the form is being filled are not user edits.
            if (m_isLoading) return;
            // Reset on every call and then recomputed by scanning. The first difference found is
            // enough.
            m_isChanged = false;
            string text;
            foreach (Control ctr in m_controls)
            {
                // Controls without a baseline entry are skipped. These include labels, panels,
                // buttons and a combo that had no selection when the baseline was stored.
                if (m_dictFormControls.TryGetValue(ctr, out text))
                {
                    if (ctr.Text != text)
                    {
                        m_isChanged = true;
                        break;
                    }
                }
            }
            // This only ever enables Save. It is disabled again only after a save.
            if (m_isChanged) btnSave.Enabled = true;
        }
        /// <summary>
        /// Get all controls
        /// </summary>
        /// <param name="container"></param>
        private void GetAllControls(System.Windows.Forms.Control container)
        {
            // Walks the tree depth first. It runs once in the constructor, and a second call would
            // add every control again.
            foreach (System.Windows.Forms.Control ctr in container.Controls)
            {
                GetAllControls(ctr);
                m_controls.Add(ctr);
            }
        }
        /// <summary>
        /// Set all controls to readonly
        /// </summary>
        /// <param name="controls"></param>
        private void SetControlsToReadOnly(List<Control> controls)
        {
            // Uses Enabled rather than ReadOnly, so the controls also stop taking focus. Labels,
            // panels, group boxes and tab controls are not affected, so the previews still paint.
            foreach (Control ctr in controls)
            {
                if (ctr is RadioButton) ((RadioButton)ctr).Enabled = false;
                if (ctr is CheckBox) ((CheckBox)ctr).Enabled = false;
                if (ctr is ComboBox) ((ComboBox)ctr).Enabled = false;
                if (ctr is TextBox) ((TextBox)ctr).Enabled = false;
                if (ctr is NumericUpDown) ((NumericUpDown)ctr).Enabled = false;
                // Buttons are disabled too. LoadFormData enables Cancel again afterwards.
                if (ctr is Button) ((Button)ctr).Enabled = false;
            }
        }
        /// <summary>
        /// Store controls as original
        /// </summary>
        /// <param name="controls"></param>
        private void SetAsOriginalInput(List<Control> controls)
        {
            // Clearing first is required, because this runs again after each save and Add throws
            // on a key that already exists.
            m_dictFormControls.Clear();
            foreach (Control ctr in controls)
            {
                // The checks are separate ifs, but none of these control types inherits from
                // another, so each control gets at most one entry.
                if (ctr is RadioButton) m_dictFormControls.Add(ctr, ((RadioButton)ctr).Checked.ToString());
                if (ctr is CheckBox) m_dictFormControls.Add(ctr, ((CheckBox)ctr).Checked.ToString());
                if (ctr is ComboBox)
                {
                    // A combo with no selection gets no baseline entry, so InputChanged does not
                    // compare it.
                    if (((ComboBox)ctr).SelectedValue != null)
                        m_dictFormControls.Add(ctr, ((ComboBox)ctr).SelectedValue.ToString());
                }
                if (ctr is TextBox) m_dictFormControls.Add(ctr, ((TextBox)ctr).Text);
                // The value is stored as text so that InputChanged can compare it with Text.
                if (ctr is NumericUpDown) m_dictFormControls.Add(ctr, ((NumericUpDown)ctr).Value.ToString());
            }
        }
        #endregion
        #region Check methods
        /// <summary>
        /// Clears the pixel size marker first, so an earlier error disappears once the input is
        /// fixed. It then parses the displayed text with CommonFunctions.ConvertToFloat.
        /// </summary>
        private bool CheckValidValues()
        {
            bool isValid = true;
            string errorText = GeneralClient.GetLedText(GeneralClient.Application, "Error", "WrongValue", GeneralClient.UserLanguage);
            //
            // cmbPixelSize
            //
            errorProvider1.SetError(cmbPixelSize, "");
            float pixelSize = CommonFunctions.ConvertToFloat(cmbPixelSize.Text);
            if (pixelSize == Single.NaN)
            {
                errorProvider1.SetError(cmbPixelSize, errorText);
                return false;
            }
            return isValid;
        }
        /// <summary>
        /// Every check runs without returning early, so all missing fields are marked at once. Only
        /// the name, the creator and the pixel size are required.
        /// </summary>
        private bool CheckRequiredFields()
        {
            bool isValid = true;
            string errorText = GeneralClient.GetLedText(GeneralClient.Application, "Error", "MissingValue", GeneralClient.UserLanguage);

            errorProvider1.SetError(txbName, "");
            // Only an empty string is rejected. A name of spaces passes and goes on to the
            // uniqueness check in SaveSettings.
            if (txbName.Text == "")
            {
                errorProvider1.SetError(txbName, errorText);
                isValid = false;
            }
            // The creator is required in every mode, even when its box is read-only and the text
            // came from the stored setting.
            errorProvider1.SetError(txbCreatedBy, "");
            if (txbCreatedBy.Text == "")
            {
                errorProvider1.SetError(txbCreatedBy, errorText);
                isValid = false;
            }
            //
            // cmbPixelSize
            //
            errorProvider1.SetError(cmbPixelSize, "");
            // With the DropDownList style, an index of -1 means nothing is selected and
            // SelectedValue is null.
            if (cmbPixelSize.SelectedIndex == -1)
            {
                errorProvider1.SetError(cmbPixelSize, errorText);
                isValid = false;
            }
            return isValid;
        }
        #endregion
        #region Event methods
        //
        // Main page
        //
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Delete shows its own errors and does not rethrow them, so this catch only handles
            // failures in setting DialogResult or closing.
            try
            {
                Delete();
                // The dialog closes with OK even when Delete only showed a refusal message, such
                // as for the default or a new setting.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch
            {
                CommonFunctions.ShowMessageBox_Error("Error when delete");
            }
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Value checks run before required-field checks. A failure returns at once, so
            // required-field markers appear only after the values pass.
            if (!CheckValidValues()) return;
            if (!CheckRequiredFields()) return;
            try
            {
                SaveForm();
                // The flags are reset only after SaveForm returns normally. A failed save leaves
                // Save enabled.
                m_isChanged = false;
                btnSave.Enabled = false;
                // The just-saved values become the new baseline, so further edits enable Save
                // again.
                SetAsOriginalInput(m_controls);
            }
            catch
            {
                CommonFunctions.ShowMessageBox_Error("Error when saving");
            }
        }
        /// <summary>
        /// Same validation and save as btnSave_Click, but the dialog closes with OK instead of
        /// taking a new baseline.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!CheckValidValues()) return;
            if (!CheckRequiredFields()) return;
            try
            {
                SaveForm();
                m_isChanged = false;
                btnSave.Enabled = false;
                // Setting DialogResult on a modal form ends the dialog. The Close call covers a
                // form shown without ShowDialog.
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
            catch
            {
                CommonFunctions.ShowMessageBox_Error("Error when saving");
            }
        }
        /// <summary>
        /// Wired to the active-setting check box. It routes the change into the common comparison.
        /// </summary>
        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            InputChanged();
        }
        /// <summary>
        /// Wired to the pixel size combo. Binding its DataSource also raises this event, which
        /// m_isLoading suppresses.
        /// </summary>
        private void cmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            InputChanged();
        }
        /// <summary>
        /// Wired to the name, created-by and updated-by boxes.
        /// </summary>
        private void txt_TextChanged(object sender, EventArgs e)
        {
            InputChanged();
        }
        private void num_ValueChanged(object sender, EventArgs e)
        {
            InputChanged();
        }
        #endregion
        /// <summary>
        /// The numeric boxes report edits when they are validated, typically on leaving focus.
        /// Their ValueChanged handlers only repaint.
        /// </summary>
        private void numLightAngle_Validating(object sender, CancelEventArgs e)
        {
            InputChanged();
        }
        private void numLightDirection_Validating(object sender, CancelEventArgs e)
        {
            InputChanged();
        }
        /// <summary>
        /// Refresh invalidates the panel and repaints it at once, so the preview follows each step
        /// of the spinner.
        /// </summary>
        private void numLightDirection_ValueChanged(object sender, EventArgs e)
        {
            panLightDirection.Refresh();
        }
        private void numLightAngle_ValueChanged(object sender, EventArgs e)
        {
            panLightAngle.Refresh();
        }
        /// <summary>
        /// Draws the elevation angle as a line from the bottom-left corner, above a baseline along
        /// the bottom edge. Up to 45 degrees the line ends on the right edge; above that it ends on
        /// the top edge. On a 70×70 panel (69 usable), 30 degrees gives tan 0.577, 69 × 0.577 ≈
        /// 39.8, so the end is at y = 69 − 39.8 → 29. 60 degrees gives 69 / 1.732 ≈ 39.8, so the
        /// end is at x = 39 on the top row.
        /// </summary>
        private void panLightAngle_Paint(object sender, PaintEventArgs e)
        {
            // The Graphics object belongs to the paint event and is not disposed here. Only the
            // pen created below is.
            Graphics graph = e.Graphics;

            // The whole client area is filled first, so the previous line does not remain after a
            // repaint.
            graph.FillRectangle(Brushes.WhiteSmoke, panLightAngle.ClientRectangle);

            Pen blackPen = new Pen(Color.Black);

            // Both lines start at the bottom-left pixel. Width - 1 and Height - 1 are the last
            // visible coordinates.
            Point startPt = new Point(0, panLightAngle.ClientRectangle.Height - 1);
            Point endPt = new Point(panLightAngle.ClientRectangle.Width - 1, panLightAngle.ClientRectangle.Height - 1);

            graph.DrawLine(blackPen, startPt, endPt);

            Point endPt2;

            // The branch keeps the end point inside the panel. tan exceeds 1 past 45 degrees, and
            // the right-edge formula would then go above the top.
            if (numLightAngle.Value <= 45)
            {
                // At 0 degrees tan is 0, giving y = 69 and a line along the baseline. At 45
                // degrees tan is 1, giving y = 0 and the top-right corner.
                int i = (int)((panLightAngle.ClientRectangle.Height - 1) - (Math.Tan((double)numLightAngle.Value * Math.PI / 180.0) * (panLightAngle.ClientRectangle.Width - 1)));
                endPt2 = new Point(panLightAngle.ClientRectangle.Width - 1, i);
            }
            else
            {
                double d = Math.Tan((double)numLightAngle.Value * Math.PI / 180.0);
                // At 90 degrees tan is very large, so x truncates to 0 and the line runs straight
                // up the left edge.
                int i = (int)((panLightAngle.ClientRectangle.Height - 1) / Math.Tan((double)numLightAngle.Value * Math.PI / 180.0));
                endPt2 = new Point(i, 0);
            }
            graph.DrawLine(blackPen, startPt, endPt2);

            // The pen is disposed after its last use, since one is created on every paint.
            blackPen.Dispose();
        }
        /// <summary>
        /// Draws a diameter of the circle at the direction angle. It runs from the point at that
        /// angle to the opposite point, with the arrowhead at the opposite end, so the arrow points
        /// away from the given direction. Angles count counter-clockwise from the right, and Y is
        /// subtracted because screen Y grows downward. On a 70×70 panel, center (34,34) and radius
        /// 34: 0 degrees runs from (68,34) to (0,34), pointing left; 90 degrees runs from (34,0) to
        /// (34,68), pointing down.
        /// </summary>
        private void panLightDirection_Paint(object sender, PaintEventArgs e)
        {
            Graphics graph = e.Graphics;

            // The ellipse fills the whole client rectangle. On the square 70 by 70 panel this
            // gives a circle whose outside corners keep the panel color.
            graph.FillEllipse(Brushes.WhiteSmoke, panLightDirection.ClientRectangle);

            Point startPt = new Point();
            Point endPt = new Point();

            // Integer division puts the center at (34,34) for a 70-pixel panel.
            Point centerPt = new Point((panLightDirection.ClientRectangle.Width - 1) / 2, (panLightDirection.ClientRectangle.Height - 1) / 2);

            // The radius uses only the width, so the drawing assumes a square panel.
            int radius = (panLightDirection.ClientRectangle.Width - 1) / 2;

            // The cosine and sine use the same angle for both ends. The end point is the start
            // point mirrored through the center.
            startPt.X = (int)(centerPt.X + (radius) * Math.Cos((double)numLightDirection.Value * Math.PI / 180.0));
            startPt.Y = (int)(centerPt.Y - (radius) * Math.Sin((double)numLightDirection.Value * Math.PI / 180.0));

            endPt.X = (int)(centerPt.X - (radius) * Math.Cos((double)numLightDirection.Value * Math.PI / 180.0));
            endPt.Y = (int)(centerPt.Y + (radius) * Math.Sin((double)numLightDirection.Value * Math.PI / 180.0));

            Pen blackPen = new Pen(Color.Black, 1);
            // Only the end carries an arrowhead. The start is cut flat at the circle edge.
            blackPen.StartCap = LineCap.Flat;
            blackPen.EndCap = LineCap.ArrowAnchor;

            graph.DrawLine(blackPen, startPt, endPt);
            // The pen is disposed once the line is drawn, since a new one is created on every
            // paint.
            blackPen.Dispose();
        }
        #region Windows Form Designer
        /// <summary>
        /// Holds errorProvider1 and toolTip1, so that Dispose releases them together.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the control tree that GetAllControls walks and wires the events that reach
        /// InputChanged. The numeric boxes get maxima of 90 and 360 with the default minimum of 0,
        /// and the combo uses the DropDownList style, so only listed values can be chosen.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabCtr = new System.Windows.Forms.TabControl();
            this.tabPageReliefSettings = new System.Windows.Forms.TabPage();
            this.grbPixelSize = new System.Windows.Forms.GroupBox();
            this.cmbPixelSize = new System.Windows.Forms.ComboBox();
            this.lblPixelSize = new System.Windows.Forms.Label();
            this.tabCtr2 = new System.Windows.Forms.TabControl();
            this.tabPageRelief = new System.Windows.Forms.TabPage();
            this.grbRelief = new System.Windows.Forms.GroupBox();
            this.panLightDirection = new System.Windows.Forms.Panel();
            this.panLightAngle = new System.Windows.Forms.Panel();
            this.numLightDirection = new System.Windows.Forms.NumericUpDown();
            this.numLightAngle = new System.Windows.Forms.NumericUpDown();
            this.lblLightDirection = new System.Windows.Forms.Label();
            this.lblLightAngle = new System.Windows.Forms.Label();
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
            this.tabPageReliefSettings.SuspendLayout();
            this.grbPixelSize.SuspendLayout();
            this.tabCtr2.SuspendLayout();
            this.tabPageRelief.SuspendLayout();
            this.grbRelief.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLightDirection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLightAngle)).BeginInit();
            this.grbCommon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabCtr
            // 
            this.tabCtr.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabCtr.Controls.Add(this.tabPageReliefSettings);
            this.tabCtr.Location = new System.Drawing.Point(3, 2);
            this.tabCtr.Name = "tabCtr";
            this.tabCtr.SelectedIndex = 0;
            this.tabCtr.Size = new System.Drawing.Size(658, 414);
            this.tabCtr.TabIndex = 0;
            // 
            // tabPageReliefSettings
            // 
            this.tabPageReliefSettings.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageReliefSettings.Controls.Add(this.grbPixelSize);
            this.tabPageReliefSettings.Controls.Add(this.tabCtr2);
            this.tabPageReliefSettings.Controls.Add(this.grbCommon);
            this.tabPageReliefSettings.Location = new System.Drawing.Point(4, 22);
            this.tabPageReliefSettings.Name = "tabPageReliefSettings";
            this.tabPageReliefSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageReliefSettings.Size = new System.Drawing.Size(650, 388);
            this.tabPageReliefSettings.TabIndex = 0;
            this.tabPageReliefSettings.Text = "Inställningar till Reliefbilder";
            // 
            // grbPixelSize
            // 
            this.grbPixelSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grbPixelSize.Controls.Add(this.cmbPixelSize);
            this.grbPixelSize.Controls.Add(this.lblPixelSize);
            this.grbPixelSize.Location = new System.Drawing.Point(6, 77);
            this.grbPixelSize.Name = "grbPixelSize";
            this.grbPixelSize.Size = new System.Drawing.Size(638, 48);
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
            this.tabCtr2.Controls.Add(this.tabPageRelief);
            this.tabCtr2.Location = new System.Drawing.Point(6, 131);
            this.tabCtr2.Name = "tabCtr2";
            this.tabCtr2.SelectedIndex = 0;
            this.tabCtr2.Size = new System.Drawing.Size(638, 250);
            this.tabCtr2.TabIndex = 90;
            // 
            // tabPageRelief
            // 
            this.tabPageRelief.BackColor = System.Drawing.Color.White;
            this.tabPageRelief.Controls.Add(this.grbRelief);
            this.tabPageRelief.Location = new System.Drawing.Point(4, 22);
            this.tabPageRelief.Name = "tabPageRelief";
            this.tabPageRelief.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRelief.Size = new System.Drawing.Size(630, 224);
            this.tabPageRelief.TabIndex = 0;
            this.tabPageRelief.Text = "Relief";
            // 
            // grbRelief
            // 
            this.grbRelief.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grbRelief.BackColor = System.Drawing.SystemColors.Control;
            this.grbRelief.Controls.Add(this.panLightDirection);
            this.grbRelief.Controls.Add(this.panLightAngle);
            this.grbRelief.Controls.Add(this.numLightDirection);
            this.grbRelief.Controls.Add(this.numLightAngle);
            this.grbRelief.Controls.Add(this.lblLightDirection);
            this.grbRelief.Controls.Add(this.lblLightAngle);
            this.grbRelief.Location = new System.Drawing.Point(6, 6);
            this.grbRelief.Name = "grbRelief";
            this.grbRelief.Size = new System.Drawing.Size(618, 211);
            this.grbRelief.TabIndex = 6;
            this.grbRelief.TabStop = false;
            this.grbRelief.Text = "Reliefbild";
            // 
            // panLightDirection
            // 
            this.panLightDirection.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panLightDirection.Location = new System.Drawing.Point(181, 114);
            this.panLightDirection.Name = "panLightDirection";
            this.panLightDirection.Size = new System.Drawing.Size(70, 70);
            this.panLightDirection.TabIndex = 6;
            this.panLightDirection.Paint += new System.Windows.Forms.PaintEventHandler(this.panLightDirection_Paint);
            // 
            // panLightAngle
            // 
            this.panLightAngle.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panLightAngle.Location = new System.Drawing.Point(181, 28);
            this.panLightAngle.Name = "panLightAngle";
            this.panLightAngle.Size = new System.Drawing.Size(70, 70);
            this.panLightAngle.TabIndex = 5;
            this.panLightAngle.Paint += new System.Windows.Forms.PaintEventHandler(this.panLightAngle_Paint);
            // 
            // numLightDirection
            // 
            this.numLightDirection.Location = new System.Drawing.Point(110, 136);
            this.numLightDirection.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.numLightDirection.Name = "numLightDirection";
            this.numLightDirection.Size = new System.Drawing.Size(48, 20);
            this.numLightDirection.TabIndex = 4;
            this.numLightDirection.ValueChanged += new System.EventHandler(this.numLightDirection_ValueChanged);
            this.numLightDirection.Validating += new System.ComponentModel.CancelEventHandler(this.numLightDirection_Validating);
            // 
            // numLightAngle
            // 
            this.numLightAngle.Location = new System.Drawing.Point(110, 53);
            this.numLightAngle.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.numLightAngle.Name = "numLightAngle";
            this.numLightAngle.Size = new System.Drawing.Size(48, 20);
            this.numLightAngle.TabIndex = 3;
            this.numLightAngle.ValueChanged += new System.EventHandler(this.numLightAngle_ValueChanged);
            this.numLightAngle.Validating += new System.ComponentModel.CancelEventHandler(this.numLightAngle_Validating);
            // 
            // lblLightDirection
            // 
            this.lblLightDirection.AutoSize = true;
            this.lblLightDirection.Location = new System.Drawing.Point(16, 138);
            this.lblLightDirection.Name = "lblLightDirection";
            this.lblLightDirection.Size = new System.Drawing.Size(94, 13);
            this.lblLightDirection.TabIndex = 1;
            this.lblLightDirection.Text = "Belysningsriktning:";
            // 
            // lblLightAngle
            // 
            this.lblLightAngle.AutoSize = true;
            this.lblLightAngle.Location = new System.Drawing.Point(16, 55);
            this.lblLightAngle.Name = "lblLightAngle";
            this.lblLightAngle.Size = new System.Drawing.Size(88, 13);
            this.lblLightAngle.TabIndex = 0;
            this.lblLightAngle.Text = "Belysningsvinkel:";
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
            this.grbCommon.Size = new System.Drawing.Size(638, 65);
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
            this.btnOK.Location = new System.Drawing.Point(490, 426);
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
            this.btnDelete.Location = new System.Drawing.Point(328, 426);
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
            this.btnCancel.Location = new System.Drawing.Point(571, 426);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 22;
            this.btnCancel.Text = "Avbryt";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(409, 426);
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
            // frmRegistreraReliefImageSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(661, 461);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.tabCtr);
            this.Name = "frmRegistreraReliefImageSettings";
            this.Text = "frmRegistreraReliefImageSettings";
            this.tabCtr.ResumeLayout(false);
            this.tabPageReliefSettings.ResumeLayout(false);
            this.grbPixelSize.ResumeLayout(false);
            this.grbPixelSize.PerformLayout();
            this.tabCtr2.ResumeLayout(false);
            this.tabPageRelief.ResumeLayout(false);
            this.grbRelief.ResumeLayout(false);
            this.grbRelief.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLightDirection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLightAngle)).EndInit();
            this.grbCommon.ResumeLayout(false);
            this.grbCommon.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
