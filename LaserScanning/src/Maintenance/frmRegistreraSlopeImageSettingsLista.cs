/*
 * Lists the stored slope image settings in a grid and lets the user create, open, delete, export
 * and import them. The constructor adds the grid columns first, then reads the stored list into
 * m_settingsList and binds it to the grid. New, open, delete and import all end with LoadFormData,
 * so the grid is re-read after each change. Delete and import read the stored list through
 * Settings_XmlAccess, change it and save the whole list back. Header clicks sort m_settingsList in
 * memory and rebind it, and selection changes enable or disable the buttons, with Id 0 handled as
 * the default entry that cannot be deleted.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace LaserScanning.Maintenance
{
    public partial class frmRegistreraSlopeImageSettingsLista : System.Windows.Forms.Form
    {
        /// <summary>
        /// The list bound to the grid. LoadFormData replaces it with a fresh read, and each header
        /// click replaces it with a sorted copy.
        /// </summary>
        List<SlopeImageSettings> m_settingsList = new List<SlopeImageSettings>();
        bool m_isNotSaved = false;

        SlopeImageSettings m_defaultSettings;

        private System.Collections.Generic.Dictionary<DataGridViewColumn, bool> m_dictColsSort = new Dictionary<DataGridViewColumn, bool>();
        /// <summary>
        /// -1 means no column has been sorted yet. SetSortGlyphDirection ignores -1, so the first
        /// header click has no old glyph to clear.
        /// </summary>
        private int m_colSortIndex = -1;
        private string m_colSortName;
        /// <summary>
        /// Starts as None and is set to Ascending by the first header click. After that it only
        /// flips between Ascending and Descending.
        /// </summary>
        private SortOrder m_colSortOrder = SortOrder.None;
       

        /// <summary>
        /// The caller's width and height override the designer size. LoadValueData must run before
        /// LoadFormData so the bound list fills the named columns rather than an empty grid.
        /// </summary>
        public frmRegistreraSlopeImageSettingsLista(int width, int height)
        {
            InitializeComponent();

            this.Width = width;
            this.Height = height;
            
            InitializeLanguage();
            LoadValueData();
            LoadFormData();
        }

        /// <summary>
        /// The form title and header texts are looked up under this form's name. The button labels
        /// come from the shared "Common" section, each in the user's language.
        /// </summary>
        private void InitializeLanguage()
        {
            this.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "frmRegistreraSlopeImageSettingsLista", GeneralClient.UserLanguage);

            btnNew.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnNew", GeneralClient.UserLanguage);
            btnOpen.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnOpen", GeneralClient.UserLanguage);
            btnDelete.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnDelete", GeneralClient.UserLanguage);
            btnExport.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnExport", GeneralClient.UserLanguage);
            btnImport.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnImport", GeneralClient.UserLanguage);
            btnClose.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnClose", GeneralClient.UserLanguage);
        }

        private void LoadValueData()
        {
            // Without this, binding would add a column for every public property of
            // SlopeImageSettings, not just the eight defined below.
            dgw.AutoGenerateColumns = false;

            DataGridViewCheckBoxColumn checkBoxColumn1 = new DataGridViewCheckBoxColumn();

            {
                // Each column keeps its Name equal to its DataPropertyName. The Name is what
                // SetDefaultHeaderText and the header-click sort look up, and the sort passes it
                // on as the property to sort by. The DataPropertyName must match a
                // SlopeImageSettings property.
                string columnName = "ActiveSetting";   // Saved variable for both name and data property
                checkBoxColumn1.Name = columnName;
                checkBoxColumn1.DataPropertyName = columnName;
            }
            DataGridViewTextBoxColumn textBoxColumn1 = new DataGridViewTextBoxColumn();
            {
                string columnName = "Name";   // Saved variable for both name and data property
                textBoxColumn1.Name = columnName;
                textBoxColumn1.DataPropertyName = columnName;
            }
            DataGridViewTextBoxColumn textBoxColumn2 = new DataGridViewTextBoxColumn();
            {
                string columnName = "CreatedBy";   // Saved variable for both name and data property
                textBoxColumn2.Name = columnName;
                textBoxColumn2.DataPropertyName = columnName;
            }
            DataGridViewTextBoxColumn textBoxColumn3 = new DataGridViewTextBoxColumn();
            {
                string columnName = "CreatedWhen";   // Saved variable for both name and data property
                textBoxColumn3.Name = columnName;
                textBoxColumn3.DataPropertyName = columnName;
            }
            DataGridViewTextBoxColumn textBoxColumn4 = new DataGridViewTextBoxColumn();
            {
                string columnName = "UpdatedBy";   // Saved variable for both name and data property
                textBoxColumn4.Name = columnName;
                textBoxColumn4.DataPropertyName = columnName;
            }
            DataGridViewTextBoxColumn textBoxColumn5 = new DataGridViewTextBoxColumn();
            {
                string columnName = "UpdatedWhen";   // Saved variable for both name and data property
                textBoxColumn5.Name = columnName;
                textBoxColumn5.DataPropertyName = columnName;
            }
            DataGridViewTextBoxColumn textBoxColumn6 = new DataGridViewTextBoxColumn();
            {
                string columnName = "PixelSize";   // Saved variable for both name and data property
                textBoxColumn6.Name = columnName;
                textBoxColumn6.DataPropertyName = columnName;
            }

             DataGridViewTextBoxColumn textBoxColumn8 = new DataGridViewTextBoxColumn();
            {
                string columnName = "LinearEquationType";   // Saved variable for both name and data property
                textBoxColumn8.Name = columnName;
                textBoxColumn8.DataPropertyName = columnName;
            }

            // The order of the Add calls sets the display order: active flag, name, pixel size and
            // equation type, then created and updated by and when. This differs from the order the
            // columns are built in.
            dgw.Columns.Add(checkBoxColumn1);
            dgw.Columns.Add(textBoxColumn1);
            dgw.Columns.Add(textBoxColumn6);
            dgw.Columns.Add(textBoxColumn8);
            dgw.Columns.Add(textBoxColumn2);
            dgw.Columns.Add(textBoxColumn3);
            dgw.Columns.Add(textBoxColumn4);
            dgw.Columns.Add(textBoxColumn5);
            
            SetDefaultHeaderText();
        }


        /// <summary>
        /// Re-reads the stored settings and rebinds them. The sort fields are not reset here. If
        /// the read fails, the error is shown with the application and method name, and the
        /// previous list stays bound.
        /// </summary>
        private void LoadFormData()
        {
            try
            {
                m_settingsList = SlopeImageSettings.GetSlopeImageSettings();
                dgw.DataSource = m_settingsList;
            }
            catch (Exception ex)
            {
                CommonFunctions.ShowMessageBox_Error(ex.ToString(),
                    GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void SetDefaultHeaderText()
        {
            if (dgw == null) return;
            // The indexer looks columns up by name, so each name here must match a column added in
            // LoadValueData, or the lookup fails.
            dgw.Columns["ActiveSetting"].HeaderText = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_Active", GeneralClient.UserLanguage);
            dgw.Columns["Name"].HeaderText = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_Name", GeneralClient.UserLanguage);
            dgw.Columns["CreatedBy"].HeaderText = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_Created_By", GeneralClient.UserLanguage);
            dgw.Columns["CreatedWhen"].HeaderText = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_Created", GeneralClient.UserLanguage);
            dgw.Columns["UpdatedBy"].HeaderText = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_Updated_By", GeneralClient.UserLanguage);
            dgw.Columns["UpdatedWhen"].HeaderText = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_Updated", GeneralClient.UserLanguage);
            dgw.Columns["PixelSize"].HeaderText = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_PixelSize", GeneralClient.UserLanguage);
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
            dgw.Columns["LinearEquationType"].Width = 80;
        }

        /// <summary>
        /// Returns early when no column has been sorted yet, or when the column's SortMode is
        /// NotSortable. dgw_CellClick still sorts the list for such a column; only the glyph is
        /// skipped.
        /// </summary>
        private void SetSortGlyphDirection(int columnIndex, SortOrder sortOrder)
        {
            if (columnIndex == -1) return;
            if (dgw.Columns[columnIndex].SortMode == DataGridViewColumnSortMode.NotSortable) return;
            dgw.Columns[columnIndex].HeaderCell.SortGlyphDirection = sortOrder;
        }

        /// <summary>
        /// Acts only when exactly one row is selected. The row's Id is passed to the modal edit
        /// dialog, and once the dialog closes the list is reloaded, so changes made there appear in
        /// the grid.
        /// </summary>
        private void OpenSetting()
        {
            if (dgw.SelectedRows.Count == 1)
            {
                if (dgw.SelectedRows[0].Index < 0) return;

                SlopeImageSettings settingsProperties =
                    (SlopeImageSettings)dgw.SelectedRows[0].DataBoundItem;
                frmRegistreraSlopeImageSettings dlg = new frmRegistreraSlopeImageSettings(settingsProperties.Id);
                dlg.ShowDialog(this);
                LoadFormData();
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // Opens the same dialog that OpenSetting uses, but passes -1 instead of the Id of an
            // existing row.
            frmRegistreraSlopeImageSettings dlg = new frmRegistreraSlopeImageSettings(-1);
            dlg.ShowDialog(this);
            LoadFormData();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            OpenSetting();
        }

        /// <summary>
        /// Deletes from the stored list read fresh through Settings_XmlAccess, not from
        /// m_settingsList, matching rows by Id. For example, with rows of Id 0 and 3 selected, Id 0
        /// gets a message and is skipped, Id 3 is removed, and the list is saved once and reloaded.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgw.SelectedRows.Count < 1) return;

                // The finally block resets the cursor, including after an exception.
                Cursor = System.Windows.Forms.Cursors.WaitCursor;

                Settings_XmlAccess xmlAccess = new Settings_XmlAccess();

                List<SlopeImageSettings> settingsList =
                    xmlAccess.GetSettings<List<SlopeImageSettings>>(GeneralClient.XmlFileType.Image_Slope);

                foreach (DataGridViewRow dataRow in dgw.SelectedRows)
                {
                    SlopeImageSettings settingsSslopeImageSettingsLongitudinalSection = (SlopeImageSettings)dataRow.DataBoundItem;
                    int deleteId = settingsSslopeImageSettingsLongitudinalSection.Id;

                    if (deleteId == 0)
                    {
                        CommonFunctions.ShowMessageBox_Error("Delete default settings is not allowed");
                        continue;
                    }
                    // If no stored entry has this Id, Find gives null and Remove returns false,
                    // which shows the error message for that row. Other rows are still processed.
                    bool success = settingsList.Remove(settingsList.Find(o => o.Id == deleteId));

                    if (!success)
                    {
                        CommonFunctions.ShowMessageBox_Error("Error when deleting: " + settingsSslopeImageSettingsLongitudinalSection.Name);
                    }
                }

                // Saves once, after the loop, so every removal that succeeded is kept even if some
                // rows reported an error.
                xmlAccess.SaveSettings<List<SlopeImageSettings>>(settingsList, GeneralClient.XmlFileType.Image_Slope);
                LoadFormData();
            }
            catch (Exception ex)
            {
                CommonFunctions.ShowMessageBox_Error(ex.ToString());
            }
            finally { Cursor = System.Windows.Forms.Cursors.Default; }
        }

        /// <summary>
        /// Exports the objects bound to the selected rows as they are held in memory, not a fresh
        /// read from the stored file.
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
                    // The chosen path is recorded before the export runs, so the next export
                    // dialog opens there even if this export fails.
                    GeneralClient.SetSaveFileDialogInitialDirectory(GeneralClient.SaveFileDialogInitalDirectories.ExportSettingFilePath,
                                                                    saveFileDialog1.FileName);
                    
                    if (dgw.SelectedRows.Count < 1)
                    {
                        CommonFunctions.ShowMessageBox_Error("No row selected to export");
                        return;
                    }

                    List<SlopeImageSettings> settingsList = new List<SlopeImageSettings>();

                    foreach (DataGridViewRow dataRow in dgw.SelectedRows)
                    {
                        SlopeImageSettings settingsSlopeImageSettingsLongitudinalSection = (SlopeImageSettings)dataRow.DataBoundItem;
                        settingsList.Add(settingsSlopeImageSettingsLongitudinalSection);
                    }
                    Settings_XmlAccess xmlAccess = new Settings_XmlAccess();
                    try
                    {
                        xmlAccess.ExportSettings<SlopeImageSettings>(settingsList, saveFileDialog1.FileName);

                        string information = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "btnExport_Click_Information", GeneralClient.UserLanguage);

                        CommonFunctions.ShowMessageBox_Information(information + " " + saveFileDialog1.FileName,
                            GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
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
        /// Adds every entry from a chosen XML file to the stored list. Each entry gets a new Id and
        /// a unique name, is made inactive, and the stored list is then saved and reloaded.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            // Clears the placeholder name the designer gives the dialog, so the file box starts
            // empty.
            openFileDialog1.FileName = "";
            openFileDialog1.InitialDirectory = GeneralClient.GetSaveFileDialogInitialDirectory(GeneralClient.SaveFileDialogInitalDirectories.ImportSettingFilePath);
            openFileDialog1.Title = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "btnImport_Click_Title", GeneralClient.UserLanguage);
            openFileDialog1.Filter = "XML|*.xml";

            openFileDialog1.CheckFileExists = true;
            openFileDialog1.CheckPathExists = true;

            if (openFileDialog1.ShowDialog(Owner) == DialogResult.OK)
            {
                GeneralClient.SetSaveFileDialogInitialDirectory(GeneralClient.SaveFileDialogInitalDirectories.ImportSettingFilePath,
                                                                openFileDialog1.FileName);
                try
                {
                    Settings_XmlAccess settingsXmlAccess = new Settings_XmlAccess();

                    List<SlopeImageSettings> newSettingsList =
                        settingsXmlAccess.ImportSettings<List<SlopeImageSettings>>(openFileDialog1.FileName);

                    // A file that yields no entries ends the import with a warning before the
                    // stored file is read or written.
                    if (newSettingsList == null || newSettingsList.Count <= 0)
                    {
                        CommonFunctions.ShowMessageBox_Warning("Warning, no settings found in the file",
                            GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
                        return;
                    }
                    List<SlopeImageSettings> settingsList = new List<SlopeImageSettings>();

                    // If the stored settings cannot be read, the import stops and nothing is
                    // saved, so the stored entries are kept. A missing or empty file holds none.
                    try
                    {
                        settingsList = settingsXmlAccess.GetSettings<List<SlopeImageSettings>>(GeneralClient.XmlFileType.Image_Slope);
                    }
                    catch
                    {
                        // The rethrow reaches the outer catch, which shows the generic import
                        // error.
                        if (GeneralClient.CheckXmlFile(GeneralClient.XmlFileType.Image_Slope) && new System.IO.FileInfo(GeneralClient.GetXmlFileNamePath(GeneralClient.XmlFileType.Image_Slope)).Length != 0)
                            throw;
                    }

                    // Both lists also take the Ids and names handed out in the loop below, so
                    // imported entries cannot clash with each other or with stored entries.
                    List<int> idList = settingsList.Select(o => o.Id).ToList();
                    List<string> nameList = settingsList.Select(o => o.Name).ToList();

                    if (newSettingsList != null)
                    {
                        for (int i = 0; i < newSettingsList.Count; i++)
                        {
                            SlopeImageSettings tempSettings = newSettingsList[i];

                            // Any Id in the file is replaced. For example, if GetMaxId gives 4 for
                            // stored Ids 0, 1 and 4, two imported entries get 5 and then 6.
                            tempSettings.Id = CommonFunctions.GetMaxId(idList) + 1;
                            idList.Add(tempSettings.Id);

                            // The rename happens before the uniqueness check, so a second imported
                            // "DEFAULT", or a stored "Default_Copy", still leads to a unique name.
                            if (tempSettings.Name == "DEFAULT") tempSettings.Name = "Default_Copy"; //Protect the 'DEFAULT' name

                            if (!CommonFunctions.IsUniqueName(nameList, tempSettings.Name))
                            {
                                string oldName = tempSettings.Name;
                                // The user is told about each rename separately, with the old and
                                // new names.
                                tempSettings.Name = CommonFunctions.GetUniqueName(nameList, tempSettings.Name);

                                CommonFunctions.ShowMessageBox_Warning("O-Laser dedicated a new unique value for the 'name' properties. " + Environment.NewLine +
                                    "Old name: " + oldName + " -> New name: " + tempSettings.Name,
                                    GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
                            }
                            nameList.Add(tempSettings.Name);

                            // Imported entries are always added inactive, whatever the file held.
                            tempSettings.ActiveSetting = false;
                            settingsList.Add(tempSettings);
                        }
                        // Saves once after every entry has been added, so a failure in the loop
                        // leaves the stored file unchanged.
                        settingsXmlAccess.SaveSettings<List<SlopeImageSettings>>(settingsList, GeneralClient.XmlFileType.Image_Slope);
                        LoadFormData();
                    }
                }
                catch
                {
                    CommonFunctions.ShowMessageBox_Error("Error when import settings",
                        GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
                }
            }
        }

        /// <summary>
        /// Row index -1 is the header row, and the column check leaves out the top-left corner
        /// cell. The old glyph is cleared first, because the sorted column may change.
        /// </summary>
        private void dgw_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1 && e.ColumnIndex >= 0)
            {
                SetSortGlyphDirection(m_colSortIndex, SortOrder.None);

                // Clicking the same column again flips the order, and clicking a new column starts
                // ascending. For example, Name then Name then PixelSize gives Ascending,
                // Descending, Ascending.
                if (e.ColumnIndex == m_colSortIndex)
                {
                    if (m_colSortOrder == SortOrder.Ascending) m_colSortOrder = SortOrder.Descending;
                    else if (m_colSortOrder == SortOrder.Descending) m_colSortOrder = SortOrder.Ascending;
                    else if (m_colSortOrder == SortOrder.None) m_colSortOrder = SortOrder.Ascending;
                }
                else
                {
                    m_colSortOrder = SortOrder.Ascending;
                }

                m_colSortIndex = e.ColumnIndex;
                m_colSortName = dgw.Columns[m_colSortIndex].Name;
                // Sorts by the column's Name, which works as a property name because LoadValueData
                // sets it equal to DataPropertyName. Rebinding the sorted list is what shows the
                // new order.
                m_settingsList = CommonFunctions.SortList<SlopeImageSettings>(m_settingsList, m_colSortOrder, m_colSortName);
                dgw.DataSource = m_settingsList;
                SetSortGlyphDirection(m_colSortIndex, m_colSortOrder);
            }
        }

        /// <summary>
        /// All three buttons start disabled and are re-enabled by selection count. With one row,
        /// Open is on, and Delete and Export are on only when the row's Id is not 0. With several
        /// rows, Delete and Export are on even if row 0 is among them, and btnDelete_Click then
        /// skips that row.
        /// </summary>
        private void dgw_SelectionChanged(object sender, EventArgs e)
        {
            btnOpen.Enabled = false;
            btnDelete.Enabled = false;
            btnExport.Enabled = false;

            if (dgw.SelectedRows.Count == 1)
            {
                btnOpen.Enabled = true;

                SlopeImageSettings setting = (SlopeImageSettings)dgw.SelectedRows[0].DataBoundItem;
                if (setting.Id == 0) btnDelete.Enabled = false;
                else btnDelete.Enabled = btnExport.Enabled = true;
            }
            if (dgw.SelectedRows.Count > 1)
            {
                btnOpen.Enabled = false;
                btnDelete.Enabled = true;
                btnExport.Enabled = true;
            }
        }

        /// <summary>
        /// OpenSetting works from the selection rather than e.RowIndex, so it opens whichever
        /// single row is selected.
        /// </summary>
        private void dgw_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            OpenSetting();
        }
    }
}
