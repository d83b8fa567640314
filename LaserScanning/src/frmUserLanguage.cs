/*
 * A fixed dialog with two radio buttons; OK and Cancel close it through their DialogResult values,
 * and the caller then reads UserLanguage.
 */
using System;
using System.Windows.Forms;

namespace LaserScanning
{
    /// <summary>
    /// Asks the installing user for the program's language. No language is chosen yet while it shows,
    /// so its texts stand in both languages. UserLanguage is "SWE" or "ENG".
    /// </summary>
    public class frmUserLanguage : Form
    {
        private RadioButton rbSwedish;
        private RadioButton rbEnglish;
        private Button btnOK;
        private Button btnCancel;

        public frmUserLanguage()
        {
            InitializeComponent();
        }

        public string UserLanguage
        {
            // Swedish starts checked, so unless English is chosen the answer is "SWE".
            get { return rbEnglish.Checked ? "ENG" : "SWE"; }
        }

        private void InitializeComponent()
        {
            this.rbSwedish = new RadioButton();
            this.rbEnglish = new RadioButton();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();

            this.rbSwedish.Text = "Svenska";
            this.rbSwedish.Checked = true;
            this.rbSwedish.Location = new System.Drawing.Point(20, 16);
            this.rbSwedish.Size = new System.Drawing.Size(200, 24);
            this.rbEnglish.Text = "English";
            this.rbEnglish.Location = new System.Drawing.Point(20, 44);
            this.rbEnglish.Size = new System.Drawing.Size(200, 24);

            this.btnOK.Text = "OK";
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(20, 84);
            this.btnCancel.Text = "Avbryt / Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(110, 84);
            this.btnCancel.Size = new System.Drawing.Size(110, 23);

            this.Name = "frmUserLanguage";
            this.Text = "Språk / Language";
            this.ClientSize = new System.Drawing.Size(240, 124);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.Controls.AddRange(new Control[] { rbSwedish, rbEnglish, btnOK, btnCancel });
            this.ResumeLayout(false);
        }
    }
}
