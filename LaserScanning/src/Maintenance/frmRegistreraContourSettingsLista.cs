/*
 * Lists the stored contour setting sets in a read-only grid and lets the user create, open,
 * delete, export and import them. The constructor adds ten bound columns, and then LoadFormData
 * fetches the list from ContourSettings.GetContourSettings and binds it. Every path that can
 * change stored data (closing the edit dialog, delete, import) ends by calling LoadFormData again,
 * so the grid is rebuilt from storage. Delete and import read the stored list through
 * Settings_XmlAccess, change it in memory and write it back with a single SaveSettings call.
 * Header clicks sort the bound list in memory, and selection changes decide which buttons are
 * enabled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;

namespace LaserScanning.Maintenance
{
    public partial class frmRegistreraContourSettingsLista : Form
    {
        /// <summary>
        /// The grid's data source. It is replaced by LoadFormData and by each header-click sort,
        /// and the grid is rebound to the new list both times.
        /// </summary>
        List<ContourSettings> m_settingsList = new List<ContourSettings>();
        private Boolean m_isNotSaved = false;

        //Sorting
        private ContourSettings m_defaultSettings = null;
        /// <summary>
        /// Sort state kept across header clicks. The sort order flips only when the same column
        /// index is clicked again.
        /// </summary>
        private Dictionary<DataGridViewColumn, Boolean> m_dictColsSort = new Dictionary<DataGridViewColumn, Boolean>();
        /// <summary>
        /// Holds the clicked column's Name, which LoadValueData makes equal to its
        /// DataPropertyName, so SortList receives a ContourSettings property name.
        /// </summary>
        private string m_colSortName = "";
        /// <summary>
        /// -1 means no column has been sorted yet. SetSortGlyphDirection returns early on -1, so
        /// the first header click has no old glyph to clear.
        /// </summary>
        private int m_colSortIndex = -1;
        private SortOrder m_colSortOrder = SortOrder.None;

        /// <summary>
        /// The order matters: InitializeComponent creates dgw, LoadValueData adds the columns that
        /// SetDefaultHeaderText looks up by name, and only then does LoadFormData bind the data.
        /// </summary>
        public frmRegistreraContourSettingsLista(int width, int height)
        {
            InitializeComponent();
            this.Width = width;
            this.Height = height;
            // Replaces the captions set in the designer with texts that GeneralClient.GetLedText
            // returns for the current UserLanguage.
            InitializeLanguage();
            LoadValueData();
            LoadFormData();
        }

        private void InitializeLanguage()
        {
            // The title is looked up under this form's Name. The buttons below use the shared
            // "Common" section.
            this.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "frmRegistreraContourSettingsLista", GeneralClient.UserLanguage);

            btnNew.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnNew", GeneralClient.UserLanguage);
            btnOpen.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnOpen", GeneralClient.UserLanguage);
            btnDelete.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnDelete", GeneralClient.UserLanguage);
            btnExport.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnExport", GeneralClient.UserLanguage);
            btnImport.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnImport", GeneralClient.UserLanguage);
            btnClose.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnClose", GeneralClient.UserLanguage);
        }

        private void LoadValueData()
        {
            // With auto-generation off, only the ten columns added here are shown. Each one is
            // filled from the ContourSettings property named in its DataPropertyName.
            dgw.AutoGenerateColumns = false;

            DataGridViewCheckBoxColumn dgwColActiveSetting = new DataGridViewCheckBoxColumn();
            // Name and DataPropertyName are set to the same string, so later lookups through
            // dgw.Columns["..."] and the sort code can use the property name directly.
            dgwColActiveSetting.Name = dgwColActiveSetting.DataPropertyName = "ActiveSetting";
            DataGridViewTextBoxColumn dgwColName = new DataGridViewTextBoxColumn();
            dgwColName.Name = dgwColName.DataPropertyName = "Name";
            DataGridViewTextBoxColumn dgwColLHCreateMoldEquidistance = new DataGridViewTextBoxColumn();
            dgwColLHCreateMoldEquidistance.Name = dgwColLHCreateMoldEquidistance.DataPropertyName = "LaserDataEquidistance";
            DataGridViewTextBoxColumn dgwColClean = new DataGridViewTextBoxColumn();
            // This and the next two flags use text box columns, so they show as text. Only
            // ActiveSetting gets a check box.
            dgwColClean.Name = dgwColClean.DataPropertyName = "IsClean";
            DataGridViewTextBoxColumn dgwColGeneralize = new DataGridViewTextBoxColumn();
            dgwColGeneralize.Name = dgwColGeneralize.DataPropertyName = "IsGeneralize";
            DataGridViewTextBoxColumn dgwColCorrect = new DataGridViewTextBoxColumn();
            dgwColCorrect.Name = dgwColCorrect.DataPropertyName = "IsCorrectCurves";
            
            DataGridViewTextBoxColumn dgwColCreatedBy = new DataGridViewTextBoxColumn();
            dgwColCreatedBy.Name = dgwColCreatedBy.DataPropertyName = "CreatedBy";
            DataGridViewTextBoxColumn dgwColCreatedWhen = new DataGridViewTextBoxColumn();
            dgwColCreatedWhen.Name = dgwColCreatedWhen.DataPropertyName = "CreatedWhen";
            DataGridViewTextBoxColumn dgwColUpdatedBy = new DataGridViewTextBoxColumn();
            dgwColUpdatedBy.Name = dgwColUpdatedBy.DataPropertyName = "UpdatedBy";
            DataGridViewTextBoxColumn dgwColUpdatedWhen = new DataGridViewTextBoxColumn();
            dgwColUpdatedWhen.Name = dgwColUpdatedWhen.DataPropertyName = "UpdatedWhen";

            dgw.Columns.Add(dgwColActiveSetting);
            dgw.Columns.Add(dgwColName);
            dgw.Columns.Add(dgwColLHCreateMoldEquidistance);
            dgw.Columns.Add(dgwColClean);
            dgw.Columns.Add(dgwColGeneralize);
            dgw.Columns.Add(dgwColCorrect);            
            dgw.Columns.Add(dgwColCreatedBy);
            dgw.Columns.Add(dgwColCreatedWhen);
            dgw.Columns.Add(dgwColUpdatedBy);
            dgw.Columns.Add(dgwColUpdatedWhen);

            // Must run after the Columns.Add calls. An indexer lookup for a column that is not
            // there returns null, and setting HeaderText on it would throw.
            SetDefaultHeaderText();
        }

        private void LoadFormData()
        {
            try
            {
                // On failure the exception text is shown, with this method's name in the caption,
                // and the grid keeps its previous data source.
                m_settingsList = ContourSettings.GetContourSettings();
                dgw.DataSource = m_settingsList;
            }
            catch (Exception ex)
            {
                CommonFunctions.ShowMessageBox_Error(ex.ToString(), GeneralClient.Application + "-" + MethodInfo.GetCurrentMethod().Name);
            }
        }

        private void SetDefaultHeaderText()
        {
            if (dgw == null)
                return;

            dgw.Columns["ActiveSetting"].HeaderText = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_Active", GeneralClient.UserLanguage);
            dgw.Columns["Name"].HeaderText = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_Name", GeneralClient.UserLanguage);
            dgw.Columns["LaserDataEquidistance"].HeaderText = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_Equidistance", GeneralClient.UserLanguage);
            dgw.Columns["IsClean"].HeaderText = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_Clean", GeneralClient.UserLanguage);
            dgw.Columns["IsGeneralize"].HeaderText = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_Generalize", GeneralClient.UserLanguage);
            dgw.Columns["IsCorrectCurves"].HeaderText = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_Correct", GeneralClient.UserLanguage);            
            dgw.Columns["CreatedBy"].HeaderText = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_Created_By", GeneralClient.UserLanguage);
            dgw.Columns["CreatedWhen"].HeaderText = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_Created", GeneralClient.UserLanguage);
            dgw.Columns["UpdatedBy"].HeaderText = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_Updated_By", GeneralClient.UserLanguage);
            dgw.Columns["UpdatedWhen"].HeaderText = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_Updated", GeneralClient.UserLanguage);            
        }

        private void SetDefaultHeaderWidth()
        {
            if (dgw == null)
                return;

            // Gives fixed pixel widths to six of the ten columns; the equidistance and flag
            // columns are not set here.
            dgw.Columns["ActiveSetting"].Width = 40;
            dgw.Columns["Name"].Width = 140;
            dgw.Columns["CreatedBy"].Width = 120;
            dgw.Columns["CreatedWhen"].Width = 100;
            dgw.Columns["UpdatedBy"].Width = 120;
            dgw.Columns["UpdatedWhen"].Width = 100;
        }

        /// <summary>
        /// Sets the glyph to represent sorting in a given column.
        /// </summary>
        private void SetSortGlyphDirection(int columnIndex, SortOrder sortOrder)
        {
            if (columnIndex == -1)
                return;

            // Checks the column's SortMode before setting a glyph. The sort itself has already run
            // in dgw_CellClick, so a column that returns here is sorted but shows no arrow.
            if (dgw.Columns[columnIndex].SortMode == DataGridViewColumnSortMode.NotSortable)
                return;

            dgw.Columns[columnIndex].HeaderCell.SortGlyphDirection = sortOrder;
        }

        #region Private functions
        private void OpenSetting()
        {
            // Opens only when exactly one row is selected, so a multi-row selection does nothing
            // here, which matches Open being disabled in that case.
            if (dgw.SelectedRows.Count == 1)
            {
                if (dgw.SelectedRows[0].Index >= 0)
                {
                    // DataBoundItem is the ContourSettings object from m_settingsList behind the
                    // row, and its Id is handed to the edit dialog.
                    ContourSettings o = (ContourSettings)dgw.SelectedRows[0].DataBoundItem;
                    frmRegistreraContourSettings fa = new frmRegistreraContourSettings(o.Id);
                    fa.ShowDialog(this);
                    // Reloads whatever the dialog result was, so edits saved by the dialog show up
                    // and any sort applied in memory is replaced by the stored order.
                    LoadFormData();
                }
            }
        }
        #endregion

        #region eventhandlers
        private void btnNew_Click(object sender, EventArgs e)
        {
            // Passes -1 where OpenSetting passes an existing row's Id. The list is reloaded after
            // the modal dialog closes, whatever its result.
            frmRegistreraContourSettings fa = new frmRegistreraContourSettings(-1);
            fa.ShowDialog(this);
            LoadFormData();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            OpenSetting();
        }
   
        private void dgw_SelectionChanged(object sender, EventArgs e)
        {
            // All three buttons are disabled first and then enabled by selection count. With zero
            // rows selected, all three stay off.
            btnOpen.Enabled = false;
            btnDelete.Enabled = false;
            btnExport.Enabled = false;

            if (dgw.SelectedRows.Count == 1)
            {
                btnOpen.Enabled = true;
                ContourSettings o = (ContourSettings)dgw.SelectedRows[0].DataBoundItem;
                // With one row whose Id is 0, only Open is enabled, because the else branch is the
                // only one that enables Export.
                if (o.Id == 0) // default can't be deleted
                    btnDelete.Enabled = false;
                else
                    btnDelete.Enabled = btnExport.Enabled = true;
            }

            // With several rows, Delete and Export are enabled even if the Id 0 row is among them.
            // The delete loop skips that row with a message, and export includes it.
            if (dgw.SelectedRows.Count > 1)
            {
                btnOpen.Enabled = false;
                btnDelete.Enabled = true;
                btnExport.Enabled = true;
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Needed because the Delete button can be clicked directly; with no selection the
                // method returns before the wait cursor is set.
                if (dgw.SelectedRows.Count < 1)
                    return;

                this.Cursor = Cursors.WaitCursor;

                Settings_XmlAccess xa = new Settings_XmlAccess();
                // Deletion works on a fresh copy read from the XML store, not on m_settingsList,
                // and rows are matched to stored sets by Id.
                List<ContourSettings> settingList = xa.GetSettings<List<ContourSettings>>(GeneralClient.XmlFileType.Contour);
                foreach (DataGridViewRow dr in dgw.SelectedRows)
                {
                    ContourSettings o = (ContourSettings)dr.DataBoundItem;
                    // Copied into a local so the Find lambda below compares against this row's Id.
                    int deleteId = o.Id;
                    if (o.Id == 0) // default can't be deleted
                    {
                        CommonFunctions.ShowMessageBox_Error("Delete default settings is not allowed");
                        continue;
                    }

                    // If no stored set has this Id, Find returns null, Remove(null) returns false,
                    // and the error message shows while the loop goes on with the other rows.
                    Boolean deleted = settingList.Remove(settingList.Find(oo => oo.Id == deleteId));
                    if (!deleted)
                    {
                        CommonFunctions.ShowMessageBox_Error("Error when deleting: " + o.Name);
                    }
                }
                // Written once after the loop, so sets removed successfully are saved even if
                // another row failed. If only the Id 0 row was selected, the unchanged list is
                // written back.
                xa.SaveSettings<List<ContourSettings>>(settingList, GeneralClient.XmlFileType.Contour);

                LoadFormData();
            }
            catch (Exception ex)
            {
                // Any exception from reading or saving lands here. The finally block still
                // restores the cursor.
                CommonFunctions.ShowMessageBox_Error(ex.ToString());
            }
            finally
            {                
                this.Cursor = Cursors.Default;
            }
        }
        
        private void btnImport_Click(object sender, EventArgs e)
        {
            // Cleared so the dialog does not show the placeholder FileName set in the designer.
            openFileDialog1.FileName = "";
            openFileDialog1.InitialDirectory = GeneralClient.GetSaveFileDialogInitialDirectory(GeneralClient.SaveFileDialogInitalDirectories.ImportSettingFilePath);
            openFileDialog1.Title = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "btnImport_Click_Title", GeneralClient.UserLanguage);
            openFileDialog1.Filter = "XML|*.xml";
            openFileDialog1.CheckFileExists = true;
            openFileDialog1.CheckPathExists = true;

            DialogResult res = openFileDialog1.ShowDialog(Owner);
            if (res == System.Windows.Forms.DialogResult.OK)
            {
                // Stores the chosen file's location for the next import dialog before the file is
                // read, so it is kept even if the import fails.
                GeneralClient.SetSaveFileDialogInitialDirectory(GeneralClient.SaveFileDialogInitalDirectories.ImportSettingFilePath, openFileDialog1.FileName);
                try
                {
                    Settings_XmlAccess xa = new Settings_XmlAccess();
                    List<ContourSettings> importedSettings = xa.ImportSettings<List<ContourSettings>>(openFileDialog1.FileName);
                    // A file that gives null or an empty list only raises a warning, and nothing
                    // is written.
                    if (importedSettings == null || importedSettings.Count <= 0)
                    {
                        CommonFunctions.ShowMessageBox_Warning("Warning, no settings found in the file", GeneralClient.Application + "-" + MethodInfo.GetCurrentMethod().Name);
                        return;
                    }

                    List<ContourSettings> currentSettings = new List<ContourSettings>();
                    try
                    {
                        // If reading a stored list throws, the import stops before anything is
                        // saved, so the stored sets are kept. A missing or empty file gives none.
                        currentSettings = xa.GetSettings<List<ContourSettings>>(GeneralClient.XmlFileType.Contour);
                    }
                    catch
                    {
                        // Rethrows only when CheckXmlFile returns true and the stored file has a
                        // nonzero length. Otherwise currentSettings stays the empty list and the
                        // import goes on. A rethrow reaches the outer catch and its generic error
                        // message.
                        if (GeneralClient.CheckXmlFile(GeneralClient.XmlFileType.Contour) && new System.IO.FileInfo(GeneralClient.GetXmlFileNamePath(GeneralClient.XmlFileType.Contour)).Length != 0)
                            throw;
                    }

                    // Working copies of the existing Ids and names. Each imported set is added to
                    // them, so sets from the same file do not clash with each other either.
                    List<int> currentIds = currentSettings.Select(o => o.Id).ToList();
                    List<string> currentNames = currentSettings.Select(o => o.Name).ToList();

                    if (importedSettings != null)
                    {
                        //if needed a new setting name/id will be created
                        for (int i = 0; i < importedSettings.Count; i++)
                        {
                            ContourSettings s = importedSettings[i];

                            //Id
                            s.Id = CommonFunctions.GetMaxId(currentIds) + 1;
                            currentIds.Add(s.Id);

                            // Renamed before the uniqueness check, so an existing "Default_Copy"
                            // makes this copy go through GetUniqueName as well.
                            if (s.Name == "DEFAULT")
                                s.Name = "Default_Copy";

                            //Name
                            if ((CommonFunctions.IsUniqueName(currentNames, s.Name) == false))
                            {
                                string orgName = s.Name;
                                s.Name = CommonFunctions.GetUniqueName(currentNames, s.Name);
                                CommonFunctions.ShowMessageBox_Warning("O-Laser dedicated a new unique value for the 'name' properties. " + System.Environment.NewLine
                                    + "Old name: " + orgName + " -> New name: " + s.Name, GeneralClient.Application + "-" + MethodInfo.GetCurrentMethod().Name);
                            }
                            currentNames.Add(s.Name);

                            // Imported sets are always stored inactive, whatever the file says.
                            s.ActiveSetting = false;

                            currentSettings.Add(s);
                        }
                        // One save after all sets are added. Any exception before this line leaves
                        // the stored list unwritten.
                        xa.SaveSettings<List<ContourSettings>>(currentSettings, GeneralClient.XmlFileType.Contour);

                        LoadFormData();

                    }
                }
                catch
                {
                    // One generic message for every failure here, including the rethrow above. The
                    // exception's details are not shown.
                    CommonFunctions.ShowMessageBox_Error("Error when import settings", GeneralClient.Application + "-" + MethodInfo.GetCurrentMethod().Name);
                }
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Nothing happens without a selection; the button is also disabled in that state by
            // dgw_SelectionChanged.
            if (dgw.SelectedRows.Count > 0)
            {
                saveFileDialog1.InitialDirectory = GeneralClient.GetSaveFileDialogInitialDirectory(GeneralClient.SaveFileDialogInitalDirectories.ExportSettingFilePath);
                saveFileDialog1.Title = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "btnExport_Click_Title", GeneralClient.UserLanguage);
                saveFileDialog1.Filter = "XML|*.xml";
                saveFileDialog1.AddExtension = true;
                saveFileDialog1.CheckFileExists = false;
                saveFileDialog1.CheckPathExists = true;
                saveFileDialog1.OverwritePrompt = true;

                DialogResult res = saveFileDialog1.ShowDialog(Owner);
                if (res == System.Windows.Forms.DialogResult.OK)
                {
                    // Remembers the chosen location for the next export dialog.
                    GeneralClient.SetSaveFileDialogInitialDirectory(GeneralClient.SaveFileDialogInitalDirectories.ExportSettingFilePath, saveFileDialog1.FileName);

                    if (dgw.SelectedRows.Count < 1)
                    {
                        CommonFunctions.ShowMessageBox_Error("No row selected to export");
                        return;
                    }

                    List<ContourSettings> exportSettingsList = new List<ContourSettings>();
                    foreach (DataGridViewRow dr in dgw.SelectedRows)
                    {
                        // Exports the bound objects as they are, Ids included. Import assigns new
                        // Ids, so the exported Ids have no effect there.
                        ContourSettings cn = (ContourSettings)dr.DataBoundItem;
                        exportSettingsList.Add(cn);
                    }

                    Settings_XmlAccess xa = new Settings_XmlAccess();
                    try
                    {
                        xa.ExportSettings<ContourSettings>(exportSettingsList, saveFileDialog1.FileName);
                       
                        string msg = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "btnExport_Click_Information", GeneralClient.UserLanguage);
                        // The localized message is shown with the written file's path appended.
                        CommonFunctions.ShowMessageBox_Information(msg + " " + saveFileDialog1.FileName, GeneralClient.Application + "-" + MethodInfo.GetCurrentMethod().Name);
                    }
                    catch (Exception ex)
                    {
                        CommonFunctions.ShowMessageBox_Error("Error when exporting to: " + saveFileDialog1.FileName + " " + ex.ToString());
                        return;
                    }
                }
            }
        }

        #endregion

        private void dgw_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the header row, and ColumnIndex >= 0 leaves out the top-left corner
            // cell. Clicks on data cells do nothing here.
            if (e.RowIndex == -1 && e.ColumnIndex >= 0)
            {
                //remove any glyph
                SetSortGlyphDirection(m_colSortIndex, SortOrder.None);

                // Same column flips the order; a new column starts ascending. Example: click Name
                // gives Ascending, click Name again gives Descending, then click CreatedBy gives
                // Ascending on CreatedBy with the Name glyph cleared.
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

                //save the index
                m_colSortIndex = e.ColumnIndex;
                // The column Name is used as the property name for sorting.
                m_colSortName = dgw.Columns[m_colSortIndex].Name;

                //sort
                m_settingsList = CommonFunctions.SortList(m_settingsList, m_colSortOrder, m_colSortName);
                // Rebinding to the new list is what shows the new order. The glyph is set only
                // after the rebinding.
                dgw.DataSource = m_settingsList;

                //set glyph
                SetSortGlyphDirection(m_colSortIndex, m_colSortOrder);
            }
        }

        private void dgw_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Uses the current selection, not e.RowIndex, so double-clicking a header cell also
            // opens the single selected row after that header's click has sorted the list.
            OpenSetting();
        }
    }
}
