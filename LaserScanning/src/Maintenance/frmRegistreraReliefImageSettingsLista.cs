/*
 * Lists relief image settings in a read-only grid and lets the user create, open, delete, export
 * and import them. Settings are loaded with ReliefImageSettings.GetReliefImageSettings into
 * m_settingsList, which is bound to the grid, and each action that goes through the editor form or
 * the XML store ends with LoadFormData to rebind fresh data. Delete and import read the stored
 * list through Settings_XmlAccess, change it in memory and save it back in one call, while export
 * writes the grid's selected objects to a file the user picks. Header clicks sort m_settingsList
 * in code, with m_colSortIndex and m_colSortOrder remembering the column and direction between
 * clicks. The setting with Id 0 is kept from deletion both by button state and inside the delete
 * handler.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace LaserScanning.Maintenance
{
    public partial class frmRegistreraReliefImageSettingsLista : Form
    {

        #region "Private variables"

        /// <summary>
        /// Holds the objects bound to dgw; LoadFormData replaces it with freshly loaded settings
        /// and dgw_CellClick replaces it with SortList's result before rebinding.
        /// </summary>
        List<ReliefImageSettings> m_settingsList = new List<ReliefImageSettings>();

        ReliefImageSettings m_defaultSettings;

        /// <summary>
        /// Name of the sorted column, passed to SortList; every column's Name equals its
        /// DataPropertyName, so it names the field to sort by.
        /// </summary>
        string m_colSortName;
        bool m_isNotSaved = false;

        Dictionary<DataGridViewColumn, bool> m_dictColsSort = new Dictionary<DataGridViewColumn, bool>();
        /// <summary>
        /// -1 means no column has been sorted yet; SetSortGlyphDirection ignores -1, so the first
        /// header click has no old glyph to clear.
        /// </summary>
        int m_colSortIndex = -1;
        /// <summary>
        /// Direction for m_colSortIndex; it is None only until the first header click.
        /// </summary>
        SortOrder m_colSortOrder = SortOrder.None;

        #endregion "Private variables"

        #region "Constructor"

        /// <summary>
        /// Constructor
        /// </summary>
        public frmRegistreraReliefImageSettingsLista(int width, int height)
        {
            // Must run first, because it creates dgw, the buttons and the file dialogs that every
            // call below uses.
            InitializeComponent();

            this.Width = width;
            this.Height = height;

            InitializeLanguage();

            // LoadValueData has to run before LoadFormData: it turns off AutoGenerateColumns and
            // adds the named columns, so binding shows only those nine columns, and
            // SetDefaultHeaderText looks columns up by those names.
            LoadValueData();
            LoadFormData();
        }

        #endregion "Constructor"

        #region "Private methods"

        private void InitializeLanguage()
        {
            // Texts come from GetLedText by application, group, key and user language; the title
            // uses this form's Name as group, the buttons the shared "Common" group.
            this.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "frmRegistreraReliefImageSettingsLista", GeneralClient.UserLanguage);
            
            btnNew.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnNew", GeneralClient.UserLanguage);
            btnOpen.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnOpen", GeneralClient.UserLanguage);
            btnDelete.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnDelete", GeneralClient.UserLanguage);
            btnExport.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnExport", GeneralClient.UserLanguage);
            btnImport.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnImport", GeneralClient.UserLanguage);
            btnClose.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnClose", GeneralClient.UserLanguage);
        }

        /// <summary>
        /// Load the header of the DataGridView
        /// </summary>
        private void LoadValueData()
        {
            // Without this, binding the list would add a column for each public property of
            // ReliefImageSettings beside the ones defined here.
            dgw.AutoGenerateColumns = false;

            // Each column's Name matches its DataPropertyName, which lets dgw_CellClick pass the
            // column Name straight to SortList.
            var dgwColActive = new DataGridViewCheckBoxColumn { Name = "ActiveSetting", DataPropertyName = "ActiveSetting" };
            var dgwColName = new DataGridViewTextBoxColumn { Name = "Name", DataPropertyName = "Name" };
            var dgwColCreatedBy = new DataGridViewTextBoxColumn { Name = "CreatedBy", DataPropertyName = "CreatedBy" };
            var dgwColCreatedWhen = new DataGridViewTextBoxColumn { Name = "CreatedWhen", DataPropertyName = "CreatedWhen" };
            var dgwColUpdatedBy = new DataGridViewTextBoxColumn { Name = "UpdatedBy", DataPropertyName = "UpdatedBy" };
            var dgwColUpdatedWhen = new DataGridViewTextBoxColumn { Name = "UpdatedWhen", DataPropertyName = "UpdatedWhen" };
            var dgwColPixelSize = new DataGridViewTextBoxColumn { Name = "PixelSize", DataPropertyName = "PixelSize" };
            var dgwColLightAngle= new DataGridViewTextBoxColumn { Name = "LightAngle", DataPropertyName = "LightAngle" };
            var dgwColLightDirection = new DataGridViewTextBoxColumn { Name = "LightDirection", DataPropertyName = "LightDirection" };

            // The order of Add sets display order and column index, so Active, Name, PixelSize,
            // LightAngle and LightDirection come before the created and updated fields, whatever
            // the declaration order above.
            dgw.Columns.Add(dgwColActive);
            dgw.Columns.Add(dgwColName);
            dgw.Columns.Add(dgwColPixelSize);
            dgw.Columns.Add(dgwColLightAngle);
            dgw.Columns.Add(dgwColLightDirection);
            dgw.Columns.Add(dgwColCreatedBy);
            dgw.Columns.Add(dgwColCreatedWhen);
            dgw.Columns.Add(dgwColUpdatedBy);
            dgw.Columns.Add(dgwColUpdatedWhen);

            SetDefaultHeaderText();
        }

        /// <summary>
        /// Load the settings into the DataGridView
        /// </summary>
        private void LoadFormData()
        {
            try
            {
                // If loading throws, the assignment never happens, so m_settingsList and the grid
                // keep their previous content and the error is shown with this method's name in
                // the caption.
                m_settingsList = ReliefImageSettings.GetReliefImageSettings();
                // Setting DataSource rebinds the grid; rows appear in the order returned, not in
                // the last sort order the user chose.
                dgw.DataSource = m_settingsList;
            }
            catch (Exception err)
            {
                CommonFunctions.ShowMessageBox_Error(err.ToString(), GeneralClient.Application + "-" + System.Reflection.MethodInfo.GetCurrentMethod().Name);
            }
        }

        #region "DGW header"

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
            dgw.Columns["LightAngle"].HeaderText = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_LightAngle", GeneralClient.UserLanguage);
            dgw.Columns["LightDirection"].HeaderText = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_LightDirection", GeneralClient.UserLanguage);

        }

        /// <summary>
        /// Set Default width of all headers in the DataGridView
        /// </summary>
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
            dgw.Columns["LightAngle"].Width = 40;
            dgw.Columns["Lightdirection"].Width = 40;
        }

        /// <summary>
        /// Set the Sort direction 
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <param name="sortOrder"></param>
        private void SetSortGlyphDirection(int columnIndex, SortOrder sortOrder)
        {
            // -1 is m_colSortIndex before any header click, so there is nothing to clear then.
            if (columnIndex == -1) return;
            // Columns whose SortMode is NotSortable are left without a glyph, though dgw_CellClick
            // still sorts the list by them.
            if (dgw.Columns[columnIndex].SortMode == DataGridViewColumnSortMode.NotSortable) return;

            dgw.Columns[columnIndex].HeaderCell.SortGlyphDirection = sortOrder;
        }

        #endregion "DGW header"

        private void OpenSetting()
        {
            // Requires exactly one selected row; with none or several nothing opens, matching
            // dgw_SelectionChanged, which enables btnOpen only for a single row.
            if (dgw.SelectedRows.Count == 1) //It should never be lesser than 0
            {
                if (dgw.SelectedRows[0].Index >= 0)
                {
                    // The bound item is the ReliefImageSettings object itself, since the grid is
                    // bound to a List of them.
                    ReliefImageSettings s = (ReliefImageSettings)dgw.SelectedRows[0].DataBoundItem;
                    frmRegistreraReliefImageSettings form = new frmRegistreraReliefImageSettings(s.Id);
                    // ShowDialog blocks until the editor closes, so the reload below picks up
                    // whatever the editor saved.
                    form.ShowDialog(this);
                    LoadFormData();
                }
            }
        }

        #endregion "Privat methods"

        #region "UI functions"

        /// <summary>
        /// Create a new setting
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            // Passes -1 instead of an existing Id; after the modal editor closes, the grid is
            // reloaded so a saved new setting shows up.
            frmRegistreraReliefImageSettings form = new frmRegistreraReliefImageSettings(-1);
            form.ShowDialog(this);

            LoadFormData();
        }

        /// <summary>
        /// Open the selected setting
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            OpenSetting();
        }

        /// <summary>
        /// Delete the selected setting
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // This early return still passes through finally, which only resets the cursor.
                if (dgw.SelectedRows.Count < 1) return;

                this.Cursor = Cursors.WaitCursor;

                Settings_XmlAccess settingXmlAccess = new Settings_XmlAccess();
                // The stored list is re-read from the XML store instead of using m_settingsList,
                // and selected rows are matched to it by Id, not by object.
                List<ReliefImageSettings> settingList = settingXmlAccess.GetSettings<List<ReliefImageSettings>>(GeneralClient.XmlFileType.Image_Relief);

                foreach (DataGridViewRow dgvRow in dgw.SelectedRows)
                {
                    ReliefImageSettings settingToDelete = (ReliefImageSettings)dgvRow.DataBoundItem;
                    
                    int deleteId = settingToDelete.Id;
                    // Id 0 is the default setting; selecting Ids 0, 3 and 5 shows one error for 0,
                    // removes 3 and 5, and still saves the list.
                    if (settingToDelete.Id == 0)
                    {
                        CommonFunctions.ShowMessageBox_Error("Delete default settings is not allowed");
                    }
                    else
                    {
                        // Find returns null when no stored setting has that Id, and Remove(null)
                        // then returns false, which gives the error message for that row.
                        bool deleteSuccess = settingList.Remove(settingList.Find(o => o.Id == deleteId));
                        if (!deleteSuccess)
                        {
                            CommonFunctions.ShowMessageBox_Error("Error when deleting: " + settingToDelete.Name);
                        }
                    }
                    
                }
                // Saved once after all rows are processed, even if nothing was removed; an
                // exception before this line leaves the stored file unchanged.
                settingXmlAccess.SaveSettings<List<ReliefImageSettings>>(settingList, GeneralClient.XmlFileType.Image_Relief);
                LoadFormData();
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
        /// Export the selected setting
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // Nothing happens without a selection, which dgw_SelectionChanged also covers by
            // disabling btnExport.
            if (dgw.SelectedRows.Count > 0)
            {
                saveFileDialog1.InitialDirectory = GeneralClient.GetSaveFileDialogInitialDirectory(GeneralClient.SaveFileDialogInitalDirectories.ExportSettingFilePath);
                saveFileDialog1.Title = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "btnExport_Click_Title", GeneralClient.UserLanguage);
                saveFileDialog1.Filter = "XML|*.xml";
                saveFileDialog1.AddExtension = true;
                saveFileDialog1.CheckFileExists = false;
                saveFileDialog1.CheckPathExists = true;
                saveFileDialog1.OverwritePrompt = true;
                // The dialog is owned by this form's Owner rather than by this form.
                if (saveFileDialog1.ShowDialog(this.Owner) == DialogResult.OK)
                {
                    // Remembers the chosen file's location so the next export dialog opens there.
                    GeneralClient.SetSaveFileDialogInitialDirectory(GeneralClient.SaveFileDialogInitalDirectories.ExportSettingFilePath, saveFileDialog1.FileName);
                    if (dgw.SelectedRows.Count < 1) 
                    {
                        CommonFunctions.ShowMessageBox_Error("No row selected to export");
                        return;
                    }

                    // Exports the bound objects as last loaded into the grid, not a fresh read of
                    // the store, in the order of dgw.SelectedRows.
                    List<ReliefImageSettings> listSettings = new List<ReliefImageSettings>();
                    foreach (DataGridViewRow dgvRow in dgw.SelectedRows)
                    {
                        ReliefImageSettings exportSetting = (ReliefImageSettings)dgvRow.DataBoundItem;
                        listSettings.Add(exportSetting);
                    }
                    
                    Settings_XmlAccess settingXmlAccess = new Settings_XmlAccess();
                    try
                    {
                        // Export is called with the element type, while import reads back a List
                        // of ReliefImageSettings; on failure the message includes the file name
                        // and the exception text.
                        settingXmlAccess.ExportSettings<ReliefImageSettings>(listSettings, saveFileDialog1.FileName);
                        string str = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "btnExport_Click_Information", GeneralClient.UserLanguage);
                        CommonFunctions.ShowMessageBox_Information(str + " " + saveFileDialog1.FileName, GeneralClient.Application + "-" + System.Reflection.MethodInfo.GetCurrentMethod().Name);
                    }
                    catch (Exception err)
                    {
                        CommonFunctions.ShowMessageBox_Error("Error when exporting to: " + saveFileDialog1.FileName + " " + err.ToString());
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Import settings
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            // Cleared so the dialog shows neither the designer's "openFileDialog1" name nor a
            // previously chosen file.
            openFileDialog1.FileName = "";
            openFileDialog1.InitialDirectory = GeneralClient.GetSaveFileDialogInitialDirectory(GeneralClient.SaveFileDialogInitalDirectories.ImportSettingFilePath);
            openFileDialog1.Title = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "btnImport_Click_Title", GeneralClient.UserLanguage);
            openFileDialog1.Filter = "XML|*.xml";
            openFileDialog1.CheckFileExists = true;
            openFileDialog1.CheckPathExists = true;
            if (openFileDialog1.ShowDialog(this.Owner) == DialogResult.OK)
            {
                GeneralClient.SetSaveFileDialogInitialDirectory(GeneralClient.SaveFileDialogInitalDirectories.ImportSettingFilePath, openFileDialog1.FileName);

                try
                {
                    Settings_XmlAccess settingXmlAccess = new Settings_XmlAccess();
                    List<ReliefImageSettings> importSettingList = settingXmlAccess.ImportSettings<List<ReliefImageSettings>>(openFileDialog1.FileName);

                    // A file that deserialises to null or to an empty list ends the import with a
                    // warning and nothing is saved.
                    if (importSettingList == null || importSettingList.Count <= 0)
                    {
                        CommonFunctions.ShowMessageBox_Warning("Warning, no settings found in the file", GeneralClient.Application + "-" + System.Reflection.MethodInfo.GetCurrentMethod().Name);
                        return;
                    }

                    List<ReliefImageSettings> existingSettingList = new List<ReliefImageSettings>();
                    // If the stored list cannot be read, the import stops and nothing is saved. A
                    // missing or empty file holds none.
                    try
                    {
                        existingSettingList = settingXmlAccess.GetSettings<List<ReliefImageSettings>>(GeneralClient.XmlFileType.Image_Relief);
                    }
                    catch
                    {
                        // A read failure is rethrown only when CheckXmlFile reports the store file
                        // and it is not empty; the rethrow lands in the outer catch, which shows
                        // the generic import error.
                        if (GeneralClient.CheckXmlFile(GeneralClient.XmlFileType.Image_Relief) && new System.IO.FileInfo(GeneralClient.GetXmlFileNamePath(GeneralClient.XmlFileType.Image_Relief)).Length != 0)
                            throw;
                    }

                    // allIds and allNames start from the stored settings and grow with each
                    // import, so imports are checked against each other as well.
                    List<int> allIds = existingSettingList.Select(o => o.Id).ToList();
                    List<string> allNames = existingSettingList.Select(o => o.Name).ToList();

                    if (importSettingList != null)
                    {
                        for (int i = 0; i < importSettingList.Count; i++)
                        {
                            ReliefImageSettings importSetting = importSettingList[i];
                            // Each import gets one more than GetMaxId over allIds, and its new Id
                            // goes into allIds so the next import is numbered past it; if GetMaxId
                            // gives the largest Id, stored Ids 0, 1 and 4 give two imports Ids 5
                            // and 6.
                            importSetting.Id = CommonFunctions.GetMaxId(allIds) + 1;
                            allIds.Add(importSetting.Id);

                            // This rename happens before the uniqueness check, so "Default_Copy"
                            // itself gets a unique name if it already exists.
                            if (importSetting.Name == "DEFAULT") importSetting.Name = "Default_Copy";
                            
                            //Name needs to be unique
                            if (!CommonFunctions.IsUniqueName(allNames, importSetting.Name))
                            {
                                string oldName = importSetting.Name;
                                // GetUniqueName derives the new name against allNames, and the
                                // user gets one warning with old and new name for each renamed
                                // setting.
                                importSetting.Name = CommonFunctions.GetUniqueName(allNames, importSetting.Name);
                                CommonFunctions.ShowMessageBox_Warning(
                                 "O-Laser dedicated a new unique value for the 'name' properties. " +
                                  Environment.NewLine +
                                 "Old name: " + oldName + " -> New name: " + importSetting.Name
                                 , GeneralClient.Application + "-" + System.Reflection.MethodInfo.GetCurrentMethod().Name);
                            }
                            // Added whether renamed or not, so a second setting with the same name
                            // in one file is renamed too.
                            allNames.Add( importSetting.Name);

                            // Every imported setting is stored with ActiveSetting false, whatever
                            // the file said.
                            importSetting.ActiveSetting = false;

                            //Add import setting to existing settings
                            existingSettingList.Add(importSetting);
                        }
                        //Save new merged values
                        settingXmlAccess.SaveSettings<List<ReliefImageSettings>>(existingSettingList, GeneralClient.XmlFileType.Image_Relief);
                        // Reloads after the single save of the merged list, so the grid shows the
                        // imports with their new Ids and names.
                        LoadFormData();
                    }
                    
                }
                catch
                {
                    // Catches everything in the try, including a rethrown read error and a failing
                    // save, with one generic message that does not show the exception detail.
                    CommonFunctions.ShowMessageBox_Error("Error when import settings", GeneralClient.Application + "-" + System.Reflection.MethodInfo.GetCurrentMethod().Name);
                }

            } //End FileDialogResult OK
        }

        /// <summary>
        /// Click in current DataGridView
        /// </summary>
        private void dgw_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the header row; ColumnIndex -1 would be the top-left corner cell,
            // which is ignored.
            if (e.RowIndex == -1 && e.ColumnIndex >= 0) //Only sort when the column header is clicked
            {
                // Clears the glyph on the previously sorted column first, since this click may
                // sort another column.
                SetSortGlyphDirection(m_colSortIndex, SortOrder.None);

                // First click on a column gives Ascending, a second gives Descending, a third
                // Ascending again; clicking another column starts that one at Ascending.
                if (e.ColumnIndex == m_colSortIndex) //Same column, switch direction
                {
                    if(m_colSortOrder == SortOrder.Ascending)
                        m_colSortOrder = SortOrder.Descending;
                    else if(m_colSortOrder == SortOrder.Descending)
                        m_colSortOrder = SortOrder.Ascending;
                    else if (m_colSortOrder == SortOrder.None)
                        m_colSortOrder = SortOrder.Ascending;
                }
                else //Other column, new colomn, direction = ascending
                {
                    m_colSortOrder = SortOrder.Ascending;
                }
                m_colSortIndex = e.ColumnIndex;
                m_colSortName = dgw.Columns[m_colSortIndex].Name;
                
                // The grid is bound to a plain List, which DataGridView cannot sort by itself, so
                // the list is sorted here and bound again.
                m_settingsList = CommonFunctions.SortList<ReliefImageSettings>(m_settingsList, m_colSortOrder, m_colSortName); 
                dgw.DataSource = m_settingsList;
                
                SetSortGlyphDirection(m_colSortIndex, m_colSortOrder);
            }
        }

        private void dgw_SelectionChanged(object sender, EventArgs e)
        {
            // All three start disabled, which is the state kept when no row is selected.
            btnOpen.Enabled = false;
            btnDelete.Enabled = false;
            btnExport.Enabled = false;

            if (dgw.SelectedRows.Count == 1)
            {
                btnOpen.Enabled = true;

                ReliefImageSettings s = (ReliefImageSettings)dgw.SelectedRows[0].DataBoundItem;
                // For the default setting with Id 0 both Delete and Export stay off, so only Open
                // is offered.
                if (s.Id == 0) //Don't allow Delete Default values 
                    btnDelete.Enabled = false;
                else
                    btnDelete.Enabled = btnExport.Enabled = true;
            }
            // With several rows Open is off because OpenSetting handles only one; Delete and
            // Export are on even if the default row is among them, and btnDelete_Click then
            // refuses that row with a message.
            if (dgw.SelectedRows.Count > 1)
            {
                btnOpen.Enabled = false;
                btnDelete.Enabled = true;
                btnExport.Enabled = true;
            }
        }

        private void dgw_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // OpenSetting uses the current selection, not e.RowIndex, so a double-click on a
            // header cell also opens the selected row.
            OpenSetting();
        }

        #endregion "UI functions"

    }
}
