using System.Collections.Generic;

namespace LaserScanning
{
    public partial class frmBatch : System.Windows.Forms.Form
    {
        private void WriteLogEntryOk(string fileName)
        {
            System.Text.StringBuilder handledFile = new System.Text.StringBuilder(500);

            handledFile.AppendLine(CreateLogHeaderFooter());

            handledFile.AppendLine("File: " + System.IO.Path.GetFileName(fileName));
            handledFile.AppendLine("Ok");

            handledFile.AppendLine(CreateLogHeaderFooter());
            handledFile.AppendLine(); // extra empty line before next entry
            WriteLogEntry(handledFile.ToString());
        }

        private string CreateLogHeaderFooter()
        {
            return "===================================================================================================";
        }


        private void ResetforProcess()
        {
            this.txtOutput.Clear();
            this.txtLog.Clear();


            //Initialize progressBar1.
            this.progressBar1.Minimum = 0;
            this.progressBar1.Value = 0;
            this.progressBar1.Step = 1;
        }

        private void ProgressBarInit(int fileCount)
        {
            this.progressBar1.Maximum = fileCount;
            UpdateFileProgressLabel();
        }

        private void ProgressBarStep()
        {
            this.progressBar1.PerformStep();
            this.progressBar1.Refresh();
            UpdateFileProgressLabel();
        }

        private void UpdateFileProgressLabel()
        {
            this.lblFileProgressInfo.Text = m_lblFileProgressInfo_Ledtext1 + this.progressBar1.Value.ToString("N0") +
                                        m_lblFileProgressInfo_Ledtext2 + this.progressBar1.Maximum.ToString("N0") ;
            this.lblFileProgressInfo.Refresh();
            this.Refresh();
        }
        private void UpdateAllProgressLabel(string text)
        {
            this.lblAllProgressInfo.Text = text;
            this.lblAllProgressInfo.Refresh();
            this.Refresh();
        }

        private void OutputWrite(string text)
        {
            this.txtOutput.AppendText(text);
            this.txtOutput.ScrollToCaret();
            this.Refresh();
        }
        private void OutputWriteLine(string text)
        {
            this.txtOutput.AppendText(text + System.Environment.NewLine);
            this.txtOutput.ScrollToCaret();
            this.Refresh();
        }

        private void UpdateTimesLeftLabel(System.TimeSpan span)
        { 
            // shown as a time of day, format HH:mm:ss
            this.lblTimeLeft.Text = m_Ledtext_TimeLeft 
                                        + new System.DateTime(System.DateTime.Today.Add(span).Ticks).ToString("HH:mm:ss");
            this.Refresh();
        }


        private void ResetProcessTreeView(Jobb jobb)
        {
            List<Process> allProcesses = jobb.Processes;
            LaserdataFile oLSDFile;
            GRIDTIN oGridTin;

            foreach (Process oProcess in allProcesses)
            {
                oLSDFile = oProcess.LaserdataFileItem;
                oLSDFile.ProcessStatus = ProcessStatus.NotStarted;
                foreach (HelpProcess oHelpProcess in oProcess.HelpProcessItems)
                {
                    if (oHelpProcess.GRIDTINItem.Checked == false) continue;
                    oGridTin = oHelpProcess.GRIDTINItem;
                    oGridTin.ProcessStatus = ProcessStatus.NotStarted;
                    foreach (ObjectImage oImage in oHelpProcess.ObjectImageItems)
                    {
                        if (oImage.Checked == false)  continue; 
                        oImage.ProcessStatus = ProcessStatus.NotStarted;
                    }
                }
            }
            tvProcess.Refresh();
        }


