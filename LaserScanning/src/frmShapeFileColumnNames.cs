/*
 * Builds five drop-down lists, one per laser value, each holding an empty item followed by the
 * given column names, with the empty item preselected. OK copies each list's choice into
 * m_ColumnNames by position, so the order in ValueComboBoxes decides which index means which
 * value. Cancel leaves the list untouched. The lists are independent, so one column can be picked
 * for several values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LaserScanning
{
    /// <summary>
    /// Lets the user say which attribute column of a shape file holds which laser value. After
    /// OK, ColumnNames holds five names: 0 height, 1 intensity, 2 return number, 3 number of
    /// returns, 4 class; "" where no column was chosen.
    /// </summary>
    public class frmShapeFileColumnNames : Form
    {
        /// <summary>
        /// Must equal the number of boxes in ValueComboBoxes and of entries in m_ColumnNames, since
        /// both loops index them up to this count.
        /// </summary>
        private const int NUMBER_OF_VALUES = 5;

        /// <summary>
        /// Prefilled with five entries so btnOK_Click can assign by index; after Cancel they all
        /// stay "".
        /// </summary>
        private List<string> m_ColumnNames = new List<string> { "", "", "", "", "" };

        private Label lblHeight;
        private Label lblIntensity;
        private Label lblReturnNumber;
        private Label lblNumberOfReturns;
        private Label lblClass;
        private ComboBox cmbHeight;
        private ComboBox cmbIntensity;
        private ComboBox cmbReturnNumber;
        private ComboBox cmbNumberOfReturns;
        private ComboBox cmbClass;
        private Button btnOK;
        private Button btnCancel;

        private System.ComponentModel.IContainer components = null;

        /// <param name="attributeColumnNames">Column names of the attribute (.dbf) file; null when there is none</param>
        public frmShapeFileColumnNames(List<string> attributeColumnNames)
        {
            InitializeComponent();
            InitializeLanguage();

            foreach (ComboBox cmb in ValueComboBoxes())
            {
                // The empty first item means "not present".
                cmb.Items.Add("");
                // With null, only the empty item is offered, so every value ends up "".
                if (attributeColumnNames != null)
                    foreach (string columnName in attributeColumnNames)
                        cmb.Items.Add(columnName);
                cmb.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Chosen column per value: 0 height, 1 intensity, 2 return number, 3 number of returns,
        /// 4 class; "" when not chosen.
        /// </summary>
        public List<string> ColumnNames
        {
            // Returns the form's own list, not a copy.
            get { return m_ColumnNames; }
        }

        private ComboBox[] ValueComboBoxes()
        {
            // A new array on each call, in the same order as the label and name arrays in
            // InitializeComponent.
            return new ComboBox[] { cmbHeight, cmbIntensity, cmbReturnNumber, cmbNumberOfReturns, cmbClass };
        }

        private void InitializeLanguage()
        {
            Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "frmShapeFileColumnNames", GeneralClient.UserLanguage);
            lblHeight.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblHeight", GeneralClient.UserLanguage);
            lblIntensity.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblIntensity", GeneralClient.UserLanguage);
            lblReturnNumber.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblReturnNumber", GeneralClient.UserLanguage);
            lblNumberOfReturns.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblNumberOfReturns", GeneralClient.UserLanguage);
            lblClass.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblClass", GeneralClient.UserLanguage);
            btnOK.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", btnOK.Name, GeneralClient.UserLanguage);
            btnCancel.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", btnCancel.Name, GeneralClient.UserLanguage);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ComboBox[] comboBoxes = ValueComboBoxes();
            for (int i = 0; i < NUMBER_OF_VALUES; i++)
                m_ColumnNames[i] = comboBoxes[i].SelectedItem == null ? "" : (string)comboBoxes[i].SelectedItem;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out rows 30 pixels apart, with label tab index 2i and box 2i+1: the class row (i =
        /// 4) has its label at y 135, its box at y 132, and tab stops 8 and 9. Label texts start as
        /// the name without "lbl" until InitializeLanguage replaces them.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblHeight = new System.Windows.Forms.Label();
            this.lblIntensity = new System.Windows.Forms.Label();
            this.lblReturnNumber = new System.Windows.Forms.Label();
            this.lblNumberOfReturns = new System.Windows.Forms.Label();
            this.lblClass = new System.Windows.Forms.Label();
            this.cmbHeight = new System.Windows.Forms.ComboBox();
            this.cmbIntensity = new System.Windows.Forms.ComboBox();
            this.cmbReturnNumber = new System.Windows.Forms.ComboBox();
            this.cmbNumberOfReturns = new System.Windows.Forms.ComboBox();
            this.cmbClass = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();

            Label[] labels = new Label[] { lblHeight, lblIntensity, lblReturnNumber, lblNumberOfReturns, lblClass };
            string[] labelNames = new string[] { "lblHeight", "lblIntensity", "lblReturnNumber", "lblNumberOfReturns", "lblClass" };
            ComboBox[] comboBoxes = ValueComboBoxes();
            string[] comboBoxNames = new string[] { "cmbHeight", "cmbIntensity", "cmbReturnNumber", "cmbNumberOfReturns", "cmbClass" };
            for (int i = 0; i < NUMBER_OF_VALUES; i++)
            {
                // 
                // lbl*
                // 
                labels[i].AutoSize = true;
                labels[i].Location = new System.Drawing.Point(12, 15 + i * 30);
                labels[i].Name = labelNames[i];
                labels[i].Size = new System.Drawing.Size(120, 13);
                labels[i].TabIndex = 2 * i;
                labels[i].Text = labelNames[i].Substring(3);
                // 
                // cmb*
                // 
                comboBoxes[i].DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                comboBoxes[i].FormattingEnabled = true;
                comboBoxes[i].Location = new System.Drawing.Point(150, 12 + i * 30);
                comboBoxes[i].Name = comboBoxNames[i];
                comboBoxes[i].Size = new System.Drawing.Size(180, 21);
                comboBoxes[i].TabIndex = 2 * i + 1;
                this.Controls.Add(labels[i]);
                this.Controls.Add(comboBoxes[i]);
            }
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(174, 170);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(255, 170);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmShapeFileColumnNames
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(344, 205);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.Name = "frmShapeFileColumnNames";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Shape file columns";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
