/*
 * Maintains the stored point class image settings in a list form. The grid is bound to the list
 * from PointClassImageSettings.GetPointClassImageSettings, held in m_settingsList. Open, New and
 * double-click show frmRegistreraPointClassImageSettings modally and then reload the list. Delete
 * and Import work on the stored file instead: each reads it through Settings_XmlAccess, changes
 * that list, saves it, and then reloads. Export writes the selected rows to an XML file that the
 * user chooses. Clicking a column header sorts m_settingsList in memory by the column's Name and
 * rebinds the grid.
 */
using System;
using System.Windows.Forms;
using System.Linq;

namespace LaserScanning.Maintenance
{
    public partial class frmRegistreraPointClassImageSettingsLista : System.Windows.Forms.Form
    {
        #region Private variables

        /// <summary>
        /// The list the grid is bound to. LoadFormData replaces it on every reload, and the header
        /// sort replaces it with a sorted copy, so grid rows are always these objects.
        /// </summary>
        private System.Collections.Generic.List<PointClassImageSettings> m_settingsList = new System.Collections.Generic.List<PointClassImageSettings>();
        private PointClassImageSettings m_defaultSettings;
        private bool m_isNotSaved = false;

        private System.Collections.Generic.Dictionary<DataGridViewColumn, bool> m_dictColsSort = new System.Collections.Generic.Dictionary<DataGridViewColumn, bool>();
        private string m_colSortName;
        /// <summary>
        /// -1 means no column has been sorted yet; SetSortGlyphDirection returns early for -1, so
        /// the first header click has no previous glyph to clear.
        /// </summary>
        private int m_colSortIndex = -1;
        private SortOrder m_colSortOrder = SortOrder.None;

        #endregion

        #region Public functions - Constructor

        /// <summary>
        /// The order matters: columns must be created by LoadValueData before LoadFormData binds
        /// the data source. With AutoGenerateColumns off, binding fills only the columns that
        /// already exist.
        /// </summary>
        public frmRegistreraPointClassImageSettingsLista(
            int width,
            int height)
        {
            InitializeComponent();
            // Set after InitializeComponent, so the caller's size replaces the size from the
            // designer.
            this.Width = width;
            this.Height = height;

            InitializeLanguage();
            LoadValueData();
            LoadFormData();
        }

        #endregion


        #region Initialize

        private void InitializeLanguage()
        {
            // Each text is looked up by application, form or "Common" section, key and the user's
            // language; the buttons share the "Common" keys.
            this.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "frmRegistreraPointClassImageSettingsLista", GeneralClient.UserLanguage);

            btnNew.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnNew", GeneralClient.UserLanguage);
            btnOpen.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnOpen", GeneralClient.UserLanguage);
            btnDelete.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnDelete", GeneralClient.UserLanguage);
            btnExport.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnExport", GeneralClient.UserLanguage);
            btnImport.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnImport", GeneralClient.UserLanguage);
            btnClose.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnClose", GeneralClient.UserLanguage);
        }

        /// <summary>
        /// Builds the grid columns by hand. Each column's Name and DataPropertyName are the same
        /// property name of PointClassImageSettings. The header text, width and sort code find
        /// columns by that Name, and the sort uses it as the property to sort on.
        /// </summary>
        private void LoadValueData()
        {
            // Set the datagridview settings
            dgw.AutoGenerateColumns = false;

            DataGridViewCheckBoxColumn checkboxCol = new DataGridViewCheckBoxColumn() { Name = "ActiveSetting", DataPropertyName = "ActiveSetting" };
            DataGridViewTextBoxColumn nameCol = new DataGridViewTextBoxColumn() { Name = "Name", DataPropertyName = "Name" };

            DataGridViewTextBoxColumn createdByCol = new DataGridViewTextBoxColumn() { Name = "CreatedBy", DataPropertyName = "CreatedBy" };
            DataGridViewTextBoxColumn createdWhenCol = new DataGridViewTextBoxColumn() { Name = "CreatedWhen", DataPropertyName = "CreatedWhen" };
            DataGridViewTextBoxColumn updatedByCol = new DataGridViewTextBoxColumn() { Name = "UpdatedBy", DataPropertyName = "UpdatedBy" };
            DataGridViewTextBoxColumn updatedWhenCol = new DataGridViewTextBoxColumn() { Name = "UpdatedWhen", DataPropertyName = "UpdatedWhen" };
            DataGridViewTextBoxColumn pixelSizeCol = new DataGridViewTextBoxColumn() { Name = "PixelSize", DataPropertyName = "PixelSize" };

            // Display order is the order of adding, so PixelSize appears third even though it was
            // created last.
            dgw.Columns.Add(checkboxCol);
            dgw.Columns.Add(nameCol);
            dgw.Columns.Add(pixelSizeCol);
            dgw.Columns.Add(createdByCol);
            dgw.Columns.Add(createdWhenCol);
            dgw.Columns.Add(updatedByCol);
            dgw.Columns.Add(updatedWhenCol);

            // set datagridview headers
            SetDefaultHeaderText();
        }