        private void FillProcessTreeView(Jobb jobb)
        {
            System.Windows.Forms.TreeNode node, nodeProcess, nodeGridTin, nodeObject;
            int nodeProcessCount = 0;
            int nodeGridtinCount = 0;
            int nodeObjectCount = 0;
            List<Process> allProcesses = jobb.Processes;
            GRIDTIN oGridTin;

            tvProcess.Nodes.Clear();
            tvProcess.BeginUpdate();

            node = new System.Windows.Forms.TreeNode(jobb.Name);
            tvProcess.Nodes.Add(node);

            nodeGridtinCount = 0;

            // Gå igenom Processes i XMLJob-filen
            foreach (Process oProcess in allProcesses)
            {


                // Fyll Nodes med Processnamn enligt jobbets Processes
                LaserdataFile oLaserdataFile = oProcess.LaserdataFileItem;
                nodeProcess = new System.Windows.Forms.TreeNode(System.IO.Path.GetFileName(oLaserdataFile.FullPath));
                switch(oLaserdataFile.ProcessStatus) 
                {
                    case ProcessStatus.Finish_Error:
                        nodeProcess.ForeColor = System.Drawing.Color.Red;
                        break;
                    case ProcessStatus.Finish_OK:
                        nodeProcess.ForeColor = System.Drawing.Color.Green;
                        break;
                    case ProcessStatus.NotStarted:
                        nodeProcess.ForeColor = System.Drawing.Color.Black;
                        break;
                    case ProcessStatus.Processing:
                        nodeProcess.ForeColor = System.Drawing.Color.Orange;
                        break;
                }


                tvProcess.Nodes[nodeProcessCount].Nodes.Add(nodeProcess);

                nodeObjectCount = 0;
                // Gå igenom Process.GridTINHelpProcess
                foreach (HelpProcess oHelpProcess in oProcess.HelpProcessItems)
                {

                    if (oHelpProcess.GRIDTINItem.Checked == false) continue;

                    // Fyll Nodes med  GridTIN-file name enligt GridTIN
                    oGridTin = oHelpProcess.GRIDTINItem;
                    nodeGridTin = new System.Windows.Forms.TreeNode(oGridTin.Settings.Name);
                    switch(oGridTin.ProcessStatus) 
                    {
                        case ProcessStatus.Finish_Error:
                            nodeGridTin.ForeColor = System.Drawing.Color.Red;
                            break;
                        case ProcessStatus.Finish_OK:
                            nodeGridTin.ForeColor = System.Drawing.Color.Green;
                            break;
                        case ProcessStatus.NotStarted:
                            nodeGridTin.ForeColor = System.Drawing.Color.Black;
                            break;
                        case ProcessStatus.Processing:
                            nodeGridTin.ForeColor = System.Drawing.Color.Orange;
                            break;
                    }
                    tvProcess.Nodes[nodeProcessCount].Nodes[nodeGridtinCount].Nodes.Add(nodeGridTin);



                    // Gå igenom GridTIN.BaseProcessSettings.ObjectImages
                    foreach (ObjectImage oImage in oHelpProcess.ObjectImageItems)
                    {
                        if (oImage.Checked == false) continue;

                        // Fyll Nodes med objektifilnamn i GridTIN>BaseProcessSettings.ObjectImages
                        nodeObject = new System.Windows.Forms.TreeNode(oImage.Name);
                        switch(oImage.ProcessStatus) 
                        {
                            case ProcessStatus.Finish_Error:
                                nodeObject.ForeColor = System.Drawing.Color.Red;
                                break;
                            case ProcessStatus.Finish_OK:
                                nodeObject.ForeColor = System.Drawing.Color.Green;
                                break;
                            case ProcessStatus.NotStarted:
                                nodeObject.ForeColor = System.Drawing.Color.Black;
                                break;
                            case ProcessStatus.Processing:
                                nodeObject.ForeColor = System.Drawing.Color.Orange;
                                break;
                        }
                        tvProcess.Nodes[nodeProcessCount].Nodes[nodeGridtinCount].Nodes[nodeObjectCount].Nodes.Add(nodeObject);
                    }

                    // nästa grid i nödvändigt studsräknare
                    nodeObjectCount++;
                }
                // nästa grid i nödvändigt studsräknare
                nodeGridtinCount++;
            }
            tvProcess.ExpandAll();
            tvProcess.EndUpdate();
            tvProcess.Refresh();
        }


        private void btnSaveLog_Click(object sender, System.EventArgs e)
        {
            this.saveFileDialog1.FileName = "";
            this.saveFileDialog1.Filter = "log|*.log";
            this.saveFileDialog1.AddExtension = true;
            this.saveFileDialog1.CheckFileExists = false;
            this.saveFileDialog1.CheckPathExists = true;
            this.saveFileDialog1.OverwritePrompt = true;


            if ( this.saveFileDialog1.ShowDialog(this.Owner) == System.Windows.Forms.DialogResult.OK ) 
            {
                System.IO.File.WriteAllText(this.saveFileDialog1.FileName, txtLog.Text);
            }

        }

        private void rbSaveToLaserfileFolder_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rbSaveToLaserfileFolder.Checked)
                btnBrowseSaveFolder.Enabled = false;
            else
                btnBrowseSaveFolder.Enabled = true;
        }








        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



    }
}
