using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace LaserScanning
{
    /// <summary>
    /// The wizard part of frmBatch: loading the settings and the controls, the steps (tabs) with
    /// their Next/Back buttons, the laser file list, and building the job (m_Jobb) that the name,
    /// folder and process code of the other parts works on.
    /// </summary>
    public partial class frmBatch : Form
    {
        #region Wizard fields
        /// <summary>
        /// The saved GRID/TIN settings, one checkable item each in clbGRIDTIN.
        /// </summary>
        private List<LaserGRIDTINSettings> m_LaserGRIDTINSettingsList;
        #endregion

        #region Load

        /// <summary>
        /// Loads the saved settings of every kind into the static lists the processes read, and
        /// keeps the Go button's start text (btnGo_Click and the worker compare against it).
        /// </summary>
        private void LoadValueData()
        {
            m_LaserGRIDTINSettingsList = LaserGRIDTINSettings.GetLaserGRIDTINSettings();
            m_ContourSettingsList = ContourSettings.GetContourSettings();
            m_CliffSettingsList = CliffSettings.GetCliffSettings();
            m_PointClassImageSettingsList = PointClassImageSettings.GetPointClassImageSettings();
            m_IntensityImageSettingsList = IntensityImageSettings.GetIntensityImageSettings();
            m_SlopeImageSettingsList = SlopeImageSettings.GetSlopeImageSettings();
            m_ReliefImageSettingsList = ReliefImageSettings.GetReliefImageSettings();
            m_ObjectHeightImageSettingsList = ObjectHeightImageSettings.GetObjectHeightImageSettings();
            m_ObjectDensityImageSettingsList = ObjectDensityImageSettings.GetObjectDensityImageSettings();
            // Two lists of the same settings, so the contour and the cliff combo box each keep
            // their own selection.
            m_ContourOCADFileSettingsList = OCADFileSettings.GetOCADFileSettings();
            m_CliffOCADFileSettingsList = OCADFileSettings.GetOCADFileSettings();

            m_btnGoOrigText = btnGo.Text;
            m_Jobb.Name = m_DefaultJobName;
        }

        /// <summary>
        /// Fills the controls: the GRID/TIN list, the settings and file format combo boxes, the
        /// columns of the summing-up grid, and the default name and folder choices.
        /// </summary>
        private void LoadFormData()
        {
            // GRID/TIN
            int id = 0;
            foreach (LaserGRIDTINSettings settings in m_LaserGRIDTINSettingsList)
                clbGRIDTIN.Items.Add(new GRIDTIN() { Settings = settings, Id = id++ });

            // Objects and images: settings by Id
            FillSettingsComboBox(cmbContourSettings, m_ContourSettingsList);
            FillSettingsComboBox(cmbCliffSettings, m_CliffSettingsList);
            FillSettingsComboBox(cmbPointClassImageSettings, m_PointClassImageSettingsList);
            FillSettingsComboBox(cmbIntensityImageSettings, m_IntensityImageSettingsList);
            FillSettingsComboBox(cmbSlopeImageSettings, m_SlopeImageSettingsList);
            FillSettingsComboBox(cmbReliefImageSettings, m_ReliefImageSettingsList);
            FillSettingsComboBox(cmbObjectHeightImageSettings, m_ObjectHeightImageSettingsList);
            FillSettingsComboBox(cmbObjectDensityImageSettings, m_ObjectDensityImageSettingsList);
            FillSettingsComboBox(cmbContourOCADFileSetting, m_ContourOCADFileSettingsList);
            FillSettingsComboBox(cmbCliffOCADFileSetting, m_CliffOCADFileSettingsList);

            // Objects and images: file formats
            FillFileFormatComboBox(cmbContourFileFormat, CommonEnums.ObjectImageTypes.Contour);
            FillFileFormatComboBox(cmbCliffFileFormat, CommonEnums.ObjectImageTypes.Cliff);
            FillFileFormatComboBox(cmbPointClassImageFileFormat, CommonEnums.ObjectImageTypes.PointClassImage);
            FillFileFormatComboBox(cmbIntensityImageFileFormat, CommonEnums.ObjectImageTypes.IntensityImage);
            FillFileFormatComboBox(cmbSlopeImageFileFormat, CommonEnums.ObjectImageTypes.SlopeImage);
            FillFileFormatComboBox(cmbReliefImageFileFormat, CommonEnums.ObjectImageTypes.ReliefImage);
            FillFileFormatComboBox(cmbObjectHeightImageFileFormat, CommonEnums.ObjectImageTypes.ObjectHeightImage);
            FillFileFormatComboBox(cmbObjectDensityImageFileFormat, CommonEnums.ObjectImageTypes.ObjectDensityImage);

            // Summing up: one column for the laser file, one for the GRID/TIN and one per object
            // type, in CommonEnums.ObjectImageTypes order.
            dgw.AllowUserToAddRows = false;
            dgw.AllowUserToDeleteRows = false;
            dgw.ReadOnly = true;
            dgw.Columns.Add("Laserfile", m_dgw_ColumnName_Laserfile);
            dgw.Columns.Add("GRIDTIN", m_dgw_ColumnName_GRIDTIN);
            dgw.Columns.Add("Contour", m_dgw_ColumnName_Contour);
            dgw.Columns.Add("Cliff", m_dgw_ColumnName_Cliff);
            dgw.Columns.Add("PointClass", m_dgw_ColumnName_PointClass);
            dgw.Columns.Add("Intensity", m_dgw_ColumnName_Intensity);
            dgw.Columns.Add("Slope", m_dgw_ColumnName_Slope);
            dgw.Columns.Add("Relief", m_dgw_ColumnName_Relief);
            dgw.Columns.Add("ObjectHeight", m_dgw_ColumnName_ObjectHeight);
            dgw.Columns.Add("ObjectDensity", m_dgw_ColumnName_ObjectDensity);

            // Save: default file name parts and folder
            rbPrefix_LaserfileName.Checked = true;
            rbMain_GRIDTINName.Checked = true;
            rbSuffix_ObjectImageType.Checked = true;
            rbMainFolder.Checked = true;
            string savePath = GeneralClient.GetFolderBrowserDialogSelectedPath(GeneralClient.FolderBrowserDialogSelectedPath.SaveBatchFilesSelectedPath);
            if (!string.IsNullOrEmpty(savePath))
                txtSaveFilesToFolder.Text = savePath;

            txbInstruction.Text = m_Ledtext_Instruction_tabPage_Information;
            UpdateLaserdataFileButtons();
        }

        /// <summary>
        /// Binds a settings list to a combo box: the setting's Name is shown, its Id is the value.
        /// </summary>
        private void FillSettingsComboBox<T>(ComboBox comboBox, List<T> settingsList)
        {
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox.DisplayMember = "Name";
            comboBox.ValueMember = "Id";
            comboBox.DataSource = settingsList;
        }

        /// <summary>
        /// Binds the file formats of an object type to a combo box, the format's int value as the
        /// value: contours and cliffs are saved as OCAD or Shape, the images as image files.
        /// </summary>
        private void FillFileFormatComboBox(ComboBox comboBox, CommonEnums.ObjectImageTypes type)
        {
            List<KeyValuePair<int, string>> formats = GetFileFormats(type).Select(f => new KeyValuePair<int, string>((int)f, f.ToString())).ToList();
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox.DisplayMember = "Value";
            comboBox.ValueMember = "Key";
            comboBox.DataSource = formats;
        }

        private static CommonEnums.ObjectImageFileFormats[] GetFileFormats(CommonEnums.ObjectImageTypes type)
        {
            if (type == CommonEnums.ObjectImageTypes.Contour || type == CommonEnums.ObjectImageTypes.Cliff)
                return new CommonEnums.ObjectImageFileFormats[] { CommonEnums.ObjectImageFileFormats.ocd, CommonEnums.ObjectImageFileFormats.shp };
            return new CommonEnums.ObjectImageFileFormats[] { CommonEnums.ObjectImageFileFormats.tif, CommonEnums.ObjectImageFileFormats.jpg,
                CommonEnums.ObjectImageFileFormats.gif, CommonEnums.ObjectImageFileFormats.png, CommonEnums.ObjectImageFileFormats.bmp };
        }

        private void frmBatch_Load(object sender, EventArgs e)
        {
            GoToStep(0);
            UpdateWizardStep();
        }

        #endregion

        #region Wizard steps

        /// <summary>
        /// The steps are passed with Next and Back only; a click on a tab header is refused, and
        /// so is every change of step while a job runs.
        /// </summary>
        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (!m_BtnNextBackClicked || m_ProcessBgW != null)
                e.Cancel = true;
        }

        /// <summary>
        /// Tab headers are drawn by the form (OwnerDrawFixed): the current step in bold, the
        /// others grey, since only Next and Back move between them.
        /// </summary>
        private void tabControl1_DrawItem(object sender, DrawItemEventArgs e)
        {
            bool selected = e.Index == tabControl1.SelectedIndex;
            using (Font font = new Font(e.Font, selected ? FontStyle.Bold : FontStyle.Regular))
            {
                e.Graphics.FillRectangle(selected ? SystemBrushes.Window : SystemBrushes.Control, e.Bounds);
                TextRenderer.DrawText(e.Graphics, tabControl1.TabPages[e.Index].Text, font, e.Bounds,
                    selected ? SystemColors.ControlText : SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

        /// <summary>
        /// Entering a step prepares it from the steps before: the objects step builds the job
        /// from the laser files and the checked GRID/TIN settings, the summing-up step names the
        /// files and their folders, the process step shows the process tree.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab == tabPageObjectsAndImages)
            {
                CreateJobb();
                ShowGRIDTINSelected();
            }
            else if (tabControl1.SelectedTab == tabPageSumming)
            {
                SetObjectImageFileNames(m_Jobb);
                SetObjectImageFilePaths(m_Jobb);
                FillSummingGrid(m_Jobb);
            }
            else if (tabControl1.SelectedTab == tabPageProcess)
            {
                FillProcessTreeView(m_Jobb);
            }
            UpdateWizardStep();
        }

        /// <summary>
        /// Instruction text of the current step, and Back/Next enabled where there is a step to go to.
        /// </summary>
        private void UpdateWizardStep()
        {
            TabPage tab = tabControl1.SelectedTab;
            if (tab == tabPageInformation) txbInstruction.Text = m_Ledtext_Instruction_tabPage_Information;
            else if (tab == tabPageLaserfiles) txbInstruction.Text = m_Ledtext_Instruction_tabPage_Laserfile;
            else if (tab == tabPageGRIDTIN) txbInstruction.Text = m_Ledtext_Instruction_tabPage_GRIDTIN;
            else if (tab == tabPageObjectsAndImages) txbInstruction.Text = m_Ledtext_Instruction_tabPage_ObjectAndImages;
            else if (tab == tabPageSave) txbInstruction.Text = m_Ledtext_Instruction_tabPage_Save;
            else if (tab == tabPageSumming) txbInstruction.Text = m_Ledtext_Instruction_tabPage_Summing;
            else if (tab == tabPageProcess) txbInstruction.Text = m_Ledtext_Instruction_tabPage_Process;
            else if (tab == tabPageLog) txbInstruction.Text = m_Ledtext_Instruction_tabPage_Log;

            btnPrevious.Enabled = tabControl1.SelectedIndex > 0;
            btnNext.Enabled = tabControl1.SelectedIndex < tabControl1.TabCount - 1;
            tabControl1.Invalidate();
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            GoToStep(tabControl1.SelectedIndex - 1);
        }

        /// <summary>
        /// Leaving the objects step keeps what the controls show for the selected GRID/TIN, as
        /// the Save button there does.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab == tabPageObjectsAndImages && m_ProcessBgW == null)
                btnSaveObjectItems_Click(sender, e);
            GoToStep(tabControl1.SelectedIndex + 1);
        }

        private void GoToStep(int index)
        {
            if (index < 0 || index >= tabControl1.TabCount)
                return;
            m_BtnNextBackClicked = true;
            try
            {
                tabControl1.SelectedIndex = index;
            }
            finally
            {
                m_BtnNextBackClicked = false;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Counts the time left down by a second; the worker sets a new estimate at each file.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (m_CountDownTime > TimeSpan.Zero)
                m_CountDownTime = m_CountDownTime.Subtract(new TimeSpan(0, 0, 1));
            if (m_CountDownTime < TimeSpan.Zero)
                m_CountDownTime = TimeSpan.Zero;
            UpdateTimesLeftLabel(m_CountDownTime);
        }

        #endregion

        #region Laser files

        private void lbLaserdataFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateLaserdataFileButtons();
        }

        private void lbLaserdataFiles_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void lbLaserdataFiles_DragDrop(object sender, DragEventArgs e)
        {
            string[] files = e.Data.GetData(DataFormats.FileDrop) as string[];
            if (files != null)
                AddLaserdataFiles(files);
        }

        private void btnDeleteAllLaserdataFiles_Click(object sender, EventArgs e)
        {
            lbLaserdataFiles.Items.Clear();
            UpdateLaserdataFileButtons();
        }

        private void btnDeleteSelectedLaserdataFile_Click(object sender, EventArgs e)
        {
            foreach (object item in lbLaserdataFiles.SelectedItems.Cast<object>().ToList())
                lbLaserdataFiles.Items.Remove(item);
            UpdateLaserdataFileButtons();
        }

        private void btnBrowseForLaserdataFiles_Click(object sender, EventArgs e)
        {
            openFileDialog1.FileName = "";
            openFileDialog1.Multiselect = true;
            openFileDialog1.Filter = "Laser data|*.las;*.laz;*.txt;*.xyz;*.esttxt;*.asc;*.grd;*.jalmevioGRID;*.rar|All files|*.*";
            string initialDirectory = GeneralClient.GetSaveFileDialogInitialDirectory(GeneralClient.SaveFileDialogInitalDirectories.OpenBatchLaserFilePath);
            if (!string.IsNullOrEmpty(initialDirectory))
                openFileDialog1.InitialDirectory = initialDirectory;
            if (openFileDialog1.ShowDialog(this.Owner) == DialogResult.OK)
            {
                GeneralClient.SetSaveFileDialogInitialDirectory(GeneralClient.SaveFileDialogInitalDirectories.OpenBatchLaserFilePath, Path.GetDirectoryName(openFileDialog1.FileNames[0]));
                AddLaserdataFiles(openFileDialog1.FileNames);
            }
        }

        /// <summary>
        /// Adds the files to the list, each path once.
        /// </summary>
        private void AddLaserdataFiles(IEnumerable<string> paths)
        {
            foreach (string path in paths)
            {
                if (lbLaserdataFiles.Items.Cast<LaserdataFile>().Any(f => f.FullPath == path))
                    continue;
                lbLaserdataFiles.Items.Add(new LaserdataFile() { FullPath = path, Id = lbLaserdataFiles.Items.Count, Checked = true });
            }
            UpdateLaserdataFileButtons();
        }

        private void UpdateLaserdataFileButtons()
        {
            btnDeleteAllLaserdataFiles.Enabled = lbLaserdataFiles.Items.Count > 0;
            btnDeleteSelectedLaserdataFile.Enabled = lbLaserdataFiles.SelectedItems.Count > 0;
        }

        #endregion

        #region Job

        /// <summary>
        /// Builds the job: a Process per laser file (Id = its place in the list, which the worker
        /// counts files by), in each a HelpProcess per checked GRID/TIN setting with the eight
        /// object images in CommonEnums.ObjectImageTypes order. The object choices made before
        /// for a GRID/TIN setting are kept; new ones start unchecked with the active settings.
        /// </summary>
        private void CreateJobb()
        {
            Jobb oldJobb = m_Jobb;
            m_Jobb = new Jobb();
            m_Jobb.Name = m_DefaultJobName;

            int processId = 0;
            foreach (LaserdataFile laserdataFile in lbLaserdataFiles.Items)
            {
                Process process = new Process();
                process.Id = processId++;
                process.LaserdataFileItem = laserdataFile;

                int helpProcessId = 0;
                foreach (GRIDTIN gridTIN in clbGRIDTIN.Items)
                {
                    if (!gridTIN.Checked)
                        continue;
                    HelpProcess helpProcess = new HelpProcess();
                    helpProcess.Id = helpProcessId++;
                    // Each process has its own GRIDTIN item, since the item carries the process status.
                    helpProcess.GRIDTINItem = new GRIDTIN() { Settings = gridTIN.Settings, Id = gridTIN.Id, Checked = true };
                    helpProcess.ObjectImageItems = CreateObjectImageItems(FindHelpProcess(oldJobb, gridTIN.Settings.Id));
                    process.HelpProcessItems.Add(helpProcess);
                }
                m_Jobb.Processes.Add(process);
            }
        }

        private static HelpProcess FindHelpProcess(Jobb jobb, int gridTINSettingsId)
        {
            if (jobb.Processes.Count == 0)
                return null;
            return jobb.Processes[0].HelpProcessItems.Find(h => h.GRIDTINItem.Settings.Id == gridTINSettingsId);
        }

        private List<ObjectImage> CreateObjectImageItems(HelpProcess oldHelpProcess)
        {
            List<ObjectImage> objectImages = new List<ObjectImage>();
            foreach (CommonEnums.ObjectImageTypes type in Enum.GetValues(typeof(CommonEnums.ObjectImageTypes)))
            {
                ObjectImage objectImage = new ObjectImage();
                objectImage.Type = type;
                objectImage.Id = (int)type;
                ObjectImage old = oldHelpProcess == null ? null : oldHelpProcess.ObjectImageItems.Find(o => o.Type == type);
                if (old != null)
                {
                    objectImage.Checked = old.Checked;
                    objectImage.SettingsId = old.SettingsId;
                    objectImage.Format = old.Format;
                    objectImage.OCADFileSettingsId = old.OCADFileSettingsId;
                }
                else
                {
                    objectImage.Checked = false;
                    objectImage.SettingsId = GetActiveSettingsId(type);
                    objectImage.Format = GetFileFormats(type)[0];
                    objectImage.OCADFileSettingsId = type == CommonEnums.ObjectImageTypes.Cliff
                        ? GetActiveId(m_CliffOCADFileSettingsList, s => s.ActiveSetting, s => s.Id)
                        : GetActiveId(m_ContourOCADFileSettingsList, s => s.ActiveSetting, s => s.Id);
                }
                objectImages.Add(objectImage);
            }
            return objectImages;
        }

        private static int GetActiveSettingsId(CommonEnums.ObjectImageTypes type)
        {
            switch (type)
            {
                case CommonEnums.ObjectImageTypes.Contour:
                    return GetActiveId(m_ContourSettingsList, s => s.ActiveSetting, s => s.Id);
                case CommonEnums.ObjectImageTypes.Cliff:
                    return GetActiveId(m_CliffSettingsList, s => s.ActiveSetting, s => s.Id);
                case CommonEnums.ObjectImageTypes.PointClassImage:
                    return GetActiveId(m_PointClassImageSettingsList, s => s.ActiveSetting, s => s.Id);
                case CommonEnums.ObjectImageTypes.IntensityImage:
                    return GetActiveId(m_IntensityImageSettingsList, s => s.ActiveSetting, s => s.Id);
                case CommonEnums.ObjectImageTypes.SlopeImage:
                    return GetActiveId(m_SlopeImageSettingsList, s => s.ActiveSetting, s => s.Id);
                case CommonEnums.ObjectImageTypes.ReliefImage:
                    return GetActiveId(m_ReliefImageSettingsList, s => s.ActiveSetting, s => s.Id);
                case CommonEnums.ObjectImageTypes.ObjectHeightImage:
                    return GetActiveId(m_ObjectHeightImageSettingsList, s => s.ActiveSetting, s => s.Id);
                case CommonEnums.ObjectImageTypes.ObjectDensityImage:
                    return GetActiveId(m_ObjectDensityImageSettingsList, s => s.ActiveSetting, s => s.Id);
            }
            return 0;
        }

        /// <summary>
        /// Id of the (first) active setting of a list; of the first setting when none is active.
        /// </summary>
        private static int GetActiveId<T>(List<T> list, Predicate<T> isActive, Func<T, int> getId)
        {
            int index = list.FindIndex(isActive);
            if (index == -1)
                index = 0;
            return list.Count > index ? getId(list[index]) : 0;
        }

        /// <summary>
        /// Shows the GRID/TIN settings of the job in lbGRIDTINSelected and the object choices of
        /// the first one.
        /// </summary>
        private void ShowGRIDTINSelected()
        {
            lbGRIDTINSelected.SelectedIndexChanged -= lbGRIDTINSelected_SelectedIndexChanged;
            lbGRIDTINSelected.DataSource = null;
            FillGRIDTINListBox(m_Jobb);
            lbGRIDTINSelected.SelectedIndexChanged += lbGRIDTINSelected_SelectedIndexChanged;

            txtGRID.Text = "";
            if (lbGRIDTINSelected.SelectedIndex != -1)
                FillObjectImageSettings((HelpProcess)lbGRIDTINSelected.SelectedValue);
        }

        /// <summary>
        /// Summing up: one row per laser file and GRID/TIN, with the folder and name of each file
        /// to make under its object type.
        /// </summary>
        private void FillSummingGrid(Jobb jobb)
        {
            dgw.Rows.Clear();
            foreach (Process process in jobb.Processes)
            {
                foreach (HelpProcess helpProcess in process.HelpProcessItems)
                {
                    if (!helpProcess.GRIDTINItem.Checked)
                        continue;
                    List<object> cells = new List<object>();
                    cells.Add(Path.GetFileName(process.LaserdataFileItem.FullPath));
                    cells.Add(helpProcess.GRIDTINItem.Settings.Name);
                    foreach (ObjectImage objectImage in helpProcess.ObjectImageItems)
                        cells.Add(objectImage.Checked ? Path.Combine(objectImage.DirectoryPath ?? "", objectImage.Name ?? "") : "");
                    dgw.Rows.Add(cells.ToArray());
                }
            }
            dgw.AutoResizeColumns();
        }

        #endregion
    }
}
