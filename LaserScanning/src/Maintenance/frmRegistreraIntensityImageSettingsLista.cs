/*
 * Shows intensity image settings in a read-only grid and lets the user open, create, delete,
 * export and import them. The constructor first builds the grid columns, then loads the list from
 * IntensityImageSettings.GetIntensityImageSettings and binds it as the grid's DataSource. The new,
 * open, delete and import actions reload through LoadFormData afterwards. Delete and import read
 * the whole stored list through Settings_XmlAccess for the Image_Intensity file type, change it in
 * memory and write the whole list back. Sorting is done by hand on header clicks, with the sorted
 * column and direction kept in fields between clicks, and the entry with Id 0 cannot be deleted.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;
using System.Data;

namespace LaserScanning.Maintenance
{
    public partial class frmRegistreraIntensityImageSettingsLista : Form
    {
        #region Variables
        /// <summary>
        /// The list bound to the grid. Each row's DataBoundItem is one of its
        /// IntensityImageSettings objects. LoadFormData and header sorting replace it, not edit it.
        /// </summary>
        private List<IntensityImageSettings> m_settingsList = new List<IntensityImageSettings>();
        private IntensityImageSettings m_defaultSettings;
        private bool m_isNotSaved = false;

        /// <summary>
        /// Name of the last sorted column. SortList receives it as the property to sort by, which
        /// works because every column's Name equals its DataPropertyName.
        /// </summary>
        private string m_colSortName;
        private Dictionary<DataGridViewColumn, Boolean> m_dictColsSort = new Dictionary<DataGridViewColumn, Boolean>();

        /// <summary>
        /// -1 means no column is sorted yet. SetSortGlyphDirection returns early on -1, so the
        /// first header click has no old glyph to clear.
        /// </summary>
        private Int32 m_colSortIndex = -1;
        /// <summary>
        /// Direction of the current sort. It is only read when the same header is clicked again, to
        /// decide the next direction.
        /// </summary>
        private SortOrder m_colSortOrder = SortOrder.None;
        #endregion Variables

        #region Constructor
        /// <summary>
        /// The order matters: InitializeComponent creates dgw, LoadValueData adds the columns, and
        /// only then does LoadFormData bind the data. Binding before the columns existed would show
        /// nothing, because AutoGenerateColumns is turned off. The width and height arguments
        /// override the designer size.
        /// </summary>
        public frmRegistreraIntensityImageSettingsLista(int width,int height)
        {
            
            InitializeComponent();

            this.Width = width;
            this.Height = height;
            InitializeLanguage();
            LoadValueData();
            LoadFormData();
        }
        #endregion Constructor

        #region private methods
        private void InitializeLanguage()
        {
            // Each text is looked up by application, section, key and user language. The caption
            // uses this form's Name as section, while the buttons share the "Common" section,
            // replacing the designer texts.
            this.Text = GeneralClient.GetLedText(GeneralClient.Application,this.Name, this.Name, GeneralClient.UserLanguage);
            btnNew.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnNew", GeneralClient.UserLanguage);
            btnOpen.Text = GeneralClient.GetLedText(GeneralClient.Application,"Common", "btnOpen", GeneralClient.UserLanguage);
            btnDelete.Text = GeneralClient.GetLedText(GeneralClient.Application,"Common", "btnDelete", GeneralClient.UserLanguage);
            btnExport.Text = GeneralClient.GetLedText(GeneralClient.Application,"Common", "btnExport", GeneralClient.UserLanguage);
            btnImport.Text = GeneralClient.GetLedText(GeneralClient.Application,"Common", "btnImport", GeneralClient.UserLanguage);
            btnClose.Text = GeneralClient.GetLedText(GeneralClient.Application,"Common", "btnClose", GeneralClient.UserLanguage);
            
        }

        private void LoadValueData()
        {
            // Only the eight columns added below are shown. Properties of IntensityImageSettings
            // without a column stay hidden.
            dgw.AutoGenerateColumns = false;

            // Name and DataPropertyName are kept identical. Name is the key used by
            // SetDefaultHeaderText, and the sort passes it on as a property name.
            DataGridViewCheckBoxColumn chkActiveSetting = new DataGridViewCheckBoxColumn() { Name = "ActiveSetting", DataPropertyName = "ActiveSetting" };
            DataGridViewTextBoxColumn colName = new DataGridViewTextBoxColumn() { Name = "Name", DataPropertyName = "Name" };
            DataGridViewTextBoxColumn colCreatedBy = new DataGridViewTextBoxColumn() { Name = "CreatedBy", DataPropertyName = "CreatedBy" };
            DataGridViewTextBoxColumn colCreatedWhen = new DataGridViewTextBoxColumn() { Name = "CreatedWhen", DataPropertyName = "CreatedWhen" };
            DataGridViewTextBoxColumn colUpdatedBy = new DataGridViewTextBoxColumn() { Name = "UpdatedBy", DataPropertyName = "UpdatedBy" };
            DataGridViewTextBoxColumn colUpdatedWhen = new DataGridViewTextBoxColumn() { Name = "UpdatedWhen", DataPropertyName = "UpdatedWhen" };
            DataGridViewTextBoxColumn colPixelSize = new DataGridViewTextBoxColumn() { Name = "PixelSize", DataPropertyName = "PixelSize" };
            DataGridViewTextBoxColumn colLinearEquationType = new DataGridViewTextBoxColumn() { Name = "LinearEquationType", DataPropertyName = "LinearEquationType" };
                      
            // The order of Add sets the display order (active flag, name, pixel size, equation
            // type, then the created/updated columns), not the order of declaration above.
            dgw.Columns.Add(chkActiveSetting);
            dgw.Columns.Add(colName);
            dgw.Columns.Add(colPixelSize);
            dgw.Columns.Add(colLinearEquationType);
            dgw.Columns.Add(colCreatedBy);
            dgw.Columns.Add(colCreatedWhen);
            dgw.Columns.Add(colUpdatedBy);
            dgw.Columns.Add(colUpdatedWhen);

            // Runs after the columns are added, because indexing Columns by a missing name would
            // fail.
            SetDefaultHeaderText();
        }

        private void LoadFormData()
        {
            try
            {
                // The stored list replaces the bound one completely. If loading throws, the
                // previous list and binding stay and the error is shown with this method's name in
                // the caption.
                m_settingsList = IntensityImageSettings.GetIntensityImageSettings();
                dgw.DataSource = m_settingsList;
            }
            catch (Exception ex)
            {
                CommonFunctions.ShowMessageBox_Error(ex.ToString(),GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void SetDefaultHeaderText()
        {
            if (dgw == null)
                return;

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
            if (dgw == null)
                return;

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
        /// Sets or clears the header arrow of one column. A column index of -1 and columns marked
        /// NotSortable are ignored.
        /// </summary>
        private void SetSortGlyphDirection(Int32 columnIndex, SortOrder sortOrder)
        {
            if (columnIndex == -1)
                return;

            if (dgw.Columns[columnIndex].SortMode == DataGridViewColumnSortMode.NotSortable)
                return;

            dgw.Columns[columnIndex].HeaderCell.SortGlyphDirection = sortOrder;
        }

        private void OpenSetting()
        {
            // Only a single selected row is opened, so a multi-row selection does nothing here.
            if (dgw.SelectedRows.Count == 1)
            {
                if (dgw.SelectedRows[0].Index < 0)
                    return;

                // The bound object's Id is what the editor receives. The grid row itself is not
                // passed on.
                IntensityImageSettings setting = (IntensityImageSettings)dgw.SelectedRows[0].DataBoundItem;

                var frm = new frmRegistreraIntensityImageSettings(setting.Id);
                frm.ShowDialog(this);
                // Reloads whatever the dialog result was, so changes saved inside the editor show
                // up in the list.
                LoadFormData();
            }
        }

        #endregion private methods

        #region private events

        private void btnNew_Click(object sender, EventArgs e)
        {
            // Passes -1 where OpenSetting passes the selected setting's Id.
            var frm = new frmRegistreraIntensityImageSettings(-1);
            frm.ShowDialog(this);
            LoadFormData();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            OpenSetting();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // This return is inside the try block, so the finally block still runs and sets
                // the cursor to Default.
                if (dgw.SelectedRows.Count < 1)
                    return;

                this.Cursor = Cursors.WaitCursor;

                Settings_XmlAccess xmlAccess = new Settings_XmlAccess();

                // Deletion works on a fresh read of the stored file, not on m_settingsList, and
                // matches rows to stored entries by Id.
                List<IntensityImageSettings> savedSettings = xmlAccess.GetSettings<List<IntensityImageSettings>>(GeneralClient.XmlFileType.Image_Intensity);

                foreach (DataGridViewRow dgw_row in dgw.SelectedRows)
                {
                    IntensityImageSettings setting = (IntensityImageSettings)dgw_row.DataBoundItem;

                    Int32 deleteId = setting.Id;
                    // A row with Id 0 is reported and skipped, and the loop goes on with the other
                    // selected rows.
                    if (setting.Id == 0)
                    {
                        CommonFunctions.ShowMessageBox_Error("Delete default settings is not allowed");
                        continue;
                    }
                    
                    // When Find matches nothing, null is passed to Remove, which returns false and
                    // leads to the error message. For example, selecting Ids 0, 3 and 5 with 5
                    // absent from the file reports 0 and 5 and removes only 3.
                    bool removeStatus = savedSettings.Remove(savedSettings.Find(o => o.Id == deleteId));

                    if(!removeStatus)
                    {
                        CommonFunctions.ShowMessageBox_Error("Error when deleting: " + setting.Name);
                    }
                }

                // Written once after the loop, even when nothing was removed.
                xmlAccess.SaveSettings(savedSettings, GeneralClient.XmlFileType.Image_Intensity);
                LoadFormData();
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

        private void btnExport_Click(object sender, EventArgs e)
        {
            // The same count is checked again after the dialog closes, before any rows are
            // collected.
            if (dgw.SelectedRows.Count > 0)
            {
                saveFileDialog1.InitialDirectory = GeneralClient.GetSaveFileDialogInitialDirectory(GeneralClient.SaveFileDialogInitalDirectories.ExportSettingFilePath);
                saveFileDialog1.Title = GeneralClient.GetLedText(GeneralClient.Application,this.Name, "btnExport_Click_Title", GeneralClient.UserLanguage);
                // With this filter and AddExtension, a file name typed without an extension gets
                // .xml added.
                saveFileDialog1.Filter = "XML|*.xml";
                saveFileDialog1.AddExtension = true;
                saveFileDialog1.CheckFileExists = false;
                saveFileDialog1.CheckPathExists = true;
                saveFileDialog1.OverwritePrompt = true;

                // The dialog is owned by this form's Owner, not by this form.
                if (saveFileDialog1.ShowDialog(this.Owner) == System.Windows.Forms.DialogResult.OK)
                {
                    
                    // The directory is remembered before the export runs, so a failed export still
                    // updates the stored start directory.
                    GeneralClient.SetSaveFileDialogInitialDirectory(GeneralClient.SaveFileDialogInitalDirectories.ExportSettingFilePath, saveFileDialog1.FileName);
                    if (dgw.SelectedRows.Count < 1)
                    {
                        CommonFunctions.ShowMessageBox_Error("No row selected to export");
                        return;
                    }

                    List<IntensityImageSettings> exportThese = new List<IntensityImageSettings>();

                    foreach (DataGridViewRow dgw_row in dgw.SelectedRows)
                    {
                        // The in-memory objects are exported as they are, including Id and
                        // ActiveSetting. Import later overwrites both.
                        IntensityImageSettings setting = (IntensityImageSettings)dgw_row.DataBoundItem;
                        exportThese.Add(setting);
                        
                    }

                    Settings_XmlAccess exportAccess = new Settings_XmlAccess();

                    try
                    {
                        // Exports the selected items by element type, while import reads the file
                        // back as a List<IntensityImageSettings>.
                        exportAccess.ExportSettings<IntensityImageSettings>(exportThese, saveFileDialog1.FileName);
                        string text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "btnExport_Click_Information", GeneralClient.UserLanguage);
                        CommonFunctions.ShowMessageBox_Information(text + " " + saveFileDialog1.FileName,GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
                    }
                    catch (Exception ex)
                    {
                        CommonFunctions.ShowMessageBox_Error("Error when exporting to: " + saveFileDialog1.FileName + " " + ex.ToString());
                        return;
                    }
                }
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            // Clears the designer's default file name so the dialog opens with an empty name
            // field.
            openFileDialog1.FileName = "";
            openFileDialog1.InitialDirectory = GeneralClient.GetSaveFileDialogInitialDirectory(GeneralClient.SaveFileDialogInitalDirectories.ImportSettingFilePath);
            openFileDialog1.Title = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "btnImport_Click_Title", GeneralClient.UserLanguage);
            openFileDialog1.Filter = "XML|*.xml";
            openFileDialog1.CheckFileExists = true;
            openFileDialog1.CheckPathExists = true;

            if (openFileDialog1.ShowDialog(this.Owner) == System.Windows.Forms.DialogResult.OK)
            {
                
                GeneralClient.SetSaveFileDialogInitialDirectory(GeneralClient.SaveFileDialogInitalDirectories.ImportSettingFilePath, openFileDialog1.FileName);
                try
                {

                    Settings_XmlAccess exportAccess = new Settings_XmlAccess();
                    // A null or empty result shows a warning and returns before the stored file is
                    // read or written.
                    List<IntensityImageSettings> importedSettings = exportAccess.ImportSettings<List<IntensityImageSettings>>(openFileDialog1.FileName);
                    // If no settings are found then return
                    if (importedSettings == null || importedSettings.Count <= 0)
                    {
                        CommonFunctions.ShowMessageBox_Warning("Warning, no settings found in the file",GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
                        return;
                    }

                    // Starts as an empty list, so the import can still go on when reading the
                    // stored file fails in the allowed way handled below.
                    List<IntensityImageSettings> xmlSettings = new List<IntensityImageSettings>();
                    try
                    {
                        // When the settings file is missing or empty, the empty list built above is kept.
                        // The import then writes a new file that holds only the imported settings.
                        xmlSettings = exportAccess.GetSettings<List<IntensityImageSettings>>(GeneralClient.XmlFileType.Image_Intensity);
                    }
                    catch
                    {
                        //if the settings-file is not created and empty then continue and create the file with the imported values
                        if (GeneralClient.CheckXmlFile(GeneralClient.XmlFileType.Image_Intensity) && new System.IO.FileInfo(GeneralClient.GetXmlFileNamePath(GeneralClient.XmlFileType.Image_Intensity)).Length != 0)
                            throw;
                    }

                    // Ids and names of the stored settings. Both lists grow as each imported item
                    // is processed, so imported items are also checked against one another.
                    List<Int32> xmlIds = xmlSettings.Select(o => o.Id).ToList();
                    List<String> xmlSettingNames = xmlSettings.Select(o => o.Name).ToList();

                    // Modify the imported settings to unique id
                    // and give settings with an existing name a unique name
                    if (importedSettings != null)
                    {
                        for (int i = 0; i < importedSettings.Count; i++)
                        {

                            IntensityImageSettings intensitySetting = importedSettings[i];

                            // Every imported Id is replaced. Each new Id is appended to xmlIds
                            // before the next item, so GetMaxId sees it when the next Id is
                            // computed. If GetMaxId returns the largest entry, stored Ids 0, 1 and
                            // 4 would give imported Ids 5, 6 and so on.
                            intensitySetting.Id = (CommonFunctions.GetMaxId(xmlIds) + 1);
                            xmlIds.Add(intensitySetting.Id);

                            // Renamed before the uniqueness check, so "Default_Copy" is itself
                            // checked against the existing names.
                            if (intensitySetting.Name == "DEFAULT")
                                intensitySetting.Name = "Default_Copy";

                            // On a name clash a new name is taken from GetUniqueName, and the user
                            // is warned once for each renamed item.
                            if (!CommonFunctions.IsUniqueName(xmlSettingNames, intensitySetting.Name))
                            {
                                string orgName = intensitySetting.Name;
                                intensitySetting.Name = CommonFunctions.GetUniqueName(xmlSettingNames, intensitySetting.Name);
                                CommonFunctions.ShowMessageBox_Warning("O-Laser dedicated a new unique value for the 'name' properties. " + Environment.NewLine +
                                    "Old name: " + orgName + " -> New name: " + intensitySetting.Name, GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
                            }
                            // Added whether or not it was renamed, so later items from the same
                            // file cannot take this name.
                            xmlSettingNames.Add(intensitySetting.Name);

                            // Imported settings are added as not active setting
                            intensitySetting.ActiveSetting = false;


                            // Appended after all stored settings, with ActiveSetting already set
                            // to false, so an import never changes which setting is active.
                            xmlSettings.Add(intensitySetting);

                        }

                        // One write for the whole list. Any exception before this point leaves the
                        // stored file unchanged.
                        exportAccess.SaveSettings<List<IntensityImageSettings>>(xmlSettings, GeneralClient.XmlFileType.Image_Intensity);
                        LoadFormData();
                    }
                }
                catch
                {
                    // Every failure ends here with a generic message, including the rethrow from
                    // reading a non-empty stored file.
                    CommonFunctions.ShowMessageBox_Error("Error when import settings",GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
                }
            }
        }

        private void dgw_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            #region Sort columns
            // RowIndex -1 means a header cell was clicked. ColumnIndex >= 0 leaves out the
            // top-left corner cell.
            if (e.RowIndex == -1 && e.ColumnIndex >= 0)
            {
                // Clears the old column's arrow before the new order is chosen, so at most one
                // header shows an arrow.
                SetSortGlyphDirection(m_colSortIndex, SortOrder.None);
                // Clicking the same header switches the direction, and any other header starts
                // ascending. For example, clicking Name three times gives ascending, descending,
                // ascending, and then clicking PixelSize gives ascending.
                if (e.ColumnIndex == m_colSortIndex)
                {
                    if (m_colSortOrder == SortOrder.Ascending)
                        m_colSortOrder = SortOrder.Descending;
                    else if (m_colSortOrder == SortOrder.Descending)
                        m_colSortOrder = SortOrder.Ascending;
                    else if (m_colSortOrder == SortOrder.None)
                        m_colSortOrder = SortOrder.Ascending;
                }
                else
                {
                    m_colSortOrder = SortOrder.Ascending;
                }

                m_colSortIndex = e.ColumnIndex;
                m_colSortName = dgw.Columns[m_colSortIndex].Name;

                // The sorted list replaces m_settingsList and is rebound, so later reloads and
                // selections use the new order.
                m_settingsList = CommonFunctions.SortList<IntensityImageSettings>(m_settingsList, m_colSortOrder, m_colSortName);
                dgw.DataSource = m_settingsList;


                // The arrow is set after rebinding, on the column just sorted.
                SetSortGlyphDirection(m_colSortIndex, m_colSortOrder);
            }
            #endregion Sort columns
        }

        private void dgw_SelectionChanged(object sender, EventArgs e)
        {

            // All three buttons are disabled first, then enabled again depending on how many rows
            // are selected.
            btnOpen.Enabled = false;
            btnDelete.Enabled = false;
            btnExport.Enabled = false;
            if (dgw.SelectedRows.Count == 1)
            {
                btnOpen.Enabled = true;

                IntensityImageSettings setting = (IntensityImageSettings)dgw.SelectedRows[0].DataBoundItem;

                // A single row with Id 0 enables only Open. Any other single row also enables
                // Delete and Export.
                if (setting.Id == 0)
                    btnDelete.Enabled = false;
                else
                    btnDelete.Enabled = btnExport.Enabled = true;
            }
            // A multi-row selection enables Delete and Export even when it contains Id 0.
            // btnDelete_Click skips that row with a message.
            if (dgw.SelectedRows.Count > 1)
            {
                btnOpen.Enabled = false;
                btnDelete.Enabled = true;
                btnExport.Enabled = true;
            }
        }

        private void dgw_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Works on the current selection, not on the row or column of the cell that was
            // double-clicked.
            OpenSetting();
        }
        #endregion private events
    }
}
