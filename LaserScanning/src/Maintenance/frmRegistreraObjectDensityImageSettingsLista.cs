/*
 * Shows the stored object density image settings in a read-only grid and lets the user create,
 * open, delete, export and import them. The constructor builds the grid columns, translates the
 * texts and binds the list returned by ObjectDensityImageSettings.GetObjectDensityImageSettings.
 * New and existing settings are edited in a modal frmRegistreraObjectDensityImageSettings dialog,
 * and the list is reloaded once that dialog closes. Delete and import read the stored list through
 * Settings_XmlAccess, change it, save it back and then reload. Clicking a header sorts the bound
 * list in memory; a reload rebinds fresh data without reapplying that sort.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using System.Reflection;

namespace LaserScanning.Maintenance
{
    public partial class frmRegistreraObjectDensityImageSettingsLista : Form
    {
        /// <summary>
        /// The list currently bound to the grid. It is replaced on every reload and on every header
        /// sort, so rows always map to objects in this list.
        /// </summary>
        private List<ObjectDensityImageSettings> m_settingsList = new List<ObjectDensityImageSettings>();
        private bool m_isNotSaved = false;
        private ObjectDensityImageSettings m_defaultSettings;
        private Dictionary<DataGridViewColumn, bool> m_dictColsSort = new Dictionary<DataGridViewColumn, bool>();
        /// <summary>
        /// Index of the column last sorted, or -1 when no column has been sorted yet. It is used to
        /// clear that column's glyph before another sort.
        /// </summary>
        private int m_colSortIndex = -1;
        /// <summary>
        /// Direction of the current sort. Together with m_colSortIndex it decides whether a header
        /// click flips the direction or starts over at ascending.
        /// </summary>
        private SortOrder m_colSortOrder = SortOrder.None;
        /// <summary>
        /// Column name passed to CommonFunctions.SortList. It equals the column's DataPropertyName,
        /// so the sort goes by the property of the same name.
        /// </summary>
        private string m_colSortName;


        public frmRegistreraObjectDensityImageSettingsLista(int width, int height)
        {
            // Must come first, because every later step uses the grid and the buttons it creates.
            InitializeComponent();

            this.Width = width;
            this.Height = height;
            InitializeLanguage();
            // The columns are added before LoadFormData binds the list, because automatic column
            // generation is turned off and nothing would show without them.
            LoadValueData();
            LoadFormData();
        }

        /// <summary>
        /// Each text is looked up by application, a section and a key in the user's language. The
        /// form title uses the form's own section, while the buttons share keys under "Common".
        /// </summary>
        private void InitializeLanguage()
        {
            this.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "frmRegistreraObjectDensityImageSettingsLista", GeneralClient.UserLanguage);

            btnNew.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnNew", GeneralClient.UserLanguage);
            btnOpen.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnOpen", GeneralClient.UserLanguage);
            btnDelete.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnDelete", GeneralClient.UserLanguage);
            btnExport.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnExport", GeneralClient.UserLanguage);
            btnImport.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnImport", GeneralClient.UserLanguage);
            btnClose.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnClose", GeneralClient.UserLanguage);
        }

        private void LoadValueData()
        {
            // With automatic generation off, only the ten columns below appear, each filled from
            // the property named in its DataPropertyName.
            dgw.AutoGenerateColumns = false;

            DataGridViewCheckBoxColumn dgvCheckBoxColActive = new DataGridViewCheckBoxColumn() { Name = "ActiveSetting", DataPropertyName = "ActiveSetting" };
            DataGridViewTextBoxColumn dgvTextBoxColName = new DataGridViewTextBoxColumn() { Name = "Name", DataPropertyName = "Name" };
            DataGridViewTextBoxColumn dgvTextBoxColCreatedBy = new DataGridViewTextBoxColumn() { Name = "CreatedBy", DataPropertyName = "CreatedBy" };
            DataGridViewTextBoxColumn dgvTextBoxColCreatedWhen = new DataGridViewTextBoxColumn() { Name = "CreatedWhen", DataPropertyName = "CreatedWhen" };
            DataGridViewTextBoxColumn dgvTextBoxColUpdatedBy = new DataGridViewTextBoxColumn() { Name = "UpdatedBy", DataPropertyName = "UpdatedBy" };
            DataGridViewTextBoxColumn dgvTextBoxColUpdatedWhen = new DataGridViewTextBoxColumn() { Name = "UpdatedWhen", DataPropertyName = "UpdatedWhen" };
            DataGridViewTextBoxColumn dgvTextBoxColPixelSize = new DataGridViewTextBoxColumn() { Name = "PixelSize", DataPropertyName = "PixelSize" };
            DataGridViewTextBoxColumn dgvTextBoxColFilterArea = new DataGridViewTextBoxColumn() { Name = "FilterArea", DataPropertyName = "FilterArea" };
            DataGridViewTextBoxColumn dgvTextBoxColLinearSteppType = new DataGridViewTextBoxColumn() { Name = "LinearSteppType", DataPropertyName = "LinearSteppType" };
            DataGridViewTextBoxColumn dgvTextBoxColLinearEquationType = new DataGridViewTextBoxColumn() { Name = "LinearEquationType", DataPropertyName = "LinearEquationType" };


            // The order of these Add calls sets the display order, which differs from the order
            // the columns are created in above.
            dgw.Columns.Add(dgvCheckBoxColActive);
            dgw.Columns.Add(dgvTextBoxColName);
            dgw.Columns.Add(dgvTextBoxColPixelSize);
            dgw.Columns.Add(dgvTextBoxColFilterArea);
            dgw.Columns.Add(dgvTextBoxColLinearSteppType);
            dgw.Columns.Add(dgvTextBoxColLinearEquationType);
            dgw.Columns.Add(dgvTextBoxColCreatedBy);
            dgw.Columns.Add(dgvTextBoxColCreatedWhen);
            dgw.Columns.Add(dgvTextBoxColUpdatedBy);
            dgw.Columns.Add(dgvTextBoxColUpdatedWhen);

            // Runs after the columns exist. Before that, the lookups by name inside
            // SetDefaultHeaderText would find no columns.
            SetDefaultHeaderText();
        }

        /// <summary>
        /// On failure the error text is shown with the method name in the caption, and the previous
        /// list and binding stay in place.
        /// </summary>
        private void LoadFormData()
        {
            try
            {
                // The list is replaced, not merged, so any earlier in-memory sort is lost here.
                m_settingsList = ObjectDensityImageSettings.GetObjectDensityImageSettings();
                dgw.DataSource = m_settingsList;
            }
            catch (Exception ex)
            {
                CommonFunctions.ShowMessageBox_Error(ex.ToString(), GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Headers come from the form's own text section. Each key must match a column Name added
        /// in LoadValueData.
        /// </summary>
        private void SetDefaultHeaderText()
        {
            if (dgw == null) return;

            dgw.Columns["ActiveSetting"].HeaderText = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_Active", GeneralClient.UserLanguage);
            dgw.Columns["Name"].HeaderText = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_Name", GeneralClient.UserLanguage);
            dgw.Columns["CreatedBy"].HeaderText = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_Created_By", GeneralClient.UserLanguage);
            dgw.Columns["CreatedWhen"].HeaderText = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_Created", GeneralClient.UserLanguage);
            dgw.Columns["UpdatedBy"].HeaderText = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_Updated_By", GeneralClient.UserLanguage);
            dgw.Columns["UpdatedWhen"].HeaderText = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_Updated", GeneralClient.UserLanguage);
            dgw.Columns["PixelSize"].HeaderText = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_PixelSize", GeneralClient.UserLanguage);
            dgw.Columns["FilterArea"].HeaderText = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_FilterArea", GeneralClient.UserLanguage);
            dgw.Columns["LinearSteppType"].HeaderText = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_LinearSteppType", GeneralClient.UserLanguage);
            dgw.Columns["LinearEquationType"].HeaderText = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_LinearEquationType", GeneralClient.UserLanguage);
        }

        private void SetDefaultHeaderWidth()
        {
            if (dgw == null) return;

            dgw.Columns["ActiveSetting"].Width = 40;
            dgw.Columns["Name"].Width = 120;
            dgw.Columns["CreatedBy"].Width = 140;
            dgw.Columns["CreatedWhen"].Width = 140;
            dgw.Columns["UpdatedBy"].Width = 140;
            dgw.Columns["UpdatedWhen"].Width = 140;
            dgw.Columns["PixelSize"].Width = 40;
            dgw.Columns["FilterArea"].Width = 40;
            dgw.Columns["LinearSteppType"].Width = 140;
            dgw.Columns["LinearEquationType"].Width = 80;
        }

        /// <summary>
        /// Nothing happens for -1 (no column sorted yet) or for a column whose SortMode is
        /// NotSortable. The list is still sorted in those cases; only the glyph is skipped.
        /// </summary>
        private void SetSortGlyphDirection(int columnIndex, SortOrder sortOrder)
        {
            if (columnIndex == -1) return;
            if (dgw.Columns[columnIndex].SortMode == DataGridViewColumnSortMode.NotSortable) return;
            dgw.Columns[columnIndex].HeaderCell.SortGlyphDirection = sortOrder;
        }

        /// <summary>
        /// Acts only when exactly one row is selected and passes that row's Id to the editor. The
        /// list is reloaded after the dialog closes, whatever result the dialog returns.
        /// </summary>
        private void OpenSetting()
        {
            if (dgw.SelectedRows.Count == 1)
            {
                if (dgw.SelectedRows[0].Index < 0) { return; }

                ObjectDensityImageSettings setting = (ObjectDensityImageSettings)dgw.SelectedRows[0].DataBoundItem;
                frmRegistreraObjectDensityImageSettings frm = new frmRegistreraObjectDensityImageSettings(setting.Id);
                frm.ShowDialog(this);

                LoadFormData();
            }
        }

        #region Events

        private void btnNew_Click(object sender, EventArgs e)
        {
            // Passing -1 as the Id opens the editor for a setting that does not exist yet.
            frmRegistreraObjectDensityImageSettings frm = new frmRegistreraObjectDensityImageSettings(-1);
            frm.ShowDialog(this);

            LoadFormData();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            OpenSetting();
        }

        /// <summary>
        /// Works on the list read fresh from the stored file, not on m_settingsList. Matches are
        /// found by Id and removed, and the whole list is then saved back. Example: with rows of Id
        /// 0, 3 and 7 selected, where 7 is not in the file, the user gets a message for 0, 3 is
        /// removed, the user gets a message for 7, and the file is still saved without 3.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgw.SelectedRows.Count < 1) return;

                this.Cursor = Cursors.WaitCursor;

                Settings_XmlAccess stgAccess = new Settings_XmlAccess();
                List<ObjectDensityImageSettings> settings = stgAccess.GetSettings<List<ObjectDensityImageSettings>>(GeneralClient.XmlFileType.Image_ObjectDensity);

                foreach (DataGridViewRow row in dgw.SelectedRows)
                {
                    ObjectDensityImageSettings setting = (ObjectDensityImageSettings)row.DataBoundItem;

                    int deleteId = setting.Id;

                    // Id 0 is treated as the default setting and is never deleted. This check
                    // matters because selecting several rows enables Delete even when the default
                    // is among them.
                    if (setting.Id == 0)
                    {
                        CommonFunctions.ShowMessageBox_Error("Delete default settings is not allowed");
                        continue;
                    }
                    else
                    {
                        // Find returns null when no stored setting has this Id, and Remove(null)
                        // then returns false, so that case ends in the error message.
                        bool r = settings.Remove(settings.Find(o => o.Id == deleteId));
                        if (!r)
                        {
                            CommonFunctions.ShowMessageBox_Error("Error when deleting: " + setting.Name);
                            continue;
                        }
                    }
                }

                // The save runs after the loop even when some rows were skipped, so the deletions
                // that did succeed are kept.
                stgAccess.SaveSettings(settings, GeneralClient.XmlFileType.Image_ObjectDensity);

                LoadFormData();

            }
            catch (Exception ex)
            {
                CommonFunctions.ShowMessageBox_Error(ex.ToString());
            }
            finally
            {
                // Restored in finally so that an exception does not leave the wait cursor showing.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Writes the objects behind the selected rows to one XML file the user picks. The folder
        /// is remembered for the next export.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            if (dgw.SelectedRows.Count > 0)
            {
                saveFileDialog1.InitialDirectory = GeneralClient.GetSaveFileDialogInitialDirectory(GeneralClient.SaveFileDialogInitalDirectories.ExportSettingFilePath);
                saveFileDialog1.Title = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "btnExport_Click_Title", GeneralClient.UserLanguage);
                saveFileDialog1.Filter = "XML|*.xml";
                saveFileDialog1.AddExtension = true;
                saveFileDialog1.CheckFileExists = false;
                saveFileDialog1.CheckPathExists = true;
                saveFileDialog1.OverwritePrompt = true;

                if (saveFileDialog1.ShowDialog(Owner) == DialogResult.OK)
                {
                    GeneralClient.SetSaveFileDialogInitialDirectory(GeneralClient.SaveFileDialogInitalDirectories.ExportSettingFilePath, saveFileDialog1.FileName);

                    // The selection is checked a second time after the dialog closes, before the
                    // rows are read.
                    if (dgw.SelectedRows.Count < 1)
                    {
                        CommonFunctions.ShowMessageBox_Error("No row selected to export");
                        return;
                    }

                    List<ObjectDensityImageSettings> settings = new List<ObjectDensityImageSettings>();

                    foreach (DataGridViewRow row in dgw.SelectedRows)
                    {
                        ObjectDensityImageSettings setting = (ObjectDensityImageSettings)row.DataBoundItem;
                        settings.Add(setting);
                    }

                    Settings_XmlAccess stgAccess = new Settings_XmlAccess();
                    try
                    {
                        // Only failures in this call and the confirmation message are caught here.
                        // Errors in the file dialog steps above are not.
                        stgAccess.ExportSettings(settings, saveFileDialog1.FileName);

                        string s = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "btnExport_Click_Information", GeneralClient.UserLanguage);
                        CommonFunctions.ShowMessageBox_Information(s + " " + saveFileDialog1.FileName, GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);

                    }
                    catch (Exception ex)
                    {

                        CommonFunctions.ShowMessageBox_Error("Error when exporting to: " + saveFileDialog1.FileName + " " + ex.ToString());
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Appends the settings read from an XML file to the stored list, giving each one a new Id
        /// and a unique name, and then saves the list once.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            openFileDialog1.FileName = "";
            openFileDialog1.InitialDirectory = GeneralClient.GetSaveFileDialogInitialDirectory(GeneralClient.SaveFileDialogInitalDirectories.ImportSettingFilePath);
            openFileDialog1.Title = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "btnImport_Click_Title", GeneralClient.UserLanguage);
            openFileDialog1.Filter = "XML|*.xml";
            openFileDialog1.CheckFileExists = true;
            openFileDialog1.CheckPathExists = true;

            if (openFileDialog1.ShowDialog(Owner) == DialogResult.OK)
            {
                GeneralClient.SetSaveFileDialogInitialDirectory(GeneralClient.SaveFileDialogInitalDirectories.ImportSettingFilePath, openFileDialog1.FileName);
                try
                {
                    Settings_XmlAccess stgAccess = new Settings_XmlAccess();
                    List<ObjectDensityImageSettings> settingsToBeImported = stgAccess.ImportSettings<List<ObjectDensityImageSettings>>(openFileDialog1.FileName);


                    // A file that yields null or an empty list stops the import with a warning
                    // before the stored file is touched.
                    if (settingsToBeImported == null || settingsToBeImported.Count <= 0)
                    {
                        CommonFunctions.ShowMessageBox_Warning("Warning, no settings found in the file", GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);
                        return;
                    }

                    List<ObjectDensityImageSettings> settings = new List<ObjectDensityImageSettings>();
                    try
                    {
                         // If the stored settings cannot be read, the import stops and nothing is
                         // saved. A missing or empty file holds none.
                         settings = stgAccess.GetSettings<List<ObjectDensityImageSettings>>(GeneralClient.XmlFileType.Image_ObjectDensity);
                    }
                    catch
                    {
                        // The read error is rethrown only when the stored file exists and is not
                        // empty. Otherwise the empty list created above is used, so the first
                        // import into a fresh store still works.
                        if (GeneralClient.CheckXmlFile(GeneralClient.XmlFileType.Image_ObjectDensity) && new System.IO.FileInfo(GeneralClient.GetXmlFileNamePath(GeneralClient.XmlFileType.Image_ObjectDensity)).Length != 0)
                            throw;
                    }

                    // Ids and names already in use. Each new value is added to these lists as it
                    // is assigned, so items later in the same file are checked against earlier
                    // ones too.
                    List<int> ids = settings.Select(o => o.Id).ToList();
                    List<string> names = settings.Select(o => o.Name).ToList();

                    if (settingsToBeImported != null)
                    {
                        for (int i = 0; i < settingsToBeImported.Count; i++)
                        {
                            ObjectDensityImageSettings setting = settingsToBeImported[i];

                            // Ids from the file are discarded. Each item gets one more than
                            // GetMaxId returns for the ids so far.
                            setting.Id = CommonFunctions.GetMaxId(ids) + 1;
                            ids.Add(setting.Id);
                            // The name "DEFAULT" is renamed before the uniqueness check, so an
                            // imported item never arrives under that name.
                            if (setting.Name == "DEFAULT") setting.Name = "Default_Copy";
                            // Only when the name is already taken does it change, and the user is
                            // shown the old and the new name.
                            if (!CommonFunctions.IsUniqueName(names, setting.Name))
                            {
                                string oldName = setting.Name;
                                setting.Name = CommonFunctions.GetUniqueName(names, setting.Name);
                                CommonFunctions.ShowMessageBox_Warning("O-Laser dedicated a new unique value for the 'name' properties. " + Environment.NewLine + "Old name: " + oldName + " -> New name: " + setting.Name, GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);
                            }
                            names.Add(setting.Name);
                            // Imported settings are always stored as inactive, whatever the file
                            // says.
                            setting.ActiveSetting = false;
                            settings.Add(setting);
                        }

                        // A single save after the loop. Any failure before this point leaves the
                        // stored file unchanged.
                        stgAccess.SaveSettings(settings, GeneralClient.XmlFileType.Image_ObjectDensity);
                         LoadFormData();
                    }
                }
                catch
                {

                    // Every error ends here with one generic message, including a stored-file read
                    // error rethrown from the inner catch.
                    CommonFunctions.ShowMessageBox_Error("Error when import settings", GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);
                }
            }  

        }

        #endregion EVENTS



        /// <summary>
        /// Reacts only to header cells: RowIndex -1 with ColumnIndex of 0 or more, which leaves out
        /// the top-left corner cell. Example: clicking Name gives ascending, clicking Name again
        /// gives descending, and clicking PixelSize next starts at ascending.
        /// </summary>
        private void dgw_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1 && e.ColumnIndex >= 0)
            {
                // The old column's glyph is cleared first, so only one header ever shows a
                // direction.
                SetSortGlyphDirection(m_colSortIndex, SortOrder.None);

                if (e.ColumnIndex == m_colSortIndex)
                {
                    if (m_colSortOrder == SortOrder.Ascending) m_colSortOrder = SortOrder.Descending; else if (m_colSortOrder == SortOrder.Descending) m_colSortOrder = SortOrder.Ascending; else if (m_colSortOrder == SortOrder.None) m_colSortOrder = SortOrder.Ascending;
                }
                else
                {
                    m_colSortOrder = SortOrder.Ascending;
                }

                m_colSortIndex = e.ColumnIndex;
                m_colSortName = dgw.Columns[m_colSortIndex].Name;

                // SortList returns the list that replaces m_settingsList. Rebinding makes the grid
                // show the new order.
                m_settingsList = CommonFunctions.SortList(m_settingsList, m_colSortOrder, m_colSortName);

                dgw.DataSource = m_settingsList;

                SetSortGlyphDirection(m_colSortIndex, m_colSortOrder);
            }
        }

        /// <summary>
        /// All three buttons start disabled, so no selection leaves them all off. With one row
        /// selected, Open is on, and Delete and Export turn on only when the row's Id is not 0.
        /// With several rows selected, Delete and Export are on even if the default row is
        /// included, and the delete loop then skips that row.
        /// </summary>
        private void dgw_SelectionChanged(object sender, EventArgs e)
        {
            btnOpen.Enabled = false;
            btnDelete.Enabled = false;
            btnExport.Enabled = false;

            if (dgw.SelectedRows.Count == 1)
            {
                btnOpen.Enabled = true;
                ObjectDensityImageSettings setting = (ObjectDensityImageSettings)dgw.SelectedRows[0].DataBoundItem;
                if (setting.Id == 0) btnDelete.Enabled = false; else btnDelete.Enabled = btnExport.Enabled = true;
                   
            }

            if (dgw.SelectedRows.Count > 1)
            {
                btnOpen.Enabled = false;
                btnDelete.Enabled = true;
                btnExport.Enabled = true;
            }


        }

        /// <summary>
        /// Has the same effect as the Open button: it opens the editor only when exactly one row is
        /// selected.
        /// </summary>
        private void dgw_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            OpenSetting();
        }
    }


}
