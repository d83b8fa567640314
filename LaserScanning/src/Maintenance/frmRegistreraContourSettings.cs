/*
 * Dialog that creates, views, edits or deletes one contour settings entry in the contour XML list.
 * The constructor localizes texts, binds the four value lists and loads the entry chosen by m_Id,
 * then records every input's value as a baseline. Change events go through InputChanged, which
 * compares controls with that baseline to enable Save. Save and OK validate first and then call
 * SaveForm, which copies the form into an entry; SaveSettings rewrites the whole list, and the
 * form is reloaded under the saved Id. Delete rewrites the list without the entry and drops back
 * to new-entry mode.
 */
namespace LaserScanning.Maintenance
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;

    /// <summary>
    /// Dialog for one contour settings entry. m_Id selects the mode: -1 creates a new entry, 0
    /// shows the built-in default read-only, and any other value edits the stored entry with that
    /// Id.
    /// </summary>
    public class frmRegistreraContourSettings : Form
    {
        /// <summary>
        /// Reassigned after construction: SaveForm sets it to the Id the entry was saved under, and
        /// Delete sets it to -1, so later loads, saves and deletes follow the new mode.
        /// </summary>
        private int m_Id;
        /// <summary>
        /// Localized title without any mode suffix. The new-entry title is rebuilt from it on each
        /// load, so reloading, for example after a delete, does not stack suffixes.
        /// </summary>
        private string m_originalText;
        private Button btnOK;
        private Button btnDelete;
        private Button btnCancel;
        private Button btnSave;
        private TabControl tabCtr;
        private TabPage tabPageContourSettings;
        private GroupBox grbClean;
        private CheckBox ckbClean;
        private GroupBox grbCorrection;
        private CheckBox ckbCorrectCurves;
        private Label lblMinGlapp;
        private Label lblMinLengthCurve;
        private ComboBox cmbMinGlapp;
        private ComboBox cmbMinCurveLength;
        private GroupBox grbGeneralize;
        private Label lblOrdinata;
        private ComboBox cmbOrdinata;
        private CheckBox ckbGeneralize;
        private GroupBox grbEquidistance;
        private Label lblEquidistance;
        private ComboBox cmbEquidistance;
        private Button btnDefault;
        private GroupBox grbCommon;
        private CheckBox chbActiveSetting;
        private TextBox txbCreatedWhen;
        private Label lblCreatedWhen;
        private TextBox txbVersion;
        private Label lblVersion;
        private TextBox txbUpdatedBy;
        private Label lblUpdatedBy;
        private TextBox txbUpdatedWhen;
        private Label lblUpdatedWhen;
        private TextBox txbCreatedBy;
        private Label lblCreatedBy;
        private TextBox txbName;
        private Label lblName;
        private ErrorProvider errorProvider1;
        /// <summary>
        /// Set only inside InputChanged and cleared after a save. It is read nowhere else in this
        /// class.
        /// </summary>
        private bool m_isChanged = false;
        /// <summary>
        /// True while code assigns control values. The change handlers reach InputChanged during
        /// that time, and the flag makes it return at once.
        /// </summary>
        private bool m_isLoading = false;
        /// <summary>
        /// Name as last loaded. SaveSettings checks the name for uniqueness only when it differs
        /// from this value, and each reload after a save updates it.
        /// </summary>
        private string m_originalName = "";

        /// <summary>
        /// Flat list of every control on the form, filled once in the constructor. It drives both
        /// the read-only switch for the default entry and the baseline snapshot.
        /// </summary>
        private List<System.Windows.Forms.Control> m_controls = new List<System.Windows.Forms.Control>();
        /// <summary>
        /// Baseline text per input control, rebuilt by SetAsOriginalInput and compared by
        /// InputChanged.
        /// </summary>
        private Dictionary<System.Windows.Forms.Control, string> m_dictFormControls = new Dictionary<System.Windows.Forms.Control, string>();

        /// <summary>
        /// Owns errorProvider1, which is created with this container, and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The call order matters. Controls are collected before LoadFormData because default mode
        /// (Id 0) disables them through m_controls. The baseline is taken after loading, so the
        /// loaded values count as unchanged and Save starts disabled.
        /// </summary>
        public frmRegistreraContourSettings(int id)
        {
            // Creates every control, so it has to run before anything below touches a control.
            this.InitializeComponent();
            this.m_Id = id;
            // Must run before LoadFormData, because the new-entry title is built from
            // m_originalText, which is set here.
            this.InitializeLanguage();

            this.GetAllControls(this);
            // The lists are bound before LoadFormData because it selects items by value, and that
            // can only match items that already exist.
            this.LoadValueData();
            this.LoadFormData();
            this.SetAsOriginalInput(this.m_controls);

            this.btnSave.Enabled = false;
        }

        /// <summary>
        /// Each text is looked up by application, section, key and user language. Shared button
        /// captions come from "Common", the metadata labels from "CommonSettings", and the form's
        /// own texts from this.Name, which InitializeComponent sets to the class name.
        /// </summary>
        private void InitializeLanguage()
        {
            // The same looked-up title goes to both the window and m_originalText.
            this.m_originalText = this.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "frmRegistreraContourSettings", GeneralClient.UserLanguage);
            this.btnDelete.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnDelete", GeneralClient.UserLanguage);
            this.btnSave.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnSave", GeneralClient.UserLanguage);
            this.btnCancel.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnCancel", GeneralClient.UserLanguage);
            this.btnOK.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnOK", GeneralClient.UserLanguage);

            this.tabPageContourSettings.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "tabPageContourSettings", GeneralClient.UserLanguage);

            this.grbCommon.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "grbCommon", GeneralClient.UserLanguage);
            this.chbActiveSetting.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "chbActiveSetting", GeneralClient.UserLanguage);
            this.lblCreatedWhen.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "lblCreatedWhen", GeneralClient.UserLanguage);
            this.lblVersion.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "lblVersion", GeneralClient.UserLanguage);
            this.lblUpdatedBy.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "lblUpdatedBy", GeneralClient.UserLanguage);
            this.lblUpdatedWhen.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "lblUpdatedWhen", GeneralClient.UserLanguage);
            this.lblCreatedBy.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "lblCreatedBy", GeneralClient.UserLanguage);
            this.lblName.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "lblName", GeneralClient.UserLanguage);
            this.btnDefault.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnDefault", GeneralClient.UserLanguage);
            this.grbEquidistance.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "grbEquidistance", GeneralClient.UserLanguage);
            this.lblEquidistance.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblEquidistance", GeneralClient.UserLanguage);
            this.grbClean.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "grbClean", GeneralClient.UserLanguage);
            this.ckbClean.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "ckbClean", GeneralClient.UserLanguage);
            this.grbGeneralize.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "grbGeneralize", GeneralClient.UserLanguage);
            this.ckbGeneralize.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "ckbGeneralize", GeneralClient.UserLanguage);
            this.lblOrdinata.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblOrdinata", GeneralClient.UserLanguage);
            this.grbCorrection.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "grbCorrection", GeneralClient.UserLanguage);
            this.ckbCorrectCurves.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "ckbCorrectCurves", GeneralClient.UserLanguage);
            this.lblMinLengthCurve.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblMinLengthCurve", GeneralClient.UserLanguage);
            this.lblMinGlapp.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblMinGlapp", GeneralClient.UserLanguage);
        }

        /// <summary>
        /// Binds the four combo boxes to fixed lists, with the display text as Key and the number
        /// as Value. m_isLoading is set so that SelectedIndexChanged, raised by assigning
        /// DataSource, does not reach InputChanged.
        /// </summary>
        private void LoadValueData()
        {
            this.m_isLoading = true;

            // Values are float here and in cmbOrdinata, but double in the two curve correction
            // lists. SaveForm unboxes SelectedValue with exactly these types, and LoadFormData
            // selects by value, so a changed element type has to be changed in both places.
            Dictionary<string, float> valueDictEquidistance = new Dictionary<string, float>() { { "0.05", 0.05F }, { "0.10", 0.1F }, { "0.20", 0.2F }, { "0.25", 0.25F }, { "0.30", 0.3F }, { "0.40", 0.4F }, { "0.50", 0.5F }, { "0.60", 0.6F }, { "0.625", 0.625F }, { "0.70", 0.7F }, { "0.75", 0.75F }, { "0.80", 0.8F }, { "0.90", 0.9F }, { "1.00", 1.0F }, { "1.25", 1.25F }, { "1.50", 1.5F }, { "1.75", 1.75F }, { "2.00", 2.0F }, { "2.50", 2.5F }, { "3.00", 3.0F }, { "4.00", 4.0F }, { "5.00", 5.0F }, { "10.00", 10.0F }, { "25.00", 25.0F }, { "50.00", 50.0F }, { "100.0", 100.0F } };
            // A BindingSource over a Dictionary exposes KeyValuePair items, which is why Key is
            // displayed and Value returned. For example, picking "0.625" makes SelectedValue a
            // boxed 0.625F, which SaveForm unboxes as float.
            this.cmbEquidistance.DataSource = new BindingSource(valueDictEquidistance, null);
            this.cmbEquidistance.DisplayMember = "Key";
            this.cmbEquidistance.ValueMember = "Value";

            // This list starts at "0.0", so 0 is a selectable value here, unlike the contour
            // interval list, whose smallest value is 0.05.
            Dictionary<string, float> valueDictOrdinata = new Dictionary<string, float>() { { "0.0", 0.0F }, { "0.1", 0.1F }, { "0.2", 0.2F }, { "0.3", 0.3F }, { "0.4", 0.4F }, { "0.5", 0.5F }, { "0.6", 0.6F }, { "0.7", 0.7F }, { "0.8", 0.8F }, { "0.9", 0.9F }, { "1.0", 1.0F }, { "1.5", 1.5F }, { "2.0", 2.0F }, { "2.5", 2.5F }, { "5.0", 5.0F }, { "10.0", 10.0F }, { "25.0", 25.0F }, { "50.0", 50.0F }, { "100.0", 100.0F } };
            this.cmbOrdinata.DataSource = new BindingSource(valueDictOrdinata, null);
            this.cmbOrdinata.DisplayMember = "Key";
            this.cmbOrdinata.ValueMember = "Value";

            // Boxed double values. When nothing is selected, SaveForm stores null in
            // MinCurveLength.
            Dictionary<string, double> valueDictCurveLength = new Dictionary<string, double>() { { "0.0", 0.0 }, { "0.1", 0.1 }, { "0.2", 0.2 }, { "0.3", 0.3 }, { "0.4", 0.4 }, { "0.5", 0.5 }, { "1.0", 1.0 }, { "1.5", 1.5 }, { "2.0", 2.0 }, { "3.0", 3.0 }, { "4.0", 4.0 }, { "5.0", 5.0 }, { "10.0", 10.0 }, { "25.0", 25.0 }, { "50.0", 50.0 }, { "100.0", 100.0 } };
            this.cmbMinCurveLength.DataSource = new BindingSource(valueDictCurveLength, null);
            this.cmbMinCurveLength.DisplayMember = "Key";
            this.cmbMinCurveLength.ValueMember = "Value";

            // Same values and element type as the curve length list, but a separate dictionary, so
            // each combo box gets its own BindingSource and selection.
            Dictionary<string, double> valueDictGlapp = new Dictionary<string, double>() { { "0.0", 0.0 }, { "0.1", 0.1 }, { "0.2", 0.2 }, { "0.3", 0.3 }, { "0.4", 0.4 }, { "0.5", 0.5 }, { "1.0", 1.0 }, { "1.5", 1.5 }, { "2.0", 2.0 }, { "3.0", 3.0 }, { "4.0", 4.0 }, { "5.0", 5.0 }, { "10.0", 10.0 }, { "25.0", 25.0 }, { "50.0", 50.0 }, { "100.0", 100.0 } };
            this.cmbMinGlapp.DataSource = new BindingSource(valueDictGlapp, null);
            this.cmbMinGlapp.DisplayMember = "Key";
            this.cmbMinGlapp.ValueMember = "Value";

            // Cleared only after all four bindings. Binding raises selection changes, and those
            // must not reach InputChanged.
            this.m_isLoading = false;
        }

        /// <summary>
        /// Fills the form from a new, default or stored entry, depending on m_Id. Any exception,
        /// including an Id not found in the file, is shown in a message box and leaves the form
        /// partly filled. m_isLoading is still reset afterwards, because the catch does not
        /// rethrow.
        /// </summary>
        private void LoadFormData()
        {
            // Every branch below assigns the control values and ReadOnly states, so loading again
            // fully resets the form to the chosen mode.
            this.m_isLoading = true;
            try
            {
                ContourSettings row;

                if (this.m_Id == -1)
                {
                    row = new ContourSettings();
                    row.SetNewSetting();

                    // For example, a localized title "Contour" with NEW text "New" gives "Contour
                    // - New", and it stays that way however often the form reloads.
                    this.Text = this.m_originalText + " - " + GeneralClient.GetLedText(GeneralClient.Application, "INFO", "NEW", GeneralClient.UserLanguage);
                    // A new entry takes its creator from the user. UpdatedBy stays read-only
                    // because SaveForm copies CreatedBy into it for new entries.
                    this.txbCreatedBy.ReadOnly = false;
                    this.txbUpdatedBy.ReadOnly = true;
                }
                else if (this.m_Id == 0)
                {
                    row = new ContourSettings();
                    row.SetDefaultSetting();

                    // The default title replaces the whole caption and does not use
                    // m_originalText.
                    this.Text = GeneralClient.GetLedText(GeneralClient.Application, "INFO", "DEFAULT", GeneralClient.UserLanguage);
                    this.txbCreatedBy.ReadOnly = true;
                    this.txbUpdatedBy.ReadOnly = true;
                }
                else
                {
                    // A stored entry is read fresh from the file on every load, so a reload after
                    // a save shows what was written.
                    Settings_XmlAccess xmlAccess = new Settings_XmlAccess();
                    List<ContourSettings> contourSettings = xmlAccess.GetSettings<List<ContourSettings>>(GeneralClient.XmlFileType.Contour);
                    row = contourSettings.Find(o => o.Id == this.m_Id);

                    // Either case throws, and the catch below shows the message and leaves the
                    // remaining controls as they were.
                    if (contourSettings.Count == 0 || row == null)
                    {
                        throw new Exception("No settings with Id = " + this.m_Id);
                    }

                    // The edit title carries the entry name, so after a rename the reload in
                    // SaveForm shows the new name.
                    this.Text = GeneralClient.GetLedText(GeneralClient.Application, "INFO", "EDIT", GeneralClient.UserLanguage) + " - " + row.Name;
                    this.txbCreatedBy.ReadOnly = true;
                    this.txbUpdatedBy.ReadOnly = false;
                }

                // Taken before the controls are filled, so SaveSettings compares against the name
                // as stored and not as typed.
                this.m_originalName = row.Name;

                this.txbName.Text = row.Name;
                this.chbActiveSetting.Checked = row.ActiveSetting;

                this.txbVersion.Text = row.Version;
                this.txbCreatedBy.Text = row.CreatedBy;
                // Only the date part is shown. SaveForm never reads these boxes back and sets the
                // timestamps from DateTime.Now instead.
                this.txbCreatedWhen.Text = row.CreatedWhen.ToShortDateString();
                this.txbUpdatedBy.Text = row.UpdatedBy;
                this.txbUpdatedWhen.Text = row.UpdatedWhen.ToShortDateString();

                this.ckbClean.Checked = row.IsClean;
                this.ckbCorrectCurves.Checked = row.IsCorrectCurves;
                this.ckbGeneralize.Checked = row.IsGeneralize;

                // SelectedValue matches the list items by value. A stored number that is not in
                // the fixed list leaves the previous selection in place.
                this.cmbEquidistance.SelectedValue = row.LaserDataEquidistance;
                // A missing optional value clears the selection. SaveForm then reads a null
                // SelectedValue and stores null again.
                if (row.MinCurveLength.HasValue)
                    this.cmbMinCurveLength.SelectedValue = row.MinCurveLength;
                else
                    this.cmbMinCurveLength.SelectedIndex = -1;

                if (row.MinGlappDist.HasValue)
                    this.cmbMinGlapp.SelectedValue = row.MinGlappDist;
                else
                    this.cmbMinGlapp.SelectedIndex = -1;

                if (row.Ordinata.HasValue)
                    this.cmbOrdinata.SelectedValue = row.Ordinata;
                else
                    this.cmbOrdinata.SelectedIndex = -1;

                // The default entry is shown read-only. Cancel is enabled again after the loop
                // because the loop disables every button.
                if (this.m_Id == 0 && this.m_controls != null)
                {
                    this.SetControlsToReadOnly(this.m_controls);
                    this.btnCancel.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // The caption joins the application name and this method's name. Execution then
                // continues to reset m_isLoading.
                CommonFunctions.ShowMessageBox_Error(ex.ToString(), GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);
            }

            this.m_isLoading = false;
        }

        /// <summary>
        /// Copies the form into a new entry (Id -1) or into a fresh copy of the stored one, then
        /// persists it. Afterwards m_Id takes the saved Id and the form is reloaded, so a new or
        /// default entry continues in edit mode.
        /// </summary>
        private void SaveForm()
        {
            try
            {
                // The finally block restores the cursor on success and on failure alike.
                this.Cursor = Cursors.WaitCursor;

                ContourSettings newSettings;
                // Any other Id reads the list again and takes the entry with that Id, so stored
                // fields this form does not show keep their values.
                if (this.m_Id == -1)
                {
                    newSettings = new ContourSettings();
                }
                else
                {
                    Settings_XmlAccess xmlAccess = new Settings_XmlAccess();
                    List<ContourSettings> contourSettings = xmlAccess.GetSettings<List<ContourSettings>>(GeneralClient.XmlFileType.Contour);
                    newSettings = contourSettings.Find(o => o.Id == this.m_Id);
                }

                // The name is copied as typed. SaveSettings may still replace it if it clashes or
                // is "DEFAULT".
                newSettings.Name = this.txbName.Text;
                newSettings.ActiveSetting = this.chbActiveSetting.Checked;
                // For a new entry the creator also becomes the first updater, and both timestamps
                // are the same moment.
                if (this.m_Id == -1)
                {
                    newSettings.CreatedBy = this.txbCreatedBy.Text;
                    newSettings.CreatedWhen = DateTime.Now;
                    newSettings.UpdatedBy = this.txbCreatedBy.Text;
                    newSettings.UpdatedWhen = DateTime.Now;
                }
                else
                {
                    newSettings.UpdatedBy = this.txbUpdatedBy.Text;
                    newSettings.UpdatedWhen = DateTime.Now;
                }

                // Version is copied back even though its box is read-only, so it keeps the loaded
                // value.
                newSettings.Version = this.txbVersion.Text;

                newSettings.IsClean = this.ckbClean.Checked;
                newSettings.IsCorrectCurves = this.ckbCorrectCurves.Checked;
                newSettings.IsGeneralize = this.ckbGeneralize.Checked;

                // Unboxed without a null check. Both button handlers run CheckRequiredFields
                // first, and that rejects an empty selection here.
                newSettings.LaserDataEquidistance = (float)this.cmbEquidistance.SelectedValue;
                // A cleared selection gives a null SelectedValue, which is stored as null.
                // CheckRequiredFields insists on a selection only when curve correction is
                // checked.
                if (this.cmbMinCurveLength.SelectedValue == null)
                {
                    newSettings.MinCurveLength = null;
                }
                else
                {
                    newSettings.MinCurveLength = (double)this.cmbMinCurveLength.SelectedValue;
                }

                if (this.cmbMinGlapp.SelectedValue == null)
                {
                    newSettings.MinGlappDist = null;
                }
                else
                {
                    newSettings.MinGlappDist = (double)this.cmbMinGlapp.SelectedValue;
                }

                // CheckRequiredFields never requires an ordinata selection, so it can be saved as
                // null even with generalization checked.
                if (this.cmbOrdinata.SelectedValue == null)
                {
                    newSettings.Ordinata = null;
                }
                else
                {
                    newSettings.Ordinata = (float)this.cmbOrdinata.SelectedValue;
                }

                // Returns the same object after SaveSettings has set its final name and, for a new
                // entry, its Id.
                newSettings = this.SaveSettings(newSettings);
                // For a stored entry the Id is unchanged. A new entry switches to edit mode under
                // its new Id.
                this.m_Id = newSettings.Id;
                // Reloading updates the title, m_originalName and the ReadOnly states for the mode
                // the entry is now in.
                this.LoadFormData();
            }
            catch (Exception ex)
            {
                CommonFunctions.ShowMessageBox_Error(ex.ToString(), GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);
                // Rethrown so the button handlers skip clearing the changed state. They then show
                // their own message as well.
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Reads the whole list, applies the name, active and Id rules, and writes the whole list
        /// back. Errors are reported here and passed on to the caller.
        /// </summary>
        private ContourSettings SaveSettings(ContourSettings settings)
        {
            // A single access object serves both the read and the final write of the list.
            Settings_XmlAccess xmlAccess = new Settings_XmlAccess();
            try
            {
                List<ContourSettings> list;

                try
                {
                    // The whole list is loaded, changed in memory and written back in one call
                    // below.
                    list = xmlAccess.GetSettings<List<ContourSettings>>(GeneralClient.XmlFileType.Contour);
                }
                catch
                {
                    // A read failure on a zero-length file is treated as an empty list, so the
                    // first entry can be created. Any other read failure stops the save before
                    // anything is written.
                    if (new FileInfo(GeneralClient.GetXmlFileNamePath(GeneralClient.XmlFileType.Contour)).Length == 0)
                    {
                        list = new List<ContourSettings>();
                    }
                    else
                    {
                        throw;
                    }
                }

                // Snapshots taken before this entry is added, used for the next Id and for name
                // uniqueness.
                List<int> listId = list.Select(o => o.Id).ToList();
                List<string> listName = list.Select(o => o.Name).ToList();

                // Uniqueness is checked only when the name differs from the one loaded. An
                // unchanged name keeps its place even if it now clashes. "DEFAULT" is reserved and
                // is always replaced.
                if (this.m_originalName != settings.Name)
                {
                    if (!CommonFunctions.IsUniqueName(listName, settings.Name) || settings.Name == "DEFAULT")
                    {
                        string oldName = settings.Name;
                        settings.Name = CommonFunctions.GetUniqueName(listName, settings.Name);
                        // The user is shown both names, and the replacement name is what gets
                        // saved.
                        CommonFunctions.ShowMessageBox_Warning("O-Laser dedicated a new unique value for the 'name' properties. " + Environment.NewLine + "Old name: " + oldName + " -> New name: " + settings.Name, GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);
                    }
                }

                // At most one entry may be active. Only the first active entry found is cleared,
                // before this one is added or replaced.
                if (settings.ActiveSetting)
                {
                    // The list holds separate objects from settings, which SaveForm read in its
                    // own call. Example: entry 3 is active and entry 5 is saved as active; entry 3
                    // is set inactive in the list and entry 5 is replaced. If entry 3 itself is
                    // saved as active, its old list copy is cleared and then replaced by the
                    // active one.
                    int indexActive = list.FindIndex(o => (o.ActiveSetting == true));
                    if (indexActive >= 0)
                    {
                        list[indexActive].ActiveSetting = false;
                    }
                }

                // New and default entries both get the next free Id, one more than the current
                // maximum. For example, Ids 1, 2 and 5 give 6. Saving the default therefore stores
                // a new entry rather than overwriting anything.
                if (this.m_Id == -1 || this.m_Id == 0)
                {
                    int newId = CommonFunctions.GetMaxId(listId) + 1;
                    settings.Id = newId;
                }

                // If the entry has left the file since the form was loaded, FindIndex returns -1
                // and the indexer throws ArgumentOutOfRangeException, which the catch below
                // reports.
                if (this.m_Id == -1 || this.m_Id == 0)
                    list.Add(settings);
                else
                    list[list.FindIndex(o => o.Id == this.m_Id)] = settings;

                // Writes the full list in one call, including any active flag cleared above.
                xmlAccess.SaveSettings(list, GeneralClient.XmlFileType.Contour);

                return settings;
            }
            catch
            {
                // A generic message is shown, and the exception goes on to SaveForm, which shows
                // its own details as well.
                CommonFunctions.ShowMessageBox_Error("Error when saving settings", GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);
                throw;
            }
        }

        /// <summary>
        /// Removes the current entry from the file and switches the form to new-entry mode. The
        /// default and unsaved entries cannot be deleted. Errors are shown here and not thrown.
        /// </summary>
        private void Delete()
        {
            // The list is read and written through this one object.
            Settings_XmlAccess xmlAccess = new Settings_XmlAccess();

            try
            {
                this.Cursor = Cursors.WaitCursor;

                // These checks run inside the try block so that the finally block still resets the
                // cursor on the early returns.
                if (this.m_Id == 0)
                {
                    CommonFunctions.ShowMessageBox_Error("Delete default settings is not allowed");
                    return;
                }

                if (this.m_Id == -1)
                {
                    CommonFunctions.ShowMessageBox_Error("Delete new settings is not possible");
                    return;
                }

                // Read fresh, so an entry changed elsewhere since loading is still found by its
                // Id.
                List<ContourSettings> contourSettings = xmlAccess.GetSettings<List<ContourSettings>>(GeneralClient.XmlFileType.Contour);
                ContourSettings row = contourSettings.Find(o => o.Id == this.m_Id);

                // The entry is taken from the same list, and the file is rewritten only when
                // Remove reports that something was removed.
                bool isRemoved = contourSettings.Remove(row);

                if (isRemoved)
                {
                    xmlAccess.SaveSettings(contourSettings, GeneralClient.XmlFileType.Contour);
                    // After a successful delete the form reloads as a blank new entry.
                    this.m_Id = -1;
                    this.LoadFormData();
                }
                else
                {
                    CommonFunctions.ShowMessageBox_Error("Error when deleting: " + row.Name);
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
        /// Enables Save once any baselined control differs from its value at load or last save. The
        /// flag is recomputed on every call, but Save is never disabled here. That only happens
        /// after a save.
        /// </summary>
        private void InputChanged()
        {
            // Changes made by code during a load are ignored here.
            if (this.m_isLoading)
            {
                return;
            }

            // Reset first, so the result reflects only the current comparison. The loop stops at
            // the first control that differs.
            this.m_isChanged = false;

            // Check if data has been changed
            string data;
            foreach (var ctrl in this.m_controls)
            {
                // Controls with no baseline entry, such as labels or a combo box that had no
                // selection, are skipped.
                if (this.m_dictFormControls.TryGetValue(ctrl, out data))
                {
                    if (ctrl.Text != data)
                    {
                        this.m_isChanged = true;
                        break;
                    }
                }
            }

            // Only enables Save. Nothing here turns it off again.
            if (this.m_isChanged)
                this.btnSave.Enabled = true;
        }

        /// <summary>
        /// Recursive walk that collects every nested control, with children added before their
        /// container.
        /// </summary>
        private void GetAllControls(Control container)
        {
            // Recursion follows the nesting: form, tab control, tab page, group boxes, then their
            // controls. Labels, group boxes and the tab controls are collected as well.
            foreach (Control ctrl in container.Controls)
            {
                this.GetAllControls(ctrl);
                this.m_controls.Add(ctrl);
            }
        }

        /// <summary>
        /// Sets Enabled to false rather than ReadOnly, so the inputs are greyed out and do not
        /// respond. Labels and group boxes are not in the type checks and stay as they are. Because
        /// buttons are included, Cancel is the only button LoadFormData enables again.
        /// </summary>
        private void SetControlsToReadOnly(List<System.Windows.Forms.Control> controls)
        {
            foreach (var ctrl in controls)
            {
                if (ctrl is RadioButton)
                    ((RadioButton)ctrl).Enabled = false;

                if (ctrl is CheckBox)
                    ((CheckBox)ctrl).Enabled = false;

                if (ctrl is ComboBox)
                    ((ComboBox)ctrl).Enabled = false;

                if (ctrl is TextBox)
                    ((TextBox)ctrl).Enabled = false;

                if (ctrl is NumericUpDown)
                    ((NumericUpDown)ctrl).Enabled = false;

                if (ctrl is Button)
                    ((Button)ctrl).Enabled = false;
            }
        }

        /// <summary>
        /// Records the current value of each input control as the reference for InputChanged.
        /// CheckBox and RadioButton values are stored as "True" or "False", and combo boxes by
        /// SelectedValue. A combo box with nothing selected gets no entry.
        /// </summary>
        private void SetAsOriginalInput(List<System.Windows.Forms.Control> controls)
        {
            // Cleared first, so calling it again after a save replaces the baseline instead of
            // adding duplicate keys, which Add would reject.
            this.m_dictFormControls.Clear();
            foreach (Control ctrl in controls)
            {
                if (ctrl is RadioButton)
                {
                    this.m_dictFormControls.Add(ctrl, ((RadioButton)ctrl).Checked.ToString());
                }

                if (ctrl is CheckBox)
                {
                    this.m_dictFormControls.Add(ctrl, ((CheckBox)ctrl).Checked.ToString());
                }

                if (ctrl is ComboBox)
                {
                    // A combo box with no selection gets no entry, and InputChanged never compares
                    // it.
                    if (((ComboBox)ctrl).SelectedValue != null)
                        this.m_dictFormControls.Add(ctrl, ((ComboBox)ctrl).SelectedValue.ToString());
                }

                // Read-only text boxes are recorded as well, including the date boxes.
                if (ctrl is TextBox)
                    this.m_dictFormControls.Add(ctrl, ((TextBox)ctrl).Text);

                if (ctrl is NumericUpDown)
                    this.m_dictFormControls.Add(ctrl, ((NumericUpDown)ctrl).Value.ToString());
            }
        }

        /// <summary>
        /// Stops at the first invalid field, so only one error marker is shown at a time. The
        /// ordinata and curve correction values are checked only when their feature is enabled.
        /// </summary>
        private bool CheckValidValues()
        {
            bool isValid = true;
            // One localized message serves every field in this check.
            string errValidMessageValue = GeneralClient.GetLedText(GeneralClient.Application, "Error", "WrongValue", GeneralClient.UserLanguage);

            // Each field's old marker is cleared just before it is checked, so a corrected value
            // loses its marker.
            this.errorProvider1.SetError(this.cmbEquidistance, "");
            if (!CommonFunctions.isNumeric(this.cmbEquidistance.Text))
            {
                this.errorProvider1.SetError(this.cmbEquidistance, errValidMessageValue);
                return false;
            }

            // The ordinata is checked only when generalization is ticked. Otherwise its marker is
            // simply cleared.
            this.errorProvider1.SetError(this.cmbOrdinata, "");
            if (this.ckbGeneralize.Checked)
            {
                if (!CommonFunctions.isNumeric(this.cmbOrdinata.Text))
                {
                    this.errorProvider1.SetError(this.cmbOrdinata, errValidMessageValue);
                    return false;
                }
            }

            this.errorProvider1.SetError(this.cmbMinCurveLength, "");
            this.errorProvider1.SetError(this.cmbMinGlapp, "");
            if (this.ckbCorrectCurves.Checked)
            {
                if (!CommonFunctions.isNumeric(this.cmbMinCurveLength.Text))
                {
                    this.errorProvider1.SetError(this.cmbMinCurveLength, errValidMessageValue);
                    return false;
                }
                if (!CommonFunctions.isNumeric(this.cmbMinGlapp.Text))
                {
                    this.errorProvider1.SetError(this.cmbMinGlapp, errValidMessageValue);
                    return false;
                }
            }

            // Only reached when every applicable check passed, so the result here is always true.
            return isValid;
        }

        /// <summary>
        /// Unlike CheckValidValues, this method checks every field before returning, so all missing
        /// values are marked at once.
        /// </summary>
        private bool CheckRequiredFields()
        {
            bool isValid = true;
            // One localized "missing value" message serves every field.
            string errMessage = GeneralClient.GetLedText(GeneralClient.Application, "Error", "MissingValue", GeneralClient.UserLanguage);

            this.errorProvider1.SetError(this.txbName, "");
            if (this.txbName.Text == "")
            {
                this.errorProvider1.SetError(this.txbName, errMessage);
                isValid = false;
            }

            this.errorProvider1.SetError(this.txbCreatedBy, "");
            // CreatedBy is required in every mode. In edit mode it is read-only and holds the
            // stored creator.
            if (this.txbCreatedBy.Text == "")
            {
                this.errorProvider1.SetError(this.txbCreatedBy, errMessage);
                isValid = false;
            }

            this.errorProvider1.SetError(this.cmbEquidistance, "");
            // -1 means no item is selected. The value lists are fixed, so any selected item is a
            // valid number.
            if (this.cmbEquidistance.SelectedIndex == -1)
            {
                this.errorProvider1.SetError(this.cmbEquidistance, errMessage);
                isValid = false;
            }

            this.errorProvider1.SetError(this.cmbMinCurveLength, "");
            this.errorProvider1.SetError(this.cmbMinGlapp, "");
            // The two correction values are required only while curve correction is checked.
            if (this.ckbCorrectCurves.Checked)
            {
                if (this.cmbMinCurveLength.SelectedIndex == -1)
                {
                    this.errorProvider1.SetError(this.cmbMinCurveLength, errMessage);
                    isValid = false;
                }
                if (this.cmbMinGlapp.SelectedIndex == -1)
                {
                    this.errorProvider1.SetError(this.cmbMinGlapp, errMessage);
                    isValid = false;
                }
            }

            return isValid;
        }

        /// <summary>
        /// Saves and keeps the dialog open. The baseline is reset so that Save turns off until the
        /// next change.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Both checks can mark the same combo boxes. Because this check runs first, a field
            // that passes here can still be marked as missing by the next one.
            if (!this.CheckValidValues())
            {
                return;
            }

            if (!this.CheckRequiredFields())
            {
                // Error
                return;
            }

            try
            {
                this.SaveForm();
                this.m_isChanged = false;
                this.btnSave.Enabled = false;
                // The baseline is taken after SaveForm has reloaded the form, so it matches what
                // was saved.
                this.SetAsOriginalInput(this.m_controls);
            }
            catch
            {
                // SaveForm has already shown its own error. Save stays enabled, and the baseline
                // is not changed.
                CommonFunctions.ShowMessageBox_Error("Error when saving");
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Delete reports its own errors and does not throw, so the dialog closes with OK
                // even when nothing was removed.
                this.Delete();
                // Delete does not throw, so in the shown code this catch is not reached through
                // it.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch
            {
                CommonFunctions.ShowMessageBox_Error("Error when delete");
            }
        }

        /// <summary>
        /// Saves and closes with OK. Validation failures keep the dialog open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!this.CheckValidValues())
            {
                return;
            }

            if (!this.CheckRequiredFields())
            {
                // Error
                return;
            }

            try
            {
                // Same order as Save, but the dialog closes instead of taking a new baseline.
                this.SaveForm();
                this.m_isChanged = false;
                this.btnSave.Enabled = false;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch
            {
                // The dialog stays open after a failed save, so the user can correct the input and
                // try again.
                CommonFunctions.ShowMessageBox_Error("Error when saving");
            }
        }

        /// <summary>
        /// Restores only the cleaning flag and the contour interval to their defaults. The other
        /// fields keep their current values.
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            // These assignments raise the change events while m_isLoading is false, so
            // InputChanged runs and can enable Save.
            this.ckbClean.Checked = ContourSettings.IS_CLEAN;
            this.cmbEquidistance.SelectedValue = ContourSettings.LASERDATA_EQUIDISTANCE;
        }

        /// <summary>
        /// Wired to the active, clean, correct curves and generalize check boxes.
        /// </summary>
        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            this.InputChanged();
        }

        /// <summary>
        /// Wired to all four value combo boxes. During binding and loading, InputChanged ignores
        /// these calls.
        /// </summary>
        private void cmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.InputChanged();
        }

        /// <summary>
        /// Wired to the name, created by and updated by boxes. Version and the date boxes have no
        /// handler.
        /// </summary>
        private void txt_TextChanged(object sender, EventArgs e)
        {
            this.InputChanged();
        }

        /// <summary>
        /// Disposes the component container, which holds errorProvider1, and then the form and its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The design-time captions are overwritten by InitializeLanguage, and
        /// Cancel closes the dialog through its DialogResult without a click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.tabCtr = new System.Windows.Forms.TabControl();
            this.tabPageContourSettings = new System.Windows.Forms.TabPage();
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
            this.btnDefault = new System.Windows.Forms.Button();
            this.grbClean = new System.Windows.Forms.GroupBox();
            this.ckbClean = new System.Windows.Forms.CheckBox();
            this.grbCorrection = new System.Windows.Forms.GroupBox();
            this.ckbCorrectCurves = new System.Windows.Forms.CheckBox();
            this.lblMinGlapp = new System.Windows.Forms.Label();
            this.lblMinLengthCurve = new System.Windows.Forms.Label();
            this.cmbMinGlapp = new System.Windows.Forms.ComboBox();
            this.cmbMinCurveLength = new System.Windows.Forms.ComboBox();
            this.grbGeneralize = new System.Windows.Forms.GroupBox();
            this.lblOrdinata = new System.Windows.Forms.Label();
            this.cmbOrdinata = new System.Windows.Forms.ComboBox();
            this.ckbGeneralize = new System.Windows.Forms.CheckBox();
            this.grbEquidistance = new System.Windows.Forms.GroupBox();
            this.lblEquidistance = new System.Windows.Forms.Label();
            this.cmbEquidistance = new System.Windows.Forms.ComboBox();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.tabCtr.SuspendLayout();
            this.tabPageContourSettings.SuspendLayout();
            this.grbCommon.SuspendLayout();
            this.grbClean.SuspendLayout();
            this.grbCorrection.SuspendLayout();
            this.grbGeneralize.SuspendLayout();
            this.grbEquidistance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(488, 327);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 17;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Location = new System.Drawing.Point(326, 327);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 15;
            this.btnDelete.Text = "Ta bort";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(569, 327);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 18;
            this.btnCancel.Text = "Avbryt";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(407, 327);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 16;
            this.btnSave.Text = "Spara";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // tabCtr
            // 
            this.tabCtr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabCtr.Controls.Add(this.tabPageContourSettings);
            this.tabCtr.Location = new System.Drawing.Point(2, 1);
            this.tabCtr.Name = "tabCtr";
            this.tabCtr.SelectedIndex = 0;
            this.tabCtr.Size = new System.Drawing.Size(656, 310);
            this.tabCtr.TabIndex = 19;
            // 
            // tabPageContourSettings
            // 
            this.tabPageContourSettings.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageContourSettings.Controls.Add(this.grbCommon);
            this.tabPageContourSettings.Controls.Add(this.btnDefault);
            this.tabPageContourSettings.Controls.Add(this.grbClean);
            this.tabPageContourSettings.Controls.Add(this.grbCorrection);
            this.tabPageContourSettings.Controls.Add(this.grbGeneralize);
            this.tabPageContourSettings.Controls.Add(this.grbEquidistance);
            this.tabPageContourSettings.Location = new System.Drawing.Point(4, 22);
            this.tabPageContourSettings.Name = "tabPageContourSettings";
            this.tabPageContourSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageContourSettings.Size = new System.Drawing.Size(648, 284);
            this.tabPageContourSettings.TabIndex = 0;
            this.tabPageContourSettings.Text = "Contour settings";
            // 
            // grbCommon
            // 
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
            this.grbCommon.Size = new System.Drawing.Size(634, 65);
            this.grbCommon.TabIndex = 21;
            this.grbCommon.TabStop = false;
            this.grbCommon.Text = "Allm\x00e4nt";
            // 
            // chbActiveSetting
            // 
            this.chbActiveSetting.AutoSize = true;
            this.chbActiveSetting.Location = new System.Drawing.Point(143, 40);
            this.chbActiveSetting.Name = "chbActiveSetting";
            this.chbActiveSetting.Size = new System.Drawing.Size(99, 17);
            this.chbActiveSetting.TabIndex = 3;
            this.chbActiveSetting.Text = "Aktiv inst\x00e4llning";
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
            // btnDefault
            // 
            this.btnDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDefault.Location = new System.Drawing.Point(566, 255);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(75, 23);
            this.btnDefault.TabIndex = 20;
            this.btnDefault.Text = "Default";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // grbClean
            // 
            this.grbClean.Controls.Add(this.ckbClean);
            this.grbClean.Location = new System.Drawing.Point(6, 135);
            this.grbClean.Name = "grbClean";
            this.grbClean.Size = new System.Drawing.Size(242, 49);
            this.grbClean.TabIndex = 18;
            this.grbClean.TabStop = false;
            this.grbClean.Text = "Rensa";
            // 
            // ckbClean
            // 
            this.ckbClean.AutoSize = true;
            this.ckbClean.Location = new System.Drawing.Point(6, 19);
            this.ckbClean.Name = "ckbClean";
            this.ckbClean.Size = new System.Drawing.Size(101, 17);
            this.ckbClean.TabIndex = 0;
            this.ckbClean.Text = "Rensa dubletter";
            this.ckbClean.UseVisualStyleBackColor = true;
            this.ckbClean.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // grbCorrection
            // 
            this.grbCorrection.Controls.Add(this.ckbCorrectCurves);
            this.grbCorrection.Controls.Add(this.lblMinGlapp);
            this.grbCorrection.Controls.Add(this.lblMinLengthCurve);
            this.grbCorrection.Controls.Add(this.cmbMinGlapp);
            this.grbCorrection.Controls.Add(this.cmbMinCurveLength);
            this.grbCorrection.Location = new System.Drawing.Point(261, 135);
            this.grbCorrection.Name = "grbCorrection";
            this.grbCorrection.Size = new System.Drawing.Size(379, 110);
            this.grbCorrection.TabIndex = 17;
            this.grbCorrection.TabStop = false;
            this.grbCorrection.Text = "R\x00e4tta";
            // 
            // ckbCorrectCurves
            // 
            this.ckbCorrectCurves.AutoSize = true;
            this.ckbCorrectCurves.Location = new System.Drawing.Point(6, 19);
            this.ckbCorrectCurves.Name = "ckbCorrectCurves";
            this.ckbCorrectCurves.Size = new System.Drawing.Size(85, 17);
            this.ckbCorrectCurves.TabIndex = 3;
            this.ckbCorrectCurves.Text = "R\x00e4tta kurvor";
            this.ckbCorrectCurves.UseVisualStyleBackColor = true;
            this.ckbCorrectCurves.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // lblMinGlapp
            // 
            this.lblMinGlapp.AutoSize = true;
            this.lblMinGlapp.Location = new System.Drawing.Point(6, 71);
            this.lblMinGlapp.Name = "lblMinGlapp";
            this.lblMinGlapp.Size = new System.Drawing.Size(152, 13);
            this.lblMinGlapp.TabIndex = 3;
            this.lblMinGlapp.Text = "Minsta glapp f\x00f6r att binda ihop:";
            // 
            // lblMinLengthCurve
            // 
            this.lblMinLengthCurve.AutoSize = true;
            this.lblMinLengthCurve.Location = new System.Drawing.Point(6, 47);
            this.lblMinLengthCurve.Name = "lblMinLengthCurve";
            this.lblMinLengthCurve.Size = new System.Drawing.Size(121, 13);
            this.lblMinLengthCurve.TabIndex = 2;
            this.lblMinLengthCurve.Text = "Minsta l\x00e4ngd p\x00e5 kurvan:";
            // 
            // cmbMinGlapp
            // 
            this.cmbMinGlapp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMinGlapp.FormattingEnabled = true;
            this.cmbMinGlapp.Items.AddRange(new object[] {
            "0.0",
            "0.1",
            "0.2",
            "0.3",
            "0.4",
            "0.5",
            "1.0",
            "1.5",
            "2.0",
            "3.0",
            "4.0",
            "5.0",
            "10.0",
            "25.0",
            "50.0",
            "100.0"});
            this.cmbMinGlapp.Location = new System.Drawing.Point(309, 68);
            this.cmbMinGlapp.Name = "cmbMinGlapp";
            this.cmbMinGlapp.Size = new System.Drawing.Size(56, 21);
            this.cmbMinGlapp.TabIndex = 5;
            this.cmbMinGlapp.SelectedIndexChanged += new System.EventHandler(this.cmb_SelectedIndexChanged);
            // 
            // cmbMinCurveLength
            // 
            this.cmbMinCurveLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMinCurveLength.FormattingEnabled = true;
            this.cmbMinCurveLength.Location = new System.Drawing.Point(309, 44);
            this.cmbMinCurveLength.Name = "cmbMinCurveLength";
            this.cmbMinCurveLength.Size = new System.Drawing.Size(56, 21);
            this.cmbMinCurveLength.TabIndex = 4;
            this.cmbMinCurveLength.SelectedIndexChanged += new System.EventHandler(this.cmb_SelectedIndexChanged);
            // 
            // grbGeneralize
            // 
            this.grbGeneralize.Controls.Add(this.lblOrdinata);
            this.grbGeneralize.Controls.Add(this.cmbOrdinata);
            this.grbGeneralize.Controls.Add(this.ckbGeneralize);
            this.grbGeneralize.Location = new System.Drawing.Point(6, 190);
            this.grbGeneralize.Name = "grbGeneralize";
            this.grbGeneralize.Size = new System.Drawing.Size(242, 55);
            this.grbGeneralize.TabIndex = 16;
            this.grbGeneralize.TabStop = false;
            this.grbGeneralize.Text = "Generalisera";
            // 
            // lblOrdinata
            // 
            this.lblOrdinata.AutoSize = true;
            this.lblOrdinata.Location = new System.Drawing.Point(105, 22);
            this.lblOrdinata.Name = "lblOrdinata";
            this.lblOrdinata.Size = new System.Drawing.Size(50, 13);
            this.lblOrdinata.TabIndex = 2;
            this.lblOrdinata.Text = "Ordinata:";
            // 
            // cmbOrdinata
            // 
            this.cmbOrdinata.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOrdinata.FormattingEnabled = true;
            this.cmbOrdinata.Location = new System.Drawing.Point(161, 19);
            this.cmbOrdinata.Name = "cmbOrdinata";
            this.cmbOrdinata.Size = new System.Drawing.Size(56, 21);
            this.cmbOrdinata.TabIndex = 2;
            this.cmbOrdinata.SelectedIndexChanged += new System.EventHandler(this.cmb_SelectedIndexChanged);
            // 
            // ckbGeneralize
            // 
            this.ckbGeneralize.AutoSize = true;
            this.ckbGeneralize.Location = new System.Drawing.Point(6, 21);
            this.ckbGeneralize.Name = "ckbGeneralize";
            this.ckbGeneralize.Size = new System.Drawing.Size(85, 17);
            this.ckbGeneralize.TabIndex = 1;
            this.ckbGeneralize.Text = "Generalisera";
            this.ckbGeneralize.UseVisualStyleBackColor = true;
            this.ckbGeneralize.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // grbEquidistance
            // 
            this.grbEquidistance.Controls.Add(this.lblEquidistance);
            this.grbEquidistance.Controls.Add(this.cmbEquidistance);
            this.grbEquidistance.Location = new System.Drawing.Point(6, 77);
            this.grbEquidistance.Name = "grbEquidistance";
            this.grbEquidistance.Size = new System.Drawing.Size(242, 52);
            this.grbEquidistance.TabIndex = 15;
            this.grbEquidistance.TabStop = false;
            this.grbEquidistance.Text = "Ekvidistans laserdata";
            // 
            // lblEquidistance
            // 
            this.lblEquidistance.AutoSize = true;
            this.lblEquidistance.Location = new System.Drawing.Point(6, 19);
            this.lblEquidistance.Name = "lblEquidistance";
            this.lblEquidistance.Size = new System.Drawing.Size(110, 13);
            this.lblEquidistance.TabIndex = 1;
            this.lblEquidistance.Text = "Ekvidistans laserdata:";
            // 
            // cmbEquidistance
            // 
            this.cmbEquidistance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEquidistance.FormattingEnabled = true;
            this.cmbEquidistance.Location = new System.Drawing.Point(160, 16);
            this.cmbEquidistance.Name = "cmbEquidistance";
            this.cmbEquidistance.Size = new System.Drawing.Size(57, 21);
            this.cmbEquidistance.TabIndex = 0;
            this.cmbEquidistance.SelectedIndexChanged += new System.EventHandler(this.cmb_SelectedIndexChanged);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // frmRegistreraContourSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(656, 362);
            this.Controls.Add(this.tabCtr);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRegistreraContourSettings";
            this.Text = "frmRegistreraContourSettings";
            this.tabCtr.ResumeLayout(false);
            this.tabPageContourSettings.ResumeLayout(false);
            this.grbCommon.ResumeLayout(false);
            this.grbCommon.PerformLayout();
            this.grbClean.ResumeLayout(false);
            this.grbClean.PerformLayout();
            this.grbCorrection.ResumeLayout(false);
            this.grbCorrection.PerformLayout();
            this.grbGeneralize.ResumeLayout(false);
            this.grbGeneralize.PerformLayout();
            this.grbEquidistance.ResumeLayout(false);
            this.grbEquidistance.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
