/*
 * Lists the stored GRID/TIN settings in a read-only grid and lets the user create, open, delete,
 * import and export them. The constructor builds the grid columns by hand and binds the list that
 * LaserGRIDTINSettings.GetLaserGRIDTINSettings returns. Every action that can change storage then
 * calls LoadFormData, which rereads storage and rebinds the grid. Delete and import read the whole
 * stored list through Settings_XmlAccess, change it and save it back whole, while export writes
 * only the selected rows to a file the user picks. Header clicks sort the bound list in memory and
 * keep the sorted column and direction in three fields, and the selection handler switches the
 * buttons on and off.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LaserScanning.Maintenance
{
    /// <summary>
    /// Modal list form for GRID/TIN settings; the editor form for a single setting is opened from
    /// here with either an existing Id or -1.
    /// </summary>
    public class frmRegistreraLaserGRIDTINSettingsLista : Form
    {
        /// <summary>
        /// The grid's DataSource. LoadFormData replaces it with a fresh read from storage, and
        /// header sorting replaces it with a sorted list, so no other reference to the old list
        /// stays bound.
        /// </summary>
        private List<LaserGRIDTINSettings> m_settingsList = new List<LaserGRIDTINSettings>();

        private bool m_isNotSaved = false;

        private Dictionary<DataGridViewColumn, bool> m_dictColsSort = new Dictionary<DataGridViewColumn, bool>(); //Sort direction
        /// <summary>
        /// Property name passed to CommonFunctions.SortList; it is the column's Name, which
        /// LoadValueData sets equal to its DataPropertyName.
        /// </summary>
        private string m_colSortName;
        /// <summary>
        /// Index of the last sorted column, or -1 while no header has been clicked;
        /// SetSortGlyphDirection returns early on -1.
        /// </summary>
        private int m_colSortIndex = -1;
        /// <summary>
        /// Direction of the last sort; None only until the first header click.
        /// </summary>
        private SortOrder m_colSortOrder = SortOrder.None;

        private Panel pnlButtons;
        private DataGridView dgw;
        private Button btnOpen;
        private Button btnClose;
        private Button btnNew;
        private Button btnImport;
        private Button btnExport;
        private Button btnDelete;
        private SaveFileDialog saveFileDialog1;
        private OpenFileDialog openFileDialog1;
        private IContainer components = null;

        /// <summary>
        /// Language texts and columns must be set up before data is bound, since
        /// SetDefaultHeaderText looks columns up by name.
        /// </summary>
        public frmRegistreraLaserGRIDTINSettingsLista(int width, int height)
        {
            InitializeComponent();
            // Set after InitializeComponent, so the caller's size overrides the designer's client
            // size of 815 by 352.
            this.Width = width;
            this.Height = height;
            InitializeLanguage();
            LoadValueData();
            LoadFormData();
        }

        private void InitializeLanguage()
        {
            // The form title is looked up under this form's Name, while the button texts use
            // shared keys in the "Common" section, so they match other forms.
            this.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "frmRegistreraLaserGRIDTINSettingsLista", GeneralClient.UserLanguage);
            btnNew.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnNew", GeneralClient.UserLanguage);
            btnOpen.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnOpen", GeneralClient.UserLanguage);
            btnDelete.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnDelete", GeneralClient.UserLanguage);
            btnExport.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnExport", GeneralClient.UserLanguage);
            btnImport.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnImport", GeneralClient.UserLanguage);
            btnClose.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnClose", GeneralClient.UserLanguage);
        }

        /// <summary>
        /// Columns are added by Name, and those names are used as keys in SetDefaultHeaderText,
        /// SetDefaultHeaderWidth and as the property name for sorting, so a renamed column must
        /// match in all places.
        /// </summary>
        private void LoadValueData()
        {
            //Define columns manually due to automatically generation results in formatting error
            dgw.AutoGenerateColumns = false;

            // Each column's Name equals its DataPropertyName, so a single string both binds the
            // column to the LaserGRIDTINSettings property and serves as the lookup key in this
            // form.
            var colActive = new DataGridViewCheckBoxColumn { Name = "ActiveSetting", DataPropertyName = "ActiveSetting" };
            var colStatusName = new DataGridViewTextBoxColumn { Name = "Name", DataPropertyName = "Name" };
            var colStatusType = new DataGridViewTextBoxColumn { Name = "Type_GRID_TIN", DataPropertyName = "Type_GRID_TIN" };
            var colDomainType = new DataGridViewTextBoxColumn { Name = "Type_DOMAIN", DataPropertyName = "Type_DOMAIN" };
            var colCreatedBy = new DataGridViewTextBoxColumn { Name = "CreatedBy", DataPropertyName = "CreatedBy" };
            var colCreatedWhen = new DataGridViewTextBoxColumn { Name = "CreatedWhen", DataPropertyName = "CreatedWhen" };
            var colUpdatedBy = new DataGridViewTextBoxColumn { Name = "UpdatedBy", DataPropertyName = "UpdatedBy" };
            var colUpdatedWhen = new DataGridViewTextBoxColumn { Name = "UpdatedWhen", DataPropertyName = "UpdatedWhen" };
           
            // Columns are added in this order, which is also the left-to-right order shown in the
            // grid.
            dgw.Columns.Add(colActive);
            dgw.Columns.Add(colStatusName);
            dgw.Columns.Add(colStatusType);
            dgw.Columns.Add(colDomainType);
            dgw.Columns.Add(colCreatedBy);
            dgw.Columns.Add(colCreatedWhen);
            dgw.Columns.Add(colUpdatedBy);
            dgw.Columns.Add(colUpdatedWhen);

            // Called only after all eight columns exist, since the name lookups there need them.
            SetDefaultHeaderText();
        }

        private void LoadFormData()
        {
            try
            {
                // If this read throws, m_settingsList and the grid's binding stay as they were,
                // and only the error box appears.
                m_settingsList = LaserGRIDTINSettings.GetLaserGRIDTINSettings();
                dgw.DataSource = m_settingsList;
            }
            catch (Exception ex)
            {
                // Shows the full exception text, with the application name and this method's name
                // joined by a dash as the caption.
                CommonFunctions.ShowMessageBox_Error(ex.ToString(), GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void SetDefaultHeaderText()
        {
            // Guard for a grid that has not been created; the lookups below need a column for
            // every name.
            if (dgw == null) return;

            // The indexer looks the column up by Name, so each key here must match a Name set in
            // LoadValueData.
            dgw.Columns["ActiveSetting"].HeaderText = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_Active", GeneralClient.UserLanguage);
            dgw.Columns["Name"].HeaderText = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_Name", GeneralClient.UserLanguage);
            dgw.Columns["Type_GRID_TIN"].HeaderText = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_GRID_Type", GeneralClient.UserLanguage);
            dgw.Columns["Type_DOMAIN"].HeaderText = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "dgw_colName_Domain_Type", GeneralClient.UserLanguage);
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
            dgw.Columns["Type_GRID_TIN"].Width = 60;
            dgw.Columns["Type_DOMAIN"].Width = 60;      
            dgw.Columns["CreatedBy"].Width = 120;
            dgw.Columns["CreatedWhen"].Width = 100;
            dgw.Columns["UpdatedBy"].Width = 120;
            dgw.Columns["UpdatedWhen"].Width = 100;
        }

        private void SetSortGlyphDirection(int columnIndex, SortOrder sortOrder)
        {
            // -1 means no column has been sorted yet, so there is no glyph to set.
            if (columnIndex == -1) return;
            // The grid does not allow a sort glyph on a column whose SortMode is NotSortable, so
            // such columns are skipped.
            if (dgw.Columns[columnIndex].SortMode == DataGridViewColumnSortMode.NotSortable) return;
            dgw.Columns[columnIndex].HeaderCell.SortGlyphDirection = sortOrder;
        }

        private void OpenSetting()
        {
            // Acts only when exactly one row is selected; with several rows selected nothing
            // opens, matching the disabled Open button.
            if (dgw.SelectedRows.Count == 1)
            {
                if (dgw.SelectedRows[0].Index >= 0)
                {
                    // The cast holds because the grid is bound to a List<LaserGRIDTINSettings> and
                    // AllowUserToAddRows is off, so no placeholder row with a null bound item is
                    // ever selected.
                    var settings = (LaserGRIDTINSettings)dgw.SelectedRows[0].DataBoundItem;
                    // Id -1 opens the editor for a new setting (see btnNew_Click); an existing
                    // setting passes its own Id. The list is reloaded after the dialog closes so
                    // edits show.
                    var f = new frmRegistreraLaserGRIDTINSettings(settings.Id);
                    f.ShowDialog(this);
                    LoadFormData();
                }
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            var f = new frmRegistreraLaserGRIDTINSettings(-1);
            f.ShowDialog(this);
            // The list is reloaded whatever the editor's dialog result is, so a setting saved
            // there shows at once; any sort order from a header click is lost here.
            LoadFormData();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            OpenSetting();
        }

        /// <summary>
        /// Buttons are reset to disabled first so every selection count ends in a known state. With
        /// one row, Open is on and Delete and Export follow the Id; with several rows, Open is off
        /// and Delete and Export are on even if the default row (Id 0) is among them.
        /// </summary>
        private void dgw_SelectionChanged(object sender, EventArgs e)
        {
            // All three buttons are switched off first, so with no row selected they all stay off.
            btnOpen.Enabled = false;
            btnDelete.Enabled = false;
            btnExport.Enabled = false;

            if (dgw.SelectedRows.Count == 1)
            {
                btnOpen.Enabled = true;
                var settings = (LaserGRIDTINSettings)dgw.SelectedRows[0].DataBoundItem;
                // Id 0 marks the default setting; it can be opened but neither deleted nor
                // exported on its own.
                if (settings.Id == 0) btnDelete.Enabled = false; else btnDelete.Enabled = btnExport.Enabled = true;
            }
            if (dgw.SelectedRows.Count > 1)
            {
                btnOpen.Enabled = false;
                btnDelete.Enabled = true;
                btnExport.Enabled = true;
            }
        }

        /// <summary>
        /// Deletes all selected rows from the stored list and saves it once. The default row (Id 0)
        /// is skipped with a message while the loop goes on, so the rest are still deleted. The
        /// list is read fresh from storage, not from the grid, so the save writes back what is
        /// stored minus the removed ids.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgw.SelectedRows.Count < 1) return;

                // Reset to the default cursor in the finally block below.
                this.Cursor = Cursors.WaitCursor;

                var xmlAccess = new Settings_XmlAccess();
                // The stored list, not m_settingsList, is changed, so the grid's current sort
                // order plays no part in what is saved.
                var myList = xmlAccess.GetSettings<List<LaserGRIDTINSettings>>(GeneralClient.XmlFileType.GRID_TIN);
                // With several rows selected, the default row (Id 0) may be among them even though
                // the Delete button is enabled; the check below catches it.
                foreach (DataGridViewRow row in dgw.SelectedRows)
                {
                    var data = (LaserGRIDTINSettings)row.DataBoundItem;
                    int deleteId = data.Id;
                    if(deleteId == 0)
                    {
                        CommonFunctions.ShowMessageBox_Error("Delete default settings is not allowed");
                        continue;
                    }
                    // Find returns null when no stored row has this Id, and Remove(null) then
                    // returns false, which raises the message instead of an exception.
                    bool hasBeenRemoved = myList.Remove(myList.Find(o => o.Id == deleteId));
                    if (!hasBeenRemoved)
                    {
                        CommonFunctions.ShowMessageBox_Error("Error when deleting: " + data.Name);
                    }
                }

                // Saves once after the loop, even when every selected row was skipped or not
                // found; in that case the stored list is written back unchanged.
                xmlAccess.SaveSettings(myList, GeneralClient.XmlFileType.GRID_TIN);

                LoadFormData();
            }
            catch(Exception ex)
            {
                // Any failure reading, saving or reloading ends up here with the full exception
                // text, and the rows removed before the failure are not saved.
                CommonFunctions.ShowMessageBox_Error(ex.ToString());
            }
            finally
            {
                // Runs on every path, including the early return for an empty selection, so the
                // wait cursor is always cleared.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Imports settings from an XML file and appends them to the stored list. Each imported row
        /// gets a fresh Id and a name unique among existing and earlier imported rows, and is made
        /// inactive so the import never changes which setting is active.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            //Initalize
            openFileDialog1.FileName = "";
            openFileDialog1.InitialDirectory = GeneralClient.GetSaveFileDialogInitialDirectory(GeneralClient.SaveFileDialogInitalDirectories.ImportSettingFilePath);
            openFileDialog1.Title = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "btnImport_Click_Title", GeneralClient.UserLanguage);
            openFileDialog1.Filter = "XML|*.xml";
            openFileDialog1.CheckFileExists = true;
            openFileDialog1.CheckPathExists = true;

            // The dialog is owned by this form's Owner, not by this form.
            if (openFileDialog1.ShowDialog(this.Owner) == System.Windows.Forms.DialogResult.OK)
            {
                //Set the last save path
                GeneralClient.SetSaveFileDialogInitialDirectory(GeneralClient.SaveFileDialogInitalDirectories.ImportSettingFilePath, openFileDialog1.FileName);

                //Import settings
                try
                {
                    var xmlAccess = new Settings_XmlAccess();
                    // Reads the chosen file only; the stored settings file is not touched until
                    // SaveSettings below.
                    var deserializedData = xmlAccess.ImportSettings<List<LaserGRIDTINSettings>>(openFileDialog1.FileName);

                    // A null result or an empty list counts as "no settings"; the warning is shown
                    // and nothing is saved.
                    if (deserializedData == null || deserializedData.Count <= 0)
                    {
                        CommonFunctions.ShowMessageBox_Warning("Warning, no settings found in the file", GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
                        return;
                    }

                    var exsistingData = new List<LaserGRIDTINSettings>();       //Existing rows
                    // A failure to read stored settings stops the import, so stored settings are
                    // never overwritten with only the imported rows. A missing or empty file holds none.
                    try
                    {
                        exsistingData = xmlAccess.GetSettings<List<LaserGRIDTINSettings>>(GeneralClient.XmlFileType.GRID_TIN);
                    }
                    catch
                    {
                        // The stored read error is rethrown only when the file check passes and
                        // the file has content; otherwise the import goes on with an empty
                        // existing list.
                        if (GeneralClient.CheckXmlFile(GeneralClient.XmlFileType.GRID_TIN) && new System.IO.FileInfo(GeneralClient.GetXmlFileNamePath(GeneralClient.XmlFileType.GRID_TIN)).Length != 0)
                            throw;
                    }

                    //Get exsisting id and name lists
                    List<int> exsistingIds = exsistingData.Select(o => o.Id).ToList();
                    // Names from stored rows; imported names are added below as each one is
                    // settled, so duplicates within the file are caught too.
                    List<string> exsistingNames = exsistingData.Select(o => o.Name).ToList();

                    //Set unique properties
                    if (deserializedData != null)
                    {
                        for (int i = 0; i < deserializedData.Count; i++)
                        {
                            var row = deserializedData[i];

                            //Id
                            row.Id = CommonFunctions.GetMaxId(exsistingIds) + 1;
                            exsistingIds.Add(row.Id);

                            //Name
                            if (row.Name == "DEFAULT") row.Name = "Default_Copy";
                            if (!CommonFunctions.IsUniqueName(exsistingNames, row.Name))
                            {
                                var currentName = row.Name;
                                // The user is told about each rename separately, so an import with
                                // many clashing names shows one message per row.
                                row.Name = CommonFunctions.GetUniqueName(exsistingNames, row.Name);
                                CommonFunctions.ShowMessageBox_Warning("O-Laser dedicated a new unique value for the 'name' properties. " + Environment.NewLine +
                                    "Old name: " + currentName + " -> New name: " + row.Name, GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
                            }
                            // Added after any rename, so a later row with the same original name
                            // is checked against the new name too.
                            exsistingNames.Add(row.Name);

                            //Default active setting
                            row.ActiveSetting = false;

                            // Appended after the existing rows, so stored rows keep their Ids,
                            // names and active flag.
                            exsistingData.Add(row);
                        }
                        //Save settings
                        xmlAccess.SaveSettings(exsistingData, GeneralClient.XmlFileType.GRID_TIN);

                        LoadFormData();
                    }
                }
                catch (System.Xml.XmlException)
                {
                    CommonFunctions.ShowMessageBox_Error("Error in Xml syntax.", GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
                }
                catch (Exception)
                {
                    CommonFunctions.ShowMessageBox_Error("Error reading settings.", GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
                }
            }
        }

        /// <summary>
        /// Writes the selected rows to one XML file. The selection is checked again after the
        /// dialog closes, and on failure the message includes the full exception and the file name.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // Does nothing when no row is selected, without opening the dialog.
            if (dgw.SelectedRows.Count > 0)
            {
                //Initalize
                saveFileDialog1.InitialDirectory = GeneralClient.GetSaveFileDialogInitialDirectory(GeneralClient.SaveFileDialogInitalDirectories.ExportSettingFilePath);
                saveFileDialog1.Title = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "btnExport_Click_Title", GeneralClient.UserLanguage);
                saveFileDialog1.Filter = "XML|*.xml";
                saveFileDialog1.AddExtension = true;
                saveFileDialog1.CheckFileExists = false;
                saveFileDialog1.CheckPathExists = true;
                // An existing file is overwritten only after the user confirms in the dialog.
                saveFileDialog1.OverwritePrompt = true;

                if (saveFileDialog1.ShowDialog(this.Owner) == System.Windows.Forms.DialogResult.OK)
                {
                    //Set the last save path
                    GeneralClient.SetSaveFileDialogInitialDirectory(GeneralClient.SaveFileDialogInitalDirectories.ExportSettingFilePath, saveFileDialog1.FileName);

                    if (dgw.SelectedRows.Count < 1)
                    {
                        CommonFunctions.ShowMessageBox_Error("No row selected to export");
                        return;
                    }

                    // Collects the bound objects in the order SelectedRows returns them; they are
                    // exported as they appear in the grid, without any reread from storage.
                    var itemList = new List<LaserGRIDTINSettings>();
                    foreach (DataGridViewRow row in dgw.SelectedRows)
                    {
                        var item = (LaserGRIDTINSettings)row.DataBoundItem;
                        itemList.Add(item);
                    }
                    //Export new setting
                    var xmlAccess = new Settings_XmlAccess();
                    try
                    {
                        xmlAccess.ExportSettings<LaserGRIDTINSettings>(itemList, saveFileDialog1.FileName);
                        // The localized information text is followed by a space and the full file
                        // path.
                        string infMessage = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "btnExport_Click_Information", GeneralClient.UserLanguage);
                        CommonFunctions.ShowMessageBox_Information(infMessage + " " + saveFileDialog1.FileName, GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
                    }
                    catch (Exception ex)
                    {
                        CommonFunctions.ShowMessageBox_Error("Error when exporting to: " + saveFileDialog1.FileName + ". " + ex.ToString());
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Header clicks sort by hand: a click on the column sorted last flips its direction, and a
        /// click on any other column starts at Ascending. For example, Name, Name, Name gives
        /// Ascending, Descending, Ascending, and a click on CreatedBy after that gives Ascending
        /// again.
        /// </summary>
        private void dgw_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 with a non-negative column index is a column header; the top-left corner
            // cell has column index -1 and is ignored.
            if (e.RowIndex == -1 && e.ColumnIndex >= 0) // Column header
            {
                // Clears the glyph on the previous column before any state changes, so at most one
                // header shows a glyph.
                SetSortGlyphDirection(m_colSortIndex, SortOrder.None);
                if (e.ColumnIndex == m_colSortIndex) //this column was sorted last time
                {
                    if (m_colSortOrder == SortOrder.Ascending) m_colSortOrder = SortOrder.Descending;
                    else if (m_colSortOrder == SortOrder.Descending) m_colSortOrder = SortOrder.Ascending;
                    else if (m_colSortOrder == SortOrder.None) m_colSortOrder = SortOrder.Ascending;
                }
                else
                {
                    m_colSortOrder = SortOrder.Ascending;
                }
                m_colSortIndex = e.ColumnIndex; //sort colIndex = clicked colIndex
                m_colSortName = dgw.Columns[m_colSortIndex].Name;
                // The sorted list replaces m_settingsList and is rebound, so row order in the grid
                // is the list order; LoadFormData reloads from storage and drops this order.
                m_settingsList = CommonFunctions.SortList(m_settingsList, m_colSortOrder, m_colSortName);
                dgw.DataSource = m_settingsList;
                SetSortGlyphDirection(m_colSortIndex, m_colSortOrder);
            }
        }

        /// <summary>
        /// OpenSetting uses the current selection, not e, so it opens the selected row whichever
        /// cell was double-clicked.
        /// </summary>
        private void dgw_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            OpenSetting();
        }

        /// <summary>
        /// Disposes the designer component container when disposing is true, then lets the base
        /// form release the controls.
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
        /// Designer layout. The Swedish texts set here are replaced by InitializeLanguage, and
        /// btnClose returns Cancel to close the form when it is shown with ShowDialog. The grid is
        /// read-only with full-row selection, so SelectedRows holds every row the user marks, and
        /// AllowUserToAddRows is off.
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
            this.pnlButtons.Location = new System.Drawing.Point(0, 317);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(815, 35);
            this.pnlButtons.TabIndex = 0;
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Location = new System.Drawing.Point(485, 6);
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
            this.btnImport.Location = new System.Drawing.Point(647, 6);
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
            this.btnExport.Location = new System.Drawing.Point(566, 6);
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
            this.btnNew.Location = new System.Drawing.Point(323, 6);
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
            this.btnClose.Location = new System.Drawing.Point(728, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Stäng";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // btnOpen
            // 
            this.btnOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpen.Location = new System.Drawing.Point(404, 6);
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
            this.dgw.Size = new System.Drawing.Size(815, 317);
            this.dgw.TabIndex = 1;
            this.dgw.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgw_CellDoubleClick);
            this.dgw.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgw_CellClick);
            this.dgw.SelectionChanged += new System.EventHandler(this.dgw_SelectionChanged);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // frmRegistreraLaserGRIDTINSettingsLista
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(815, 352);
            this.Controls.Add(this.dgw);
            this.Controls.Add(this.pnlButtons);
            this.Name = "frmRegistreraLaserGRIDTINSettingsLista";
            this.Text = "GRID/TIN inställningar";
            this.pnlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgw)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