        #endregion

        #region - LoadForm FormData

        private void LoadFormData()
        {
            Settings_XmlAccess xmlAccess = new Settings_XmlAccess();

            try
            {
                // Reloads from storage and rebinds. If loading throws, the error text is shown and
                // the grid keeps its previous data source.
                m_settingsList = PointClassImageSettings.GetPointClassImageSettings();

                // set datagridview datasource
                dgw.DataSource = m_settingsList;
            }
            catch (Exception ex)
            {
                CommonFunctions.ShowMessageBox_Error(ex.ToString(), GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Looks columns up by Name, so it needs the columns added in LoadValueData; the dgw null
        /// check does not guard against a missing column.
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
        }

        /// <summary>
        /// Fixed column widths in pixels, looked up by the same column Names.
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
        }

        /// <summary>
        /// Clears or sets the header arrow of one column. An index of -1 (nothing sorted yet) and
        /// columns with SortMode NotSortable are skipped.
        /// </summary>
        private void SetSortGlyphDirection(int columnIndex, SortOrder sortOrder)
        {
            if (columnIndex == -1)
                return;
            if (dgw.Columns[columnIndex].SortMode == DataGridViewColumnSortMode.NotSortable)
                return;
            dgw.Columns[columnIndex].HeaderCell.SortGlyphDirection = sortOrder;
        }

        private void OpenSetting()
        {
            // Opens only when exactly one row is selected; with several rows nothing happens.
            if (dgw.SelectedRows.Count == 1)
            {
                if (dgw.SelectedRows[0].Index >= 0)
                {
                    // Get the selected row
                    PointClassImageSettings settings = (PointClassImageSettings)dgw.SelectedRows[0].DataBoundItem;
                    // Only the Id is passed, so the dialog works from the stored setting with that
                    // Id rather than from this grid's object.
                    frmRegistreraPointClassImageSettings frmReg = new frmRegistreraPointClassImageSettings(settings.Id);
                    frmReg.ShowDialog(this);
                    // The dialog is modal, so the reload runs after it closes and shows whatever
                    // it saved. Because the list is replaced, any header sort order is lost.
                    LoadFormData();
                }
            }
        }
        #endregion

        #region <------------- Events ------------->

        /// <summary>
        /// 
        /// Create a new setting
        /// 
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">Standard arguments for a event</param>
        private void btnNew_Click(object sender, EventArgs e)
        {
            // -1 is passed instead of an existing Id; the dialog receives it when the user asks
            // for a new setting.
            frmRegistreraPointClassImageSettings frmReg = new frmRegistreraPointClassImageSettings(-1);
            frmReg.ShowDialog(this);
            LoadFormData();
        }

        /// <summary>
        /// 
        /// Open the selected setting
        /// 
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">Standard arguments for a event</param>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            OpenSetting();
        }

        /// <summary>
        /// 
        /// Delete the selected settings
        /// 
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">Standard arguments for a event</param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgw.SelectedRows.Count < 1)
                    return;

                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                Settings_XmlAccess xmlAccess = new Settings_XmlAccess();
                // The list to delete from is read fresh from the point class settings file, not
                // taken from m_settingsList. Only settings that are actually stored can be
                // removed.
                System.Collections.Generic.List<PointClassImageSettings> settingsList = xmlAccess.GetSettings<System.Collections.Generic.List<PointClassImageSettings>>(GeneralClient.XmlFileType.Image_PointClass);

