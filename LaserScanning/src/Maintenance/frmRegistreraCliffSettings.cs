/*
 * Edits one set of cliff settings in a dialog: a new set (id -1), the built-in default (id 0,
 * shown read-only) or a stored set with a positive id. The constructor translates captions, fills
 * the two combo boxes with fixed values, loads the chosen set into the controls and records their
 * text as a baseline. Every control event calls InputChanged, which compares the controls with
 * that baseline and enables Save on a difference. Save and OK validate the input, then SaveForm
 * and SaveSettings read the whole list from the Cliff XML file, change or add this set, and write
 * the whole list back; Delete removes it the same way.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using System.Reflection;

namespace LaserScanning.Maintenance
{
    public partial class frmRegistreraCliffSettings : Form
    {
        /// <summary>
        /// Which set the form shows: -1 for a new set, 0 for the default, otherwise the Id of a
        /// stored set. SaveForm and Delete change it, so the next reload reflects what was written.
        /// </summary>
        private int m_Id;
        /// <summary>
        /// Set by InputChanged when any tracked control differs from its baseline; reset after a
        /// save.
        /// </summary>
        private bool m_isChanged = false;
        /// <summary>
        /// True while code fills the controls, so the change events this fires do not count as user
        /// edits.
        /// </summary>
        private bool m_isLoading = false;
        /// <summary>
        /// The translated base title, kept so LoadFormData can append the "new" suffix to it.
        /// </summary>
        private string m_originalText;
        /// <summary>
        /// The name as last loaded; SaveSettings only checks uniqueness when the name differs from
        /// this, so an unchanged name never collides with its own stored entry.
        /// </summary>
        private string m_originalName = "";
        /// <summary>
        /// Every control on the form, nested ones included, in the order GetAllControls finds them.
        /// </summary>
        List<Control> m_controls = new List<Control>();
        /// <summary>
        /// Baseline text per control, written by SetAsOriginalInput and read by InputChanged.
        /// </summary>
        Dictionary<Control, string> m_dictFormControls = new Dictionary<Control, string>();

        public frmRegistreraCliffSettings(int id)
        {
            // The order matters: captions first so m_originalText exists for the title, the
            // control list before LoadFormData because the default case makes those controls
            // read-only, the combo lists before values are selected in them, and the baseline only
            // after all values are in place.
            InitializeComponent();
            m_Id = id;
            InitializeLanguage();
            GetAllControls(this);
            LoadValueData();
            LoadFormData();
            SetAsOriginalInput(m_controls);
            btnSave.Enabled = false;
        }

        /// <summary>
        /// init form and controls language
        /// </summary>
        private void InitializeLanguage()
        {
            // Each text is looked up by application, section, key and the user's language;
            // this.Name is the form name the designer sets, used as the section for this form's
            // own captions.
            this.Text = m_originalText = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "frmRegistreraCliffSettings", GeneralClient.UserLanguage);
            btnDelete.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnDelete", GeneralClient.UserLanguage);
            btnSave.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnSave", GeneralClient.UserLanguage);
            btnCancel.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnCancel", GeneralClient.UserLanguage);
            btnOK.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnOK", GeneralClient.UserLanguage);
            tabPageCliffSettings.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "tabPageCliffSettings", GeneralClient.UserLanguage);
            grbCommon.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "grbCommon", GeneralClient.UserLanguage);
            chbActiveSetting.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "chbActiveSetting", GeneralClient.UserLanguage);
            lblCreatedWhen.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "lblCreatedWhen", GeneralClient.UserLanguage);
            lblVersion.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "lblVersion", GeneralClient.UserLanguage);
            lblUpdatedBy.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "lblUpdatedBy", GeneralClient.UserLanguage);
            lblUpdatedWhen.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "lblUpdatedWhen", GeneralClient.UserLanguage);
            lblCreatedBy.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "lblCreatedBy", GeneralClient.UserLanguage);
            lblName.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "lblName", GeneralClient.UserLanguage);
            btnDefault.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnDefault", GeneralClient.UserLanguage);
            grbCliffSettings.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "grbCliffSettings", GeneralClient.UserLanguage);
            lblMaxGRID.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblMaxGRID", GeneralClient.UserLanguage);
            lblMinLength.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblMinLength", GeneralClient.UserLanguage);
            lblMinHeight.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblMinHeight", GeneralClient.UserLanguage);
            lblMinAngle.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblMinAngle", GeneralClient.UserLanguage);
        }

        /// <summary>
        /// load valid (predefined) values into comboboxes
        /// it is not possible to add other values
        /// </summary>
        private void LoadValueData()
        {
            // Binding a data source selects its first item and raises SelectedIndexChanged, which
            // the loading flag keeps away from InputChanged.
            m_isLoading = true;

            // min height
            Dictionary<string, float> dictRTHeight = new Dictionary<string, float>()
            {
                { "0.0", 0.0f }, 
                { "0.25", 0.25f }, 
                { "0.5", 0.5f }, 
                { "0.75", 0.75f }, 
                { "1.0", 1.0f }, 
                { "1.1", 1.1f }, 
                { "1.2", 1.2f }, 
                { "1.25", 1.25f }, 
                { "1.3", 1.3f }, 
                { "1.4", 1.4f }, 
                { "1.5", 1.5f }, 
                { "1.6", 1.6f }, 
                { "1.7", 1.7f }, 
                { "1.75", 1.75f }, 
                { "1.8", 1.8f }, 
                { "1.9", 1.9f }, 
                { "2.0", 2.0f }, 
                { "2.25", 2.25f }, 
                { "2.5", 2.5f }, 
                { "2.75", 2.75f }, 
                { "3.0", 3.0f }, 
                { "3.5", 3.5f }, 
                { "4.0", 4.0f }, 
                { "4.5", 4.5f }, 
                { "5.0", 5.0f }, 
                { "7.5", 7.5f }, 
                { "10.0", 10.0f }, 
                { "15.0", 15.0f }, 
                { "20.0", 20.0f },
                { "25.0", 25.0f },
                { "50.0", 50.0f }
            };

            // A BindingSource over the dictionary gives the list its key/value pairs;
            // DisplayMember "Key" shows the text and ValueMember "Value" makes SelectedValue the
            // boxed float, which SaveForm unboxes with a float cast.
            cmbMinHeight.DataSource = new BindingSource(dictRTHeight, null);
            cmbMinHeight.DisplayMember = "Key";
            cmbMinHeight.ValueMember = "Value";

            // min length
            Dictionary<string, int> dictRTLength = new Dictionary<string, int>() 
            {
                { "0", 0 }, 
                { "1", 1 }, 
                { "2", 2 }, 
                { "3", 3 }, 
                { "4", 4 }, 
                { "5", 5 }, 
                { "6", 6 }, 
                { "7", 7 }, 
                { "8", 8 }, 
                { "9", 9 }, 
                { "10", 10 }, 
                { "15", 15 }, 
                { "20", 20 }, 
                { "50", 50 }, 
                { "100", 100 } 
            };

            // Same binding as for height, so SelectedValue here is a boxed int that SaveForm
            // unboxes with an int cast.
            cmbMinLength.DataSource = new BindingSource(dictRTLength, null);
            cmbMinLength.DisplayMember = "Key";
            cmbMinLength.ValueMember = "Value";

            // Both lists use DropDownList style, so the user can only pick one of these entries.
            m_isLoading = false;
        }

        /// <summary>
        /// Init form 
        /// </summary>
        private void LoadFormData()
        {
            CliffSettings settings;
            // Setting the control values below raises their change events; the flag keeps those
            // from marking the form as changed.
            m_isLoading = true;

            try
            {
                // Id -1 builds an unsaved set; only here is "created by" editable, since SaveForm
                // copies it into both creator and updater for a new set.
                if (m_Id == -1)
                {
                    // new setting
                    settings = new CliffSettings();
                    settings.SetNewSetting();
                    this.Text = m_originalText + " - " + GeneralClient.GetLedText(GeneralClient.Application, "INFO", "NEW", GeneralClient.UserLanguage);
                    txbCreatedBy.ReadOnly = false;
                    txbUpdatedBy.ReadOnly = true;
                }
                else if (m_Id == 0)
                {
                    // default setting
                    settings = new CliffSettings();
                    // Id 0 shows the built-in default values; nothing is read from the file.
                    settings.SetDefaultSetting();
                    this.Text = GeneralClient.GetLedText(GeneralClient.Application, "INFO", "DEFAULT", GeneralClient.UserLanguage);
                    txbCreatedBy.ReadOnly = true;
                    txbUpdatedBy.ReadOnly = true;
                }
                else
                {
                    // user setting (edit)
                    Settings_XmlAccess s = new Settings_XmlAccess();
                    // Any other id is looked up in the stored list; a missing id raises an
                    // exception that the catch below shows as a message, leaving the controls as
                    // they were.
                    List<CliffSettings> settingsList = s.GetSettings<List<CliffSettings>>(GeneralClient.XmlFileType.Cliff);
                    settings = settingsList.Find(o => o.Id == m_Id);

                    if (settingsList.Count == 0 || settings == null)
                        throw new Exception("No settings with Id = " + m_Id);

                    this.Text = GeneralClient.GetLedText(GeneralClient.Application, "INFO", "EDIT", GeneralClient.UserLanguage) + " - " + settings.Name;
                    txbCreatedBy.ReadOnly = true;
                    txbUpdatedBy.ReadOnly = false;
                }

                m_originalName = settings.Name;
                txbName.Text = settings.Name;
                chbActiveSetting.Checked = settings.ActiveSetting;
                txbVersion.Text = settings.Version;
                txbCreatedBy.Text = settings.CreatedBy;
                txbCreatedWhen.Text = settings.CreatedWhen.ToShortDateString();
                txbUpdatedBy.Text = settings.UpdatedBy;
                txbUpdatedWhen.Text = settings.UpdatedWhen.ToShortDateString();
                // NumericUpDown rejects values outside its Minimum and Maximum with an exception,
                // for example an angle above 90 for numMinAngle; that ends up in the catch below.
                numMinAngle.Value = (decimal) settings.MinCliffAngle;
                // Selection is by value, so it succeeds only when the stored number equals one of
                // the entries put in by LoadValueData.
                cmbMinHeight.SelectedValue = settings.MinCliffHeight;
                cmbMinLength.SelectedValue = settings.MinCliffLength;
                numMaxGRID.Value = (decimal) settings.MaxGRIDCellDistanceToBindTogether;

                // The default set cannot be saved, so every input and button is disabled and
                // Cancel alone is enabled again to let the user close the dialog.
                if (m_Id == 0 && m_controls != null)
                {
                    // can't save changes when default settings is selected
                    SetControlsToReadOnly(m_controls);
                    btnCancel.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // Errors are only shown, not rethrown, so the constructor and SaveForm continue
                // after a failed load.
                CommonFunctions.ShowMessageBox_Error(ex.ToString(), GeneralClient.Application + "-" + MethodInfo.GetCurrentMethod().Name);
            }
            // Reset outside the try so a failed load still lets later edits be tracked.
            m_isLoading = false;
        }

        /// <summary>
        /// save changes and reload form
        /// </summary>
        private void SaveForm()
        {
            CliffSettings settings;
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // A new set starts from a fresh object; an existing one is read again from the
                // file so its fields not shown on the form are kept.
                if (m_Id == -1)
                {
                    // new setting
                    settings = new CliffSettings();
                }
                else
                {
                    // user setting (edit)
                    Settings_XmlAccess s = new Settings_XmlAccess();
                    List<CliffSettings> settingsList = s.GetSettings<List<CliffSettings>>(GeneralClient.XmlFileType.Cliff);
                    settings = settingsList.Find(o => o.Id == m_Id);
                }

                settings.Name = txbName.Text;
                settings.ActiveSetting = chbActiveSetting.Checked;

                // For a new set the creator is also recorded as the first updater, with both times
                // set to now.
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
                // The casts truncate the decimals; with whole-number spinners, 35 stays 35.
                settings.MinCliffAngle = (int) numMinAngle.Value;
                settings.MinCliffHeight = (float) cmbMinHeight.SelectedValue;
                settings.MinCliffLength = (int) cmbMinLength.SelectedValue;
                settings.MaxGRIDCellDistanceToBindTogether = (int) numMaxGRID.Value;

                // SaveSettings returns the object that was written, with its Id set; keeping that
                // Id turns a new form into an edit form, so a second save updates the same entry
                // instead of adding another one.
                settings = SaveSettings(settings);
                m_Id = settings.Id;

                // Reloading refreshes the title, the read-only state of the creator and updater
                // fields, and m_originalName.
                LoadFormData();
            }
            catch (Exception ex)
            {
                CommonFunctions.ShowMessageBox_Error(ex.ToString(), GeneralClient.Application + "-" + MethodInfo.GetCurrentMethod().Name);
                // Rethrown so the button handler skips resetting the baseline and Save stays
                // enabled.
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// save changed settings
        /// </summary>
        private CliffSettings SaveSettings(CliffSettings settings)
        {
            List<CliffSettings> allSettings;
            Settings_XmlAccess s = new Settings_XmlAccess();

            try
            {
                // The whole list is read and written back, so the active flag and unique name can
                // be enforced across all sets in one write.
                allSettings = s.GetSettings<List<CliffSettings>>(GeneralClient.XmlFileType.Cliff);
            }
            catch
            {
                // A read failure on an empty file is treated as "no sets yet". For any other
                // failure nothing is written, and the error is passed on.
                if (new System.IO.FileInfo(GeneralClient.GetXmlFileNamePath(GeneralClient.XmlFileType.Cliff)).Length == 0)
                    allSettings = new List<CliffSettings>();
                else
                {                
                    CommonFunctions.ShowMessageBox_Error("Error when saving settings", GeneralClient.Application + "-" + MethodInfo.GetCurrentMethod().Name);
                    throw;
                }
            }

            try
            {
                // check if name already exist, name most be unique
                List<int> allIds = allSettings.Select(o => o.Id).ToList();
                List<string> allNames = allSettings.Select(o => o.Name).ToList();

                // Only a renamed set is checked. A taken name, or the reserved "DEFAULT", is
                // replaced by one from GetUniqueName, and the user is told both names.
                if (m_originalName != settings.Name)
                {
                    if (!CommonFunctions.IsUniqueName(allNames, settings.Name) || settings.Name == "DEFAULT")
                    {
                        string oldName = settings.Name;
                        settings.Name = CommonFunctions.GetUniqueName(allNames, settings.Name);
                        CommonFunctions.ShowMessageBox_Warning("O-Laser dedicated a new unique value for the 'name' properties. " + Environment.NewLine +
                                                               "Old name: " + oldName + " -> New name: " + settings.Name, GeneralClient.Application + "-" + MethodInfo.GetCurrentMethod().Name);
                    }
                }

                // At most one set may be active, so the first stored set marked active is switched
                // off before this one is written; if that was this same set, the replacement below
                // restores its flag from the form.
                if (settings.ActiveSetting)
                {
                    // must be only one setting that is activ
                    int index = allSettings.FindIndex(o => o.ActiveSetting == true);
                    if (index >= 0)
                    {
                        CliffSettings oldSetting = allSettings[index];
                        oldSetting.ActiveSetting = false;
                    }
                }

                if (m_Id == -1 || m_Id == 0)
                {
                    // The new Id is one above the largest stored Id, e.g. stored Ids 1, 2 and 5
                    // give 6.
                    int newId = CommonFunctions.GetMaxId(allIds) + 1;
                    settings.Id = newId;
                }

                // New and default sets are appended. Any other set replaces the entry with its Id;
                // if none has it, FindIndex gives -1 and the indexer throws into the catch below,
                // so nothing is written.
                if (m_Id == -1 || m_Id == 0)
                    allSettings.Add(settings);
                else
                    allSettings[allSettings.FindIndex(o => o.Id == m_Id)] = settings;

                // The file is written only after every step above has succeeded.
                s.SaveSettings<List<CliffSettings>>(allSettings, GeneralClient.XmlFileType.Cliff);
                return settings;
            }
            catch
            {
                CommonFunctions.ShowMessageBox_Error("Error when saving settings", GeneralClient.Application + "-" + MethodInfo.GetCurrentMethod().Name);
                throw;
            }
        }

        /// <summary>
        /// delete selected settings
        /// </summary>
        private void Delete()
        {
            Settings_XmlAccess s = new Settings_XmlAccess();
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // The default and an unsaved set have no stored entry, so these cases show a
                // message and return; the finally block still resets the cursor.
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

                List<CliffSettings> allSettings = s.GetSettings<List<CliffSettings>>(GeneralClient.XmlFileType.Cliff);
                CliffSettings settings = allSettings.Find(o => o.Id == m_Id);
                // Remove compares by reference, and the object found came from this same list, so
                // a found set is removed.
                bool isDeleted = allSettings.Remove(settings);

                if (isDeleted)
                {
                    s.SaveSettings<List<CliffSettings>>(allSettings, GeneralClient.XmlFileType.Cliff);
                    // After deleting, the form switches to a new, unsaved set.
                    m_Id = -1;
                    LoadFormData();
                }
                else
                 CommonFunctions.ShowMessageBox_Error("Error when deleting: " + settings.Name);
            }
            catch (Exception ex)
            {
                // Errors are shown here and not rethrown, so the calling button handler carries on
                // normally.
                CommonFunctions.ShowMessageBox_Error(ex.ToString());
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// check if form is changed
        /// </summary>
        private void InputChanged()
        {
            // Skipped while controls are being filled, so only user edits count.
            if (m_isLoading)
                return;

            m_isChanged = false;
            string value;
            // Stops at the first control whose Text differs from its baseline; controls with no
            // baseline entry are ignored.
            foreach (Control control in m_controls)
            {
                if (m_dictFormControls.TryGetValue(control, out value))
                {
                    if (control.Text != value)
                    {
                        // value is different
                        m_isChanged = true;
                        break;
                    }
                }
            }

            // This only enables Save; changing a value back does not disable it again.
            if (m_isChanged)
                btnSave.Enabled = true;
        }

        /// <summary>
        /// collect all controls (and children) on the form
        /// </summary>
        /// <param name="container"></param>
        private void GetAllControls(Control container)
        {
            // Recursion is depth-first, so a container's children are added before the container
            // itself, and controls inside group boxes and the tab page are reached too.
            foreach (Control control in container.Controls)
            {
                GetAllControls(control);
                m_controls.Add(control);
            }
        }

        /// <summary>
        /// set all controls as readonly on the form 
        /// </summary>
        /// <param name="controls"></param>
        private void SetControlsToReadOnly(List<Control> controls)
        {
            // Only these control types are disabled; labels, group boxes and the tab control stay
            // as they are. Buttons are included, so callers must re-enable any button they still
            // need.
            foreach (Control control in controls)
            {
                if (control is RadioButton) ((RadioButton)control).Enabled = false;
                if (control is CheckBox) ((CheckBox)control).Enabled = false;
                if (control is ComboBox) ((ComboBox)control).Enabled = false;
                if (control is TextBox) ((TextBox)control).Enabled = false;
                if (control is NumericUpDown) ((NumericUpDown)control).Enabled = false;
                if (control is Button) ((Button)control).Enabled = false;
            }
        }

        /// <summary>
        /// set the current values as original 
        /// </summary>
        /// <param name="controls"></param>
        private void SetAsOriginalInput(List<Control> controls)
        {
            // Cleared first so a second call, after saving, replaces the earlier baseline instead
            // of adding duplicate keys.
            m_dictFormControls.Clear();
            foreach (Control control in controls)
            {
                if (control is RadioButton) m_dictFormControls.Add(control, ((RadioButton)control).Checked.ToString());
                if (control is CheckBox) m_dictFormControls.Add(control, ((CheckBox)control).Checked.ToString());
                // A combo box with no selection gets no entry, so InputChanged does not compare
                // it.
                if (control is ComboBox) if (((ComboBox)control).SelectedValue != null) m_dictFormControls.Add(control, ((ComboBox)control).SelectedValue.ToString());
                if (control is TextBox) m_dictFormControls.Add(control, ((TextBox)control).Text);
                if (control is NumericUpDown) m_dictFormControls.Add(control, ((NumericUpDown)control).Value.ToString());
            }
        }

        /// <summary>
        /// check if the values seems to be valid
        /// </summary>
        private bool CheckValidValues()
        {
            bool ret = true;
            // The checks run in order and stop at the first failure, so at most one of these
            // fields shows an error at a time.
            string validationMsg = GeneralClient.GetLedText(GeneralClient.Application, "Error", "WrongValue", GeneralClient.UserLanguage);

            errorProvider1.SetError(cmbMinHeight, "");
            float h;
            h = CommonFunctions.ConvertToFloat(cmbMinHeight.Text);
            if (h == float.NaN)
            {
                errorProvider1.SetError(cmbMinHeight, validationMsg);
                return false;
            }

            errorProvider1.SetError(cmbMinLength, "");
            if (!CommonFunctions.isInteger(cmbMinLength.Text))
            {
                errorProvider1.SetError(cmbMinLength, validationMsg);
                return false;
            }

            errorProvider1.SetError(numMaxGRID, "");
            // Zero fails, so with the designer's minimum of 0 the lowest accepted distance is 1.
            if (numMaxGRID.Value <= 0)
            {
                errorProvider1.SetError(numMaxGRID, validationMsg);
                return false;
            }

            errorProvider1.SetError(numMinAngle, "");
            // An angle of 0 fails as well, so accepted angles are 1 to 90.
            if (numMinAngle.Value <= 0)
            {
                errorProvider1.SetError(numMinAngle, validationMsg);
                return false;
            }

            return ret;
        }

        /// <summary>
        /// check if all required fields are set
        /// </summary>
        private bool CheckRequiredFields()
        {
            // Unlike CheckValidValues, every field is checked so that all missing values are
            // marked at once.
            bool ret = true;
            string requiredMsg = GeneralClient.GetLedText(GeneralClient.Application, "Error", "MissingValue", GeneralClient.UserLanguage);

            errorProvider1.SetError(txbName, "");
            if (txbName.Text == "")
            {
                errorProvider1.SetError(txbName, requiredMsg);
                ret = false;
            }

            errorProvider1.SetError(txbCreatedBy, "");
            // This applies to edits too, where the field is read-only but shows the stored
            // creator.
            if (txbCreatedBy.Text == "")
            {
                errorProvider1.SetError(txbCreatedBy, requiredMsg);
                ret = false;
            }

            errorProvider1.SetError(cmbMinHeight, "");
            if (cmbMinHeight.SelectedIndex == -1)
            {
                errorProvider1.SetError(cmbMinHeight, requiredMsg);
                ret = false;
            }

            errorProvider1.SetError(cmbMinLength, "");
            if (cmbMinLength.SelectedIndex == -1)
            {
                errorProvider1.SetError(cmbMinLength, requiredMsg);
                ret = false;
            }

            return ret;
        }

        #region Events

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Values are checked before required fields, and a failure in either leaves the form
            // as it is.
            if (!CheckValidValues()) return;
            if (!CheckRequiredFields()) return;
            try
            {
                SaveForm();
                m_isChanged = false;
                btnSave.Enabled = false;
                // The saved values become the new baseline, so further edits are measured against
                // them.
                SetAsOriginalInput(m_controls);
            }
            catch
            {
                CommonFunctions.ShowMessageBox_Error("Error when saving");
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Delete handles its own errors and returns normally, so the dialog closes with OK
                // whether or not a set was removed.
                Delete();
                this.DialogResult = DialogResult.OK;
                Close();
            }
            catch
            {
                CommonFunctions.ShowMessageBox_Error("Error when delete");
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // OK saves even if nothing has changed, and the dialog stays open when the save fails.
            if (!CheckValidValues()) return;
            if (!CheckRequiredFields()) return;
            try
            {
                SaveForm();
                m_isChanged = false;
                btnSave.Enabled = false;
                this.DialogResult = DialogResult.OK;
                Close();
            }
            catch
            {
                CommonFunctions.ShowMessageBox_Error("Error when saving");
            }
        }

        private void btnDefault_Click(object sender, EventArgs e)
        {
            // Restores the class default values; the change events this raises mark the form as
            // changed, since the loading flag is not set here.
            cmbMinHeight.SelectedValue = CliffSettings.MIN_CLIFF_HEIGHT;
            cmbMinLength.SelectedValue = CliffSettings.MIN_CLIFF_LENGTH;
            numMaxGRID.Value = CliffSettings.MAX_GRID_CELL_DISTANCE_TO_BIND_TOGETHER;
            numMinAngle.Value = CliffSettings.MIN_CLIFF_ANGLE;
        }

        /// <summary>
        /// These four handlers all pass their control's event to InputChanged.
        /// </summary>
        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            InputChanged();
        }

        private void cmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            InputChanged();
        }

        private void txt_TextChanged(object sender, EventArgs e)
        {
            InputChanged();
        }

        private void num_ValueChanged(object sender, EventArgs e)
        {
            InputChanged();
        }

        #endregion
    }
}
