/*
 * Lets the user pick, for each GRID or TIN setting of a batch job, which object images to make and
 * with which settings, file format and OCAD setting. It then builds the images' file names and
 * folders and runs the job on a background thread. Choices move from the form's controls into the
 * ObjectImage items under each HelpProcess, and back when a list entry is selected. File names
 * come from three radio groups (prefix, main, suffix) and folders from the save-location radios.
 * The worker runs each Process and sends ProcessWorkState reports, which update the log, output,
 * progress bar and tree view on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;


using Projection;
using csmapcontrol;

using CommonEnums = LaserScanning.CommonEnums;

namespace LaserScanning
{
    public partial class frmBatch : Form
    {
        #region Methods

        /// <summary>
        /// ItemCheck is raised before the list changes its state, so the new state is taken from
        /// e.NewValue. An Indeterminate value leaves the item's Checked flag as it was.
        /// </summary>
        private void clbGRIDTIN_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // The checked list holds the GRIDTIN objects themselves. The cast reaches the same
            // instance whose Checked flag the naming, path and counting methods later read.
            GRIDTIN item = (GRIDTIN)clbGRIDTIN.Items[e.Index];
            if (e.NewValue == CheckState.Checked)
                item.Checked = true;
            else if (e.NewValue == CheckState.Unchecked)
                item.Checked = false;
        }
        /// <summary>
        /// Only the first process's HelpProcessItems are bound, so the GRID/TIN entries listed come
        /// from that process. With no processes the list keeps its previous data source.
        /// </summary>
        private void FillGRIDTINListBox(Jobb jobb)
        {
            if (jobb.Processes.Count > 0)
                lbGRIDTINSelected.DataSource = jobb.Processes[0].HelpProcessItems;
        }

        /// <summary>
        /// Fill in object image settings for the selected GRID or TIN checkbox
        /// </summary>
        /// <param name="helpProcess"></param>
        private void FillObjectImageSettings(HelpProcess helpProcess)
        {
            //Name of the GRID or TIN setting
            txtGRID.Text = helpProcess.GRIDTINItem.Settings.Name;
            //Object image checkbox and settings
            foreach (ObjectImage oiItem in helpProcess.ObjectImageItems)
            {
                // Each ObjectImage is routed by its Type, not by its position in the list, to its
                // own checkbox and combo boxes. A type with no case here leaves the controls
                // untouched.
                switch (oiItem.Type)
                {
                    case CommonEnums.ObjectImageTypes.Contour:
                        ckbContour.Checked = oiItem.Checked;
                        cmbContourSettings.SelectedValue = oiItem.SettingsId;

                        // The format enum is cast to int because the format combo holds int
                        // values. btnSaveObjectItems_Click reads them back with the reverse cast.
                        cmbContourFileFormat.SelectedValue = (int)oiItem.Format;
                        // Only the contour and cliff types carry an OCAD file setting. The image
                        // types below set just the checkbox, the settings combo and the format
                        // combo.
                        cmbContourOCADFileSetting.SelectedValue = oiItem.OCADFileSettingsId;
                        break;
                    case CommonEnums.ObjectImageTypes.Cliff:
                        ckbCliff.Checked = oiItem.Checked;
                        cmbCliffSettings.SelectedValue = oiItem.SettingsId;

                        cmbCliffFileFormat.SelectedValue = (int)oiItem.Format;
                        cmbCliffOCADFileSetting.SelectedValue = oiItem.OCADFileSettingsId;
                        break;
                    case CommonEnums.ObjectImageTypes.PointClassImage:
                        ckbPointClassImage.Checked = oiItem.Checked;
                        cmbPointClassImageSettings.SelectedValue = oiItem.SettingsId;

                        cmbPointClassImageFileFormat.SelectedValue = (int)oiItem.Format;
                        break;
                    case CommonEnums.ObjectImageTypes.IntensityImage:
                        ckbIntensityImage.Checked = oiItem.Checked;
                        cmbIntensityImageSettings.SelectedValue = oiItem.SettingsId;

                        cmbIntensityImageFileFormat.SelectedValue = (int)oiItem.Format;
                        break;
                    case CommonEnums.ObjectImageTypes.SlopeImage:
                        ckbSlopeImage.Checked = oiItem.Checked;
                        cmbSlopeImageSettings.SelectedValue = oiItem.SettingsId;

                        cmbSlopeImageFileFormat.SelectedValue = (int)oiItem.Format;
                        break;
                    case CommonEnums.ObjectImageTypes.ReliefImage:
                        ckbReliefImage.Checked = oiItem.Checked;
                        cmbReliefImageSettings.SelectedValue = oiItem.SettingsId;

                        cmbReliefImageFileFormat.SelectedValue = (int)oiItem.Format;
                        break;
                    case CommonEnums.ObjectImageTypes.ObjectHeightImage:
                        ckbObjectHeightImage.Checked = oiItem.Checked;
                        cmbObjectHeightImageSettings.SelectedValue = oiItem.SettingsId;

                        cmbObjectHeightImageFileFormat.SelectedValue = (int)oiItem.Format;
                        break;
                    case CommonEnums.ObjectImageTypes.ObjectDensityImage:
                        ckbObjectDensityImage.Checked = oiItem.Checked;
                        cmbObjectDensityImageSettings.SelectedValue = oiItem.SettingsId;

                        cmbObjectDensityImageFileFormat.SelectedValue = (int)oiItem.Format;
                        break;
                }
            }
        }

        /// <summary>
        /// Stores the current control values back into the model for the GRID/TIN entry selected in
        /// the list. With nothing selected it returns without any change.
        /// </summary>
        private void btnSaveObjectItems_Click(object sender, EventArgs e)
        {
            if (lbGRIDTINSelected.SelectedIndex == -1)
                return;

            HelpProcess helpProcess;
            foreach (Process processItem in m_Jobb.Processes) //Now there is only one process item in the list
            {
                // The selected entry is used only for its settings Id. Every process's HelpProcess
                // with the same Id receives the values, so identical GRID/TIN settings in several
                // processes share one set of choices.
                helpProcess = (HelpProcess)lbGRIDTINSelected.SelectedValue;

                foreach (HelpProcess item in processItem.HelpProcessItems)
                {
                    if (item.GRIDTINItem.Settings.Id == helpProcess.GRIDTINItem.Settings.Id)
                    {
                        foreach (ObjectImage oiItem in item.ObjectImageItems)
                        {

                            // The casts below require every combo box to hold a selected int
                            // value. Images are again matched by Type, so the order of
                            // ObjectImageItems does not matter here.
                            switch (oiItem.Type)
                            {
                                case CommonEnums.ObjectImageTypes.Contour:
                                    oiItem.Checked = ckbContour.Checked;
                                    oiItem.SettingsId = (int)cmbContourSettings.SelectedValue;

                                    // The stored value is unboxed to int first and then converted
                                    // to ObjectImageFileFormats. This mirrors the (int) cast used
                                    // when filling the combo.
                                    oiItem.Format = (CommonEnums.ObjectImageFileFormats)(int)cmbContourFileFormat.SelectedValue;

                                    oiItem.OCADFileSettingsId = (int)cmbContourOCADFileSetting.SelectedValue;
                                    break;
                                case CommonEnums.ObjectImageTypes.Cliff:
                                    oiItem.Checked = ckbCliff.Checked;
                                    oiItem.SettingsId = (int)cmbCliffSettings.SelectedValue;

                                    oiItem.Format = (CommonEnums.ObjectImageFileFormats)(int)cmbCliffFileFormat.SelectedValue;

                                    oiItem.OCADFileSettingsId = (int)cmbCliffOCADFileSetting.SelectedValue;
                                    break;
                                case CommonEnums.ObjectImageTypes.PointClassImage:
                                    oiItem.Checked = ckbPointClassImage.Checked;
                                    oiItem.SettingsId = (int)cmbPointClassImageSettings.SelectedValue;

                                    oiItem.Format = (CommonEnums.ObjectImageFileFormats)(int)cmbPointClassImageFileFormat.SelectedValue;
                                    break;
                                case CommonEnums.ObjectImageTypes.IntensityImage:
                                    oiItem.Checked = ckbIntensityImage.Checked;
                                    oiItem.SettingsId = (int)cmbIntensityImageSettings.SelectedValue;

                                    oiItem.Format = (CommonEnums.ObjectImageFileFormats)(int)cmbIntensityImageFileFormat.SelectedValue;
                                    break;
                                case CommonEnums.ObjectImageTypes.SlopeImage:
                                    oiItem.Checked = ckbSlopeImage.Checked;
                                    oiItem.SettingsId = (int)cmbSlopeImageSettings.SelectedValue;

                                    oiItem.Format = (CommonEnums.ObjectImageFileFormats)(int)cmbSlopeImageFileFormat.SelectedValue;
                                    break;
                                case CommonEnums.ObjectImageTypes.ReliefImage:
                                    oiItem.Checked = ckbReliefImage.Checked;
                                    oiItem.SettingsId = (int)cmbReliefImageSettings.SelectedValue;

                                    oiItem.Format = (CommonEnums.ObjectImageFileFormats)(int)cmbReliefImageFileFormat.SelectedValue;
                                    break;
                                case CommonEnums.ObjectImageTypes.ObjectHeightImage:
                                    oiItem.Checked = ckbObjectHeightImage.Checked;
                                    oiItem.SettingsId = (int)cmbObjectHeightImageSettings.SelectedValue;

                                    oiItem.Format = (CommonEnums.ObjectImageFileFormats)(int)cmbObjectHeightImageFileFormat.SelectedValue;
                                    break;
                                case CommonEnums.ObjectImageTypes.ObjectDensityImage:
                                    oiItem.Checked = ckbObjectDensityImage.Checked;
                                    oiItem.SettingsId = (int)cmbObjectDensityImageSettings.SelectedValue;

                                    oiItem.Format = (CommonEnums.ObjectImageFileFormats)(int)cmbObjectDensityImageFileFormat.SelectedValue;
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Every selection change refills the object image controls from the chosen HelpProcess.
        /// Edits made for the previous entry are replaced unless btnSaveObjectItems_Click stored
        /// them first.
        /// </summary>
        private void lbGRIDTINSelected_SelectedIndexChanged(object sender, EventArgs e)
        {
            HelpProcess helpProcess = (HelpProcess)lbGRIDTINSelected.SelectedValue;
            FillObjectImageSettings(helpProcess);
        }

        /// <summary>
        /// Builds only the preview shown to the user, from the three current parts. It always ends
        /// in ".ocd", whereas GetFileName uses the chosen format as the extension. For example,
        /// parts "A", "B" and "C" give "A_B_C.ocd".
        /// </summary>
        private void UpdateExampleTextFileName()
        {
            txbExampleTextFileName.Text = m_PrefixName + "_" + m_MainName + "_" + m_SuffixName + ".ocd";
        }

        /// <summary>
        /// CheckedChanged fires both for the radio being cleared and for the one being set in the
        /// group. The early return keeps only the newly checked radio, which then chooses the
        /// sample text for the prefix part.
        /// </summary>
        private void rb_Prefix_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radioPressed = (RadioButton)sender;
            if (!radioPressed.Checked)
                return;

            // Radios are identified by comparing control names, so each radio in the group needs a
            // distinct Name matching one of these fields.
            if (((Control)sender).Name.Equals(rbPrefix_LaserfileName.Name))
                m_PrefixName = m_ExampleTextLaserfileName;
            if (((Control)sender).Name.Equals(rbPrefix_GRIDTINName.Name))
                m_PrefixName = m_ExampleTextGRIDTINName;
            if (((Control)sender).Name.Equals(rbPrefix_ObjectImageType.Name))
                m_PrefixName = m_ExampleTextObjectType;
            if (((Control)sender).Name.Equals(rbPrefix_Date.Name))
                m_PrefixName = m_ExampleTextDate;
            if (((Control)sender).Name.Equals(rbPrefix_Counter.Name))
                m_PrefixName = m_ExampleTextCounter;
            // The own-name text is copied when this radio is selected. Later edits reach the
            // preview through txbPrefix_OwnName_Validated.
            if (((Control)sender).Name.Equals(rbPrefix_OwnName.Name))
                m_PrefixName = txbPrefix_OwnName.Text;

            UpdateExampleTextFileName();
        }

        /// <summary>
        /// Same scheme as the prefix handler, applied to the middle part of the preview name.
        /// </summary>
        private void rb_Main_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radioPressed = (RadioButton)sender;
            if (!radioPressed.Checked)
                return;

            if (((Control)sender).Name.Equals(rbMain_LaserfileName.Name))
                m_MainName = m_ExampleTextLaserfileName;
            if (((Control)sender).Name.Equals(rbMain_GRIDTINName.Name))
                m_MainName = m_ExampleTextGRIDTINName;
            if (((Control)sender).Name.Equals(rbMain_ObjectImageType.Name))
                m_MainName = m_ExampleTextObjectType;
            if (((Control)sender).Name.Equals(rbMain_Date.Name))
                m_MainName = m_ExampleTextDate;
            if (((Control)sender).Name.Equals(rbMain_Counter.Name))
                m_MainName = m_ExampleTextCounter;
            if (((Control)sender).Name.Equals(rbMain_OwnName.Name))
                m_MainName = txbMain_OwnName.Text;

            UpdateExampleTextFileName();
        }

        /// <summary>
        /// Same scheme as the prefix handler, applied to the last part before the extension.
        /// </summary>
        private void rb_Suffix_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radioPressed = (RadioButton)sender;
            if (!radioPressed.Checked)
                return;

            if (((Control)sender).Name.Equals(rbSuffix_LaserfileName.Name))
                m_SuffixName = m_ExampleTextLaserfileName;
            if (((Control)sender).Name.Equals(rbSuffix_GRIDTINName.Name))
                m_SuffixName = m_ExampleTextGRIDTINName;
            if (((Control)sender).Name.Equals(rbSuffix_ObjectImageType.Name))
                m_SuffixName = m_ExampleTextObjectType;
            if (((Control)sender).Name.Equals(rbSuffix_Date.Name))
                m_SuffixName = m_ExampleTextDate;
            if (((Control)sender).Name.Equals(rbSuffix_Counter.Name))
                m_SuffixName = m_ExampleTextCounter;
            if (((Control)sender).Name.Equals(rbSuffix_OwnName.Name))
                m_SuffixName = txbSuffix_OwnName.Text;

            UpdateExampleTextFileName();
        }

        /// <summary>
        /// Validated runs after the text box loses focus and passes validation, so typing alone
        /// does not refresh the preview. The text is taken only while the own-name option is
        /// checked.
        /// </summary>
        private void txbPrefix_OwnName_Validated(object sender, EventArgs e)
        {
            if (rbPrefix_OwnName.Checked)
            {
                m_PrefixName = txbPrefix_OwnName.Text;
                UpdateExampleTextFileName();
            }
        }

        /// <summary>
        /// Same as the prefix version, for the middle part.
        /// </summary>
        private void txbMain_OwnName_Validated(object sender, EventArgs e)
        {
            if (rbMain_OwnName.Checked)
            {
                m_MainName = txbMain_OwnName.Text;
                UpdateExampleTextFileName();
            }
        }

        /// <summary>
        /// Same as the prefix version, for the last part.
        /// </summary>
        private void txbSuffix_OwnName_Validated(object sender, EventArgs e)
        {
            if (rbSuffix_OwnName.Checked)
            {
                m_SuffixName = txbSuffix_OwnName.Text;
                UpdateExampleTextFileName();
            }
        }

        /// <summary>
        /// The dialog opens in the folder remembered under SaveBatchFilesSelectedPath. The choice
        /// is stored back only when confirmed with OK, so Cancel leaves both the stored path and
        /// the text box unchanged.
        /// </summary>
        private void btnBrowseSaveFolder_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.SelectedPath = GeneralClient.GetFolderBrowserDialogSelectedPath(GeneralClient.FolderBrowserDialogSelectedPath.SaveBatchFilesSelectedPath);
            folderBrowserDialog1.Description = "Välj folder";
            folderBrowserDialog1.ShowNewFolderButton = true;
            if (folderBrowserDialog1.ShowDialog(this.Owner) == DialogResult.OK)
            {
                GeneralClient.SetFolderBrowserDialogSelectedPath(GeneralClient.FolderBrowserDialogSelectedPath.SaveBatchFilesSelectedPath, folderBrowserDialog1.SelectedPath);
                txtSaveFilesToFolder.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// Fills the Name of each checked object image under each checked GRID/TIN entry, using the
        /// radio checked in each name group. The counter runs across the whole job and rises only
        /// for images that get a name. With two processes that each have contour and cliff checked,
        /// the names receive counts 1, 2, 3 and 4 in process order.
        /// </summary>
        private void SetObjectImageFileNames(Jobb jobb)
        {
            List<Process> processes = jobb.Processes;
            string laserFileName;
            string gridTINName;
            int counter = 0;


            // The checked radios are read once, before the loop. GetCheckedRadio returns null for
            // a group with none checked, and GetFileName then leaves that part empty.
            RadioButton prefixRadio = GetCheckedRadio(grbPrefixName);
            RadioButton mainRadio = GetCheckedRadio(grbMainName);
            RadioButton suffixRadio = GetCheckedRadio(grbSuffixName);

            foreach (Process item in processes)
            {
                // The extension is dropped, so a laser file "area12.laz" yields "area12".
                laserFileName = Path.GetFileNameWithoutExtension(item.LaserdataFileItem.FullPath);
               
                foreach (HelpProcess helpProcessItem in item.HelpProcessItems)
                {
                    // Unchecked GRID/TIN entries get no names, and their image items keep whatever
                    // Name they already had.
                    if (!helpProcessItem.GRIDTINItem.Checked)
                        continue;

                    gridTINName = helpProcessItem.GRIDTINItem.Settings.Name;
                    //choose a clever name for each filename

                    if (helpProcessItem.ObjectImageItems[0].Checked) //contour
                    {
                        // Indices 0 to 7 address ObjectImageItems by position, so the list must
                        // hold at least eight items. The counter rises before the call, so the
                        // first named file gets 1.
                        counter++;
                        // The time is read for each file. The date part uses the current culture's
                        // short date format, with any slashes replaced by dashes.
                        helpProcessItem.ObjectImageItems[0].Name = GetFileName(prefixRadio, mainRadio, suffixRadio, laserFileName, gridTINName, helpProcessItem.ObjectImageItems[0].Type, helpProcessItem.ObjectImageItems[0].Format, DateTime.Now, counter);
                    }
                    if (helpProcessItem.ObjectImageItems[1].Checked)//cliff
                    {
                        counter++;
                        helpProcessItem.ObjectImageItems[1].Name = GetFileName(prefixRadio, mainRadio, suffixRadio, laserFileName, gridTINName, helpProcessItem.ObjectImageItems[1].Type, helpProcessItem.ObjectImageItems[1].Format, DateTime.Now, counter);
                    }
                    if (helpProcessItem.ObjectImageItems[2].Checked)
                    {
                        counter++;
                        helpProcessItem.ObjectImageItems[2].Name = GetFileName(prefixRadio, mainRadio, suffixRadio, laserFileName, gridTINName, helpProcessItem.ObjectImageItems[2].Type, helpProcessItem.ObjectImageItems[2].Format, DateTime.Now, counter);
                    }
                    if (helpProcessItem.ObjectImageItems[3].Checked)
                    {
                        counter++;
                        helpProcessItem.ObjectImageItems[3].Name = GetFileName(prefixRadio, mainRadio, suffixRadio, laserFileName, gridTINName, helpProcessItem.ObjectImageItems[3].Type, helpProcessItem.ObjectImageItems[3].Format, DateTime.Now, counter);
                    }
                    if (helpProcessItem.ObjectImageItems[4].Checked)
                    {
                        counter++;
                        helpProcessItem.ObjectImageItems[4].Name = GetFileName(prefixRadio, mainRadio, suffixRadio, laserFileName, gridTINName, helpProcessItem.ObjectImageItems[4].Type, helpProcessItem.ObjectImageItems[4].Format, DateTime.Now, counter);
                    }
                    if (helpProcessItem.ObjectImageItems[5].Checked)
                    {
                        counter++;
                        helpProcessItem.ObjectImageItems[5].Name = GetFileName(prefixRadio, mainRadio, suffixRadio, laserFileName, gridTINName, helpProcessItem.ObjectImageItems[5].Type, helpProcessItem.ObjectImageItems[5].Format, DateTime.Now, counter);
                    }
                    if (helpProcessItem.ObjectImageItems[6].Checked)
                    {
                        counter++;
                        helpProcessItem.ObjectImageItems[6].Name = GetFileName(prefixRadio, mainRadio, suffixRadio, laserFileName, gridTINName, helpProcessItem.ObjectImageItems[6].Type, helpProcessItem.ObjectImageItems[6].Format, DateTime.Now, counter);
                    }
                    if (helpProcessItem.ObjectImageItems[7].Checked)
                    {
                        counter++;
                        helpProcessItem.ObjectImageItems[7].Name = GetFileName(prefixRadio, mainRadio, suffixRadio, laserFileName, gridTINName, helpProcessItem.ObjectImageItems[7].Type, helpProcessItem.ObjectImageItems[7].Format, DateTime.Now, counter);
                    }
                }
            }
        }

        /// <summary>
        /// Maps an image type to its display text, held in the m_tvProgress_ObjectType fields. Any
        /// other value yields an empty string.
        /// </summary>
        private string GetObjectTypeName(CommonEnums.ObjectImageTypes type)
        {
            switch (type)
            {
                case CommonEnums.ObjectImageTypes.Contour:
                    return m_tvProgress_ObjectTypeContour;
                case CommonEnums.ObjectImageTypes.Cliff:
                    return m_tvProgress_ObjectTypeCliff;
                case CommonEnums.ObjectImageTypes.PointClassImage:
                    return m_tvProgress_ObjectTypePointClass;
                case CommonEnums.ObjectImageTypes.IntensityImage:
                    return m_tvProgress_ObjectTypeIntensity;
                case CommonEnums.ObjectImageTypes.SlopeImage:
                    return m_tvProgress_ObjectTypeSlope;
                case CommonEnums.ObjectImageTypes.ReliefImage:
                    return m_tvProgress_ObjectTypeRelief;
                case CommonEnums.ObjectImageTypes.ObjectHeightImage:
                    return m_tvProgress_ObjectTypeObjectHeight;
                case CommonEnums.ObjectImageTypes.ObjectDensityImage:
                    return m_tvProgress_ObjectTypeObjectDensity;
                default:
                    return "";
            }
        }

        /// <summary>
        /// Joins three parts with "_" and appends "." plus the format enum's name. Each part is
        /// chosen by comparing the given radio with this form's radios by reference. Example:
        /// GRIDTIN name "Grid1" as prefix, laser file "area12" as main and counter 3 as suffix give
        /// "Grid1_area12_3." followed by the format name.
        /// </summary>
        private string GetFileName(RadioButton rbPrefix, RadioButton rbMain, RadioButton rbSuffix, string laserFileName, string GRIDTINName, CommonEnums.ObjectImageTypes type, CommonEnums.ObjectImageFileFormats format, DateTime dateTime, int count)
        {
            StringBuilder fileName = new StringBuilder();
            // A null or unmatched radio, or an own-name option with empty text, appends nothing
            // for that part. The separators are still added, giving names such as "_area12_3."
            // plus the format.
            if (rbPrefix == rbPrefix_LaserfileName)
                fileName.Append(laserFileName);
            else if (rbPrefix == rbPrefix_GRIDTINName)
                fileName.Append(GRIDTINName);
            else if (rbPrefix == rbPrefix_ObjectImageType)
                fileName.Append(type.ToString());
            else if (rbPrefix == rbPrefix_Date)
                fileName.Append(dateTime.ToShortDateString().Replace('/', '-'));
            else if (rbPrefix == rbPrefix_Counter)
                fileName.Append(count.ToString());
            else if (rbPrefix == rbPrefix_OwnName && txbPrefix_OwnName.Text != "")
                fileName.Append(txbPrefix_OwnName.Text);


            // The separator is appended whatever the parts hold. The result therefore always has
            // these two underscores, plus any that appear inside the parts.
            fileName.Append("_");
            if (rbMain == rbMain_LaserfileName)
                fileName.Append(laserFileName);
            else if (rbMain == rbMain_GRIDTINName)
                fileName.Append(GRIDTINName);
            else if (rbMain == rbMain_ObjectImageType)
                fileName.Append(type.ToString());
            else if (rbMain == rbMain_Date)
                fileName.Append(dateTime.ToShortDateString().Replace('/', '-'));
            else if (rbMain == rbMain_Counter)
                fileName.Append(count.ToString());
            else if (rbMain == rbMain_OwnName && txbMain_OwnName.Text != "")
                fileName.Append(txbMain_OwnName.Text);


            fileName.Append("_");
            if (rbSuffix == rbSuffix_LaserfileName)
                fileName.Append(laserFileName);
            else if (rbSuffix == rbSuffix_GRIDTINName)
                fileName.Append(GRIDTINName);
            else if (rbSuffix == rbSuffix_ObjectImageType)
                fileName.Append(type.ToString());
            else if (rbSuffix == rbSuffix_Date)
                fileName.Append(dateTime.ToShortDateString().Replace('/', '-'));
            else if (rbSuffix == rbSuffix_Counter)
                fileName.Append(count.ToString());
            else if (rbSuffix == rbSuffix_OwnName && txbSuffix_OwnName.Text != "")
                fileName.Append(txbSuffix_OwnName.Text);

            // format.ToString() and type.ToString() give enum member names, so the extension has
            // exactly that name's spelling and case.
            fileName.Append(".");
            fileName.Append(format.ToString());

            return fileName.ToString();
        }

        /// <summary>
        /// Counts every checked object image under checked GRID/TIN entries across all processes.
        /// It walks the whole ObjectImageItems list rather than fixed indices, and an empty job
        /// gives 0.
        /// </summary>
        private int GetNumberOfFilesToCreate(Jobb jobb)
        {
            List<Process> processes = jobb.Processes;
            int numberOfFiles = 0;
            foreach (Process item in processes)
            {
                foreach (HelpProcess helpProcessItem in item.HelpProcessItems)
                {
                    if (!helpProcessItem.GRIDTINItem.Checked)
                        continue;
                    else
                    {
                        foreach (ObjectImage oiItem in helpProcessItem.ObjectImageItems)
                        {
                            if (!oiItem.Checked)
                                continue;
                            else
                                numberOfFiles++;
                        }
                    }
                }
            }
            return numberOfFiles;
        }

        /// <summary>
        /// Looks only at the container's direct child controls, so radios nested in a panel inside
        /// the group box are not found. Returns the first checked radio in Controls order, or null
        /// if none is checked.
        /// </summary>
        private RadioButton GetCheckedRadio(Control container)
        {
            RadioButton rb;
            foreach (var item in container.Controls)
            {
                rb = item as RadioButton;
                if (rb != null && rb.Checked)
                {
                    return rb;
                }
            }
            return null;
        }

        /// <summary>
        /// Sets DirectoryPath for the same checked images that SetObjectImageFileNames names, again
        /// by positions 0 to 7. It passes the full laser file path because GetFilePath needs both
        /// its folder and its bare name.
        /// </summary>
        private void SetObjectImageFilePaths(Jobb jobb)
        {
            List<Process> processes = jobb.Processes;
            string laserFileName;
            string gridTINName;
            foreach (Process item in processes)
            {
                laserFileName = item.LaserdataFileItem.FullPath; 

                foreach (HelpProcess helpProcessItem in item.HelpProcessItems)
                {
                    if (!helpProcessItem.GRIDTINItem.Checked)
                        continue;

                    gridTINName = helpProcessItem.GRIDTINItem.Settings.Name;
                    if (helpProcessItem.ObjectImageItems[0].Checked) //contour
                        helpProcessItem.ObjectImageItems[0].DirectoryPath = GetFilePath(laserFileName, gridTINName, helpProcessItem.ObjectImageItems[0].Type);
                    if (helpProcessItem.ObjectImageItems[1].Checked)//cliff
                        helpProcessItem.ObjectImageItems[1].DirectoryPath = GetFilePath(laserFileName, gridTINName, helpProcessItem.ObjectImageItems[1].Type);
                    if (helpProcessItem.ObjectImageItems[2].Checked)//point class
                        helpProcessItem.ObjectImageItems[2].DirectoryPath = GetFilePath(laserFileName, gridTINName, helpProcessItem.ObjectImageItems[2].Type);
                    if (helpProcessItem.ObjectImageItems[3].Checked)//intensity
                        helpProcessItem.ObjectImageItems[3].DirectoryPath = GetFilePath(laserFileName, gridTINName, helpProcessItem.ObjectImageItems[3].Type);
                    if (helpProcessItem.ObjectImageItems[4].Checked)//slope
                        helpProcessItem.ObjectImageItems[4].DirectoryPath = GetFilePath(laserFileName, gridTINName, helpProcessItem.ObjectImageItems[4].Type);
                    if (helpProcessItem.ObjectImageItems[5].Checked)//relief
                        helpProcessItem.ObjectImageItems[5].DirectoryPath = GetFilePath(laserFileName, gridTINName, helpProcessItem.ObjectImageItems[5].Type);
                    if (helpProcessItem.ObjectImageItems[6].Checked)//object height
                        helpProcessItem.ObjectImageItems[6].DirectoryPath = GetFilePath(laserFileName, gridTINName, helpProcessItem.ObjectImageItems[6].Type);
                    if (helpProcessItem.ObjectImageItems[7].Checked)//object density
                        helpProcessItem.ObjectImageItems[7].DirectoryPath = GetFilePath(laserFileName, gridTINName, helpProcessItem.ObjectImageItems[7].Type);
                }
            }
        }

        /// <summary>
        /// Picks the folder from the save-location radios, tested in a fixed order; if none is
        /// checked the result is an empty string. Example with save folder "out", laser path
        /// "data\area12.laz" and GRID "Grid1": the laser-folder option gives "data", and the
        /// sub-subfolder option gives "out\area12\Grid1". The image-type option gives "out"
        /// combined with the type name.
        /// </summary>
        private string GetFilePath(string laserFileNamePath, string GRIDTINName, CommonEnums.ObjectImageTypes type)
        {
            // Path text is only composed here; nothing in this method creates the folder.
            string laserFileName = Path.GetFileNameWithoutExtension(laserFileNamePath);
            string filePath = "";

            if (rbSaveToLaserfileFolder.Checked)
                filePath = Path.GetDirectoryName(laserFileNamePath);
            else if (rbMainFolder.Checked)
                filePath = txtSaveFilesToFolder.Text;
            else if (rbSubfolderLaserfileName.Checked)
                filePath = Path.Combine(txtSaveFilesToFolder.Text, laserFileName);
            else if (rbSubSubfolderLaserfileNameAndGRIDTINName.Checked)
                filePath = Path.Combine(txtSaveFilesToFolder.Text, Path.Combine(laserFileName, GRIDTINName));
            else if (rbSubfolderObjectImageType.Checked)
                filePath = Path.Combine(txtSaveFilesToFolder.Text, type.ToString());

            return filePath;
        }

        /// <summary>
        /// Runs two checks before a run: a target folder is required unless files go beside each
        /// laser file, and the job must hold at least one process. Each failure shows an error box
        /// and returns false at once, so only the first problem is reported.
        /// </summary>
        private bool CheckToGo()
        {
            bool checkOK = true;

            //--- 1 ---
            if (!rbSaveToLaserfileFolder.Checked && txtSaveFilesToFolder.Text.Length == 0)
            {
                CommonFunctions.ShowMessageBox_Error("Error: Missing a folder to save the files.", "frmBatch-CheckToGo()");
                return false;
            }

            //--- 2 ---
            if (m_Jobb.Processes.Count <= 0)
            {
                CommonFunctions.ShowMessageBox_Error("Error: None processes.", "frmBatch-CheckToGo()");
                return false;
            }

            return checkOK;
        }

        /// <summary>
        /// One button both starts and cancels. While a run is active its text differs from
        /// m_btnGoOrigText, and a click calls CancelAsync, which only sets the worker's
        /// CancellationPending flag. CheckToGo runs first, even on a cancel click.
        /// </summary>
        private void btnGo_Click(object sender, EventArgs e)
        {
            if (!CheckToGo())
                return;

            // m_ProcessBgW is non-null only from DoWork until RunWorkerCompleted. Together with
            // the button text, this identifies a click made during a run.
            if (m_ProcessBgW != null && btnGo.Text != m_btnGoOrigText)
            {
                m_ProcessBgW.CancelAsync();
            }
            else if (btnGo.Text == m_btnGoOrigText)
            {
                // The start time is stored before the worker begins; the worker divides the
                // elapsed time since then by the files done to estimate minutes per file.
                m_StartProcessTime = DateTime.Now;
                timer1.Enabled = true;
                timer1.Start();
                DoWork();
            }
        }
       
        /// <summary>
        /// Metoden skapar CreateObjectImagesProcess och kör doProcess för jobb vilket innehåller jobbets båda process, Skapandet av objektbilder och TIN-modeller.
        /// Show the progress and output information 
        /// </summary>
        private void DoWork()
        {
            // A new worker is built only when none exists, so a second start request during a run
            // does nothing.
            if (m_ProcessBgW == null)
            {
                ResetforProcess();
                ResetProcessTreeView(m_Jobb);

                // Setting the cancel text is what makes the next btnGo click cancel instead of
                // start. Close stays disabled until RunWorkerCompleted enables it again.
                btnGo.Text = m_btnGoCancelText;
                btnClose.Enabled = false;
                m_ProcessBgW = new BackgroundWorker();
                // BackgroundWorker throws InvalidOperationException from CancelAsync or
                // ReportProgress unless the matching flag is set, and both are used in this run.
                m_ProcessBgW.WorkerSupportsCancellation = true;
                m_ProcessBgW.WorkerReportsProgress = true;
                // Handlers are attached before RunWorkerAsync, so reports raised early in the run
                // reach them.
                m_ProcessBgW.DoWork += new DoWorkEventHandler(m_ProcessBgW_DoWork);
                m_ProcessBgW.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_ProcessBgW_RunWorkerCompleted);
                m_ProcessBgW.ProgressChanged += new ProgressChangedEventHandler(m_ProcessBgW_ProgressChanged);

                ProcessWorkArgument processWorkArgument = new ProcessWorkArgument();
                processWorkArgument.Jobb = m_Jobb;
                // The job travels to the worker inside ProcessWorkArgument; m_ProcessBgW_DoWork
                // reads it back from e.Argument.
                m_ProcessBgW.RunWorkerAsync(processWorkArgument);
            }
        }

        /// <summary>
        /// Uppdatera progress och output informationen
        /// </summary>
        /// <param name="sender"></param>
        private void m_ProcessBgW_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The worker was started from the UI thread, so ProgressChanged is raised there and
            // the handlers may update controls. Reports without a ProcessWorkState are ignored.
            ProcessWorkState state = e.UserState as ProcessWorkState;
            if (state == null)
                return;

            // Each report type maps to one UI action. Only UserState is read; the percentage
            // passed with ReportProgress is not used here.
            switch (state.ReportType)
            {
                case ProcessWorkState.ReportTypEnum.Log:
                    switch (state.LogEntry)
                    {
                        case ProcessWorkState.LogEntryEnum.Start:
                            WriteLogEntryStart();
                            break;
                        case ProcessWorkState.LogEntryEnum.End:
                            WriteLogEntryEnd();
                            break;
                        case ProcessWorkState.LogEntryEnum.Cancel:
                            WriteLogEntryCancel();
                            break;
                        case ProcessWorkState.LogEntryEnum.Ok:
                            WriteLogEntryOk(state.FileName);
                            break;
                        case ProcessWorkState.LogEntryEnum.Error:
                            WriteLogEntryError(state.FileName, state.Exception);
                            break;
                    }
                    break;
                    
                // Write appends without a line break; any other mode writes a whole line.
                case ProcessWorkState.ReportTypEnum.Output:
                    if (state.OutputWriteMode == ProcessWorkState.OutputWriteModeEnum.Write)
                        OutputWrite(state.Message);
                    else
                        OutputWriteLine(state.Message);
                    break;

                // Init resets the bar for state.FileCount steps; every other progress mode
                // advances it by one step.
                case ProcessWorkState.ReportTypEnum.Progress:
                    if (state.ProgressMode == ProcessWorkState.ProgressModeEnum.Init)
                        ProgressBarInit(state.FileCount);
                    else
                        ProgressBarStep();
                    break;

                // Both overall-progress and time reports also redraw the process tree from m_Jobb,
                // which the worker changes as it runs.
                case ProcessWorkState.ReportTypEnum.AllProgressInfo:
                    UpdateAllProgressLabel(state.AllProgressInfo);
                    FillProcessTreeView(m_Jobb);
                    break;

                case ProcessWorkState.ReportTypEnum.TimeProgress:
                    UpdateTimesLeftLabel(state.TimeSpan);
                    FillProcessTreeView(m_Jobb);
                    break;
            }
        }

        /// <summary>
        /// Visa om processen är färdig eller har avbrutits
        /// </summary>
        /// <param name="sender"></param>
        private void m_ProcessBgW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // All three outcomes restore the same UI: start text on the button, Close enabled, bar
            // at zero, timer stopped and time left shown as zero. They differ only in the status
            // text and, on an exception, in writing it to the output and the log.
            if (e.Cancelled)
            {
                lblFileProgressInfo.Text = m_lblFileProgressInfo_Ledtext3;
                lblAllProgressInfo.Text = "";
                btnClose.Enabled = true;
                btnGo.Text = m_btnGoOrigText;

                progressBar1.Value = 0;
                timer1.Stop();
                timer1.Enabled = false;
                UpdateTimesLeftLabel(new TimeSpan(0, 0, 0));
            }
            else if (e.Error != null)
            {
                // e.Error holds an exception thrown out of m_ProcessBgW_DoWork. Reading e.Result
                // in this case would rethrow it, so only e.Error is used.
                OutputWriteLine("");
                OutputWriteLine("ERROR OCCURRED IN WORKER THREAD!\nException.ToString:\n" + e.Error.ToString());
                WriteLogEntryError("Unexpected error", e.Error);

                lblFileProgressInfo.Text = m_lblFileProgressInfo_Ledtext4;
                lblAllProgressInfo.Text = "";
                btnClose.Enabled = true;
                btnGo.Text = m_btnGoOrigText;

                progressBar1.Value = 0;
                timer1.Stop();
                timer1.Enabled = false;
                UpdateTimesLeftLabel(new TimeSpan(0, 0, 0));
            }
            else
            {
                lblFileProgressInfo.Text = m_lblFileProgressInfo_Ledtext5;
                lblAllProgressInfo.Text = "";
                btnClose.Enabled = true;
                btnGo.Text = m_btnGoOrigText;

                progressBar1.Value = 0;
                timer1.Stop();
                timer1.Enabled = false;
                UpdateTimesLeftLabel(new TimeSpan(0, 0, 0));
            }

            // Clearing the reference lets DoWork create a fresh worker for the next run.
            m_ProcessBgW = null;
        }

        /// <summary>
        /// Metoden skapar CreateObjectImagesProcess och kör doProcess för jobb vilket innehåller jobbets båda process
        /// </summary>
        /// <param name="sender"></param>
        private void m_ProcessBgW_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a thread-pool thread, so it reaches the form only through ReportProgress.
            BackgroundWorker worker = sender as BackgroundWorker;
            ProcessWorkArgument processWorkArgument = e.Argument as ProcessWorkArgument;

            // Start logfile
            worker.ReportProgress(0, new ProcessWorkState() { ReportType = ProcessWorkState.ReportTypEnum.Log, LogEntry = ProcessWorkState.LogEntryEnum.Start });

            // The progress bar is sized by the number of processes, one per laser file, not by
            // GetNumberOfFilesToCreate.
            int countProcesses = processWorkArgument.Jobb.Processes.Count;

            worker.ReportProgress(0, new ProcessWorkState() { ReportType = ProcessWorkState.ReportTypEnum.Progress, ProgressMode = ProcessWorkState.ProgressModeEnum.Init, FileCount = countProcesses });

            // "N0" formats the count with group separators; in an English culture, 1234 becomes
            // "1,234".
            worker.ReportProgress(0, new ProcessWorkState() { ReportType = ProcessWorkState.ReportTypEnum.Output, Message = countProcesses.ToString("N0") + " files to process" });

            DateTime endTime;
            DateTime doneTime;
            TimeSpan ts;
            int numberOfFilesLeft;
            int numberOfFilesDone;
            string laserFileName;
            double minutesPerFile;
            foreach (Process item in processWorkArgument.Jobb.Processes)
            {
                laserFileName = Path.GetFileName(item.LaserdataFileItem.FullPath);
                // The Id is taken as the number of files already done, which needs Ids 0, 1, 2 and
                // so on in list order. Example: with 5 processes, the one with Id 2 starting 6
                // minutes after m_StartProcessTime gives 3 minutes per file. With 3 files left,
                // about 9 minutes remain.
                numberOfFilesLeft = countProcesses - item.Id;
                numberOfFilesDone = item.Id;

                if (item.Id == 0)
                {
                    // Before any file has finished there is no measured rate, so a fixed 10
                    // minutes per file is assumed; with 5 files that gives 50 minutes.
                    minutesPerFile = 10;
                    doneTime = DateTime.Now;
                    endTime = doneTime.AddMinutes(minutesPerFile * numberOfFilesLeft);
                }
                else
                {
                    doneTime = DateTime.Now;
                    ts = doneTime.Subtract(m_StartProcessTime);
                    minutesPerFile = ts.TotalMinutes / numberOfFilesDone;
                    endTime = doneTime.AddMinutes(minutesPerFile * numberOfFilesLeft);
                }


                // m_CountDownTime is written from the worker thread. The value equals
                // minutesPerFile times numberOfFilesLeft.
                m_CountDownTime = endTime.Subtract(doneTime);

                // e.Cancel is checked before each process. DoProcess receives e, so a cancel it
                // records stops the loop before the next laser file, and the completed event then
                // reports Cancelled.
                if (e.Cancel)
                {
                    break;
                }


                item.DoProcess(worker, e);

            }

            // The finished message is sent only when the run was not cancelled; the End log entry
            // follows in either case.
            if (!e.Cancel)
                worker.ReportProgress(0, new ProcessWorkState() { Message = "\nProcessing finished!" });

            // End logfile
            worker.ReportProgress(0, new ProcessWorkState() { ReportType = ProcessWorkState.ReportTypEnum.Log, LogEntry = ProcessWorkState.LogEntryEnum.End });
        }
        #endregion

        /// <summary>
        /// Appending and then scrolling keeps the newest log text in view. It touches a control, so
        /// it must run on the UI thread, which ProgressChanged and RunWorkerCompleted provide.
        /// </summary>
        private void WriteLogEntry(string text)
        {
            txtLog.AppendText(text);
            txtLog.ScrollToCaret();
        }

        private void WriteLogEntryStart()
        {
            // The timestamp uses a fixed year-month-day pattern rather than the culture's date
            // format.
            WriteLogEntry("Import started: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + Environment.NewLine);
        }
        private void WriteLogEntryEnd()
        {
            WriteLogEntry("Import ended: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + Environment.NewLine);
        }
        private void WriteLogEntryCancel()
        {
            WriteLogEntry("Import cancelled: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + Environment.NewLine);
        }
        /// <summary>
        /// Frames an error between two header/footer lines, with the file name and the full
        /// exception text. Only the name part of fileName is shown, so a plain label such as
        /// "Unexpected error" passes through unchanged.
        /// </summary>
        private void WriteLogEntryError(string fileName, Exception ex)
        {
            StringBuilder strBuilder = new StringBuilder(5000);
            strBuilder.AppendLine(CreateLogHeaderFooter());
            strBuilder.AppendLine("File: " + Path.GetFileName(fileName));
            strBuilder.AppendLine("Error:\n" + ex.ToString());
            strBuilder.AppendLine(CreateLogHeaderFooter());
            strBuilder.AppendLine();
            WriteLogEntry(strBuilder.ToString());
        }
    }
}
