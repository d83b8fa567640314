/*
 * Lists the stored object-height image settings in a grid and lets the user create, open, delete,
 * export and import them. The constructor builds the grid columns before binding the list loaded
 * by ObjectHeightImageSettings.GetObjectHeightImageSettings, and every action that changes the
 * stored settings calls LoadFormData afterwards to rebind fresh data. Delete and import read the
 * full list through Settings_XmlAccess, change it in memory and write the whole list back. Header
 * clicks sort the bound list in place and track the current column and order in the form's sort
 * fields. The setting with Id 0 can't be deleted, and the buttons are enabled according to the
 * current row selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.Xml.Serialization;
using System.Drawing.Printing;
using System.Data;
using System.Xml.Linq;

namespace LaserScanning.Maintenance
{
	/// <summary>
	/// Modal-capable list form; opening and creating settings goes through
	/// frmRegistreraObjectHeightImageSettings, and the grid is refreshed from storage after that
	/// dialog closes.
	/// </summary>
	public class frmRegistreraObjectHeightImageSettingsLista : Form
    {

        #region Private variables

        /// <summary>
        /// The list currently bound to the grid; replaced, not edited, by LoadFormData and by
        /// header sorting, so the grid's DataSource is reassigned each time.
        /// </summary>
        private List<ObjectHeightImageSettings> m_settingsList = new List<ObjectHeightImageSettings>();
        private ObjectHeightImageSettings m_defaultSettings;

        private bool m_isNotSaved = false;

        private Dictionary<DataGridViewColumn, bool> m_dictColsSort = new Dictionary<DataGridViewColumn, bool>();

        /// <summary>
        /// Index of the column the list is sorted on; -1 means no column yet, which
        /// SetSortGlyphDirection treats as nothing to clear.
        /// </summary>
        private int m_colSortIndex = -1;
        /// <summary>
        /// Column name passed to CommonFunctions.SortList as the property to sort by; it matches
        /// the DataPropertyName because both are set to the same string when the columns are built.
        /// </summary>
        private string m_colSortName = null;
        /// <summary>
        /// Current direction for m_colSortIndex; None only before the first header click.
        /// </summary>
        private SortOrder m_colSortOrder = SortOrder.None;
        #endregion
        #region Constructor

        /// <summary>
        /// The width and height given by the caller override the designer size of 863 by 362.
        /// </summary>
        public frmRegistreraObjectHeightImageSettingsLista(int width, int height)
        {
            // Must come first: it creates dgw and the buttons that the following calls use.
            InitializeComponent();

            this.Width = width;
            this.Height = height;

            // Replaces the designer's fixed captions with texts looked up for the user's language.
            InitializeLanguage();

            // Columns must exist before LoadFormData binds the list, because AutoGenerateColumns
            // is turned off and only columns with a matching DataPropertyName show data.
            LoadValueData(); // Typically done once

            LoadFormData();

		}

        #endregion

        #region Language

        private void InitializeLanguage()
        {
            // The form caption is looked up under this form's name, while the button texts below
            // share the "Common" group.
            this.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "frmRegistreraObjectHeightImageSettingsLista", GeneralClient.UserLanguage);

            btnNew.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnNew", GeneralClient.UserLanguage);
            btnOpen.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnOpen", GeneralClient.UserLanguage);
            btnDelete.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnDelete", GeneralClient.UserLanguage);
            btnExport.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnExport", GeneralClient.UserLanguage);
            btnImport.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnImport", GeneralClient.UserLanguage);
            btnClose.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnClose", GeneralClient.UserLanguage);
        }

        #endregion

        #region Load data

        /// <summary>
        /// Gets called once when the frmsettings is loaded
        /// Basic grid data are solved here
        /// </summary>
        private void LoadValueData()
        {
            // Datasource 
            dgw.AutoGenerateColumns = false;

            // Each column's Name equals its DataPropertyName, so the same string finds the column
            // by name and binds it to the property of the same name.
            DataGridViewCheckBoxColumn colActiveSetting = new DataGridViewCheckBoxColumn();
            colActiveSetting.Name = colActiveSetting.DataPropertyName = "ActiveSetting";

            DataGridViewTextBoxColumn colName = new DataGridViewTextBoxColumn();
            colName.Name = colName.DataPropertyName = "Name";

            DataGridViewTextBoxColumn colCreatedBy = new DataGridViewTextBoxColumn();
            colCreatedBy.Name = colCreatedBy.DataPropertyName = "CreatedBy";

            DataGridViewTextBoxColumn colCreatedWhen = new DataGridViewTextBoxColumn();
            colCreatedWhen.Name = colCreatedWhen.DataPropertyName = "CreatedWhen";

            DataGridViewTextBoxColumn colUpdatedBy = new DataGridViewTextBoxColumn();
            colUpdatedBy.Name = colUpdatedBy.DataPropertyName = "UpdatedBy";

            DataGridViewTextBoxColumn colUpdatedWhen = new DataGridViewTextBoxColumn();
            colUpdatedWhen.Name = colUpdatedWhen.DataPropertyName = "UpdatedWhen";

            DataGridViewTextBoxColumn colPixelSize = new DataGridViewTextBoxColumn();
            colPixelSize.Name = colPixelSize.DataPropertyName = "PixelSize";

            DataGridViewTextBoxColumn colLinearSteppType = new DataGridViewTextBoxColumn();
            colLinearSteppType.Name = colLinearSteppType.DataPropertyName = "LinearSteppType";

            DataGridViewTextBoxColumn colAbsolutRelativType = new DataGridViewTextBoxColumn();
            colAbsolutRelativType.Name = colAbsolutRelativType.DataPropertyName = "AbsolutRelativType";

            DataGridViewTextBoxColumn colLinearEquationType = new DataGridViewTextBoxColumn(); 
            colLinearEquationType.Name = colLinearEquationType.DataPropertyName = "LinearEquationType";

            // The order of these Add calls sets the on-screen column order, which differs from the
            // order the columns are created above.
            dgw.Columns.Add(colActiveSetting);
            dgw.Columns.Add(colName);
            dgw.Columns.Add(colPixelSize);
            dgw.Columns.Add(colLinearSteppType);
            dgw.Columns.Add(colAbsolutRelativType);
            dgw.Columns.Add(colLinearEquationType);
            dgw.Columns.Add(colCreatedBy);
            dgw.Columns.Add(colCreatedWhen);
            dgw.Columns.Add(colUpdatedBy);
            dgw.Columns.Add(colUpdatedWhen);


            // Runs after all columns are added, since it finds them by name; the string indexer
            // returns null for an unknown name, so a missing column would throw there.
            SetDefaultHeaderText();

        }

        /// <summary>
        /// Load all data to form controls
        /// </summary>
        private void LoadFormData()
        {
            try
            {
                // Rereads all settings from storage each time, so changes made by the edit dialog,
                // delete or import are shown.
                m_settingsList = ObjectHeightImageSettings.GetObjectHeightImageSettings();

                // Setting a new list as DataSource rebuilds the rows; because the grid is
                // read-only and disallows added rows, every row has an ObjectHeightImageSettings
                // as its DataBoundItem.
                dgw.DataSource = m_settingsList;

            }
            catch (Exception ex)
            {
                // On failure the message shows the full exception text, and the grid keeps
                // whatever list it was bound to before.
                CommonFunctions.ShowMessageBox_Error(ex.ToString(), GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
                
            }
        }

        #endregion

        #region Common for grid handling

        /// <summary>
        /// Header texts come from the language lookup using this form's name and one key per
        /// column.
        /// </summary>
        private void SetDefaultHeaderText()
        {
            // Make sure that the Grid is not null
            if (dgw == null) return;
            // Stanard grid header names
            dgw.Columns["ActiveSetting"].HeaderText
                = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_Active", GeneralClient.UserLanguage);

            dgw.Columns["Name"].HeaderText
                = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_Name", GeneralClient.UserLanguage);

            dgw.Columns["CreatedBy"].HeaderText
                = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_Created_By", GeneralClient.UserLanguage);

            dgw.Columns["CreatedWhen"].HeaderText
                = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_Created", GeneralClient.UserLanguage);

            dgw.Columns["UpdatedBy"].HeaderText
                = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_Updated_By", GeneralClient.UserLanguage);

            dgw.Columns["UpdatedWhen"].HeaderText
                = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_Updated", GeneralClient.UserLanguage);

            // Special columns used in this class
            dgw.Columns["PixelSize"].HeaderText
                = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_PixelSize", GeneralClient.UserLanguage);
            
            dgw.Columns["LinearSteppType"].HeaderText
                = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_LinearSteppType", GeneralClient.UserLanguage);

            dgw.Columns["AbsolutRelativType"].HeaderText
                = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_AbsolutRelativType", GeneralClient.UserLanguage);

            dgw.Columns["LinearEquationType"].HeaderText
                = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_LinearEquationType", GeneralClient.UserLanguage);
        }

        private void SetDefaultHeaderWidth()
        {
            // Make sure that the Grid is not null
            if (dgw == null) return;

            // Stanard grid header names
            dgw.Columns["ActiveSetting"].Width = 40;
            dgw.Columns["Name"].Width = 120;
            dgw.Columns["CreatedBy"].Width = 140;
            dgw.Columns["CreatedWhen"].Width = 140;
            dgw.Columns["UpdatedBy"].Width = 140;
            dgw.Columns["UpdatedWhen"].Width = 140;

            // Special columns used in this class
            dgw.Columns["PixelSize"].Width = 40;
            dgw.Columns["LinearSteppType"].Width = 140;
            dgw.Columns["AbsolutRelativType"].Width = 140;
            dgw.Columns["LinearEquationType"].Width = 80;
        }

        /// <summary>
        /// Clears or sets the sort arrow on one header; called with the old index before the sort
        /// state changes and with the new index after.
        /// </summary>
        private void SetSortGlyphDirection(int columnIndex, SortOrder sortOrder)
        {
            // -1 is the starting value of m_colSortIndex, meaning no column has been sorted yet.
            if (columnIndex == -1) return;

            // Non-sortable columns are left without a glyph.
            if (dgw.Columns[columnIndex].SortMode == DataGridViewColumnSortMode.NotSortable) return;

            dgw.Columns[columnIndex].HeaderCell.SortGlyphDirection = sortOrder;
        }

        #endregion      

        #region UserFunctions

        /// <summary>
        /// Opens the editor only when exactly one row is selected; with several or no rows nothing
        /// happens.
        /// </summary>
        private void OpenSetting()
        {
            if(dgw.SelectedRows.Count == 1)
            {
                // A row index below zero has no bound item, so there is nothing to open.
                if (dgw.SelectedRows[0].Index < 0) return;

                ObjectHeightImageSettings selectItem = (ObjectHeightImageSettings)dgw.SelectedRows[0].DataBoundItem;

                // The selected setting's Id is passed to the editor, which then works on that
                // stored setting.
                frmRegistreraObjectHeightImageSettings frm = new frmRegistreraObjectHeightImageSettings(selectItem.Id);
                // ShowDialog blocks until the editor closes, so the reload below sees what the
                // editor saved.
                frm.ShowDialog(this);
                LoadFormData();
                

            }
        }
        #endregion
        #region User actions

        private void btnNew_Click(object sender, EventArgs e)
        {
            // -1 is passed in place of an existing Id; this is how the list form asks the editor
            // for a new setting.
            frmRegistreraObjectHeightImageSettings frm = new frmRegistreraObjectHeightImageSettings(-1);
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
                // Returns before the wait cursor is set, so the finally block only has to restore
                // it after real work.
                if (dgw.SelectedRows.Count < 1) return; // No row selected => return;
                this.Cursor = Cursors.WaitCursor;

                Settings_XmlAccess setting_Xml = new Settings_XmlAccess();

                // Deletion works on a fresh copy of the stored list rather than on the bound grid
                // list, and the whole list is saved back once after the loop.
                List<ObjectHeightImageSettings> allSettings = setting_Xml.GetSettings<List<ObjectHeightImageSettings>>(GeneralClient.XmlFileType.Image_ObjectHeight);

                ObjectHeightImageSettings deleteItem;
                foreach (DataGridViewRow r in dgw.SelectedRows)
                {
                    // With several rows selected the Delete button is enabled even if the setting
                    // with Id 0 is among them, so that row is skipped here with a message while
                    // the others are still deleted.
                    deleteItem = (ObjectHeightImageSettings)r.DataBoundItem;

                    // Copied into a local so the anonymous predicate below compares against this
                    // row's Id.
                    int deleteId = deleteItem.Id;

                    if (deleteItem.Id == 0)
                    {
                        CommonFunctions.ShowMessageBox_Error("Delete default settings is not allowed");
                        continue;
                        
                    }

                    // Find returns null when no stored setting has this Id, and Remove(null) then
                    // returns false, which leads to the error message below.
                    bool isRemoved = allSettings.Remove(allSettings.Find(delegate(ObjectHeightImageSettings o){ return o.Id == deleteId; }));

                    if (!isRemoved)
                    {
                        CommonFunctions.ShowMessageBox_Error("Error when deleting: " + deleteItem.Name);                        
                    }

                }

                // Saved even if some rows were skipped or failed, so the removals that did succeed
                // are kept.
                setting_Xml.SaveSettings<List<ObjectHeightImageSettings>>(allSettings, GeneralClient.XmlFileType.Image_ObjectHeight);

                // Rebinding after saving drops the deleted rows from the grid.
                LoadFormData();


            }
            catch (Exception ex)
            {
                CommonFunctions.ShowMessageBox_Error(ex.ToString());

            }
            finally { this.Cursor = Cursors.Default; }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            if (dgw.SelectedRows.Count > 0)
            {
                // The start folder is the last one used for exports, and it is updated below after
                // the user picks a file.
                saveFileDialog1.InitialDirectory = GeneralClient.GetSaveFileDialogInitialDirectory(GeneralClient.SaveFileDialogInitalDirectories.ExportSettingFilePath);
                saveFileDialog1.Title = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "btnExport_Click_Title", GeneralClient.UserLanguage);
                // The filter offers only .xml files, and AddExtension adds .xml when the typed
                // name lacks it.
                saveFileDialog1.Filter = "XML|*.xml";
                saveFileDialog1.AddExtension = true;
                saveFileDialog1.CheckFileExists = false;
                saveFileDialog1.CheckPathExists = true;
                saveFileDialog1.OverwritePrompt = true;

                // The dialog is parented to this form's Owner rather than to this form.
                if (saveFileDialog1.ShowDialog((IWin32Window)this.Owner) == DialogResult.OK)
                {
                    GeneralClient.SetSaveFileDialogInitialDirectory(GeneralClient.SaveFileDialogInitalDirectories.ExportSettingFilePath, saveFileDialog1.FileName);
                    if (dgw.SelectedRows.Count < 1)
                    {
                        CommonFunctions.ShowMessageBox_Error("No row selected to export");
                                                 
                        return;
                    }

                    // Exports the selected settings exactly as bound in the grid, keeping their
                    // Ids and names; import later renumbers them.
                    List<ObjectHeightImageSettings> exportList = new List<ObjectHeightImageSettings>();

                    foreach (DataGridViewRow r in dgw.SelectedRows)
                    {
                        ObjectHeightImageSettings exportItem = (ObjectHeightImageSettings)r.DataBoundItem;
                        exportList.Add(exportItem);
                    }


                    Settings_XmlAccess setting_Xml = new Settings_XmlAccess();
                    try
                    {
                        // Any error while writing is reported with the file name and full
                        // exception, and no success message is shown.
                        setting_Xml.ExportSettings<ObjectHeightImageSettings>(exportList, saveFileDialog1.FileName);
                        string mess = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "btnExport_Click_Information", GeneralClient.UserLanguage);

                        CommonFunctions.ShowMessageBox_Information(mess + " " + saveFileDialog1.FileName, GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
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
        /// Reads settings from a chosen XML file and appends them to the stored list with new Ids,
        /// renamed where needed, and all inactive.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            // Cleared so the dialog doesn't start with the placeholder name set in
            // InitializeComponent.
            openFileDialog1.FileName = "";
            openFileDialog1.InitialDirectory = GeneralClient.GetSaveFileDialogInitialDirectory(GeneralClient.SaveFileDialogInitalDirectories.ImportSettingFilePath);
            openFileDialog1.Title = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "btnImport_Click_Title", GeneralClient.UserLanguage);
            openFileDialog1.Filter = "XML|*.xml";
            openFileDialog1.CheckFileExists = true;
            openFileDialog1.CheckPathExists = true;

            if (openFileDialog1.ShowDialog((IWin32Window)this.Owner) == DialogResult.OK)
            {
                GeneralClient.SetSaveFileDialogInitialDirectory(GeneralClient.SaveFileDialogInitalDirectories.ImportSettingFilePath, openFileDialog1.FileName);
                // Attempt to load the settings:
                try
                {
                    Settings_XmlAccess setting_Xml = new Settings_XmlAccess();
                    // An empty or unreadable import file returns here before anything stored is
                    // touched.
                    List<ObjectHeightImageSettings> importList = setting_Xml.ImportSettings<List<ObjectHeightImageSettings>>(openFileDialog1.FileName);

                    // Check that we imported anything
                    if (importList == null || importList.Count <= 0)
                    {
						CommonFunctions.ShowMessageBox_Warning("Warning, no settings found in the file", GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
						return;
                    }

                    // Ok we imported new saved settings, so save the settings here
                    List<ObjectHeightImageSettings> allSettings = new List<ObjectHeightImageSettings>();
                    // If the stored settings cannot be read, the error is passed on and nothing
                    // is saved, so the stored file is left as it is. A missing or empty file holds none.
                    try
                    {
                        allSettings = setting_Xml.GetSettings<List<ObjectHeightImageSettings>>(GeneralClient.XmlFileType.Image_ObjectHeight);
                    }
                    catch
                    {
                        if (GeneralClient.CheckXmlFile(GeneralClient.XmlFileType.Image_ObjectHeight) && new System.IO.FileInfo(GeneralClient.GetXmlFileNamePath(GeneralClient.XmlFileType.Image_ObjectHeight)).Length != 0)
                            throw;
                    }

                    // Ids and names already stored, growing as each imported item is added, so
                    // later items in the same file are also checked against earlier ones.
                    List<int> allIds = allSettings.Select(o => o.Id).ToList();
                    List<string> allNames = allSettings.Select(o => o.Name).ToList();

                    if (importList != null)
                    {

                        for (int i = 0; i < importList.Count; i++)
                        {
                            ObjectHeightImageSettings importItem = importList[i];
                            // Get a new id;
                            
                            importItem.Id = CommonFunctions.GetMaxId(allIds) + 1;
                            // Adding the new Id at once means the next item gets a different Id,
                            // so the items of one file never share an Id.
                            allIds.Add(importItem.Id);

                            // Check name
                            if (importItem.Name == "DEFAULT")
                                importItem.Name = "Default_Copy";
                            
                            // Check if name is unique
                            if (!CommonFunctions.IsUniqueName(allNames, importItem.Name))
                            {
                                string mess = importItem.Name;
                                // The user is told the old and new name whenever GetUniqueName
                                // changes it.
                                importItem.Name = CommonFunctions.GetUniqueName(allNames, importItem.Name);
                                CommonFunctions.ShowMessageBox_Warning("O-Laser dedicated a new unique value for the 'name' properties. " + Environment.NewLine + "Old name: " + mess + " -> New name: " + importItem.Name,
                                    GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);                                
                            }

                            // Recording the final name stops two items from the same file ending
                            // up with the same name.
                            allNames.Add(importItem.Name);

                            // Make sure that it is not set active
                            importItem.ActiveSetting = false;

                            // Imported items are appended only; existing stored settings keep
                            // their Ids and names.
                            allSettings.Add(importItem);

                        }
                        
                        // Everything is saved in one write after all items are renumbered and
                        // renamed.
                        setting_Xml.SaveSettings<List<ObjectHeightImageSettings>>(allSettings, GeneralClient.XmlFileType.Image_ObjectHeight);

                        LoadFormData();
                    }
                }
                catch 
                {
                    // Any failure in reading, checking or saving ends here with one general
                    // message, and the grid isn't reloaded.
                    CommonFunctions.ShowMessageBox_Error("Error when import settings", GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
                }

            }

        }

        #endregion

        #region Form changes

        /// <summary>
        /// Sorts on a header click. Example: the first click on a column sorts ascending, a second
        /// click on it descending, a third ascending again; clicking another column starts that one
        /// ascending.
        /// </summary>
        private void dgw_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the header row; ColumnIndex -1 would be the top-left corner cell,
            // which is ignored.
            if(e.RowIndex == -1 && e.ColumnIndex >= 0) // Header
            {
                // The arrow is cleared on the previous column before m_colSortIndex moves, or it
                // would stay visible there.
                SetSortGlyphDirection(m_colSortIndex, SortOrder.None);

                if (e.ColumnIndex == m_colSortIndex)
                {
                    // Same column => shift sort order
                    if (m_colSortOrder == SortOrder.Ascending) m_colSortOrder = SortOrder.Descending;
                    else if (m_colSortOrder == SortOrder.Descending) m_colSortOrder = SortOrder.Ascending;
                    else if (m_colSortOrder == SortOrder.None) m_colSortOrder = SortOrder.Ascending;
                }
                else
                {
                    // New column to sort => Starts with SortOrder.Ascending;
                    m_colSortOrder = SortOrder.Ascending;
                }
                // Shift m_colSortOrder
                m_colSortIndex = e.ColumnIndex;
                // The column Name doubles as the property name that SortList sorts by.
                m_colSortName = dgw.Columns[m_colSortIndex].Name;

                // Sort the list based on user selection
                m_settingsList = CommonFunctions.SortList<ObjectHeightImageSettings>(m_settingsList, m_colSortOrder, m_colSortName);


                // Update the Datasource
                dgw.DataSource = m_settingsList;

                // Set the glyph
                SetSortGlyphDirection(m_colSortIndex, m_colSortOrder);
            }
        }

        /// <summary>
        /// Keeps the buttons in step with the selection. Example: no rows gives all three disabled;
        /// only the Id 0 row gives Open alone; one other row gives Open, Delete and Export; two or
        /// more rows give Delete and Export but not Open.
        /// </summary>
        private void dgw_SelectionChanged(object sender, EventArgs e)
        {
            btnOpen.Enabled = false;
            btnDelete.Enabled = false;
            // All three start disabled so that an empty selection leaves them off.
            btnExport.Enabled = false;

            if (dgw.SelectedRows.Count == 1)
            {
                btnOpen.Enabled = true;
                ObjectHeightImageSettings oneSelected = (ObjectHeightImageSettings)dgw.SelectedRows[0].DataBoundItem;

                // With only the Id 0 setting selected, Export stays disabled along with Delete.
                if (oneSelected.Id == 0) btnDelete.Enabled = false;
                else btnDelete.Enabled = btnExport.Enabled = true;
            }
            // Open needs exactly one row, so it is turned off again for a multi-row selection.
            if (dgw.SelectedRows.Count > 1)
            {
                btnOpen.Enabled = false;
                btnDelete.Enabled = true;   
                btnExport.Enabled = true;
            }


        }

        /// <summary>
        /// Double-clicking any cell, including a header, goes through OpenSetting, which acts only
        /// when exactly one row is selected.
        /// </summary>
        private void dgw_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            OpenSetting();
        }
        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        private DataGridView dgw;
        private Panel pnlButtons;
        private Button btnDelete;
        private Button btnImport;
        private Button btnExport;
        private Button btnNew;
        private Button btnClose;
        private Button btnOpen;
        private OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;

        /// <summary>
        /// Disposes the designer's component container when the form is disposed explicitly, then
        /// lets the base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a read-only grid filling the form with a button panel docked at the bottom, and
        /// wires the grid and button events used above.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgw = new System.Windows.Forms.DataGridView();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOpen = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dgw)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgw
            // 
            this.dgw.AllowUserToAddRows = false;
            this.dgw.AllowUserToDeleteRows = false;
            this.dgw.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgw.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgw.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgw.Location = new System.Drawing.Point(0, 0);
            this.dgw.Name = "dgw";
            this.dgw.ReadOnly = true;
            this.dgw.RowHeadersWidth = 30;
            this.dgw.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgw.Size = new System.Drawing.Size(863, 362);
            this.dgw.TabIndex = 1;
            this.dgw.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgw_CellDoubleClick);
            this.dgw.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgw_CellClick);
            this.dgw.SelectionChanged += new System.EventHandler(this.dgw_SelectionChanged);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnDelete);
            this.pnlButtons.Controls.Add(this.btnImport);
            this.pnlButtons.Controls.Add(this.btnExport);
            this.pnlButtons.Controls.Add(this.btnNew);
            this.pnlButtons.Controls.Add(this.btnClose);
            this.pnlButtons.Controls.Add(this.btnOpen);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 327);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(863, 35);
            this.pnlButtons.TabIndex = 3;
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Location = new System.Drawing.Point(533, 6);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 6;
            this.btnDelete.Text = "Ta bort";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnImport
            // 
            this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImport.Location = new System.Drawing.Point(695, 6);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(75, 23);
            this.btnImport.TabIndex = 5;
            this.btnImport.Text = "Importera";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.Location = new System.Drawing.Point(614, 6);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            this.btnExport.TabIndex = 4;
            this.btnExport.Text = "Exportera...";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnNew
            // 
            this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNew.Location = new System.Drawing.Point(371, 6);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(75, 23);
            this.btnNew.TabIndex = 1;
            this.btnNew.Text = "Ny ...";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(776, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Stäng";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // btnOpen
            // 
            this.btnOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpen.Location = new System.Drawing.Point(452, 6);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(75, 23);
            this.btnOpen.TabIndex = 2;
            this.btnOpen.Text = "Öppna...";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // frmRegistreraObjectHeightImageSettingsLista
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(863, 362);
            this.Controls.Add(this.dgw);
            this.Controls.Add(this.pnlButtons);
            this.Name = "frmRegistreraObjectHeightImageSettingsLista";
            this.Text = "frmRegistreraObjectHeightImageSettingsLista";
            ((System.ComponentModel.ISupportInitialize)(this.dgw)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
