/*
 * Shows the locally stored OCAD file settings in a read-only grid and lets the user create, open,
 * delete, import and export them. The grid is bound directly to the list that LoadFormData reads
 * from storage. Every action that changes the stored settings writes through the editor dialog or
 * Settings_XmlAccess and then calls LoadFormData again, so the grid always shows what was saved
 * rather than what was edited in memory. The setting with Id 0 is treated as the default: it can't
 * be deleted, and an imported setting named DEFAULT is renamed. Which buttons are enabled is
 * decided in dgw_SelectionChanged from the number of selected rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace LaserScanning.Maintenance
{
    public partial class frmRegistreraOCADFileSettingsLista : Form
    {
        private OCADFileSettings m_defaultSettings = null;
        /// <summary>
        /// The list currently bound to dgw. LoadFormData replaces it with a fresh read from
        /// storage; the grid rows' DataBoundItem values are the objects in this list.
        /// </summary>
        private List<OCADFileSettings> m_settingsList = new List<OCADFileSettings>();
        private bool m_isNotSaved = false;
        private string m_colSortName = null;
        private Dictionary<DataGridViewColumn, bool> m_dictColsSort = new Dictionary<DataGridViewColumn, bool>();
        private int m_colSortIndex = -1;
        private SortOrder m_colSortOrder = SortOrder.None;


        /// <summary>
        /// The width and height are applied after InitializeComponent, so they override the client
        /// size set by the designer code.
        /// </summary>
        public frmRegistreraOCADFileSettingsLista(int width, int height)
        {
            InitializeComponent();

            this.Width = width;
            this.Height = height;

            #region Set language
            // This must run after InitializeComponent, because it uses this.Name, which
            // InitializeComponent sets, as the text section for the form.
            InitializeLanguage();
            #endregion
            // Columns are created before the data is bound. AutoGenerateColumns is switched off
            // there; binding first would add a column for every public property of
            // OCADFileSettings.
            LoadValueData();
            LoadFormData();
        }

        private void InitializeLanguage()
        {
            // The window title is looked up in the form's own text section, under a key equal to
            // the form name.
            this.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "frmRegistreraOCADFileSettingsLista", GeneralClient.UserLanguage); //frmRegistreraOCADFileSettingsLista

            // Button captions come from the shared "Common" section, so they match the same
            // buttons on other forms.
            this.btnNew.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnNew", GeneralClient.UserLanguage);
            this.btnOpen.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnOpen", GeneralClient.UserLanguage);
            this.btnDelete.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnDelete", GeneralClient.UserLanguage);
            this.btnExport.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnExport", GeneralClient.UserLanguage);
            this.btnImport.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnImport", GeneralClient.UserLanguage);
            this.btnClose.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnClose", GeneralClient.UserLanguage);
        }

        /// <summary>
        /// Builds the six grid columns by hand. Each column's Name and DataPropertyName are the
        /// same OCADFileSettings property name, so later lookups by column name and the data
        /// binding both depend on that spelling.
        /// </summary>
        private void LoadValueData()
        {
            //Load datagridview columns
            this.dgw.AutoGenerateColumns = false;
            DataGridViewCheckBoxColumn col1 = new DataGridViewCheckBoxColumn() { Name = "ActiveSetting", DataPropertyName = "ActiveSetting" };
            DataGridViewTextBoxColumn col2 = new DataGridViewTextBoxColumn() { Name = "Name", DataPropertyName = "Name" };
            DataGridViewTextBoxColumn col3 = new DataGridViewTextBoxColumn() { Name = "CreatedBy", DataPropertyName = "CreatedBy" };
            DataGridViewTextBoxColumn col4 = new DataGridViewTextBoxColumn() { Name = "CreatedWhen", DataPropertyName = "CreatedWhen" };
            DataGridViewTextBoxColumn col5 = new DataGridViewTextBoxColumn() { Name = "UpdatedBy", DataPropertyName = "UpdatedBy" };
            DataGridViewTextBoxColumn col9 = new DataGridViewTextBoxColumn() { Name = "UpdatedWhen", DataPropertyName = "UpdatedWhen" };

            this.dgw.Columns.Add(col1);
            this.dgw.Columns.Add(col2);
            this.dgw.Columns.Add(col3);
            this.dgw.Columns.Add(col4);
            this.dgw.Columns.Add(col5);
            this.dgw.Columns.Add(col9);

            //Set default header text from save in language xml file
            this.SetDefaultHeaderText();
        }

        /// <summary>
        /// Reads the settings from storage and rebinds the grid. Setting DataSource again makes the
        /// grid rebuild its rows and selection. If the read throws, the error is shown with this
        /// method's name in the caption, and the previous list stays bound.
        /// </summary>
        private void LoadFormData()
        {
            try
            {
                //Load settings
                this.m_settingsList = OCADFileSettings.GetOCADFileSettings();
                this.dgw.DataSource = this.m_settingsList;
            }
            catch (Exception ex)
            {
                CommonFunctions.ShowMessageBox_Error(ex.ToString(), GeneralClient.Application + "-" + MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Set default header text from localized value in GUIText file
        /// </summary>
        private void SetDefaultHeaderText()
        {
            // Guards against a missing grid. The column lookups below would throw if LoadValueData
            // had not yet added columns with these names.
            if (dgw == null) return;

            // Header captions use the form's own text section. Each key is distinct from the
            // column name it labels.
            dgw.Columns["ActiveSetting"].HeaderText = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_Active", GeneralClient.UserLanguage);
            dgw.Columns["Name"].HeaderText = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_Name", GeneralClient.UserLanguage);
            dgw.Columns["CreatedBy"].HeaderText = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_Created_By", GeneralClient.UserLanguage);
            dgw.Columns["CreatedWhen"].HeaderText = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_Created", GeneralClient.UserLanguage);
            dgw.Columns["UpdatedBy"].HeaderText = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_Updated_By", GeneralClient.UserLanguage);
            dgw.Columns["UpdatedWhen"].HeaderText = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_Updated", GeneralClient.UserLanguage);
        }

        private void SetDefaultHeaderWidth()
        {
            if (dgw == null) return;

            dgw.Columns["ActiveSetting"].Width = 40;
            dgw.Columns["Name"].Width = 140;
            dgw.Columns["CreatedBy"].Width = 120;
            dgw.Columns["CreatedWhen"].Width = 100;
            dgw.Columns["UpdatedBy"].Width = 120;
            dgw.Columns["UpdatedWhen"].Width = 100;
        }

        /// <summary>
        /// Set datagridview sort column glyph direction
        /// </summary>
        /// <param name="columnIndex">Columnindex</param>
        /// <param name="sortOrder">Sort order</param>
        private void SetSortGlyphDirection(int columnIndex, SortOrder sortOrder)
        {
            if (columnIndex == -1) return;

            // Check SortMode
            if (this.dgw.Columns[columnIndex].SortMode == DataGridViewColumnSortMode.NotSortable)
                return;

            // Set the appropriate SortGlyphDirection.
            this.dgw.Columns[columnIndex].HeaderCell.SortGlyphDirection = sortOrder;
        }

        /// <summary>
        /// Opens the editor for the one selected setting. It does nothing when no rows or several
        /// rows are selected, which matches the Open button being enabled only for a single
        /// selection.
        /// </summary>
        private void OpenSetting()
        {
            if (dgw.SelectedRows.Count == 1)
            {
                if (dgw.SelectedRows[0].Index < 0) return;  //Index=-1 when header row
                
                //Read selected setting
                OCADFileSettings setting = (OCADFileSettings)dgw.SelectedRows[0].DataBoundItem;

                // The editor receives only the Id and is responsible for loading and saving the
                // setting itself.
                frmRegistreraOCADFileSettings frmRegistreraOCADFileSettings = new frmRegistreraOCADFileSettings(setting.Id);
                // The grid is reloaded whatever the dialog result is, so any save made inside the
                // editor is shown.
                DialogResult result = frmRegistreraOCADFileSettings.ShowDialog(this);

                //Reload page
                this.LoadFormData();
            }
        }

        /// <summary>
        /// Opens the same editor as OpenSetting, but passes -1 instead of an existing Id.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            frmRegistreraOCADFileSettings frmRegistreraOCADFileSettings = new frmRegistreraOCADFileSettings(-1);
            DialogResult result = frmRegistreraOCADFileSettings.ShowDialog(this);

            //Reload page
            this.LoadFormData();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            OpenSetting();
        }

        /// <summary>
        /// All three buttons start disabled, so a selection of zero rows leaves Open, Delete and
        /// Export all off.
        /// </summary>
        private void dgw_SelectionChanged(object sender, EventArgs e)
        {
            this.btnOpen.Enabled = false;
            this.btnDelete.Enabled = false;
            this.btnExport.Enabled = false;

            if (dgw.SelectedRows.Count == 1)
            {
                this.btnOpen.Enabled = true;
                OCADFileSettings setting = (OCADFileSettings)dgw.SelectedRows[0].DataBoundItem;
                // For a single selected row with Id 0, Delete and Export both stay disabled; any
                // other single row enables both.
                if (setting.Id == 0) this.btnDelete.Enabled = false;    //Default setting is not allowed to delete
                else this.btnDelete.Enabled = this.btnExport.Enabled = true;
            }

            // With several rows selected, Delete and Export are enabled even if the default row is
            // among them. The delete loop skips that row itself.
            if (dgw.SelectedRows.Count > 1)
            {
                this.btnOpen.Enabled = false;
                this.btnDelete.Enabled = true;
                this.btnExport.Enabled = true;
            }

        }

        /// <summary>
        /// Deletes the selected settings from storage, not from the bound list. The stored list is
        /// read fresh, matching entries are removed by Id, and the whole list is written back once,
        /// after the loop.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Returning here skips the wait cursor, so the finally block only resets a cursor
                // that was actually changed.
                if (dgw.SelectedRows.Count < 1) return;
                this.Cursor = Cursors.WaitCursor;

                //Read selected setting
                Settings_XmlAccess accessSettings = new Settings_XmlAccess();
                // The freshly read list is the one that gets saved. The grid's list is used only
                // to find out which Ids the user selected.
                List<OCADFileSettings> dbSettings = accessSettings.GetSettings<List<OCADFileSettings>>(GeneralClient.XmlFileType.OCADFile);

                foreach (DataGridViewRow row in dgw.SelectedRows)
                {
                    OCADFileSettings setting = (OCADFileSettings)row.DataBoundItem;

                    int deleteId = setting.Id;
                    // The default setting is reported and skipped. The other selected rows are
                    // still processed, and the save below still runs.
                    if (deleteId == 0)
                    {
                        CommonFunctions.ShowMessageBox_Error("Delete default settings is not allowed");
                        continue;
                    }

                    //Remove item
                    bool isRemoved = dbSettings.Remove(dbSettings.Find(o => (o.Id == deleteId)));
                    // Find returns null when no stored setting has this Id. Remove(null) then
                    // returns false, which produces this message instead of an exception.
                    if (isRemoved == false)
                    {
                        CommonFunctions.ShowMessageBox_Error("Error when deleting: " + setting.Name);
                    }
                }

                // The list is saved even when every selected row was skipped or not found; in that
                // case the saved content is unchanged.
                accessSettings.SaveSettings<List<OCADFileSettings>>(dbSettings, GeneralClient.XmlFileType.OCADFile);

                //reload
                this.LoadFormData();
            }
            catch (Exception ex)
            {
                // Any exception from reading or saving ends the operation here. No reload is done,
                // so the grid keeps showing the rows as they were before the delete.
                CommonFunctions.ShowMessageBox_Error(ex.ToString());
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Appends every setting found in a chosen XML file to the local settings. Each imported
        /// setting gets a fresh Id, a name that doesn't clash with existing names, and
        /// ActiveSetting false. Everything is saved in one write at the end.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            //Import settings
            this.openFileDialog1.FileName = "";
            this.openFileDialog1.InitialDirectory = GeneralClient.GetSaveFileDialogInitialDirectory(GeneralClient.SaveFileDialogInitalDirectories.ImportSettingFilePath);
            this.openFileDialog1.Title = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "btnImport_Click_Title", GeneralClient.UserLanguage);
            this.openFileDialog1.Filter = @"XML|*.xml";
            this.openFileDialog1.CheckFileExists = true;
            this.openFileDialog1.CheckPathExists = true;

            // The file dialog is shown with this form's Owner as its parent, rather than this
            // form.
            DialogResult result = openFileDialog1.ShowDialog(this.Owner);
            if (result == DialogResult.OK)
            {
                // The chosen file name is stored under the same ImportSettingFilePath key that was
                // read above to set InitialDirectory.
                GeneralClient.SetSaveFileDialogInitialDirectory(GeneralClient.SaveFileDialogInitalDirectories.ImportSettingFilePath, openFileDialog1.FileName);

                try
                {
                    Settings_XmlAccess xmlAccess = new Settings_XmlAccess();
                    List<OCADFileSettings> importedSettings = xmlAccess.ImportSettings<List<OCADFileSettings>>(openFileDialog1.FileName);
                    // An empty or unreadable-as-list file ends the import with only a warning. The
                    // local file is not touched in that case.
                    if (importedSettings == null || importedSettings.Count <= 0)
                    {
                        CommonFunctions.ShowMessageBox_Warning("Warning, no settings found in the file", GeneralClient.Application + "-" + MethodInfo.GetCurrentMethod().Name);
                        return;
                    }

                    //Read setting from local xml file
                    List<OCADFileSettings> localSettings = new List<OCADFileSettings>();
                    // If the local file cannot be read, the import stops before anything is written
                    // to the local file. A missing or empty file holds no settings.
                    try { localSettings = xmlAccess.GetSettings<List<OCADFileSettings>>(GeneralClient.XmlFileType.OCADFile); }
                    catch
                    {
                        if (GeneralClient.CheckXmlFile(GeneralClient.XmlFileType.OCADFile) && new System.IO.FileInfo(GeneralClient.GetXmlFileNamePath(GeneralClient.XmlFileType.OCADFile)).Length != 0)
                            throw;
                    }

                    // The Id and name lists are kept separate from localSettings and are extended
                    // as each setting is imported. This means duplicates within the same imported
                    // file are also caught.
                    List<int> idS = localSettings.Select(o => o.Id).ToList();
                    List<string> names = localSettings.Select(o => o.Name).ToList();

                    if (importedSettings != null)
                    {
                        for (int i = 0; i < importedSettings.Count; i++)
                        {
                            OCADFileSettings settings = importedSettings[i];

                            // The Id from the file is always replaced. The new Id is one more than
                            // what GetMaxId returns for the Ids collected so far, and adding it to
                            // idS right away means the next imported setting is compared against
                            // it too.
                            settings.Id = CommonFunctions.GetMaxId(idS) + 1;
                            idS.Add(settings.Id);

                            // This rename happens before the uniqueness check. If a setting named
                            // Default_Copy already exists, the import still gets a unique name
                            // below.
                            if (settings.Name == "DEFAULT") settings.Name = "Default_Copy";

                            if (CommonFunctions.IsUniqueName(names, settings.Name) == false)
                            {
                                string oldName = settings.Name;
                                // The name is changed in place on the imported object, and the
                                // user is told the old and new names.
                                settings.Name = CommonFunctions.GetUniqueName(names, settings.Name);
                                CommonFunctions.ShowMessageBox_Warning("O-Laser dedicated a new unique value for the 'name' properties. " +
                                    Environment.NewLine + "Old name: " + oldName + " -> New name: " + settings.Name, GeneralClient.Application + "-" + MethodInfo.GetCurrentMethod().Name);
                            }

                            names.Add(settings.Name);

                            // Imported settings never arrive active, whatever the file says.
                            settings.ActiveSetting = false;
                            localSettings.Add(settings);
                        }

                        //Save to xml file
                        xmlAccess.SaveSettings<List<OCADFileSettings>>(localSettings, GeneralClient.XmlFileType.OCADFile);

                        //reload
                        this.LoadFormData();
                    }
                }
                catch
                {
                    // Any failure in reading, renaming or saving lands here. Because the save is
                    // the last step, an exception before it leaves the local file unchanged.
                    CommonFunctions.ShowMessageBox_Error("Error when import settings", GeneralClient.Application + "-" + MethodInfo.GetCurrentMethod().Name);
                }
            }
        }

        /// <summary>
        /// Writes the settings bound to the selected rows to a file chosen by the user, in the
        /// order the grid returns SelectedRows.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            if (dgw.SelectedRows.Count > 0)
            {
                //Export settings
                this.saveFileDialog1.InitialDirectory = GeneralClient.GetSaveFileDialogInitialDirectory(GeneralClient.SaveFileDialogInitalDirectories.ExportSettingFilePath);
                this.saveFileDialog1.Title = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "btnExport_Click_Title", GeneralClient.UserLanguage);
                this.saveFileDialog1.Filter = @"XML|*.xml";
                // AddExtension lets the dialog append the extension from the XML filter when the
                // user types a name without one.
                this.saveFileDialog1.AddExtension = true;
                this.saveFileDialog1.CheckFileExists = false;
                this.saveFileDialog1.CheckPathExists = true;
                // OverwritePrompt makes the dialog ask before an existing file is replaced. The
                // export then writes to that file without any further check.
                this.saveFileDialog1.OverwritePrompt = true;

                DialogResult result = saveFileDialog1.ShowDialog(this.Owner);
                if (result == DialogResult.OK)
                {
                    // The chosen path is remembered under ExportSettingFilePath, the key used
                    // above to set InitialDirectory.
                    GeneralClient.SetSaveFileDialogInitialDirectory(GeneralClient.SaveFileDialogInitalDirectories.ExportSettingFilePath, saveFileDialog1.FileName);

                    if (dgw.SelectedRows.Count < 1)
                    {
                        CommonFunctions.ShowMessageBox_Error("No row selected to export");
                        return;
                    }

                    //Read selectd setting
                    List<OCADFileSettings> settings = new List<OCADFileSettings>();
                    foreach (DataGridViewRow row in dgw.SelectedRows)
                    {
                        // These are the same objects held in m_settingsList, not copies read from
                        // storage. Unsaved in-memory values would be exported as they are.
                        OCADFileSettings setting = (OCADFileSettings)row.DataBoundItem;
                        settings.Add(setting);
                    }

                    Settings_XmlAccess xmlAccess = new Settings_XmlAccess();
                    try
                    {
                        xmlAccess.ExportSettings<OCADFileSettings>(settings, saveFileDialog1.FileName);

                        // The success text comes from the language file, and the file name is
                        // appended after a space.
                        string displayMessage = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "btnExport_Click_Information", GeneralClient.UserLanguage); //Settings was successfully exported to
                        CommonFunctions.ShowMessageBox_Information(displayMessage + " " + saveFileDialog1.FileName, GeneralClient.Application + "-" + MethodInfo.GetCurrentMethod().Name);
                    }
                    catch (Exception ex)
                    {
                        // The error shows the target file name and the full exception text.
                        // Returning here skips the success message.
                        CommonFunctions.ShowMessageBox_Error("Error when exporting to: " + saveFileDialog1.FileName + " " + ex.ToString());
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// DataGridView CellClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgw_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1 && e.ColumnIndex >= 0) //header row
            {
                //Set sort
                SetSortGlyphDirection(this.m_colSortIndex, SortOrder.None);
                if (e.ColumnIndex == this.m_colSortIndex) //same column clicked before, change order
                {
                    if (this.m_colSortOrder == SortOrder.Ascending) this.m_colSortOrder = SortOrder.Descending;
                    else if (this.m_colSortOrder == SortOrder.Descending) this.m_colSortOrder = SortOrder.Ascending;
                    else if (this.m_colSortOrder == SortOrder.None) this.m_colSortOrder = SortOrder.Ascending;
                }
                else //new column clicked, set order to ascending
                {
                    this.m_colSortOrder = SortOrder.Ascending;
                }
                this.m_colSortIndex = e.ColumnIndex;
                this.m_colSortName = this.dgw.Columns[m_colSortIndex].Name;

                //Sort
                this.m_settingsList = CommonFunctions.SortList<OCADFileSettings>(m_settingsList, this.m_colSortOrder, this.m_colSortName);
                this.dgw.DataSource = this.m_settingsList;
                SetSortGlyphDirection(this.m_colSortIndex, this.m_colSortOrder);
            }
        }

        /// <summary>
        /// A double-click on any cell opens the selected setting. A header double-click is filtered
        /// inside OpenSetting by the negative row index check.
        /// </summary>
        private void dgw_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            OpenSetting();
        }

        /// <summary>
        /// Disposes the designer's component container, if one was created, before the base form
        /// releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
