/*
 * A modal chooser: the constructor lists the given paths in order and preselects the first. OK or
 * a double-click copies the selected path into selectedLasFile and closes with DialogResult.OK,
 * while Cancel closes with DialogResult.Cancel. The caller should read selectedLasFile only after
 * an OK result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LaserScanning
{
    /// <summary>
    /// Lets the user choose which LAS file of a RAR archive holding several is read.
    /// </summary>
    public class frmSelectLasDialog : Form
    {
        /// <summary>
        /// Path of the chosen file; empty until OK is pressed with a file selected.
        /// </summary>
        public string selectedLasFile = "";

        private Label lblSelectLasFile;
        private ListBox lbLasFiles;
        private Button btnOK;
        private Button btnCancel;

        private System.ComponentModel.IContainer components = null;

        /// <param name="lasFiles">Paths of the files unpacked from the archive</param>
        public frmSelectLasDialog(List<string> lasFiles)
        {
            InitializeComponent();
            // Runs after InitializeComponent, which creates the controls and sets this.Name, the
            // text section used here.
            InitializeLanguage();

            foreach (string lasFile in lasFiles)
                lbLasFiles.Items.Add(lasFile);
            // With an empty list nothing is selected, so OK does nothing and only Cancel closes
            // the dialog.
            if (lbLasFiles.Items.Count > 0)
                lbLasFiles.SelectedIndex = 0;
        }

        private void InitializeLanguage()
        {
            Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "frmSelectLasDialog", GeneralClient.UserLanguage);
            lblSelectLasFile.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblSelectLasFile", GeneralClient.UserLanguage);
            // Button texts come from the shared "Common" section, keyed by each button's Name.
            btnOK.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", btnOK.Name, GeneralClient.UserLanguage);
            btnCancel.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", btnCancel.Name, GeneralClient.UserLanguage);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Without a selection the dialog stays open.
            if (lbLasFiles.SelectedItem == null)
                return;
            // The items were added as strings, so the cast holds.
            selectedLasFile = (string)lbLasFiles.SelectedItem;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void lbLasFiles_DoubleClick(object sender, EventArgs e)
        {
            // A double-click goes through the same selection check as OK.
            btnOK_Click(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblSelectLasFile = new System.Windows.Forms.Label();
            this.lbLasFiles = new System.Windows.Forms.ListBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblSelectLasFile
            // 
            this.lblSelectLasFile.AutoSize = true;
            this.lblSelectLasFile.Location = new System.Drawing.Point(12, 9);
            this.lblSelectLasFile.Name = "lblSelectLasFile";
            this.lblSelectLasFile.Size = new System.Drawing.Size(100, 13);
            this.lblSelectLasFile.TabIndex = 0;
            this.lblSelectLasFile.Text = "Select LAS file";
            // 
            // lbLasFiles
            // 
            this.lbLasFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbLasFiles.FormattingEnabled = true;
            this.lbLasFiles.HorizontalScrollbar = true;
            this.lbLasFiles.Location = new System.Drawing.Point(12, 28);
            this.lbLasFiles.Name = "lbLasFiles";
            this.lbLasFiles.Size = new System.Drawing.Size(410, 186);
            this.lbLasFiles.TabIndex = 1;
            this.lbLasFiles.DoubleClick += new System.EventHandler(this.lbLasFiles_DoubleClick);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(266, 226);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(347, 226);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmSelectLasDialog
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(434, 261);
            this.Controls.Add(this.lblSelectLasFile);
            this.Controls.Add(this.lbLasFiles);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.Name = "frmSelectLasDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select LAS file";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