                foreach (DataGridViewRow Row in dgw.SelectedRows)
                {
                    PointClassImageSettings settings = (PointClassImageSettings)Row.DataBoundItem;
                    var deleteId = settings.Id;
                    // Rows with Id 0 are refused with a message, but the loop goes on, so the
                    // other selected rows are still deleted.
                    if (settings.Id == 0)
                    {
                        CommonFunctions.ShowMessageBox_Error("Delete default settings is not allowed");
                        continue;
                    }
                    // Find returns null when no stored setting has this Id. Remove(null) then
                    // returns false, and the error message names the setting.
                    bool success = settingsList.Remove(settingsList.Find(o => o.Id == deleteId));

                    if (!success)
                    {
                        CommonFunctions.ShowMessageBox_Error("Error when deleting: " + settings.Name);
                    }
                }
                // The file is saved once after the loop, including when some rows failed, and the
                // grid is then reloaded from it.
                xmlAccess.SaveSettings<System.Collections.Generic.List<PointClassImageSettings>>(settingsList, GeneralClient.XmlFileType.Image_PointClass);
                LoadFormData();
            }
            catch (Exception ex)
            {
                CommonFunctions.ShowMessageBox_Error(ex.ToString());
            }
            finally
            {
                // Runs on every exit, including an exception; the early return for no selection
                // happens before the cursor was changed.
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Writes the selected settings, unchanged and with their Ids, to one XML file chosen by
        /// the user; OverwritePrompt lets the dialog ask before replacing a file.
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
                if (saveFileDialog1.ShowDialog(this.Owner) == DialogResult.OK)
                {
                    // Remembers the chosen folder as the starting folder for the next export.
                    GeneralClient.SetSaveFileDialogInitialDirectory(GeneralClient.SaveFileDialogInitalDirectories.ExportSettingFilePath, saveFileDialog1.FileName);

                    if (dgw.SelectedRows.Count < 1)
                    {
                        CommonFunctions.ShowMessageBox_Error("No row selected to export");
                        return;
                    }

                    System.Collections.Generic.List<PointClassImageSettings> exportSettingsList = new System.Collections.Generic.List<PointClassImageSettings>();
                    foreach (DataGridViewRow Row in dgw.SelectedRows)
                    {
                        PointClassImageSettings settings = (PointClassImageSettings)Row.DataBoundItem;
                        exportSettingsList.Add(settings);
                    }

                    Settings_XmlAccess xmlAccess = new Settings_XmlAccess();
                    try
                    {
                        // ExportSettings is typed by the element type, while ImportSettings below
                        // is typed by the list type.
                        xmlAccess.ExportSettings<PointClassImageSettings>(exportSettingsList, saveFileDialog1.FileName);
                        String caption = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "btnExport_Click_Information", GeneralClient.UserLanguage);
                        CommonFunctions.ShowMessageBox_Information(caption + " " + saveFileDialog1.FileName, GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
                    }
                    catch (Exception ex)
                    {
                        // Export errors are only reported; nothing in the stored settings has
                        // changed at this point.
                        CommonFunctions.ShowMessageBox_Error("Error when exporting to: " + saveFileDialog1.FileName + " " + ex.ToString());
                        return;
                    }
                }
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            // Cleared so the previous file name is not offered again.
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
                    Settings_XmlAccess xmlAccess = new Settings_XmlAccess();
                    System.Collections.Generic.List<PointClassImageSettings> importSettingsList = xmlAccess.ImportSettings<System.Collections.Generic.List<PointClassImageSettings>>(openFileDialog1.FileName);

                    // A file without settings stops the import before the stored file is touched.
                    if (importSettingsList == null || importSettingsList.Count <= 0)
                    {
                        CommonFunctions.ShowMessageBox_Warning("Warning, no settings found in the file", GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
                        return;
                    }

                    System.Collections.Generic.List<PointClassImageSettings> settingsList = new System.Collections.Generic.List<PointClassImageSettings>();
                    try
                    {
                        // A failed read is tolerated only when CheckXmlFile does not confirm the
                        // file or the file is empty. Importing then starts from an empty list; any
                        // other read error is rethrown to the outer catch.
                        settingsList = xmlAccess.GetSettings<System.Collections.Generic.List<PointClassImageSettings>>(GeneralClient.XmlFileType.Image_PointClass);
                    }
                    catch
                    {
                        if (GeneralClient.CheckXmlFile(GeneralClient.XmlFileType.Image_PointClass) && new System.IO.FileInfo(GeneralClient.GetXmlFileNamePath(GeneralClient.XmlFileType.Image_PointClass)).Length != 0)
                            throw;
                    }

                    System.Collections.Generic.List<int> settingsId = (from o in settingsList select o.Id).ToList();
                    System.Collections.Generic.List<string> settingsName = (from o in settingsList select o.Name).ToList();

                    if (importSettingsList != null)
                        for (int i = 0; i < importSettingsList.Count; i++)
                        {
                            PointClassImageSettings importSettings = importSettingsList[i];
                            // Imported Ids are always replaced, so they cannot clash with stored
                            // ones. Adding each new Id to settingsId numbers the next import above
                            // it: if GetMaxId gives 4, the imports become 5, 6 and so on.
                            importSettings.Id = CommonFunctions.GetMaxId(settingsId) + 1;
                            settingsId.Add(importSettings.Id);

                            // "DEFAULT" is renamed before the uniqueness check, so "Default_Copy"
                            // itself can still be made unique below if that name is taken.
                            if (importSettings.Name == "DEFAULT")
                                importSettings.Name = "Default_Copy";
                            if (!CommonFunctions.IsUniqueName(settingsName, importSettings.Name))
                            {
                                String oldName = importSettings.Name;
                                importSettings.Name = CommonFunctions.GetUniqueName(settingsName, importSettings.Name);
                                CommonFunctions.ShowMessageBox_Warning("O-Laser dedicated a new unique value for the 'name' properties. " + System.Environment.NewLine + "Old name: " + oldName + " -> New name: " + importSettings.Name, GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
                            }
                            // Adding the final name means two imported settings with the same name
                            // also end up with different names.
                            settingsName.Add(importSettings.Name);
                            // Imports are never active, so whichever stored setting was active
                            // stays active.
                            importSettings.ActiveSetting = false;

                            settingsList.Add(importSettings);
                        }
                    // The stored settings and all imports are saved together; any failure from
                    // reading, saving or reloading ends in the single error message below.
                    xmlAccess.SaveSettings<System.Collections.Generic.List<PointClassImageSettings>>(settingsList, GeneralClient.XmlFileType.Image_PointClass);
                    LoadFormData();
                }
                catch
                {
                    CommonFunctions.ShowMessageBox_Error("Error when import settings", GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
                }
            }
        }

        /// <summary>
        /// 
        /// Event for headerclick - to sort the datasource
        /// 
        /// </summary>
        private void dgw_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Check if header row is clicked 
            if (e.RowIndex == -1 && e.ColumnIndex >= 0)
            {
                // remove sort glyp on previous sorted column
                SetSortGlyphDirection(m_colSortIndex, SortOrder.None);

                // Check which sortorder to use
                if (e.ColumnIndex == m_colSortIndex)
                {
                    // A repeated click on the same header flips between Ascending and Descending;
                    // None (never sorted) becomes Ascending.
                    if (m_colSortOrder == SortOrder.Ascending)
                        m_colSortOrder = SortOrder.Descending;
                    else if (m_colSortOrder == SortOrder.Descending)
                        m_colSortOrder = SortOrder.Ascending;
                    else if (m_colSortOrder == SortOrder.None)
                        m_colSortOrder = SortOrder.Ascending;
                }
                else
                {
                    // A click on a different column always starts ascending.
                    m_colSortOrder = SortOrder.Ascending;
                }

                // save sorted column index
                m_colSortIndex = e.ColumnIndex;

                // gat sort property name
                m_colSortName = dgw.Columns[m_colSortIndex].Name;

                // sort list
                m_settingsList = CommonFunctions.SortList<PointClassImageSettings>(m_settingsList, m_colSortOrder, m_colSortName);

                // update datasource in dgw
                dgw.DataSource = m_settingsList;

                // set sortglyph to new sorted column
                SetSortGlyphDirection(m_colSortIndex, m_colSortOrder);
            }
        }

        /// <summary>
        /// Every button is disabled first and then enabled by selection count, so no state is left
        /// over from the previous selection.
        /// </summary>
        private void dgw_SelectionChanged(object sender, EventArgs e)
        {
            btnOpen.Enabled = false;
            btnDelete.Enabled = false;
            btnExport.Enabled = false;
            if (dgw.SelectedRows.Count == 1)
            {
                btnOpen.Enabled = true;
                PointClassImageSettings settings = (PointClassImageSettings)dgw.SelectedRows[0].DataBoundItem;
                // A single row with Id 0 can only be opened: Delete and Export stay disabled.
                if (settings.Id == 0)
                    btnDelete.Enabled = false;
                else
                    btnDelete.Enabled = btnExport.Enabled = true;
            }
            // With several rows, Delete and Export are enabled even if a row with Id 0 is among
            // them; the delete loop skips such a row with a message.
            if (dgw.SelectedRows.Count > 1)
            {
                btnOpen.Enabled = false;
                btnDelete.Enabled = true;
                btnExport.Enabled = true;
            }
        }

        private void dgw_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Opens the selected row, not the clicked cell, since the event arguments are not
            // used.
            OpenSetting();
        }

        #endregion <------------- Events ------------->

    }
}
