/*
 * Edits one point-class image setting: a name, an active flag, audit fields, a pixel size and
 * fourteen class colours, which live as a list in an XML settings file read and written through
 * Settings_XmlAccess. The constructor fills the pixel-size list, loads the chosen setting (a new
 * one for id -1, the built-in default for id 0, otherwise the stored entry with that Id) into the
 * controls, and then takes a text snapshot of every control. Change events call InputChanged,
 * which compares the controls against that snapshot to enable Save. Save and OK validate, copy the
 * controls into a PointClassImageSettings, merge it into the stored list, write the whole list
 * back and reload the form under the saved Id. m_isLoading is raised during every programmatic
 * fill so those fills do not count as user edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Reflection;

namespace LaserScanning.Maintenance
{
    public partial class frmRegistreraPointClassImageSettings : Form
    {
        /// <summary>
        /// Selects the mode: -1 is a new setting, 0 is the default setting, and any other value is
        /// the Id of a stored entry; SaveForm and Delete overwrite it after a write.
        /// </summary>
        int m_Id;
        /// <summary>
        /// Translated window title without any suffix, so that new mode can append the "NEW" text
        /// to it.
        /// </summary>
        string m_originalText;
        /// <summary>
        /// Set by InputChanged and cleared after a save; only ever true after some control differed
        /// from the snapshot.
        /// </summary>
        bool m_isChanged = false;
        /// <summary>
        /// While true, InputChanged returns at once, so that change events raised by code that
        /// fills the controls do not enable Save.
        /// </summary>
        bool m_isLoading = false;
        /// <summary>
        /// Name the setting had when it was last loaded; SaveSettings runs the unique-name check
        /// only when the edited name differs from it, so saving again without renaming keeps the
        /// name.
        /// </summary>
        string m_originalName = "";
        /// <summary>
        /// Flat list of every control on the form, nested ones included, built once by
        /// GetAllControls and used both for the snapshot and for the read-only handling of the
        /// default setting.
        /// </summary>
        List<Control> m_controls = new List<Control>();
        /// <summary>
        /// Snapshot of each control's value as a string, taken by SetAsOriginalInput and compared
        /// by InputChanged.
        /// </summary>
        Dictionary<Control, string> m_dictFormControls = new Dictionary<Control, string>();
        MyDialogResultEnum m_MyDialogResult = MyDialogResultEnum.None;
        /// <summary>
        /// The order matters: translations come first because LoadFormData builds the new-mode
        /// title from m_originalText; the control list and the pixel-size data source must exist
        /// before LoadFormData, which disables controls in default mode and selects a pixel value;
        /// and the snapshot is taken last so it holds the loaded values. Save starts disabled until
        /// InputChanged finds a difference.
        /// </summary>
        public frmRegistreraPointClassImageSettings(int id)
        {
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
        /// Exposes m_MyDialogResult, which starts as None and is not assigned anywhere in this
        /// class.
        /// </summary>
        public MyDialogResultEnum MyDialogResult
        {
            get { return m_MyDialogResult; }
        }
        

        #region Methods
        /// <summary>
        /// Looks up every caption through GetLedText by application, section, key and user
        /// language; texts shared with other forms come from the "Common" and "CommonSettings"
        /// sections, the rest from a section named after this form.
        /// </summary>
        private void InitializeLanguage()
        {
            // Name and this.Name are the same value here, so the title uses the form's name as
            // both section and key; the result is also kept in m_originalText.
            m_originalText = this.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, this.Name, GeneralClient.UserLanguage);

            btnDelete.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnDelete", GeneralClient.UserLanguage);
            btnSave.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnSave", GeneralClient.UserLanguage);
            btnCancel.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnCancel", GeneralClient.UserLanguage);
            btnOK.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnOK", GeneralClient.UserLanguage);

            //tab page PointClass
            tabPagePointClassSettings.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, "tabPagePointClassSettings", GeneralClient.UserLanguage);
            grbCommon.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "grbCommon", GeneralClient.UserLanguage);
            chbActiveSetting.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "chbActiveSetting", GeneralClient.UserLanguage);
            
            lblCreatedWhen.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "lblCreatedWhen", GeneralClient.UserLanguage);
            lblVersion.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "lblVersion", GeneralClient.UserLanguage);
            lblUpdatedBy.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "lblUpdatedBy", GeneralClient.UserLanguage);
            lblUpdatedWhen.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "lblUpdatedWhen", GeneralClient.UserLanguage);
            lblCreatedBy.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "lblCreatedBy", GeneralClient.UserLanguage);
            lblName.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "lblName", GeneralClient.UserLanguage);

            grbPixelSize.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, "grbPixelSize", GeneralClient.UserLanguage);
            lblPixelSize.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, "lblPixelSize", GeneralClient.UserLanguage);

            grbClassColors.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, "grbClassColors", GeneralClient.UserLanguage);

            // The fourteen class labels are laid out in the same row order as button0 to button13,
            // so each translated label names the colour button at its right, and index i of
            // ARGB_Colors belongs to the label in row i.
            lblCreatedNeverClassified.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, "lblCreatedNeverClassified", GeneralClient.UserLanguage);
            lblUnclassified.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, "lblUnclassified", GeneralClient.UserLanguage);
            lblGround.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, "lblGround", GeneralClient.UserLanguage);
            lblLowVeg.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, "lblLowVeg", GeneralClient.UserLanguage);
            lblMeanVeg.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, "lblMeanVeg", GeneralClient.UserLanguage);
            lblHighVeg.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, "lblHighVeg", GeneralClient.UserLanguage);
            lblBuilding.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, "lblBuilding", GeneralClient.UserLanguage);
            lblLowPoint.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, "lblLowPoint", GeneralClient.UserLanguage);
            lblKey.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, "lblKey", GeneralClient.UserLanguage);
            lblWater.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, "lblWater", GeneralClient.UserLanguage);
            lblReserved1.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, "lblReserved1", GeneralClient.UserLanguage);
            lblReserved2.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, "lblReserved2", GeneralClient.UserLanguage);
            lblOverlap.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, "lblOverlap", GeneralClient.UserLanguage);
            lblReserved3.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, "lblReserved3", GeneralClient.UserLanguage);
            
            btnDefaultColors.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, "btnDefaultColors", GeneralClient.UserLanguage);
        }

        /// <summary>
        /// Binds the fixed list of pixel sizes to the combo box; it has to run before LoadFormData
        /// so that setting SelectedValue there finds a matching item.
        /// </summary>
        private void LoadValueData()
        {
            m_isLoading = true;


            // The key is the text shown and the float is the value stored, so choosing "2.0" gives
            // SelectedValue 2f and SaveForm writes PixelSize = 2.
            Dictionary<string, float> pixelSize = new Dictionary<string, float>(){{ "0.5", 0.5f }, { "1.0", 1f }, { "2.0", 2f }, { "3.0", 3f }, { "4.0", 4f }, { "5.0", 5f }, { "10.0", 10f }, { "25.0", 25f }, { "50.0", 50f }, { "100.0", 100f }, { "500.0", 500f }, { "1000.0", 1000f }};
            // A BindingSource over the dictionary lists its KeyValuePair items, which is why
            // DisplayMember and ValueMember are "Key" and "Value".
            cmbPixelSize.DataSource = new BindingSource(pixelSize, null);
            cmbPixelSize.DisplayMember = "Key";
            cmbPixelSize.ValueMember = "Value";

            m_isLoading = false;
        }

        /// <summary>
        /// Reads the setting for the current m_Id and writes its fields into the controls; it is
        /// called from the constructor and again after every save or delete. Any failure, such as a
        /// missing Id, is shown in an error box and not passed on, and the form then stays partly
        /// filled.
        /// </summary>
        private void LoadFormData()
        {
            PointClassImageSettings settings;
            m_isLoading = true;

            try
            {
                // In new mode only CreatedBy can be edited, because SaveForm copies CreatedBy into
                // both the creator and updater fields of a new entry.
                if (m_Id == -1)
                {//new
                    settings = new PointClassImageSettings();
                    settings.SetNewSetting();

                    this.Text = m_originalText + " - " + GeneralClient.GetLedText(GeneralClient.Application, "INFO", "NEW", GeneralClient.UserLanguage);
                    txbCreatedBy.ReadOnly = false;
                    txbUpdatedBy.ReadOnly = true;
                }
                else if (m_Id == 0)
                {//default
                    // The default setting is built in memory and not read from the file; in edit
                    // mode, by contrast, only UpdatedBy is editable.
                    settings = new PointClassImageSettings();
                    settings.SetDefaultSetting();
                    this.Text = GeneralClient.GetLedText(GeneralClient.Application, "INFO", "DEFAULT", GeneralClient.UserLanguage);
                    txbCreatedBy.ReadOnly = true;
                    txbUpdatedBy.ReadOnly = true;
                }
                else
                {
                    // The whole list is read from the file on each load and the entry is picked
                    // out by Id; Find returns null when the Id is absent.
                    Settings_XmlAccess settings_XmlAccess = new Settings_XmlAccess();
                    List<PointClassImageSettings> settingsColl = settings_XmlAccess.GetSettings<List<PointClassImageSettings>>(GeneralClient.XmlFileType.Image_PointClass);
                    settings = settingsColl.Find(o => o.Id == m_Id);

                    // Turns an empty list or a missing Id into an exception, which the catch below
                    // shows to the user.
                    if (settingsColl.Count == 0 || settings == null) throw new Exception("No settings with Id = " + m_Id);

                    this.Text = GeneralClient.GetLedText(GeneralClient.Application, "INFO", "EDIT", GeneralClient.UserLanguage) + " - " + settings.Name;
                    
                    txbCreatedBy.ReadOnly = true;
                    txbUpdatedBy.ReadOnly = false;
                }

                // Kept so that SaveSettings can tell whether the user renamed the setting.
                m_originalName = settings.Name;
                txbName.Text = settings.Name;
                chbActiveSetting.Checked = settings.ActiveSetting;
                txbVersion.Text = settings.Version;
                txbCreatedBy.Text = settings.CreatedBy;
                // Dates are shown with ToShortDateString only, so the time part is not displayed;
                // SaveForm never reads these boxes back.
                txbCreatedWhen.Text = settings.CreatedWhen.ToShortDateString();
                txbUpdatedBy.Text = settings.UpdatedBy;
                txbUpdatedWhen.Text = settings.UpdatedWhen.ToShortDateString();


                // Selects the item whose float equals the stored PixelSize; this works only
                // because the data source was bound in LoadValueData.
                cmbPixelSize.SelectedValue = settings.PixelSize;


                //colors
                if (settings.ARGB_Colors != null)
                {
                    // Skipped when the setting has no colour array, in which case the buttons keep
                    // whatever colours they showed before.
                    SetBottomColors(settings.ARGB_Colors);
                }



                //special handling of the default
                if (m_Id == 0)
                {
                    // Every button, checkbox, combo box and text box in the collected list is
                    // disabled so the default cannot be edited; Cancel is then enabled again
                    // because it is one of those buttons.
                    if (m_controls != null)
                    {
                        SetControlsToReadOnly(m_controls);
                        btnCancel.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // The method name from reflection is put into the message title so the box shows
                // where the error arose.
                CommonFunctions.ShowMessageBox_Error(ex.ToString(), GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);
            }

            m_isLoading = false;
        }

        /// <summary>
        /// This copies the form into a setting object, writes it through SaveSettings, and reloads
        /// the form from the result. Errors are shown and passed on.
        /// </summary>
        private void SaveForm()
        {

            try
            {
                this.Cursor = Cursors.WaitCursor;


                PointClassImageSettings settings;
                // A new setting starts from an empty object; any other mode re-reads the stored
                // list and edits the stored entry, so fields this form does not show keep their
                // stored values.
                if (m_Id == -1)
                {
                    settings = new PointClassImageSettings();
                }
                else
                {
                    Settings_XmlAccess settings_XmlAccess = new Settings_XmlAccess();
                    List<PointClassImageSettings> settingsColl = settings_XmlAccess.GetSettings<List<PointClassImageSettings>>(GeneralClient.XmlFileType.Image_PointClass);
                    settings = settingsColl.Find(o => o.Id == m_Id);
                }


                settings.Name = txbName.Text;
                settings.ActiveSetting = chbActiveSetting.Checked;
                // A new entry takes both creator and updater from the CreatedBy box and the
                // current time for both timestamps; an existing entry changes only the updater and
                // its timestamp.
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

                // The unboxing cast needs SelectedValue to hold a float, which is the case while
                // an item from the bound list is selected.
                settings.PixelSize = (float)cmbPixelSize.SelectedValue;
                //colors
                settings.ARGB_Colors = PointClassImageSettings.GetEmptyColors();
                // The colour array is built from an empty array and filled by index, with button i
                // giving entry i; ToArgb packs alpha, red, green and blue into one int, so opaque
                // black becomes -16777216.
                settings.ARGB_Colors[0] = button0.BackColor.ToArgb();
                settings.ARGB_Colors[1] = button1.BackColor.ToArgb();
                settings.ARGB_Colors[2] = button2.BackColor.ToArgb();
                settings.ARGB_Colors[3] = button3.BackColor.ToArgb();
                settings.ARGB_Colors[4] = button4.BackColor.ToArgb();
                settings.ARGB_Colors[5] = button5.BackColor.ToArgb();
                settings.ARGB_Colors[6] = button6.BackColor.ToArgb();
                settings.ARGB_Colors[7] = button7.BackColor.ToArgb();
                settings.ARGB_Colors[8] = button8.BackColor.ToArgb();
                settings.ARGB_Colors[9] = button9.BackColor.ToArgb();
                settings.ARGB_Colors[10] = button10.BackColor.ToArgb();
                settings.ARGB_Colors[11] = button11.BackColor.ToArgb();
                settings.ARGB_Colors[12] = button12.BackColor.ToArgb();
                settings.ARGB_Colors[13] = button13.BackColor.ToArgb();


                // SaveSettings may change the Name to a unique one and assigns a new Id for new or
                // default entries, so the returned object is used from here on.
                settings = SaveSettings(settings);

                // Moving to the saved Id turns the form into edit mode for that entry, so a
                // further save replaces it instead of adding another copy.
                m_Id = settings.Id;

                // Reloading refreshes the title, the read-only fields and m_originalName from the
                // saved values.
                LoadFormData();
            }
            catch (Exception ex)
            {
                CommonFunctions.ShowMessageBox_Error(ex.ToString(), GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);
                // Rethrowing lets the Save and OK handlers skip closing the form and the snapshot
                // update after a failed write.
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// This merges the setting into the stored list and writes the whole list back. On failure
        /// the message is shown and the error is passed on.
        /// </summary>
        private PointClassImageSettings SaveSettings(PointClassImageSettings settings)
        {
            // The stored list is read afresh here, so the write below replaces the file with this
            // list plus the merged entry.
            Settings_XmlAccess settings_XmlAccess = new Settings_XmlAccess();
            List<PointClassImageSettings> settings_Coll;
            try
            {
                try
                {
                    settings_Coll = settings_XmlAccess.GetSettings<List<PointClassImageSettings>>(GeneralClient.XmlFileType.Image_PointClass);
                }
                catch
                {
                    // A failed read is tolerated only when the file exists and has zero length, in
                    // which case the list starts empty; any other read error is rethrown to the
                    // outer handler, and FileInfo.Length itself throws if the file does not exist.
                    FileInfo fileInfo = new FileInfo(GeneralClient.GetXmlFileNamePath(GeneralClient.XmlFileType.Image_PointClass));
                    if (fileInfo.Length == 0) settings_Coll = new List<PointClassImageSettings>();
                    else
                    {
                        throw;
                    }
                }
                // Ids and names of the entries already stored, used for the new Id and the name
                // check below.
                List<int> collId_ = settings_Coll.Select(o => o.Id).ToList();
                List<string> collName = settings_Coll.Select(o => o.Name).ToList();

                //check unique name handling
                if (m_originalName != settings.Name)
                {
                    // A renamed setting whose name is already in use, or which is named "DEFAULT",
                    // gets a name from GetUniqueName, and the user is told the old and new name.
                    if (!CommonFunctions.IsUniqueName(collName, settings.Name) || settings.Name == "DEFAULT")
                    {
                        string oldName = settings.Name;
                        settings.Name = CommonFunctions.GetUniqueName(collName, settings.Name);
                        CommonFunctions.ShowMessageBox_Warning("O-Laser dedicated a new unique value for the 'name' properties. " + Environment.NewLine + "Old name: " + oldName + " -> New name: " + settings.Name, GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);
                    }
                }


                //special handling of 'ActiveSetting - bool'
                if (settings.ActiveSetting)
                {
                    // When this setting is active, the first stored entry that is active is
                    // switched off, so saving one active setting clears the earlier one. If that
                    // entry is the one being edited, its stored copy is replaced below anyway.
                    int findIndex = settings_Coll.FindIndex(o => o.ActiveSetting);
                    if (findIndex >= 0)
                    {
                        settings_Coll[findIndex].ActiveSetting = false;
                    }
                }



                // New and default settings get a fresh Id one above what GetMaxId returns for the
                // stored Ids; if it returns 5 for Ids {1, 2, 5}, the new Id is 6.
                if (m_Id == -1 || m_Id == 0)
                {
                    int id = CommonFunctions.GetMaxId(collId_) + 1;
                    settings.Id = id;
                }

                // New and default settings are appended; an edited one replaces the stored entry
                // at the index with the same Id, keeping its place in the list.
                if (m_Id == -1 || m_Id == 0) settings_Coll.Add(settings); //new
                else settings_Coll[settings_Coll.FindIndex(o => o.Id == m_Id)] = settings;
                // The whole list, including any entry whose active flag was cleared above, is
                // written back in one call.
                settings_XmlAccess.SaveSettings<List<PointClassImageSettings>>(settings_Coll, GeneralClient.XmlFileType.Image_PointClass);

                return settings;
            }
            catch
            {
                CommonFunctions.ShowMessageBox_Error("Error when saving settings", GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);
                throw;
            }
        }

        /// <summary>
        /// Removes the stored entry with the current Id and writes the list back; the default (0)
        /// and unsaved (-1) modes are refused with a message. Errors are shown here and not passed
        /// on.
        /// </summary>
        private void Delete()
        {
            Settings_XmlAccess settings_XmlAccess = new Settings_XmlAccess();
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // The returns below still run the finally block, so the cursor is restored.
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


                List<PointClassImageSettings> settings_Coll = settings_XmlAccess.GetSettings<List<PointClassImageSettings>>(GeneralClient.XmlFileType.Image_PointClass);

                PointClassImageSettings settingsToRemove = settings_Coll.Find(o => o.Id == m_Id);
                // List.Remove compares references, which holds here because the object came from
                // the same list through Find.
                bool removed = settings_Coll.Remove(settingsToRemove);

                if (removed)
                {
                    settings_XmlAccess.SaveSettings<List<PointClassImageSettings>>(settings_Coll, GeneralClient.XmlFileType.Image_PointClass);

                    // After a successful delete the form switches to new mode and reloads, showing
                    // a blank new setting.
                    m_Id = -1;
                    LoadFormData();
                }
                else
                {
                    CommonFunctions.ShowMessageBox_Error("Error when deleting: " + settingsToRemove.Name);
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

        /// <summary>
        /// Compares each control's Text with its snapshot string and enables Save at the first
        /// difference. It never disables Save again, so reverting an edit by hand leaves Save
        /// enabled.
        /// </summary>
        private void InputChanged()
        {
            // Skips the check during programmatic fills, which also raise the change events wired
            // to this method.
            if (m_isLoading) return;

            // Reset before the scan so that m_isChanged reflects only the current comparison.
            m_isChanged = false;
            foreach (Control control in m_controls)
            {
                string value;
                // Controls with no snapshot entry, such as labels, group boxes and a combo box
                // with nothing selected, take no part in the comparison.
                if (m_dictFormControls.TryGetValue(control, out value))
                {
                    if (control.Text != value)
                    {
                        m_isChanged = true;
                        break;
                    }
                }
            }

            // A visible difference turns Save on; leaving it unchanged otherwise keeps the state a
            // save set.
            if (m_isChanged) btnSave.Enabled = true;
        }
        /// <summary>
        /// Walks the control tree depth first and adds each child after its own descendants, so
        /// controls inside tab pages and group boxes are listed as well.
        /// </summary>
        private void GetAllControls(Control container)
        {
            foreach (Control c in container.Controls)
            {
                GetAllControls(c);
                m_controls.Add(c);
            }
        }
        /// <summary>
        /// Disables each listed control whose type is one of the input kinds checked here; labels
        /// and containers are left as they are.
        /// </summary>
        private void SetControlsToReadOnly(List<Control> controls)
        {
            foreach (Control control in controls)
            {
                if (control is Button) ((Button)control).Enabled = false;
                if (control is RadioButton) ((RadioButton)control).Enabled = false;
                if (control is CheckBox) ((CheckBox)control).Enabled = false;
                if (control is ComboBox) ((ComboBox)control).Enabled = false;
                if (control is TextBox) ((TextBox)control).Enabled = false;
                if (control is NumericUpDown) ((NumericUpDown)control).Enabled = false;
                if (control is Button) ((Button)control).Enabled = false;
            }
        }

        /// <summary>
        /// Rebuilds the snapshot from scratch: buttons store their BackColor text, check and radio
        /// boxes their Checked state, combo boxes their SelectedValue, text boxes their Text and
        /// numeric boxes their Value.
        /// </summary>
        private void SetAsOriginalInput(List<Control> controls)
        {
            m_dictFormControls.Clear();
            foreach (Control control in controls)
            {
                // For the colour buttons the stored text is the colour's ToString, such as "Color
                // [A=255, R=0, G=0, B=0]".
                if (control is Button) m_dictFormControls.Add(control, ((Button)control).BackColor.ToString());
                if (control is RadioButton) m_dictFormControls.Add(control, ((RadioButton)control).Checked.ToString());
                if (control is CheckBox) m_dictFormControls.Add(control, ((CheckBox)control).Checked.ToString());
                if (control is ComboBox)
                {
                    // A combo box with no selection gets no entry, so InputChanged ignores it
                    // until the next snapshot.
                    if (((ComboBox)control).SelectedValue != null) m_dictFormControls.Add(control, ((ComboBox)control).SelectedValue.ToString());
                }
                if (control is TextBox) m_dictFormControls.Add(control, ((TextBox)control).Text);
                if (control is NumericUpDown) m_dictFormControls.Add(control, ((NumericUpDown)control).Value.ToString());
            }
        }

        /// <summary>
        /// Checks the pixel-size text through ConvertToFloat and marks the combo box with the
        /// translated "WrongValue" message when this check fails.
        /// </summary>
        private bool CheckValidValues()
        {
            bool ok = true;
            string errorStr = GeneralClient.GetLedText(GeneralClient.Application, "Error", "WrongValue", GeneralClient.UserLanguage);

            errorProvider1.SetError(cmbPixelSize, "");
            // The displayed text is converted, such as "0.5", not the bound float value.
            float converted = CommonFunctions.ConvertToFloat(cmbPixelSize.Text);
            if (converted == float.NaN)
            {
                errorProvider1.SetError(cmbPixelSize, errorStr);
                return false;
            }
            return ok;
        }

        /// <summary>
        /// Runs every check before returning, so all missing fields get their error marker in one
        /// pass; each marker is cleared first so fixed fields lose an earlier mark.
        /// </summary>
        private bool CheckRequiredFields()
        {
            bool ok = true;
            string errorStr = GeneralClient.GetLedText(GeneralClient.Application, "Error", "MissingValue", GeneralClient.UserLanguage);

            errorProvider1.SetError(txbName, "");
            if (txbName.Text == "")
            {
                errorProvider1.SetError(txbName, errorStr);
                ok = false;
            }

            errorProvider1.SetError(txbCreatedBy, "");
            if (txbCreatedBy.Text == "")
            {
                errorProvider1.SetError(txbCreatedBy, errorStr);
                ok = false;
            }

            //pixel
            errorProvider1.SetError(cmbPixelSize, "");
            if (cmbPixelSize.SelectedIndex == -1)
            {
                errorProvider1.SetError(cmbPixelSize, errorStr);
                ok = false;
            }


            // Each of the fourteen colour buttons is checked the same way: a BackColor equal to
            // Color.Empty marks that button as missing.
            errorProvider1.SetError(button0, "");
            if (button0.BackColor == Color.Empty)
            {
                errorProvider1.SetError(button0, errorStr);
                ok = false;
            }


            errorProvider1.SetError(button1, "");
            if (button1.BackColor == Color.Empty)
            {
                errorProvider1.SetError(button1, errorStr);
                ok = false;
            }


            errorProvider1.SetError(button2, "");
            if (button2.BackColor == Color.Empty)
            {
                errorProvider1.SetError(button2, errorStr);
                ok = false;
            }


            errorProvider1.SetError(button3, "");
            if (button3.BackColor == Color.Empty)
            {
                errorProvider1.SetError(button3, errorStr);
                ok = false;
            }


            errorProvider1.SetError(button4, "");
            if (button4.BackColor == Color.Empty)
            {
                errorProvider1.SetError(button4, errorStr);
                ok = false;
            }


            errorProvider1.SetError(button5, "");
            if (button5.BackColor == Color.Empty)
            {
                errorProvider1.SetError(button5, errorStr);
                ok = false;
            }


            errorProvider1.SetError(button6, "");
            if (button6.BackColor == Color.Empty)
            {
                errorProvider1.SetError(button6, errorStr);
                ok = false;
            }


            errorProvider1.SetError(button7, "");
            if (button7.BackColor == Color.Empty)
            {
                errorProvider1.SetError(button7, errorStr);
                ok = false;
            }


            errorProvider1.SetError(button8, "");
            if (button8.BackColor == Color.Empty)
            {
                errorProvider1.SetError(button8, errorStr);
                ok = false;
            }


            errorProvider1.SetError(button9, "");
            if (button9.BackColor == Color.Empty)
            {
                errorProvider1.SetError(button9, errorStr);
                ok = false;
            }


            errorProvider1.SetError(button10, "");
            if (button10.BackColor == Color.Empty)
            {
                errorProvider1.SetError(button10, errorStr);
                ok = false;
            }


            errorProvider1.SetError(button11, "");
            if (button11.BackColor == Color.Empty)
            {
                errorProvider1.SetError(button11, errorStr);
                ok = false;
            }


            errorProvider1.SetError(button12, "");
            if (button12.BackColor == Color.Empty)
            {
                errorProvider1.SetError(button12, errorStr);
                ok = false;
            }


            errorProvider1.SetError(button13, "");
            if (button13.BackColor == Color.Empty)
            {
                errorProvider1.SetError(button13, errorStr);
                ok = false;
            }



            // True only when the name, creator, pixel size and every colour check passed.
            return ok;
        }
        /// <summary>
        /// Copies entries 0 to 13 of the array onto button0 to button13; the array must have at
        /// least fourteen entries, or indexing throws.
        /// </summary>
        private void SetBottomColors(int[] colors)
        {

            // Color.FromArgb with one int reads the packed alpha, red, green and blue bytes, the
            // reverse of the ToArgb calls in SaveForm.
            button0.BackColor = Color.FromArgb(colors[0]);
            button1.BackColor = Color.FromArgb(colors[1]);
            button2.BackColor = Color.FromArgb(colors[2]);
            button3.BackColor = Color.FromArgb(colors[3]);
            button4.BackColor = Color.FromArgb(colors[4]);
            button5.BackColor = Color.FromArgb(colors[5]);
            button6.BackColor = Color.FromArgb(colors[6]);
            button7.BackColor = Color.FromArgb(colors[7]);
            button8.BackColor = Color.FromArgb(colors[8]);
            button9.BackColor = Color.FromArgb(colors[9]);
            button10.BackColor = Color.FromArgb(colors[10]);
            button11.BackColor = Color.FromArgb(colors[11]);
            button12.BackColor = Color.FromArgb(colors[12]);
            button13.BackColor = Color.FromArgb(colors[13]);
        }

        #endregion

        #region Events

        /// <summary>
        /// Delete handles its own errors, so this form closes with DialogResult.OK after it
        /// returns, including when Delete refused and showed a message.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                Delete();
                // Setting DialogResult tells the caller of ShowDialog that the form closed through
                // this button.
                this.DialogResult = DialogResult.OK;
                Close();
            }
            catch
            {
                CommonFunctions.ShowMessageBox_Error("Error when delete");
            }
        }
        /// <summary>
        /// Runs validation first and leaves the form open on failure; on success the form stays
        /// open in edit mode under the saved Id.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The check returns false and stops the save before any file is read.
            if (!CheckValidValues()) return;
            if (!CheckRequiredFields()) return;
            {
                try
                {
                    SaveForm();
                    m_isChanged = false;
                    btnSave.Enabled = false;
                    // A new snapshot is taken after the reload, so later edits are compared
                    // against the saved values and not the ones from when the form opened.
                    SetAsOriginalInput(m_controls);
                }
                catch
                {
                    CommonFunctions.ShowMessageBox_Error("Error when saving");
                }
            }
        }
        /// <summary>
        /// Same as Save but closes the form with DialogResult.OK afterwards; a failed save shows a
        /// message and keeps the form open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!CheckValidValues()) return;
            if (!CheckRequiredFields()) return;
            {
                try
                {
                    SaveForm();
                    m_isChanged = false;
                    btnSave.Enabled = false;
                    // Reached only when SaveForm did not throw.
                    this.DialogResult = DialogResult.OK;
                    Close();
                }
                catch
                {
                    CommonFunctions.ShowMessageBox_Error("Error when saving");
                }
            }
        }

        /// <summary>
        /// These three handlers are wired to the active checkbox, the pixel-size combo box and the
        /// name, creator and updater boxes, and only call InputChanged.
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

        /// <summary>
        /// Shared handler for all fourteen colour buttons: it opens the colour dialog and, on OK,
        /// paints the clicked button with the chosen colour.
        /// </summary>
        private void bottom_Click(object sender, EventArgs e)
        {
            // The dialog is owned by this form's owner window; when the user cancels, nothing
            // changes and InputChanged is not called.
            if (colorDialog1.ShowDialog(this.Owner) == DialogResult.OK)
            {
                if (sender is Button)
                {
                    Button button = (Button) sender;
                    // The button is chosen by its Name string, so these cases must match the names
                    // set in the designer; a name with no case leaves every colour unchanged.
                    switch (button.Name)
                    {
                        case "button0":
                            button0.BackColor = colorDialog1.Color;
                            break;

                        case "button1":
                            button1.BackColor = colorDialog1.Color;
                            break;

                        case "button2":
                            button2.BackColor = colorDialog1.Color;
                            break;

                        case "button3":
                            button3.BackColor = colorDialog1.Color;
                            break;

                        case "button4":
                            button4.BackColor = colorDialog1.Color;
                            break;

                        case "button5":
                            button5.BackColor = colorDialog1.Color;
                            break;

                        case "button6":
                            button6.BackColor = colorDialog1.Color;
                            break;

                        case "button7":
                            button7.BackColor = colorDialog1.Color;
                            break;

                        case "button8":
                            button8.BackColor = colorDialog1.Color;
                            break;

                        case "button9":
                            button9.BackColor = colorDialog1.Color;
                            break;

                        case "button10":
                            button10.BackColor = colorDialog1.Color;
                            break;

                        case "button11":
                            button11.BackColor = colorDialog1.Color;
                            break;

                        case "button12":
                            button12.BackColor = colorDialog1.Color;
                            break;

                        case "button13":
                            button13.BackColor = colorDialog1.Color;
                            break;


                    }
                    // Colour changes raise no event that InputChanged listens to, so it is called
                    // here by hand.
                    InputChanged();
                }
            }
        }

        /// <summary>
        /// Resets all fourteen buttons to the default palette without saving; the change counts as
        /// an edit through InputChanged.
        /// </summary>
        private void btnDefaultColors_Click(object sender, EventArgs e)
        {
            // The array is indexed 0 to 13 by SetBottomColors, so it must hold at least fourteen
            // colours.
            int[] colors = PointClassImageSettings.GetDefaultColors();
            SetBottomColors(colors);
            InputChanged();
        }
        #endregion
    }
}
