/*
 * A settings dialog for elevation curves that keeps its values in public fields. The caller sets
 * the fields, calls SetFormValues to copy them into the controls, and then shows the form. OK
 * parses the combo texts and writes every field back before it sets DialogResult.OK, while Cancel
 * closes through its designer-set DialogResult. The two checkbox handlers turn the controls that
 * depend on them on or off and update their flag as the box is toggled.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace LaserScanning
{
    public partial class frmElevationCurveSettings : Form
    {
        /// <summary>
        /// These are the values the form starts from and reports back; cleaning is on by default,
        /// and the other options are off or zero.
        /// </summary>
        public float m_LaserDataEqudistance = 0.0F;
        public bool m_IsClean = true;
        public bool m_IsGeneralize = false;
        public float m_Ordinata = 0.0F;
        public bool m_IsCorrectCurves = false;
        public double m_minCurveLength = 0.0;
        public double m_minGlappDist = 0.0;

        public frmElevationCurveSettings()
        {
            // The controls must exist before InitializeLanguage replaces their designer texts, so
            // the order of these two calls matters.
            InitializeComponent();
            InitializeLanguage();
        }

        /// <summary>
        /// The text for each caption is looked up by form name and control name in the user's
        /// language, overwriting the designer's Swedish text. Only the OK and Cancel buttons use
        /// the shared "Common" group.
        /// </summary>
        private void InitializeLanguage()
        {
            this.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, this.Name, GeneralClient.UserLanguage);
            this.grbEquidistance.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, this.grbEquidistance.Name, GeneralClient.UserLanguage);
            this.lblEquidistance.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, this.lblEquidistance.Name, GeneralClient.UserLanguage);
            this.grbClean.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, this.grbClean.Name, GeneralClient.UserLanguage);
            this.ckbClean.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, this.ckbClean.Name, GeneralClient.UserLanguage);
            this.grbGeneralize.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, this.grbGeneralize.Name, GeneralClient.UserLanguage);
            this.ckbGeneralize.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, this.ckbGeneralize.Name, GeneralClient.UserLanguage);
            this.lblOrdinata.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, this.lblOrdinata.Name, GeneralClient.UserLanguage);
            this.grbCorrection.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, this.grbCorrection.Name, GeneralClient.UserLanguage);
            this.ckbCorrectCurves.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, this.ckbCorrectCurves.Name, GeneralClient.UserLanguage);
            this.lblMinLengthCurve.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, this.lblMinLengthCurve.Name, GeneralClient.UserLanguage);
            this.lblMinGlapp.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, this.lblMinGlapp.Name, GeneralClient.UserLanguage);
            this.btnOK.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", this.btnOK.Name, GeneralClient.UserLanguage);
            this.btnCancel.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", this.btnCancel.Name, GeneralClient.UserLanguage);
        }

        /// <summary>
        /// Invariant formatting with fixed decimals makes the text match the list entries, for
        /// example 0.5F as "0.50" for the equidistance and "0.5" for the ordinata. Assigning
        /// Checked raises CheckedChanged when the value changes, and that handler sets the Enabled
        /// state of the dependent controls.
        /// </summary>
        public void SetFormValues()
        {
            this.cmbEquidistance.Text = this.m_LaserDataEqudistance.ToString("0.00", CultureInfo.InvariantCulture);
            this.ckbClean.Checked = this.m_IsClean;
            this.ckbGeneralize.Checked = this.m_IsGeneralize;
            this.cmbOrdinata.Text = this.m_Ordinata.ToString("0.0", CultureInfo.InvariantCulture);
            this.ckbCorrectCurves.Checked = this.m_IsCorrectCurves;
            this.cmbMinCurveLength.Text = this.m_minCurveLength.ToString("0.0", CultureInfo.InvariantCulture);
            this.cmbMinGlapp.Text = this.m_minGlappDist.ToString("0.0", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The flag is written as soon as the box is toggled, so it can change before OK is
        /// pressed.
        /// </summary>
        private void ckbGeneralize_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ckbGeneralize.Checked == true)
            {
                this.m_IsGeneralize = true;
                this.lblOrdinata.Enabled = true;
                this.cmbOrdinata.Enabled = true;
            }
            else
            {
                this.m_IsGeneralize = false;
                this.lblOrdinata.Enabled = false;
                this.cmbOrdinata.Enabled = false;
            }
        }

        private void cmbOrdinata_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void cmbMinGlapp_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void cmbMinCurveLength_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// This handler enables or disables both correction inputs and their labels together with
        /// the flag.
        /// </summary>
        private void ckbCorrectCurves_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ckbCorrectCurves.Checked == true)
            {
                this.m_IsCorrectCurves = true;
                this.lblMinLengthCurve.Enabled = true;
                this.lblMinGlapp.Enabled = true;
                this.cmbMinCurveLength.Enabled = true;
                this.cmbMinGlapp.Enabled = true;
            }
            else
            {
                this.m_IsCorrectCurves = false;
                this.lblMinLengthCurve.Enabled = false;
                this.lblMinGlapp.Enabled = false;
                this.cmbMinCurveLength.Enabled = false;
                this.cmbMinGlapp.Enabled = false;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Comma is swapped for a dot so "2,5" and "2.5" both parse under the invariant
            // culture. If any text is empty or non-numeric, no field is assigned and the dialog
            // stays open.
            // The ordinata is read even when generalizing is off and its combo is disabled, so its
            // text must still be numeric.
            // Like the ordinata, both correction values are parsed whatever the checkbox state.
            NumberStyles styles = NumberStyles.Float | NumberStyles.AllowThousands;
            float equidistance, ordinata;
            double minCurveLength, minGlappDist;
            // Under NumberStyles.Float, surrounding whitespace and an exponent are accepted, so "
            // 1e-1 " parses as 0.1. The || chain stops at the first text that fails to parse.
            if (!float.TryParse(this.cmbEquidistance.Text.Replace(",", "."), styles, CultureInfo.InvariantCulture, out equidistance)
                || !float.TryParse(this.cmbOrdinata.Text.Replace(",", "."), styles, CultureInfo.InvariantCulture, out ordinata)
                || !double.TryParse(this.cmbMinCurveLength.Text.Replace(",", "."), styles, CultureInfo.InvariantCulture, out minCurveLength)
                || !double.TryParse(this.cmbMinGlapp.Text.Replace(",", "."), styles, CultureInfo.InvariantCulture, out minGlappDist))
                return;
            // The fields are assigned only here, after all four values have parsed, so a failed
            // parse never leaves them half updated.
            this.m_LaserDataEqudistance = equidistance;
            this.m_IsClean = this.ckbClean.Checked;
            this.m_IsGeneralize = this.ckbGeneralize.Checked;
            this.m_Ordinata = ordinata;
            this.m_IsCorrectCurves = this.ckbCorrectCurves.Checked;
            this.m_minCurveLength = minCurveLength;
            this.m_minGlappDist = minGlappDist;
            // Setting DialogResult on a modal form closes it and returns OK to the caller of
            // ShowDialog.
            this.DialogResult = DialogResult.OK;
        }
    }
}
