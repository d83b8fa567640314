/*
 * Edits one slope image setting kept in an XML settings list: a name, an active flag, audit
 * fields, a pixel size, and coefficients A, B and C of y = A·x² + B·x + C, drawn as a curve with
 * slope on the x axis and grey value 0 to 255 on the y axis. The constructor binds the combo
 * boxes, loads the record chosen by m_Id (-1 new, 0 default, otherwise a stored id), then
 * snapshots the control values. Change handlers compare against that snapshot to enable Save. Save
 * and OK validate, rebuild the record, merge it into the full list and write the list back, and
 * Delete removes the record. The m_isLoading flag keeps change detection quiet while the loaders
 * fill controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace LaserScanning.Maintenance
{
    using Point = System.Drawing.Point;
    public partial class frmRegistreraSlopeImageSettings : Form
    {
        #region private variables

        /// <summary>
        /// Set by InputChanged when a tracked control's text differs from the snapshot, and reset
        /// to false after a successful save.
        /// </summary>
        private bool m_isChanged = false;
        /// <summary>
        /// True while LoadValueData or LoadFormData fill controls; binding a data source or setting
        /// SelectedValue raises change events, and this flag makes InputChanged ignore them.
        /// </summary>
        private bool m_isLoading = false;
        /// <summary>
        /// -1 means a new unsaved record and 0 the read-only default template; any other value is
        /// an Id in the stored list. SaveForm replaces it with the saved record's id, and Delete
        /// sets it back to -1.
        /// </summary>
        private int m_Id;
        /// <summary>
        /// Name as loaded, so SaveSettings runs its uniqueness check only when the user has renamed
        /// the record; an unchanged name would otherwise clash with its own stored entry.
        /// </summary>
        private string m_originalName = "";
        /// <summary>
        /// Localized base title; LoadFormData appends the mode suffix to this so repeated loads
        /// don't stack suffixes.
        /// </summary>
        private string m_originalText;
        /// <summary>
        /// Flat list of every control on the form, filled once by GetAllControls and reused for
        /// snapshots, change checks and disabling.
        /// </summary>
        List<Control> m_controls = new List<Control>();
        /// <summary>
        /// Snapshot of the original value per control, as a string, written by SetAsOriginalInput
        /// and read by InputChanged.
        /// </summary>
        Dictionary<Control, string> m_dictFormControls = new Dictionary<Control, string>();

        #endregion private variables

        #region constructor

        /// <summary>
        /// The call order matters: InitializeLanguage sets m_originalText, which LoadFormData
        /// builds the title from; GetAllControls must fill m_controls before LoadFormData so the
        /// default case can disable them; LoadValueData binds the combos so SelectedValue can find
        /// a match; the snapshot comes last so the loaded values become the baseline.
        /// </summary>
        public frmRegistreraSlopeImageSettings(int id)
        {
            InitializeComponent();
            m_Id = id;
            InitializeLanguage();
            GetAllControls(this);
            LoadValueData();
            LoadFormData();
            SetAsOriginalInput(m_controls);

            // Save starts disabled and is enabled only by InputChanged once a difference from the
            // snapshot appears.
            btnSave.Enabled = false;
        }

        #endregion constructor

        #region private methods

        private void InitializeLanguage()
        {
            // The chained assignment keeps the localized title as the base that LoadFormData adds
            // its suffixes to.
            m_originalText = this.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "frmRegistreraSlopeImageSettings", GeneralClient.UserLanguage);
            btnDelete.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnDelete", GeneralClient.UserLanguage);
            btnSave.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnSave", GeneralClient.UserLanguage);
            btnCancel.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnCancel", GeneralClient.UserLanguage);
            btnOK.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnOK", GeneralClient.UserLanguage);

            // Labels shared by all settings dialogs come from the "CommonSettings" group; the rest
            // are looked up under this form's name.
            grbCommon.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "grbCommon", GeneralClient.UserLanguage);
            chbActiveSetting.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "chbActiveSetting", GeneralClient.UserLanguage);
            lblCreatedWhen.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "lblCreatedWhen", GeneralClient.UserLanguage);
            lblVersion.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "lblVersion", GeneralClient.UserLanguage);
            lblUpdatedBy.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "lblUpdatedBy", GeneralClient.UserLanguage);
            lblUpdatedWhen.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "lblUpdatedWhen", GeneralClient.UserLanguage);
            lblCreatedBy.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "lblCreatedBy", GeneralClient.UserLanguage);
            lblName.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "lblName", GeneralClient.UserLanguage);

            tabPageSlopeSettings.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "tabPageSlopeSettings", GeneralClient.UserLanguage);
            grbPixelSize.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "grbPixelSize", GeneralClient.UserLanguage);
            lblPixelSize.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblPixelSize", GeneralClient.UserLanguage);

            tabPageSlope.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "tabPageSlope", GeneralClient.UserLanguage);
            grbSlopImage.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "grbSlopeImage", GeneralClient.UserLanguage);
            lblSlopeEq.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblSlopeEq", GeneralClient.UserLanguage);
            lblDefaultGraphs.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblDefaultGraphs", GeneralClient.UserLanguage);
            lblGreyValue.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblGreyValue", GeneralClient.UserLanguage);
            lblSlope.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblSlope", GeneralClient.UserLanguage);
            lblSlopeWhite.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblSlopeWhite", GeneralClient.UserLanguage);
            lblSlopeBlack.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblSlopeBlack", GeneralClient.UserLanguage);
        }

        /// <summary>
        /// Binds both combo boxes through BindingSource so the dictionary key is the shown text
        /// (DisplayMember "Key") and the dictionary value is what SelectedValue reads and writes
        /// (ValueMember "Value").
        /// </summary>
        private void LoadValueData()
        {
            m_isLoading = true;
            // Selecting "2.0", for example, gives SelectedValue 2f as a boxed float, which
            // SaveForm unboxes with a float cast.
            Dictionary<string, float> dictPixelSize = new Dictionary<string, float> { { "0.5", 0.5f }, { "1.0", 1f }, { "2.0", 2f },
                                { "3.0", 3f }, { "4.0", 4f }, {"5.0", 5f}, {"10.0", 10f}, {"25.0", 25f},
                                { "50.0", 50f}, {"100.0", 100f}, {"500.0", 500f}, {"1000.0", 1000f} };
            cmbPixelSize.DataSource = new BindingSource(dictPixelSize, null);
            cmbPixelSize.DisplayMember = "Key";
            cmbPixelSize.ValueMember = "Value";

            // These localized strings become the dictionary keys; if two lookups return the same
            // text, the collection initializer throws ArgumentException for the duplicate key.
            string defaultGraphs_Own = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "cmbDefaultGraphs_Own", GeneralClient.UserLanguage);
            string defaultGraphs_Linear = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "cmbDefaultGraphs_Linear", GeneralClient.UserLanguage);
            string defaultGraphs_QuadricNeg = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "cmbDefaultGraphs_QuadricNeg", GeneralClient.UserLanguage);
            string defaultGraphs_QuadricPos = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "cmbDefaultGraphs_QuadricPos", GeneralClient.UserLanguage);

            // cmbDefaultGraphs_SelectedIndexChanged branches on position, so these entries must
            // stay in this order: 0 own settings, 1 linear, 2 quadratic negative, 3 quadratic
            // positive.
            Dictionary<string, CommonEnums.Linear_Equation_Type> dictDefaultGraphs = new Dictionary<string, CommonEnums.Linear_Equation_Type>
                                {{defaultGraphs_Own, CommonEnums.Linear_Equation_Type.OWN_SETTINGS }, { defaultGraphs_Linear, CommonEnums.Linear_Equation_Type.NORMAL_LINEAR },
                                { defaultGraphs_QuadricNeg, CommonEnums.Linear_Equation_Type.QUADRATIC_NEG }, { defaultGraphs_QuadricPos, CommonEnums.Linear_Equation_Type.QUADRATIC_POS } };

            // Binding can raise SelectedIndexChanged, which runs the preset handler; that handler
            // may read the settings file and fill the coefficient boxes, while its InputChanged
            // call returns early because loading is in progress.
            cmbDefaultGraphs.DataSource = new BindingSource(dictDefaultGraphs, null);
            cmbDefaultGraphs.DisplayMember = "Key";
            cmbDefaultGraphs.ValueMember = "Value";

            m_isLoading = false;
        }

        /// <summary>
        /// Picks the record source from m_Id, copies every field into the controls, and sets the
        /// title and which audit box is editable. Errors only show a message box and are not
        /// rethrown, so the form still opens with whatever had been filled in by then.
        /// </summary>
        private void LoadFormData()
        {
            m_isLoading = true;
            try
            {
                SlopeImageSettings settings;
                // New record: the creator box is editable because SaveForm records the creator
                // only on insert.
                if (m_Id == -1)
                {
                    settings = new SlopeImageSettings();
                    settings.SetNewSetting();
                    this.Text = m_originalText + " - " + GeneralClient.GetLedText(GeneralClient.Application, "INFO", "NEW", GeneralClient.UserLanguage);
                    txbCreatedBy.ReadOnly = false;
                    txbUpdatedBy.ReadOnly = true;
                }
                else if (m_Id == 0) // DEFAULT
                {
                    // Default template: both audit boxes are read-only, and all inputs are
                    // disabled further down.
                    settings = new SlopeImageSettings();
                    settings.SetDefaultSetting();
                    this.Text = GeneralClient.GetLedText(GeneralClient.Application, "INFO", "DEFAULT", GeneralClient.UserLanguage);
                    txbCreatedBy.ReadOnly = true;
                    txbUpdatedBy.ReadOnly = true;
                }
                else
                {
                    // Existing record: the whole list is read and searched by Id; a missing id
                    // throws, and the catch below turns that into a message.
                    Settings_XmlAccess readerXmlAccess = new Settings_XmlAccess();
                    List<SlopeImageSettings> sImageSettings = readerXmlAccess.GetSettings<List<SlopeImageSettings>>(GeneralClient.XmlFileType.Image_Slope);
                    settings = sImageSettings.Find(o => o.Id == m_Id);
                    if (sImageSettings.Count == 0 || settings == null)
                        throw new Exception("No settings with Id = " + m_Id.ToString());
                    this.Text = GeneralClient.GetLedText(GeneralClient.Application, "INFO", "EDIT", GeneralClient.UserLanguage) + " - " + settings.Name;
                    txbCreatedBy.ReadOnly = true;
                    // Only the updater box is editable here, because SaveForm writes UpdatedBy on
                    // every update.
                    txbUpdatedBy.ReadOnly = false;
                }
                
                // Stored for the rename check in SaveSettings.
                m_originalName = settings.Name;
                txbName.Text = settings.Name;
                chbActiveSetting.Checked = settings.ActiveSetting;
                txbVersion.Text = settings.Version;
                txbCreatedBy.Text = settings.CreatedBy;
                // Dates are shown as short date strings only; SaveForm never reads these boxes
                // back and stamps times from the clock.
                txbCreatedWhen.Text = settings.CreatedWhen.ToShortDateString();
                txbUpdatedBy.Text = settings.UpdatedBy;
                txbUpdatedWhen.Text = settings.UpdatedWhen.ToShortDateString();

                // Setting SelectedValue on a bound combo selects the matching entry. For
                // cmbDefaultGraphs this fires the preset handler, which may rewrite A, B and C, so
                // the stored coefficients are assigned after it and win.
                cmbPixelSize.SelectedValue = settings.PixelSize;
                cmbDefaultGraphs.SelectedValue = settings.LinearEquationType;
                // ToString uses the current culture and can produce a comma decimal, such as
                // "0,5"; SaveForm turns that into "0.5" before parsing it as 0.5.
                txbA.Text = settings.QuadricCofficient.ToString();
                txbB.Text = settings.LinearCofficient.ToString();
                txbC.Text = settings.ConstantTerm.ToString();

                // SetControlsToReadOnly also disables every button, so Cancel is enabled again to
                // let the user close the dialog.
                if (m_Id == 0 && m_controls != null)// Default
                {
                    SetControlsToReadOnly(m_controls);
                    btnCancel.Enabled = true;
                }
            }
            catch (Exception err)
            {
                CommonFunctions.ShowMessageBox_Error(err.ToString(), GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);
            }
            // Placed outside the try so the flag is cleared even when loading failed.
            m_isLoading = false;
        }

        /// <summary>
        /// Builds the record from the controls, hands it to SaveSettings, adopts the returned id
        /// and reloads the form so the title and audit fields show the saved state. Exceptions are
        /// shown and rethrown so the click handlers neither close the dialog nor reset the Save
        /// button.
        /// </summary>
        private void SaveForm()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                SlopeImageSettings settings;
                // Insert starts from a fresh object; any other id starts from the stored copy so
                // fields not shown on the form are kept.
                if (m_Id == -1)//Insert
                {
                    settings = new SlopeImageSettings();
                }
                else
                {
                    Settings_XmlAccess readerXmlAccess = new Settings_XmlAccess();
                    List<SlopeImageSettings> sImageSettings = readerXmlAccess.GetSettings<List<SlopeImageSettings>>(GeneralClient.XmlFileType.Image_Slope);
                    settings = sImageSettings.Find(o => o.Id == m_Id);
                }

                settings.Name = txbName.Text;
                settings.ActiveSetting = chbActiveSetting.Checked;
                // On insert the creator also becomes the first updater, and both timestamps get
                // the same current time.
                if (m_Id == -1) //insert
                {
                    settings.CreatedBy = txbCreatedBy.Text;
                    settings.CreatedWhen = System.DateTime.Now;
                    settings.UpdatedBy = txbCreatedBy.Text;
                    settings.UpdatedWhen = System.DateTime.Now;
                }
                else
                {
                    settings.UpdatedBy = txbUpdatedBy.Text;
                    settings.UpdatedWhen = System.DateTime.Now;
                }
                // Version comes from a read-only box and is written back unchanged.
                settings.Version = txbVersion.Text;
                // The unboxing cast needs a selected float value; CheckRequiredFields rejects an
                // empty selection before this runs.
                settings.PixelSize = (float)cmbPixelSize.SelectedValue;
                settings.LinearEquationType = (CommonEnums.Linear_Equation_Type)cmbDefaultGraphs.SelectedValue;
                // The comma is swapped for a dot and the text is parsed with the invariant
                // culture, so "-2,83333" and "-2.83333" both give -2.83333.
                settings.QuadricCofficient = Double.Parse(txbA.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                settings.LinearCofficient = Double.Parse(txbB.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                settings.ConstantTerm = Double.Parse(txbC.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                // SaveSettings can change both Name and Id, so the returned object is the one
                // kept.
                settings = SaveSettings(settings);
                m_Id = settings.Id;
                LoadFormData(); // refresh
            }
            catch (Exception err)
            {
                CommonFunctions.ShowMessageBox_Error(err.ToString(), GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);
                // Rethrown so btnSave_Click and btnOK_Click see the failure and keep the dialog
                // open.
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// This merges one setting into the file's list and writes the whole list back. It returns
        /// the setting, with its new id on insert. On any error it shows a message and passes the
        /// error on.
        /// </summary>
        private SlopeImageSettings SaveSettings(SlopeImageSettings settings)
        {
            Settings_XmlAccess readerXmlAccess = new Settings_XmlAccess();
            try
            {
                List<SlopeImageSettings> sImageSettings;
                try
                {
                    // A read failure is tolerated only for an existing empty file, which starts a
                    // new list; any other failure is rethrown. FileInfo.Length throws for a
                    // missing file, and the outer catch handles that.
                    sImageSettings = readerXmlAccess.GetSettings<List<SlopeImageSettings>>(GeneralClient.XmlFileType.Image_Slope);
                }
                catch
                {
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(GeneralClient.GetXmlFileNamePath(GeneralClient.XmlFileType.Image_Slope));
                    if (fileInfo.Length == 0)
                        sImageSettings = new List<SlopeImageSettings>(); //Empty file, create a new list
                    else
                    {
                        throw;
                    }
                }

                // Ids and names are taken before this record is added or replaced, so the lists
                // hold only the stored entries.
                var oListId = sImageSettings.Select(o => o.Id).ToList();
                var oListname = sImageSettings.Select(o => o.Name).ToList();

                // When renamed, a name that is already used or equals the reserved "DEFAULT" is
                // replaced by the name GetUniqueName returns, and the user is warned with the old
                // and new names.
                if (m_originalName != settings.Name)
                {
                    if (!CommonFunctions.IsUniqueName(oListname, settings.Name) || settings.Name == "DEFAULT")
                    {
                        string tmpName = settings.Name;
                        settings.Name = CommonFunctions.GetUniqueName(oListname, settings.Name);
                        CommonFunctions.ShowMessageBox_Warning("O-Laser dedicated a new unique value for the 'name' properties. " + Environment.NewLine +
                            "Old name: " + tmpName + " -> New name: " + settings.Name, GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);
                    }
                }

                // Keeps at most one active setting by clearing the first active entry found; if
                // that entry is this record's stored copy, it is replaced below anyway.
                if (settings.ActiveSetting)
                {
                    int index = sImageSettings.FindIndex(o => o.ActiveSetting == true);
                    if (index >= 0)
                    {
                        sImageSettings[index].ActiveSetting = false;
                    }
                }

                // New records and a saved default template both get an id one above the value
                // GetMaxId returns for the stored ids; a return of 5, for example, gives id 6.
                if (m_Id == -1 || m_Id == 0)//Insert new, or save DEFAULT as new
                {
                    int maxValue = CommonFunctions.GetMaxId(oListId);
                    int newValue = maxValue + 1;
                    settings.Id = newValue;
                }
                // Inserts are appended, and updates replace the entry with the same id in place,
                // keeping the list order.
                if (m_Id == -1 || m_Id == 0)
                    sImageSettings.Add(settings);
                else
                    sImageSettings[sImageSettings.FindIndex(o => o.Id == m_Id)] = settings;

                // The whole list is written back, including any active flag cleared above.
                readerXmlAccess.SaveSettings(sImageSettings, GeneralClient.XmlFileType.Image_Slope);
                return settings;
            }
            catch
            {
                // A generic message is shown and the error is rethrown, so SaveForm shows its own
                // detailed message as well.
                CommonFunctions.ShowMessageBox_Error("Error when saving settings", GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);
                throw;
            }
        }

        /// <summary>
        /// Refuses the default template and unsaved records, otherwise removes the record by id,
        /// rewrites the file, and switches the form to a blank new record. Errors are only shown
        /// and not rethrown; the caller tells success apart by checking whether m_Id changed.
        /// </summary>
        private void Delete()
        {
            Settings_XmlAccess readerXmlAccess = new Settings_XmlAccess();
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (m_Id == 0) // DEFAULT
                {
                    CommonFunctions.ShowMessageBox_Error("Delete default settings is not allowed");
                    return;
                }
                if (m_Id == -1) // new
                {
                    CommonFunctions.ShowMessageBox_Error("Delete new settings is not possible");
                    return;
                }
                List<SlopeImageSettings> sImageSettings = readerXmlAccess.GetSettings<List<SlopeImageSettings>>(GeneralClient.XmlFileType.Image_Slope);
                SlopeImageSettings setting = sImageSettings.Find(o => o.Id == m_Id);
                // Remove returns false when Find found no entry, which leads to the error branch.
                var removeSuccessful = sImageSettings.Remove(setting);

                if (removeSuccessful)
                {
                    readerXmlAccess.SaveSettings(sImageSettings, GeneralClient.XmlFileType.Image_Slope);
                    // Changing m_Id here is what signals a successful delete to btnDelete_Click.
                    m_Id = -1; //New setting
                    LoadFormData(); // refresh
                }
                else
                {
                    CommonFunctions.ShowMessageBox_Error("Error when deleting: " + setting.Name);
                }
            }
            catch (Exception err)
            {
                CommonFunctions.ShowMessageBox_Error(err.ToString());
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Recomputes the change state from scratch by comparing each tracked control's Text with
        /// its snapshot string and stopping at the first difference. Controls without a snapshot
        /// entry are skipped. Nothing here disables Save; only a successful save does.
        /// </summary>
        private void InputChanged()
        {
            if (m_isLoading)
                return;

            m_isChanged = false;
            string disLabel;
            foreach (var control in m_controls)
            {
                if (m_dictFormControls.TryGetValue(control, out disLabel))
                {
                    if (control.Text != disLabel)
                    {
                        m_isChanged = true;
                        break;
                    }
                }
            }
            if (m_isChanged)
                btnSave.Enabled = true;
        }

        /// <summary>
        /// Depth-first walk that adds children before their container and includes every nested
        /// control, such as labels, group boxes and tab pages.
        /// </summary>
        private void GetAllControls(Control container)
        {
            foreach (Control control in container.Controls)
            {
                GetAllControls(control);
                m_controls.Add(control);
            }
        }

        /// <summary>
        /// Disables only the listed input types and all buttons; labels and panels stay as they
        /// are.
        /// </summary>
        private void SetControlsToReadOnly(List<Control> controls)
        {
            foreach (var control in controls)
            {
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
        /// Clears the dictionary first so repeated calls don't hit duplicate keys. A combo box with
        /// no selected value gets no entry, so InputChanged never compares it.
        /// </summary>
        private void SetAsOriginalInput(List<Control> controls)
        {
            m_dictFormControls.Clear();
            foreach (var control in controls)
            {
                if (control is RadioButton)
                    m_dictFormControls.Add(control, ((RadioButton)control).Checked.ToString());
                if (control is CheckBox)
                    m_dictFormControls.Add(control, ((CheckBox)control).Checked.ToString());
                if (control is ComboBox)
                    if (((ComboBox)control).SelectedValue != null)
                        m_dictFormControls.Add(control, ((ComboBox)control).SelectedValue.ToString());
                if (control is TextBox)
                    m_dictFormControls.Add(control, ((TextBox)control).Text);
                if (control is NumericUpDown)
                    m_dictFormControls.Add(control, ((NumericUpDown)control).Value.ToString());

            }
        }

        /// <summary>
        /// Returns false at the first bad value and marks only that control, clearing its earlier
        /// mark first. A NaN result from the converters counts as invalid. The coefficient boxes
        /// are checked only while the slope tab is selected.
        /// </summary>
        private bool CheckValidValues()
        {
            bool res = true;
            string errorMsg = GeneralClient.GetLedText(GeneralClient.Application, "Error", "WrongValue", GeneralClient.UserLanguage);
            errorProvider1.SetError(cmbPixelSize, "");
            float value = CommonFunctions.ConvertToFloat(cmbPixelSize.Text);
            if (float.IsNaN(value))
            {
                errorProvider1.SetError(cmbPixelSize, errorMsg);
                return false;
            }
            if (tabCtr2.SelectedTab == tabPageSlope)
            {

                errorProvider1.SetError(txbA, "");
                double value2 = CommonFunctions.ConvertToDouble(txbA.Text);
                if (double.IsNaN(value2))
                {
                    errorProvider1.SetError(txbA, errorMsg);
                    return false;
                }
                errorProvider1.SetError(txbB, "");
                value2 = CommonFunctions.ConvertToDouble(txbB.Text);
                if (double.IsNaN(value2))
                {
                    errorProvider1.SetError(txbB, errorMsg);
                    return false;
                }
                errorProvider1.SetError(txbC, "");
                value2 = CommonFunctions.ConvertToDouble(txbC.Text);
                if (double.IsNaN(value2))
                {
                    errorProvider1.SetError(txbC, errorMsg);
                    return false;
                }
            }

            return res;
        }

        /// <summary>
        /// Unlike CheckValidValues, this checks every required field and marks each empty one
        /// before returning, so the user sees all gaps at once. An empty pixel size means
        /// SelectedIndex is -1.
        /// </summary>
        private bool CheckRequiredFields()
        {
            bool res = true;
            string errorMsg = GeneralClient.GetLedText(GeneralClient.Application, "Error", "MissingValue", GeneralClient.UserLanguage);

            errorProvider1.SetError(txbName, "");
            if (txbName.Text == "")
            {
                errorProvider1.SetError(txbName, errorMsg);
                res = false;
            }
            errorProvider1.SetError(txbCreatedBy, "");
            if (txbCreatedBy.Text == "")
            {
                errorProvider1.SetError(txbCreatedBy, errorMsg);
                res = false;
            }
            errorProvider1.SetError(cmbPixelSize, "");
            if (cmbPixelSize.SelectedIndex == -1)
            {
                errorProvider1.SetError(cmbPixelSize, errorMsg);
                res = false;
            }
            if (tabCtr2.SelectedTab == tabPageSlope)
            {
                errorProvider1.SetError(txbA, "");
                if (txbA.Text == "")
                {
                    errorProvider1.SetError(txbA, errorMsg);
                    res = false;
                }
                errorProvider1.SetError(txbB, "");
                if (txbB.Text == "")
                {
                    errorProvider1.SetError(txbB, errorMsg);
                    res = false;
                }
                errorProvider1.SetError(txbC, "");
                if (txbC.Text == "")
                {
                    errorProvider1.SetError(txbC, errorMsg);
                    res = false;
                }
            }
            return res;
        }

        /// <summary>
        /// The presets lock the coefficient boxes, and own settings unlock them.
        /// </summary>
        private void SetTextBoxToEnable(bool value)
        {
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
        /// Collects the three coefficient texts for the single isNumeric check in panSlopeEq_Paint.
        /// </summary>
        private object[] getTextBoxExpresions()
        {
            object[] o = new object[] { txbA.Text, txbB.Text, txbC.Text };
            return o;
        }

        #endregion private methods

        #region event methods

        /// <summary>
        /// The handler never sets e.Cancel, so focus can leave with invalid text, which is flagged
        /// with a pink background. The curve is then repainted with the new coefficient and the
        /// change state checked again.
        /// </summary>
        private void txbA_Validating(object sender, CancelEventArgs e)
        {
            if (!CommonFunctions.isNumeric(txbA.Text))
                txbA.BackColor = Color.LightPink;
            else
                txbA.BackColor = SystemColors.Window;
            panSlopeEq.Refresh();
            InputChanged();
        }

        /// <summary>
        /// Same handling for coefficient B.
        /// </summary>
        private void txbB_Validating(object sender, CancelEventArgs e)
        {
            if (!CommonFunctions.isNumeric(txbB.Text))
                txbB.BackColor = Color.LightPink;
            else
                txbB.BackColor = SystemColors.Window;
            panSlopeEq.Refresh();
            InputChanged();
        }

        /// <summary>
        /// Same handling for constant term C.
        /// </summary>
        private void txbC_Validating(object sender, CancelEventArgs e)
        {
            if (!CommonFunctions.isNumeric(txbC.Text))
                txbC.BackColor = Color.LightPink;
            else
                txbC.BackColor = SystemColors.Window;
            panSlopeEq.Refresh();
            InputChanged();
        }

        /// <summary>
        /// Delete returns with m_Id unchanged when it refuses or fails, so the dialog closes with
        /// OK only after a real deletion.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                int idBefore = m_Id;
                Delete();
                if (m_Id == idBefore)
                    return;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch
            {
                CommonFunctions.ShowMessageBox_Error("Error when delete");
            }
        }

        /// <summary>
        /// Values are validated before the required-field check. After saving, the dialog stays
        /// open and the reloaded values become the new baseline; if saving throws, Save stays
        /// enabled.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!CheckValidValues()) return;
            if (!CheckRequiredFields()) return;
            try
            {
                SaveForm();
                m_isChanged = false;
                btnSave.Enabled = false;
                SetAsOriginalInput(m_controls);
            }
            catch
            {
                CommonFunctions.ShowMessageBox_Error("Error when saving");
            }
        }

        /// <summary>
        /// Saves even when nothing changed, then closes with OK; on failure the dialog stays open.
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
                DialogResult = DialogResult.OK;
                Close();
            }
            catch
            {
                CommonFunctions.ShowMessageBox_Error("Error when saving");
            }
        }

        /// <summary>
        /// Change handlers for the check box, the combos and the text boxes all route into
        /// InputChanged.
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

        /// <summary>
        /// Fills the panel white, draws arrowed axes along the bottom and left edges, and, when all
        /// three coefficient texts are numeric, evaluates the equation for each pixel column from 0
        /// to width minus 2. Consecutive points are joined by line segments, starting from the
        /// bottom-left corner.
        /// </summary>
        private void panSlopeEq_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.FillRectangle(Brushes.White, panSlopeEq.ClientRectangle);
            Point p1 = new Point(0, panSlopeEq.ClientRectangle.Height - 1);
            Point p2 = new Point(panSlopeEq.ClientRectangle.Width - 1, panSlopeEq.ClientRectangle.Height - 1);
            Point p3 = new Point(0, 1);
            Pen pen = new Pen(Color.Black, 1);
            pen.StartCap = System.Drawing.Drawing2D.LineCap.Flat;
            pen.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
            g.DrawLine(pen, p1, p2);
            g.DrawLine(pen, p1, p3);

            object[] textBox = getTextBoxExpresions();
            if (CommonFunctions.isNumeric(textBox))
            {
                pen.StartCap = System.Drawing.Drawing2D.LineCap.Flat;
                pen.EndCap = System.Drawing.Drawing2D.LineCap.Flat;
                Point pOrigo = new Point(p1.X, p1.Y);
                Point pSizeChange = new Point();
                double pointSize = 0;
                for (int i = p1.X; i < p2.X; ++i)
                {
                    CommonFunctions.QuadricEquation(Double.Parse(txbA.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture),
                        Double.Parse(txbB.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture),
                        Double.Parse(txbC.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture), Convert.ToDouble(i, System.Globalization.CultureInfo.InvariantCulture), ref pointSize);

                    if (pointSize < 255 || pointSize > 0)
                    {
                        pSizeChange.X = i;
                        // The y axis is flipped: with a panel height of 256, a value of 255 lands
                        // on row 0 at the top and a value of 0 on row 255 at the bottom. The int
                        // cast truncates, so 2.83 becomes 2.
                        pSizeChange.Y = panSlopeEq.ClientRectangle.Height - 1 - (int)pointSize;
                        g.DrawLine(pen, pOrigo, pSizeChange);
                        pOrigo = pSizeChange;
                    }
                }
                pen.Dispose();
            }
        }

        /// <summary>
        /// Fills A, B and C for the chosen preset and locks the boxes, or for own settings restores
        /// or clears them and unlocks them. Each preset runs from 255 at x = 0 down to 0 at x = 90.
        /// The text uses the current culture's decimal separator, which SaveForm accepts.
        /// </summary>
        private void cmbDefaultGraphs_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 90 matches the "90" shown at the end of the slope axis; the offset is 0, so every
            // divisor here is 90.
            double pixelSize = 90;
            double pixelOffset = 0;
            if (cmbDefaultGraphs.SelectedIndex == 0)
            {
                // Own settings restore the stored coefficients only when the stored record is
                // itself of type own; otherwise the boxes keep their text. A new record gets empty
                // boxes.
                if (m_Id != -1)
                {
                    Settings_XmlAccess readerXmlAccess = new Settings_XmlAccess();
                    List<SlopeImageSettings> sImageSettings = readerXmlAccess.GetSettings<List<SlopeImageSettings>>(GeneralClient.XmlFileType.Image_Slope);
                    SlopeImageSettings settings = sImageSettings.Find(o => o.Id == m_Id);
                    if (settings != null && settings.LinearEquationType == CommonEnums.Linear_Equation_Type.OWN_SETTINGS)
                    {
                        txbA.Text = string.Format("{0:0.#####}", settings.QuadricCofficient);
                        txbB.Text = string.Format("{0:0.#####}", settings.LinearCofficient);
                        txbC.Text = string.Format("{0:0.#####}", settings.ConstantTerm);
                    }
                }
                else
                {
                    txbA.Text = "";
                    txbB.Text = "";
                    txbC.Text = "";
                }
                SetTextBoxToEnable(true);
            }
            if (cmbDefaultGraphs.SelectedIndex == 1)
            {
                txbA.Text = "0";
                // Linear: B = -(255 / 90) = -2.83333 after formatting, so y = 255 - 2.83333·x
                // reaches 0 at x = 90.
                double cofficient = -(double)(255 / (pixelSize - pixelOffset));
                txbB.Text = string.Format("{0:0.#####}", cofficient);
                txbC.Text = "255";
                SetTextBoxToEnable(false);
            }
            else if (cmbDefaultGraphs.SelectedIndex == 2)
            {
                // Quadratic negative: A = -(255 / 8100) = -0.03148, so y = 255 - 0.03148·x²
                // reaches 0 at x = 90.
                txbA.Text = string.Format("{0:0.#####}", (double)(-(255 / Math.Pow(pixelSize - pixelOffset, 2))));
                txbB.Text = "0";
                txbC.Text = "255";
                SetTextBoxToEnable(false);
            }
            else if (cmbDefaultGraphs.SelectedIndex == 3)
            {
                // Quadratic positive: A = 0.03148 and B = -(510 / 90) = -5.66667, so at x = 90 y =
                // 255 - 510 + 255 = 0 and the curve flattens as it reaches 0.
                txbA.Text = string.Format("{0:0.#####}", (double)(255 / Math.Pow(pixelSize - pixelOffset, 2)));
                txbB.Text = string.Format("{0:0.#####}", (double)(-(510 / (pixelSize - pixelOffset))));
                txbC.Text = "255";
                SetTextBoxToEnable(false);
            }
            // Repaints the curve for the new coefficients; InputChanged does nothing while loading
            // is in progress.
            panSlopeEq.Refresh();
            InputChanged();
        }

        #endregion event methods
    }
}
