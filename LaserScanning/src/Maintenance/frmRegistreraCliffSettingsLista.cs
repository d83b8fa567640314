/*
 * Lists the stored cliff settings in a read-only grid and lets the user create, open, delete,
 * import and export them. The constructor builds the grid columns by hand, sets localized header
 * text, then binds the list from CliffSettings.GetCliffSettings. Every path that changes data
 * (closing the edit dialog, delete, import) ends with LoadFormData, so the grid is re-read from
 * the store rather than patched in place. Delete and import go through Settings_XmlAccess: they
 * read the whole Cliff list, change it in memory and save it back in one call. Header clicks sort
 * m_settingsList and rebind it, and m_colSortIndex and m_colSortOrder carry the current sort
 * between clicks.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

namespace LaserScanning.Maintenance
{
public class frmRegistreraCliffSettingsLista : Form
{
    /// <summary>
    /// The list that is currently bound as the grid's DataSource. Both LoadFormData and a
    /// header-click sort replace it, so it always matches the rows on screen.
    /// </summary>
    List<CliffSettings> m_settingsList = new List<CliffSettings>();
    CliffSettings m_defaultSettings;
    
    bool m_isNotSaved = false;
    Dictionary<DataGridViewColumn, bool> m_dictColsSort = new Dictionary<DataGridViewColumn, bool>();
    /// <summary>
    /// -1 means no column has been sorted yet. SetSortGlyphDirection ignores -1, so the first
    /// header click has no previous glyph to clear.
    /// </summary>
    int m_colSortIndex = -1;
    /// <summary>
    /// Starts at None. The first click on a column moves it to Ascending, and further clicks on the
    /// same column toggle it.
    /// </summary>
    SortOrder m_colSortOrder = SortOrder.None;
    /// <summary>
    /// Passed to CommonFunctions.SortList as the property to sort by. This works because each
    /// column's Name equals its DataPropertyName.
    /// </summary>
    string m_colSortName;

    private System.Windows.Forms.Panel pnlButtons;
    private System.Windows.Forms.DataGridView dgw;
    private System.Windows.Forms.Button btnOpen;
    private System.Windows.Forms.Button btnClose;
    private System.Windows.Forms.Button btnNew;
    private System.Windows.Forms.Button btnImport;
    private System.Windows.Forms.Button btnExport;
    private System.Windows.Forms.Button btnDelete;
    private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    private System.Windows.Forms.OpenFileDialog openFileDialog1;
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// InitializeComponent must run first because it creates dgw and the buttons that every later
    /// step touches. The columns must exist before LoadFormData binds, since AutoGenerateColumns is
    /// turned off. The caller's width and height override the designer's size.
    /// </summary>
    public frmRegistreraCliffSettingsLista(int width, int height)
    {
        this.InitializeComponent();
        this.Width = width;
        this.Height = height;
        this.InitializeLanguage();
        this.LoadValueData();
        this.LoadFormData();
    }

    //------------------------------------------------------------------------

    #region Language
    private void InitializeLanguage()
    {
        // Each text is looked up by application, section (this form's name or "Common"), key and
        // user language, so the buttons share labels with other forms.
        this.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "frmRegistreraCliffSettingsLista", GeneralClient.UserLanguage);
        this.btnNew.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnNew", GeneralClient.UserLanguage);
        this.btnOpen.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnOpen", GeneralClient.UserLanguage);
        this.btnDelete.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnDelete", GeneralClient.UserLanguage);
        this.btnExport.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnExport", GeneralClient.UserLanguage);
        this.btnImport.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnImport", GeneralClient.UserLanguage);
        this.btnClose.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnClose", GeneralClient.UserLanguage);
    }
    #endregion

    //------------------------------------------------------------------------
    
    #region LoadData
    private void LoadValueData()
    {
        // With auto-generation off, only the ten columns added below appear. Each column binds to
        // the CliffSettings property whose name matches its DataPropertyName.
        this.dgw.AutoGenerateColumns = false;
        
        DataGridViewCheckBoxColumn colActive = new DataGridViewCheckBoxColumn();
        // Name and DataPropertyName are set to the same string, so Columns["..."] lookups and the
        // sort name sent to SortList both refer to the bound property.
        colActive.Name = colActive.DataPropertyName = "ActiveSetting";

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
        
        DataGridViewTextBoxColumn colMinCliffAngle = new DataGridViewTextBoxColumn();
        colMinCliffAngle.Name = colMinCliffAngle.DataPropertyName = "MinCliffAngle";
        DataGridViewTextBoxColumn colMinCliffHeight = new DataGridViewTextBoxColumn();
        colMinCliffHeight.Name = colMinCliffHeight.DataPropertyName = "MinCliffHeight";
        DataGridViewTextBoxColumn colMinCliffLength= new DataGridViewTextBoxColumn();
        colMinCliffLength.Name = colMinCliffLength.DataPropertyName = "MinCliffLength";
        DataGridViewTextBoxColumn colMaxGRIDCellDistanceToBindTogether = new DataGridViewTextBoxColumn();
        colMaxGRIDCellDistanceToBindTogether.Name = colMaxGRIDCellDistanceToBindTogether.DataPropertyName = "MaxGRIDCellDistanceToBindTogether";
        
        // The order of the Add calls sets the display order: active flag, name, the four
        // thresholds, then the created and updated columns.
        this.dgw.Columns.Add(colActive);
        this.dgw.Columns.Add(colName);
        this.dgw.Columns.Add(colMinCliffAngle);
        this.dgw.Columns.Add(colMinCliffHeight);
        this.dgw.Columns.Add(colMinCliffLength);
        this.dgw.Columns.Add(colMaxGRIDCellDistanceToBindTogether);
        this.dgw.Columns.Add(colCreatedBy);
        this.dgw.Columns.Add(colCreatedWhen);
        this.dgw.Columns.Add(colUpdatedBy);
        this.dgw.Columns.Add(colUpdatedWhen);

        // -----------------------------------------------------
        this.SetDefaultHeaderText();
    }
    
    /// <summary>
    /// Loads the stored cliff settings into the grid
    /// </summary>
    private void LoadFormData()
    {
        try
        {
            // The list is bound in the order GetCliffSettings returns it. m_colSortIndex and
            // m_colSortOrder keep their values, so the next click on the same header flips the
            // remembered direction.
            m_settingsList = CliffSettings.GetCliffSettings();
            this.dgw.DataSource = m_settingsList;
        }
        catch (Exception ex)
        {
            // On failure the grid keeps its previous DataSource. The message title is the
            // application name joined to this method's name.
            CommonFunctions.ShowMessageBox_Error(ex.ToString(), GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }
    }
    
    private void SetDefaultHeaderText()
    {
        if (this.dgw == null) return;

        this.dgw.Columns["ActiveSetting"].HeaderText= GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_Active", GeneralClient.UserLanguage);
        this.dgw.Columns["Name"].HeaderText        = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_Name", GeneralClient.UserLanguage);
        this.dgw.Columns["CreatedBy"].HeaderText   = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_Created_By", GeneralClient.UserLanguage);
        this.dgw.Columns["CreatedWhen"].HeaderText = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_Created", GeneralClient.UserLanguage);
        this.dgw.Columns["UpdatedBy"].HeaderText   = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_Updated_By", GeneralClient.UserLanguage);
        this.dgw.Columns["UpdatedWhen"].HeaderText = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_Updated", GeneralClient.UserLanguage);

        this.dgw.Columns["MinCliffAngle"].HeaderText = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_MinAngle", GeneralClient.UserLanguage);
        this.dgw.Columns["MinCliffHeight"].HeaderText = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_MinHeight", GeneralClient.UserLanguage);
        this.dgw.Columns["MinCliffLength"].HeaderText = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_MinLength", GeneralClient.UserLanguage);
        this.dgw.Columns["MaxGRIDCellDistanceToBindTogether"].HeaderText = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_MaxGRID", GeneralClient.UserLanguage);
    }
    /// <summary>
    /// Fixed pixel widths, addressed by the same column names that SetDefaultHeaderText uses.
    /// </summary>
    private void SetDefaultHeaderWidth()
    {
        if (this.dgw == null) return;

        this.dgw.Columns["ActiveSetting"].Width = 40;
        this.dgw.Columns["Name"].Width = 140;
        this.dgw.Columns["CreatedBy"].Width = 120;
        this.dgw.Columns["CreatedWhen"].Width = 100;
        this.dgw.Columns["UpdatedBy"].Width = 120;
        this.dgw.Columns["UpdatedWhen"].Width = 100;
        
        this.dgw.Columns["MinCliffAngle"].Width = 50;
        this.dgw.Columns["MinCliffHeight"].Width = 50;
        this.dgw.Columns["MinCliffLength"].Width = 50;
        this.dgw.Columns["MaxGRIDCellDistanceToBindTogether"].Width = 50;
    }

    /// <summary>
    /// Ignores -1 (no sort yet) and NotSortable columns. WinForms throws InvalidOperationException
    /// when a glyph other than None is set on a NotSortable column. A check box column defaults to
    /// NotSortable, so sorting by ActiveSetting shows no glyph.
    /// </summary>
    private void SetSortGlyphDirection(int columnIndex, SortOrder sortOrder)
    {
        if (columnIndex == -1) return;
        if (this.dgw.Columns[columnIndex].SortMode == DataGridViewColumnSortMode.NotSortable) return;

        this.dgw.Columns[columnIndex].HeaderCell.SortGlyphDirection = sortOrder;
    }
    #endregion

    //------------------------------------------------------------------------
    
    #region Dgw, CRUD
    private void OpenSetting()
    {
        // Opening needs exactly one selected row. A multi-row selection does nothing here,
        // matching btnOpen being disabled in dgw_SelectionChanged.
        if (this.dgw.SelectedRows.Count == 1)
        {
            if(this.dgw.SelectedRows[0].Index < 0) 
            {
                return;
            }
            CliffSettings Setting = (CliffSettings)this.dgw.SelectedRows[0].DataBoundItem;
            // The edit dialog is given only the Id and loads the setting itself. btnNew_Click
            // passes -1 instead of a real Id.
            frmRegistreraCliffSettings frm = new frmRegistreraCliffSettings(Setting.Id);
            frm.ShowDialog(this);
            // Reloads after the modal dialog closes, whatever its result, so changes saved by the
            // dialog show up in the grid.
            this.LoadFormData();
        }
    }

    private void btnNew_Click(object sender, EventArgs e)
    {
        frmRegistreraCliffSettings frm = new frmRegistreraCliffSettings(-1);
        frm.ShowDialog(this);
        this.LoadFormData();
    }
    
    private void btnOpen_Click(object sender, EventArgs e)
    {
        this.OpenSetting();
    }
    
    private void dgw_SelectionChanged(object sender, EventArgs e)
    {
        // All three buttons are switched off first, so an empty selection leaves them all
        // disabled.
        this.btnOpen.Enabled = false;
        this.btnDelete.Enabled = false;
        this.btnExport.Enabled = false;

        if (this.dgw.SelectedRows.Count == 1)
        {
            this.btnOpen.Enabled = true;

            CliffSettings Setting = (CliffSettings)this.dgw.SelectedRows[0].DataBoundItem;
            // With one row selected, the default (Id 0) can be opened but not deleted or exported,
            // while any other row enables all three buttons. With several rows, Delete and Export
            // are enabled even if the default is among them; btnDelete_Click then skips it with a
            // message.
            if (Setting.Id == 0)
                this.btnDelete.Enabled = false; // default setting
            else
                this.btnDelete.Enabled = this.btnExport.Enabled = true;    
        }
        if (this.dgw.SelectedRows.Count > 1)
        {
            this.btnOpen.Enabled = false;
            this.btnDelete.Enabled = true;
            this.btnExport.Enabled = true;
        }
    }

    private void btnDelete_Click(object sender, EventArgs e)
    {
        try
        {
            if (this.dgw.SelectedRows.Count < 1) return;
            this.Cursor = Cursors.WaitCursor;
            // ---------------------------------------------------------------
            Settings_XmlAccess xmlAccess = new Settings_XmlAccess();
            // Deletion works on a fresh read of the stored file, not on the bound list. Rows are
            // matched to stored entries by Id.
            List<CliffSettings> list = xmlAccess.GetSettings<List<CliffSettings>>(GeneralClient.XmlFileType.Cliff);

            foreach (DataGridViewRow dgwRow in this.dgw.SelectedRows)
            {
                CliffSettings setting = (CliffSettings)dgwRow.DataBoundItem;
                int deleteId = setting.Id;
                if(deleteId == 0)
                {
                    CommonFunctions.ShowMessageBox_Error("Delete default settings is not allowed");
                    continue;
                }
                // If no stored entry has the Id, Find returns null and Remove(null) returns false,
                // so an error is shown and the loop moves on to the next row.
                bool removed = list.Remove(list.Find(o => o.Id == deleteId));
                if (!removed)
                {
                    CommonFunctions.ShowMessageBox_Error("Error when deleting: " + setting.Name);
                    continue;
                }
            }
            // Saves once after the loop, even if some rows were skipped. If every row was skipped,
            // the file is rewritten with its content unchanged.
            xmlAccess.SaveSettings<List<CliffSettings>>(list, GeneralClient.XmlFileType.Cliff);
            // ---------------------------------------------------------------
            LoadFormData();
        }
        catch (Exception ex)
        {
            // An exception thrown before SaveSettings leaves the file untouched. The finally block
            // restores the cursor on every path, including the early return.
            CommonFunctions.ShowMessageBox_Error(ex.ToString());
            return;
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
       
    }

    private void btnImport_Click(object sender, EventArgs e)
    {
        // Get the xml file to import and get data
        openFileDialog1.FileName = "";
        // The start folder is remembered separately for imports and exports through GeneralClient.
        openFileDialog1.InitialDirectory = GeneralClient.GetSaveFileDialogInitialDirectory(GeneralClient.SaveFileDialogInitalDirectories.ImportSettingFilePath);
        openFileDialog1.Title = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "btnImport_Click_Title", GeneralClient.UserLanguage);
        openFileDialog1.Filter = "XML|*.xml";
        openFileDialog1.CheckFileExists = true;
        openFileDialog1.CheckPathExists = true;
        // The dialog is parented to this form's Owner rather than to the form itself.
        if (openFileDialog1.ShowDialog(this.Owner) == DialogResult.OK)
        {
            // Stores the chosen file so the next import starts in the same folder.
            GeneralClient.SetSaveFileDialogInitialDirectory(GeneralClient.SaveFileDialogInitalDirectories.ImportSettingFilePath, openFileDialog1.FileName);
            try
            {
                Settings_XmlAccess xmlAccess = new Settings_XmlAccess();
                List<CliffSettings> importedList = xmlAccess.ImportSettings<List<CliffSettings>>(openFileDialog1.FileName);
                // A null or empty import stops here, before the stored file is read or written.
                if(importedList == null || importedList.Count <= 0)
                {
                    CommonFunctions.ShowMessageBox_Warning("Warning, no settings found in the file", GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
                    return;
                }
                List<CliffSettings> settingsList = new List<CliffSettings>();
                try
                { // No file exist yet
                    // If the settings file does not exist yet or is empty, the exception is swallowed
                    // and the imported sets are added to an empty list. Any other error stops the import.
                    settingsList = xmlAccess.GetSettings<List<CliffSettings>>(GeneralClient.XmlFileType.Cliff);
                }
                catch
                {
                    // When this throws again, the outer catch receives it and shows only the
                    // generic import error, without the exception text.
                    if (GeneralClient.CheckXmlFile(GeneralClient.XmlFileType.Cliff) && new System.IO.FileInfo(GeneralClient.GetXmlFileNamePath(GeneralClient.XmlFileType.Cliff)).Length != 0)
                        throw;
                }
                // The ids and names lists grow as each import is added, so later entries in the
                // same file are checked against earlier ones too.
                List<int> ids = settingsList.Select(o => o.Id).ToList();
                List<string> names = settingsList.Select(o => o.Name).ToList();
                if (importedList != null)
                {   
                    for (int i = 0; i < importedList.Count; i++)
                    {
                        CliffSettings setting = importedList[i];
                        // Each import gets a new Id one above the current maximum. For example,
                        // with stored Ids 0, 3 and 7, the first import gets 8 and the second gets
                        // 9. Ids from the imported file are discarded.
                        setting.Id = CommonFunctions.GetMaxId(ids) + 1;
                        ids.Add(setting.Id);
                        // The rename happens before the uniqueness check, so if "Default_Copy" is
                        // already taken it is renamed again below.
                        if(setting.Name == "DEFAULT")
                            setting.Name = "Default_Copy";

                        if (!CommonFunctions.IsUniqueName(names, setting.Name))
                        {
                            string oldName = setting.Name;
                            setting.Name = CommonFunctions.GetUniqueName(names, setting.Name);
                            CommonFunctions.ShowMessageBox_Warning("O-Laser dedicated a new unique value for the 'name' properties. " + Environment.NewLine + "Old name: " + oldName + " -> New name: " + setting.Name, GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
                        }
                        // The final name is added so that later imports cannot reuse it.
                        names.Add(setting.Name);
                        // Imported sets are always stored as inactive, whatever the file says.
                        setting.ActiveSetting = false; 
                        settingsList.Add(setting);
                    }

                    // Everything is written in one save after the loop, so an exception inside the
                    // loop leaves the stored file unchanged.
                    xmlAccess.SaveSettings<List<CliffSettings>>(settingsList, GeneralClient.XmlFileType.Cliff);
                    this.LoadFormData();

                }
            }
            catch 
            {
                // Any failure in reading, renaming or saving ends up here, with a generic message
                // only.
                CommonFunctions.ShowMessageBox_Error("Error when import settings", GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }
    }

    /// <summary>
    /// Export selected settings
    /// </summary>
    private void btnExport_Click(object sender, EventArgs e)
    {
        // Does nothing with no selection. The same check is repeated after the dialog, before the
        // rows are read.
        if (this.dgw.SelectedRows.Count > 0)
        {
            this.saveFileDialog1.InitialDirectory = GeneralClient.GetSaveFileDialogInitialDirectory(GeneralClient.SaveFileDialogInitalDirectories.ExportSettingFilePath);
            this.saveFileDialog1.Title = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "btnExport_Click_Title", GeneralClient.UserLanguage);
            this.saveFileDialog1.Filter = "XML|*.xml";
            this.saveFileDialog1.AddExtension = true;
            this.saveFileDialog1.CheckFileExists = false;
            this.saveFileDialog1.CheckPathExists = true;
            this.saveFileDialog1.OverwritePrompt = true;
            if (this.saveFileDialog1.ShowDialog(this.Owner) == DialogResult.OK)
            {
                GeneralClient.SetSaveFileDialogInitialDirectory(GeneralClient.SaveFileDialogInitalDirectories.ExportSettingFilePath, this.saveFileDialog1.FileName);
                if (this.dgw.SelectedRows.Count < 1)
                {
                    CommonFunctions.ShowMessageBox_Error("No row selected to export");
                    return;
                }

                List<CliffSettings> tmpSettingsList = new List<CliffSettings>();
                // Exports the bound objects themselves, in the order SelectedRows returns them,
                // with their current Ids and names.
                foreach (DataGridViewRow dgwRow in this.dgw.SelectedRows)
                {
                    CliffSettings setting = (CliffSettings)dgwRow.DataBoundItem;
                    tmpSettingsList.Add(setting);
                }
                Settings_XmlAccess xmlAccess = new Settings_XmlAccess();
                try 
                {
                    // Typed on the element CliffSettings, unlike GetSettings and SaveSettings,
                    // which are typed on the whole list.
                    xmlAccess.ExportSettings<CliffSettings>(tmpSettingsList, this.saveFileDialog1.FileName);
                    string strInformation = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "btnExport_Click_Information", GeneralClient.UserLanguage);
                    CommonFunctions.ShowMessageBox_Information(strInformation + " " + this.saveFileDialog1.FileName, GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);   
                }
                catch (Exception ex)
                {
                    // The file path and the full exception text are both shown. Nothing else is
                    // changed.
                    CommonFunctions.ShowMessageBox_Error("Error when exporting to: " + this.saveFileDialog1.FileName + " " + ex.ToString());
                    return;
                }
            }
        }
    }
    #endregion CRUD
    //------------------------------------------------------------------------
   
    #region Events

    private void dgw_CellClick(object sender, DataGridViewCellEventArgs e)
    {
        // RowIndex -1 is the header row. ColumnIndex >= 0 excludes the top-left corner cell, so
        // only column headers trigger a sort.
        if (e.RowIndex == -1 && e.ColumnIndex >= 0)
        {
            // Clears the glyph on the previously sorted column before the index changes. For the
            // same column, it is set again below.
            this.SetSortGlyphDirection(m_colSortIndex, SortOrder.None);

            if (e.ColumnIndex == m_colSortIndex)
            {
                // Clicking the same column toggles between Ascending and Descending, and None
                // becomes Ascending. Clicking a different column always starts at Ascending.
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
            m_colSortName = this.dgw.Columns[m_colSortIndex].Name;
            // SortList returns the list that is rebound and kept in m_settingsList. A later
            // LoadFormData replaces it with the unsorted stored order.
            m_settingsList = CommonFunctions.SortList<CliffSettings>(m_settingsList, m_colSortOrder, m_colSortName);
            this.dgw.DataSource = m_settingsList;
            
            this.SetSortGlyphDirection(m_colSortIndex, m_colSortOrder);
        }
    }

    /// <summary>
    /// OpenSetting reads SelectedRows rather than e.RowIndex, so a double click opens the currently
    /// selected row whichever cell was hit.
    /// </summary>
    private void dgw_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
        this.OpenSetting();
    }
    #endregion Events

    //------------------------------------------------------------------------

    #region Designer
    protected override void Dispose(bool disposing)
    {
        // Standard dispose pattern: components created by the designer are released only when
        // disposing is true.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. btnClose has DialogResult OK, so clicking it closes the form when it is
    /// shown with ShowDialog. The grid is read-only with full-row selection, so rows are only
    /// selected here and edited in the separate dialog.
    /// </summary>
    private void InitializeComponent()
    {
        this.pnlButtons = new System.Windows.Forms.Panel();
        this.btnDelete = new System.Windows.Forms.Button();
        this.btnImport = new System.Windows.Forms.Button();
        this.btnExport = new System.Windows.Forms.Button();
        this.btnNew = new System.Windows.Forms.Button();
        this.btnClose = new System.Windows.Forms.Button();
        this.btnOpen = new System.Windows.Forms.Button();
        this.dgw = new System.Windows.Forms.DataGridView();
        this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
        this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
        this.pnlButtons.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dgw)).BeginInit();
        this.SuspendLayout();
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
        this.pnlButtons.Location = new System.Drawing.Point(0, 359);
        this.pnlButtons.Name = "pnlButtons";
        this.pnlButtons.Size = new System.Drawing.Size(729, 35);
        this.pnlButtons.TabIndex = 0;
        // 
        // btnDelete
        // 
        this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnDelete.Location = new System.Drawing.Point(399, 6);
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
        this.btnImport.Location = new System.Drawing.Point(561, 6);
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
        this.btnExport.Location = new System.Drawing.Point(480, 6);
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
        this.btnNew.Location = new System.Drawing.Point(237, 6);
        this.btnNew.Name = "btnNew";
        this.btnNew.Size = new System.Drawing.Size(75, 23);
        this.btnNew.TabIndex = 1;
        this.btnNew.Text = "Ny...";
        this.btnNew.UseVisualStyleBackColor = true;
        this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
        // 
        // btnClose
        // 
        this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btnClose.Location = new System.Drawing.Point(642, 6);
        this.btnClose.Name = "btnClose";
        this.btnClose.Size = new System.Drawing.Size(75, 23);
        this.btnClose.TabIndex = 3;
        this.btnClose.Text = "Stäng";
        this.btnClose.UseVisualStyleBackColor = true;
        // 
        // btnOpen
        // 
        this.btnOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnOpen.Location = new System.Drawing.Point(318, 6);
        this.btnOpen.Name = "btnOpen";
        this.btnOpen.Size = new System.Drawing.Size(75, 23);
        this.btnOpen.TabIndex = 2;
        this.btnOpen.Text = "Öppna...";
        this.btnOpen.UseVisualStyleBackColor = true;
        this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
        // 
        // dgw
        // 
        this.dgw.AllowUserToAddRows = false;
        this.dgw.AllowUserToDeleteRows = false;
        this.dgw.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
        this.dgw.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dgw.Dock = System.Windows.Forms.DockStyle.Fill;
        this.dgw.Location = new System.Drawing.Point(0, 0);
        this.dgw.Name = "dgw";
        this.dgw.ReadOnly = true;
        this.dgw.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.dgw.Size = new System.Drawing.Size(729, 359);
        this.dgw.TabIndex = 1;
        this.dgw.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgw_CellDoubleClick);
        this.dgw.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgw_CellClick);
        this.dgw.SelectionChanged += new System.EventHandler(this.dgw_SelectionChanged);
        // 
        // openFileDialog1
        // 
        this.openFileDialog1.FileName = "openFileDialog1";
        // 
        // frmRegistreraCliffSettingsLista
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(729, 394);
        this.Controls.Add(this.dgw);
        this.Controls.Add(this.pnlButtons);
        this.Name = "frmRegistreraCliffSettingsLista";
        this.pnlButtons.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.dgw)).EndInit();
        this.ResumeLayout(false);
    }
    #endregion Designer
}
}
