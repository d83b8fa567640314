/*
 * Holds four cliff detection thresholds in public fields and lets the user edit them in a modal
 * dialog. The constructor builds the controls and localizes their captions, but the fields reach
 * the controls only when SetFormValues is called. OK parses the control values back into the
 * fields and closes with DialogResult.OK. Avbryt closes through its designer-set
 * DialogResult.Cancel, and height, length and distance stay as they were.
 */
using System;
using System.Windows.Forms;

namespace LaserScanning
{
    public partial class frmCliffSettings : Form
    {
        /// <summary>
        /// Defaults used until a caller assigns the fields; the angle must stay within
        /// numMinAngle's 1 to 90 range before SetFormValues runs.
        /// </summary>
        public int m_MinCliffAngle = 45;
        public float m_MinCliffHeight = 1f;
        public int m_MaxGRIDCellDistanceToBindTogether = 1;
        public int m_MinCliffLength = 2;

        public frmCliffSettings()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it reads the Name of controls that method
            // creates.
            InitializeLanguage();
        }

        /// <summary>
        /// Each caption is looked up by application, form name, control name and user language; the
        /// two buttons use the shared "Common" section instead of this form's name.
        /// </summary>
        private void InitializeLanguage()
        {
            this.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, this.Name, GeneralClient.UserLanguage);
            grbCliffSettings.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, grbCliffSettings.Name, GeneralClient.UserLanguage);
            lblMinAngle.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, lblMinAngle.Name, GeneralClient.UserLanguage);
            lblMaxGRID.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, lblMaxGRID.Name, GeneralClient.UserLanguage);
            lblMinHeight.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, lblMinHeight.Name, GeneralClient.UserLanguage);
            lblMinLength.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, lblMinLength.Name, GeneralClient.UserLanguage);
            numMinAngle.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, numMinAngle.Name, GeneralClient.UserLanguage);
            numMinGRID.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, numMinGRID.Name, GeneralClient.UserLanguage);
            cmbMinHeight.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, cmbMinHeight.Name, GeneralClient.UserLanguage);
            cmbMinLength.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, cmbMinLength.Name, GeneralClient.UserLanguage);

            btnOK.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", btnOK.Name, GeneralClient.UserLanguage);
            btnCancel.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", btnCancel.Name, GeneralClient.UserLanguage);
        }

        public void SetFormValues()
        {
            // NumericUpDown throws ArgumentOutOfRangeException outside Minimum and Maximum, so the
            // angle must be 1 to 90 and the distance 1 to 100, the default Maximum.
            numMinAngle.Value = m_MinCliffAngle;
            // Invariant culture always writes a point, so 1.5 becomes "1.5", matching the list
            // items and the parse in btnOK_Click.
            cmbMinHeight.Text = m_MinCliffHeight.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture);
            cmbMinLength.Text = m_MinCliffLength.ToString("0", System.Globalization.CultureInfo.InvariantCulture);
            numMinGRID.Value = m_MaxGRIDCellDistanceToBindTogether;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            m_MinCliffAngle = (int)numMinAngle.Value;
            // A comma typed as decimal separator is turned into a point so "1,5" parses as 1.5.
            // Text that still does not parse keeps the dialog open instead of closing with OK.
            float minHeight;
            int minLength;
            // Length is parsed with Integer style, so "2,0" becomes "2.0" and still fails.
            if (!float.TryParse(cmbMinHeight.Text.Replace(",", "."), System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out minHeight)
                || !int.TryParse(cmbMinLength.Text.Replace(",", "."), System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out minLength))
                return;
            m_MinCliffHeight = minHeight;
            m_MinCliffLength = minLength;
            m_MaxGRIDCellDistanceToBindTogether = (int)numMinGRID.Value;
            // Setting DialogResult closes the modal form.
            this.DialogResult = DialogResult.OK;
        }
    }
}
