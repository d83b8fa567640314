/*
 * Lets the user choose which laser points to keep when saving: point classes, first, last or all
 * returns, a plan area, and height and intensity ranges. The caller builds the form around a
 * LaserData, whose counts and ranges are shown in the captions. It then fills the public members,
 * calls SetFormValues to copy them into the controls, and shows the dialog. On OK, btnOK_Click
 * writes the controls back into the same public members and sets m_IsOK and m_ValidValues. Those
 * members act as both the dialog's input and its result.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Reflection;
using System.Globalization;

namespace LaserScanning
{
    public class frmSaveLaserFileSettings : Form
    {

        /// <summary>
        /// Indexed by classification code 0 to 13; every code is mapped to a checkbox, either alone
        /// or through the shared "rest" box.
        /// </summary>
        public bool[] m_PointClasses = new bool[14];
        /// <summary>
        /// Index 0 is first return, 1 is last return and 2 is all returns. btnOK_Click writes them
        /// from radio buttons, so at most one is true.
        /// </summary>
        public bool[] m_ReturnNumbers = new bool[3];

        /// <summary>
        /// Bounds of the plan area. X pairs with the East text boxes and Y with the North text
        /// boxes, both here and in btnOK_Click.
        /// </summary>
        public double m_XMax;
        public double m_XMin;
        public double m_YMax;
        public double m_YMin;
        /// <summary>
        /// Height bounds, paired with txbHeightMin and txbHeightMax.
        /// </summary>
        public double m_ZMin;
        public double m_ZMax;
        /// <summary>
        /// Intensity bounds. Being UInt16, only whole numbers from 0 to 65535 can be stored.
        /// </summary>
        public UInt16 m_IntensityMin;
        public UInt16 m_IntensityMax;

        /// <summary>
        /// True only when every text box parsed on the last OK click. It stays at its default of
        /// false until OK is clicked.
        /// </summary>
        public bool m_ValidValues;
        /// <summary>
        /// Set only by btnOK_Click. Cancel leaves it untouched, so it keeps its default of false
        /// unless OK was clicked.
        /// </summary>
        public bool m_IsOK;
        /// <summary>
        /// Read only by InitializeLanguage, to put the data's counts and ranges into the captions.
        /// </summary>
        private LaserData m_LaserData;

        private Button btnOK;
        private Button btnCancel;
        private GroupBox grbFilter;
        private GroupBox grbClass;
        private GroupBox grbReturnNumber;
        private CheckBox ckbGround;
        private CheckBox ckbUnclassified;
        private CheckBox ckbBuilding;
        private CheckBox ckbHighVeg;
        private CheckBox ckbMediumVeg;
        private CheckBox ckbLowVeg;
        private CheckBox ckbRest;
        private CheckBox ckbWater;
        private GroupBox grbIntensity;
        private GroupBox grbArea;
        private Label lblNorthMin;
        private Label lblEastMin;
        private GroupBox grbHeight;
        private TextBox txbNorthMin;
        private TextBox txbNorthMax;
        private TextBox txbEastMin;
        private TextBox txbEastMax;
        private Label lblEastMax;
        private Label lblNorthMax;
        private TextBox txbHeightMax;
        private TextBox txbHeightMin;
        private Label lblHeightValues;
        private Label lblHeight;
        private Label lblIntensityValue;
        private TextBox txbIntensityMax;
        private TextBox txbIntensityMin;
        private Label lblIntensity;
        private Button btnAllClasses;
        private Button btnAllArea;
        private Button btnAllHeights;
        private Button btnAllIntensities;
        private RadioButton rbtAllReturns;
        private RadioButton rbtLastReturn;
        private RadioButton rbtFirstReturn;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// laserData must be non-null, because InitializeLanguage reads it at once to build the
        /// labels with counts and ranges.
        /// </summary>
        public frmSaveLaserFileSettings(LaserData laserData)
        {
            // InitializeComponent must run first because InitializeLanguage writes Text on the
            // controls it creates. m_LaserData must also be set before InitializeLanguage reads
            // it.
            InitializeComponent();
            m_LaserData = laserData;
            InitializeLanguage();
        }

        /// <summary>
        /// Sets every caption through GeneralClient.GetLedText and adds the data's counts or ranges
        /// in brackets where they apply. OK and Cancel use the "Common" section rather than this
        /// form's name.
        /// </summary>
        private void InitializeLanguage()
        {
            // this.Name was set to "frmSaveLaserFileSettings" by InitializeComponent, so it is the
            // section used for every lookup below. Each lookup replaces the designer text.
            Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "frmSaveLaserFileSettings", GeneralClient.UserLanguage);
            grbFilter.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "grbFilter", GeneralClient.UserLanguage);
            grbClass.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "grbClass", GeneralClient.UserLanguage);
            // When the data has no classification values the class group is disabled and its
            // checkboxes keep their designer texts without counts. The same pattern applies to
            // return numbers and intensity below.
            if (m_LaserData.IsClassificationValuePresent)
            {
                // Codes 1, 2, 6, 3, 4, 5 and 9 each have their own checkbox. This same
                // code-to-checkbox mapping is used in SetFormValues and btnOK_Click.
                ckbUnclassified.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "ckbUnclassified", GeneralClient.UserLanguage) + 
                    " (" + m_LaserData.GetNumberOfClassification(1).ToString() + ")";
                ckbGround.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "ckbGround", GeneralClient.UserLanguage) + 
                    " (" + m_LaserData.GetNumberOfClassification(2).ToString() + ")";
                ckbBuilding.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "ckbBuilding", GeneralClient.UserLanguage) + 
                    " (" + m_LaserData.GetNumberOfClassification(6).ToString() + ")";
                ckbLowVeg.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "ckbLowVeg", GeneralClient.UserLanguage) + 
                    " (" + m_LaserData.GetNumberOfClassification(3).ToString() + ")";
                ckbMediumVeg.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "ckbMediumVeg", GeneralClient.UserLanguage) + 
                    " (" + m_LaserData.GetNumberOfClassification(4).ToString() + ")";
                ckbHighVeg.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "ckbHeighVeg", GeneralClient.UserLanguage) + 
                    " (" + m_LaserData.GetNumberOfClassification(5).ToString() + ")";
                ckbWater.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "ckbWater", GeneralClient.UserLanguage) + 
                    " (" + m_LaserData.GetNumberOfClassification(9).ToString() + ")";
                // Class codes 0, 7, 8, 10, 11, 12 and 13 have no checkbox of their own, so their
                // counts are added into one "rest" figure. For example, counts of 5, 0, 3, 0, 0, 0
                // and 2 show as "(10)".
                int numberOfRest = m_LaserData.GetNumberOfClassification(7) +
                    m_LaserData.GetNumberOfClassification(8) +
                    m_LaserData.GetNumberOfClassification(0) +
                    m_LaserData.GetNumberOfClassification(12) +
                    m_LaserData.GetNumberOfClassification(10) +
                    m_LaserData.GetNumberOfClassification(11) +
                    m_LaserData.GetNumberOfClassification(13);
                ckbRest.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "ckbRest", GeneralClient.UserLanguage) + 
                    " (" + numberOfRest.ToString() + ")";
            }
            else
            {
                // Disabling the group only greys out its checkboxes. btnOK_Click still reads their
                // Checked values, so m_PointClasses gets back whatever SetFormValues put in.
                grbClass.Enabled = false;
            }
            btnAllClasses.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "btnAllClasses", GeneralClient.UserLanguage);
            grbReturnNumber.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "grbReturnNumber", GeneralClient.UserLanguage);
            if (m_LaserData.IsReturnNumberValuePresent)
            {
                // The all-returns count is the total point count, NumberOfLaserPoints, not a sum
                // of first and last returns.
                rbtFirstReturn.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "rbtFirstReturn", GeneralClient.UserLanguage) + 
                    " (" + m_LaserData.NumberOfFirstReturns.ToString() + ")";
                rbtLastReturn.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "rbtLastReturn", GeneralClient.UserLanguage) + 
                    " (" + m_LaserData.NumberOfLastReturns.ToString() + ")";
                rbtAllReturns.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "rbtAllReturns", GeneralClient.UserLanguage) + 
                    " (" + m_LaserData.NumberOfLaserPoints.ToString() + ")";
            }
            else
            {
                // The radio buttons still report their Checked state to btnOK_Click while
                // disabled. The one SetFormValues selected is written back unchanged.
                grbReturnNumber.Enabled = false;
            }
            grbArea.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "grbArea", GeneralClient.UserLanguage);
            // The data's bounds are shown with two decimals and the current culture's separator.
            // For example, YMax 6543210.456 appears as "(6543210.46)".
            lblNorthMax.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblNorthMax", GeneralClient.UserLanguage) + 
                " (" + m_LaserData.YMax.ToString("0.00") + ")";
            lblNorthMin.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblNorthMin", GeneralClient.UserLanguage) + 
                " (" + m_LaserData.YMin.ToString("0.00") + ")";
            lblEastMax.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblEastMax", GeneralClient.UserLanguage) + 
                " (" + m_LaserData.XMax.ToString("0.00") + ")";
            lblEastMin.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblEastMin", GeneralClient.UserLanguage) + 
                " (" + m_LaserData.XMin.ToString("0.00") + ")";
            btnAllArea.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "btnAllArea", GeneralClient.UserLanguage);
            grbHeight.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "grbHeight", GeneralClient.UserLanguage);
            // The label reads as "(min) text (max)", with the data's own height range on either
            // side of the localised word.
            lblHeight.Text = "(" + m_LaserData.ZMin.ToString("0.00") + ") " + GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblHeight", GeneralClient.UserLanguage) + 
                " (" + m_LaserData.ZMax.ToString("0.00") + ")";
            btnAllHeights.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "btnAllHeights", GeneralClient.UserLanguage);
            grbIntensity.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "grbIntensity", GeneralClient.UserLanguage);
            if (m_LaserData.IsIntensityValuePresent)
            {
                // Intensity limits are shown as whole numbers, with no decimal format.
                lblIntensity.Text = "(" + m_LaserData.IntensityMin.ToString() + ") " + GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblIntensity", GeneralClient.UserLanguage) + 
                    " (" + m_LaserData.IntensityMax.ToString() + ")";
            }
            else
            {
                // The intensity text boxes are still parsed on OK while disabled. They must
                // therefore hold valid numbers from SetFormValues, or OK reports them as invalid.
                grbIntensity.Enabled = false;
            }
            btnAllIntensities.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "btnAllIntensities", GeneralClient.UserLanguage);
            btnOK.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnOK", GeneralClient.UserLanguage);
            btnCancel.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnCancel", GeneralClient.UserLanguage);
        }

        /// <summary>
        /// Copies the public members into the controls. Call it after setting those members and
        /// before the dialog is shown.
        /// </summary>
        public void SetFormValues()
        {
            // All returns is the default before the stored values are copied into the controls;
            // it stays selected only when m_ReturnNumbers holds no true entry.
            rbtAllReturns.Checked = true;

            // Each control takes the entry whose class code matches its count in
            // InitializeLanguage: 6 building, 2 ground, 5 high, 3 low and 4 medium vegetation.
            ckbBuilding.Checked = m_PointClasses[6];
            ckbGround.Checked = m_PointClasses[2];
            ckbHighVeg.Checked = m_PointClasses[5];
            ckbLowVeg.Checked = m_PointClasses[3];
            ckbMediumVeg.Checked = m_PointClasses[4];
            // The "rest" box shows as ticked only when all seven of its codes are set; if even one
            // is clear the box is unticked. This must match the code list summed in
            // InitializeLanguage and written back in btnOK_Click.
            if (m_PointClasses[7] && m_PointClasses[8] && m_PointClasses[0] && m_PointClasses[12] && m_PointClasses[10] && m_PointClasses[11] && m_PointClasses[13])
            { 
                ckbRest.Checked = true;
            }
            else
            {
                ckbRest.Checked = false;
            }
            // Code 1 feeds the unclassified box and code 9 the water box, as in btnOK_Click.
            ckbUnclassified.Checked = m_PointClasses[1];
            ckbWater.Checked = m_PointClasses[9];

            // Only the first true entry selects a radio button; if none is true the current
            // selection is left as it is.
            if (m_ReturnNumbers[0])
                rbtFirstReturn.Checked = true;
            else if (m_ReturnNumbers[1])
                rbtLastReturn.Checked = true;
            else if (m_ReturnNumbers[2])
                rbtAllReturns.Checked = true;

            // Values are shown with two decimals, so an unedited field loses digits on OK. For
            // example, m_XMax 100.126 shows "100.13" and is read back as 100.13.
            txbEastMax.Text = m_XMax.ToString("0.00");
            txbEastMin.Text = m_XMin.ToString("0.00");
            txbNorthMax.Text = m_YMax.ToString("0.00");
            txbNorthMin.Text = m_YMin.ToString("0.00");
            txbHeightMax.Text = m_ZMax.ToString("0.00");
            txbHeightMin.Text = m_ZMin.ToString("0.00");
            // Intensities are written as plain integers, which the UInt16.TryParse in btnOK_Click
            // accepts unchanged.
            txbIntensityMax.Text = m_IntensityMax.ToString();
            txbIntensityMin.Text = m_IntensityMin.ToString();
        }

        /// <summary>
        /// Reads the controls back into the public members. The button's DialogResult is OK, so the
        /// form closes even when some values fail to parse.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // m_IsOK is set to true before any field is checked, so it is true even when
            // m_ValidValues later ends up false. SaveLaserFileSettings checks both flags.
            m_IsOK = true;

            // The mirror of SetFormValues: the same code-to-checkbox mapping, read in the other
            // direction.
            m_PointClasses[6] = ckbBuilding.Checked;
            m_PointClasses[2] = ckbGround.Checked;
            m_PointClasses[5] = ckbHighVeg.Checked;
            m_PointClasses[3] = ckbLowVeg.Checked;
            m_PointClasses[4] = ckbMediumVeg.Checked;
            // The seven class codes grouped under "rest" (0, 7, 8, 10, 11, 12, 13) share one
            // checkbox, so they are always written back together with the same value.
            m_PointClasses[7] = ckbRest.Checked;
            m_PointClasses[8] = ckbRest.Checked;
            m_PointClasses[0] = ckbRest.Checked;
            m_PointClasses[12] = ckbRest.Checked;
            m_PointClasses[10] = ckbRest.Checked;
            m_PointClasses[11] = ckbRest.Checked;
            m_PointClasses[13] = ckbRest.Checked;
            m_PointClasses[1] = ckbUnclassified.Checked;
            m_PointClasses[9] = ckbWater.Checked;

            // The three radio buttons share grbReturnNumber as their container, so at most one of
            // these three entries is true.
            m_ReturnNumbers[0] = rbtFirstReturn.Checked;
            m_ReturnNumbers[1] = rbtLastReturn.Checked;
            m_ReturnNumbers[2] = rbtAllReturns.Checked;

            // Collects the fixed name of each field that fails, one per line, for the single error
            // box below.
            StringBuilder sb = new StringBuilder();

            // Each text box is checked on its own and the failures are collected, so one error box
            // names every bad field at once. A field that fails keeps its earlier value in the
            // matching member rather than being cleared.
            if (CommonFunctions.isNumeric(txbEastMax.Text))
                m_XMax = Convert.ToDouble(txbEastMax.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            else
                sb.AppendLine("Öst_max");

            // Replacing commas with points before invariant parsing accepts either decimal
            // separator. Both "12,5" and "12.5" give 12.5, including text written with a comma by
            // SetFormValues under a comma culture.
            if (CommonFunctions.isNumeric(txbEastMin.Text))
                m_XMin = Convert.ToDouble(txbEastMin.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            else
                sb.AppendLine("Öst_min");

            // The names added on failure are fixed strings, not looked up through GetLedText like
            // the captions.
            if (CommonFunctions.isNumeric(txbNorthMax.Text))
                m_YMax = Convert.ToDouble(txbNorthMax.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            else
                sb.AppendLine("Norr_max");

            if (CommonFunctions.isNumeric(txbNorthMin.Text))
                m_YMin = Convert.ToDouble(txbNorthMin.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            else
                sb.AppendLine("Norr_min");

            // Min and max are parsed on their own. Nothing here compares them, so a minimum above
            // the maximum is stored as entered.
            if (CommonFunctions.isNumeric(txbHeightMax.Text))
                m_ZMax = Convert.ToDouble(txbHeightMax.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            else
                sb.AppendLine("Höjd_max");

            if (CommonFunctions.isNumeric(txbHeightMin.Text))
                m_ZMin = Convert.ToDouble(txbHeightMin.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            else
                sb.AppendLine("Höjd_min");

            // Unlike the coordinate fields, the intensity text is not given the comma-to-point
            // swap. Only whole numbers from 0 to 65535 are accepted; text outside that range, or
            // with a fraction, is reported as invalid even when isNumeric has let it through.
            UInt16 intensityMax;
            // NumberStyles.Integer allows surrounding white space and a leading sign. For example,
            // " +42 " parses to 42, while "70000" and "12.5" fail.
            UInt16 intensityMin;
            if (CommonFunctions.isNumeric(txbIntensityMax.Text) && UInt16.TryParse(txbIntensityMax.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out intensityMax))
                m_IntensityMax = intensityMax;
            else
                sb.AppendLine("Intensitet_max");

            // Parsed the same way as the maximum, into its own out variable, so a failure here
            // leaves m_IntensityMin at its earlier value.
            if (CommonFunctions.isNumeric(txbIntensityMin.Text) && UInt16.TryParse(txbIntensityMin.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out intensityMin))
                m_IntensityMin = intensityMin;
            else
                sb.AppendLine("Intensitet_min");

            // Fields that parsed have already been overwritten and failed ones keep their old
            // values. The members can therefore hold a mix, and only m_ValidValues tells the
            // caller whether to use them.
            if (sb.Length > 0)
            {
                // The failed field names go into a fixed-text error box, one per line, under a
                // heading line.
                CommonFunctions.ShowMessageBox_Error("Fel inmatade värden\n-----------------\n" + sb.ToString(), GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);
                // The dialog still closes with DialogResult.OK after this message, because the
                // button's DialogResult closes the form once this handler returns.
                m_ValidValues = false;
            }
            else
            {
                // Reached only when sb is empty, meaning all eight text fields parsed.
                m_ValidValues = true;
            }
        }

        #region generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases components only when disposing and the container exists. base.Dispose then
            // disposes the form and its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree: five groups inside grbFilter, with the radio buttons grouped in
        /// grbReturnNumber so that checking one clears the others. It also wires btnOK_Click and
        /// gives OK and Cancel their DialogResult values. The texts set here are defaults that
        /// InitializeLanguage overwrites, except the class checkbox texts, which keep these values
        /// when the data has no classification.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grbFilter = new System.Windows.Forms.GroupBox();
            this.grbArea = new System.Windows.Forms.GroupBox();
            this.btnAllArea = new System.Windows.Forms.Button();
            this.lblEastMax = new System.Windows.Forms.Label();
            this.lblNorthMax = new System.Windows.Forms.Label();
            this.txbNorthMin = new System.Windows.Forms.TextBox();
            this.txbNorthMax = new System.Windows.Forms.TextBox();
            this.txbEastMin = new System.Windows.Forms.TextBox();
            this.txbEastMax = new System.Windows.Forms.TextBox();
            this.lblNorthMin = new System.Windows.Forms.Label();
            this.lblEastMin = new System.Windows.Forms.Label();
            this.grbHeight = new System.Windows.Forms.GroupBox();
            this.btnAllHeights = new System.Windows.Forms.Button();
            this.txbHeightMax = new System.Windows.Forms.TextBox();
            this.txbHeightMin = new System.Windows.Forms.TextBox();
            this.lblHeightValues = new System.Windows.Forms.Label();
            this.lblHeight = new System.Windows.Forms.Label();
            this.grbIntensity = new System.Windows.Forms.GroupBox();
            this.btnAllIntensities = new System.Windows.Forms.Button();
            this.lblIntensityValue = new System.Windows.Forms.Label();
            this.txbIntensityMax = new System.Windows.Forms.TextBox();
            this.txbIntensityMin = new System.Windows.Forms.TextBox();
            this.lblIntensity = new System.Windows.Forms.Label();
            this.grbReturnNumber = new System.Windows.Forms.GroupBox();
            this.rbtAllReturns = new System.Windows.Forms.RadioButton();
            this.rbtLastReturn = new System.Windows.Forms.RadioButton();
            this.rbtFirstReturn = new System.Windows.Forms.RadioButton();
            this.grbClass = new System.Windows.Forms.GroupBox();
            this.btnAllClasses = new System.Windows.Forms.Button();
            this.ckbRest = new System.Windows.Forms.CheckBox();
            this.ckbWater = new System.Windows.Forms.CheckBox();
            this.ckbBuilding = new System.Windows.Forms.CheckBox();
            this.ckbHighVeg = new System.Windows.Forms.CheckBox();
            this.ckbMediumVeg = new System.Windows.Forms.CheckBox();
            this.ckbLowVeg = new System.Windows.Forms.CheckBox();
            this.ckbGround = new System.Windows.Forms.CheckBox();
            this.ckbUnclassified = new System.Windows.Forms.CheckBox();
            this.grbFilter.SuspendLayout();
            this.grbArea.SuspendLayout();
            this.grbHeight.SuspendLayout();
            this.grbIntensity.SuspendLayout();
            this.grbReturnNumber.SuspendLayout();
            this.grbClass.SuspendLayout();
            this.SuspendLayout();
            // btnOK
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(149, 562);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(57, 21);
            this.btnOK.TabIndex = 78;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // btnCancel
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(212, 562);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(57, 21);
            this.btnCancel.TabIndex = 79;
            this.btnCancel.Text = "Avsluta";
            this.btnCancel.UseVisualStyleBackColor = true;
            // grbFilter
            this.grbFilter.Controls.Add(this.grbArea);
            this.grbFilter.Controls.Add(this.grbHeight);
            this.grbFilter.Controls.Add(this.grbIntensity);
            this.grbFilter.Controls.Add(this.grbReturnNumber);
            this.grbFilter.Controls.Add(this.grbClass);
            this.grbFilter.Location = new System.Drawing.Point(12, 12);
            this.grbFilter.Name = "grbFilter";
            this.grbFilter.Size = new System.Drawing.Size(264, 544);
            this.grbFilter.TabIndex = 80;
            this.grbFilter.TabStop = false;
            this.grbFilter.Text = "Urval";
            // grbArea
            this.grbArea.Controls.Add(this.btnAllArea);
            this.grbArea.Controls.Add(this.lblEastMax);
            this.grbArea.Controls.Add(this.lblNorthMax);
            this.grbArea.Controls.Add(this.txbNorthMin);
            this.grbArea.Controls.Add(this.txbNorthMax);
            this.grbArea.Controls.Add(this.txbEastMin);
            this.grbArea.Controls.Add(this.txbEastMax);
            this.grbArea.Controls.Add(this.lblNorthMin);
            this.grbArea.Controls.Add(this.lblEastMin);
            this.grbArea.Location = new System.Drawing.Point(6, 261);
            this.grbArea.Name = "grbArea";
            this.grbArea.Size = new System.Drawing.Size(251, 114);
            this.grbArea.TabIndex = 6;
            this.grbArea.TabStop = false;
            this.grbArea.Text = "Plan";
            // btnAllArea
            this.btnAllArea.Location = new System.Drawing.Point(189, 85);
            this.btnAllArea.Name = "btnAllArea";
            this.btnAllArea.Size = new System.Drawing.Size(56, 23);
            this.btnAllArea.TabIndex = 17;
            this.btnAllArea.Text = "Alla";
            this.btnAllArea.UseVisualStyleBackColor = true;
            // lblEastMax
            this.lblEastMax.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblEastMax.AutoSize = true;
            this.lblEastMax.Location = new System.Drawing.Point(59, 44);
            this.lblEastMax.Name = "lblEastMax";
            this.lblEastMax.Size = new System.Drawing.Size(36, 13);
            this.lblEastMax.TabIndex = 7;
            this.lblEastMax.Text = "E-max";
            this.lblEastMax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // lblNorthMax
            this.lblNorthMax.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblNorthMax.AutoSize = true;
            this.lblNorthMax.Location = new System.Drawing.Point(59, 18);
            this.lblNorthMax.Name = "lblNorthMax";
            this.lblNorthMax.Size = new System.Drawing.Size(37, 13);
            this.lblNorthMax.TabIndex = 6;
            this.lblNorthMax.Text = "N-max";
            this.lblNorthMax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // txbNorthMin
            this.txbNorthMin.Location = new System.Drawing.Point(6, 63);
            this.txbNorthMin.Name = "txbNorthMin";
            this.txbNorthMin.Size = new System.Drawing.Size(68, 20);
            this.txbNorthMin.TabIndex = 14;
            // txbNorthMax
            this.txbNorthMax.Location = new System.Drawing.Point(177, 15);
            this.txbNorthMax.Name = "txbNorthMax";
            this.txbNorthMax.Size = new System.Drawing.Size(68, 20);
            this.txbNorthMax.TabIndex = 16;
            // txbEastMin
            this.txbEastMin.Location = new System.Drawing.Point(6, 89);
            this.txbEastMin.Name = "txbEastMin";
            this.txbEastMin.Size = new System.Drawing.Size(68, 20);
            this.txbEastMin.TabIndex = 13;
            // txbEastMax
            this.txbEastMax.Location = new System.Drawing.Point(177, 41);
            this.txbEastMax.Name = "txbEastMax";
            this.txbEastMax.Size = new System.Drawing.Size(68, 20);
            this.txbEastMax.TabIndex = 15;
            // lblNorthMin
            this.lblNorthMin.AutoSize = true;
            this.lblNorthMin.Location = new System.Drawing.Point(80, 66);
            this.lblNorthMin.Name = "lblNorthMin";
            this.lblNorthMin.Size = new System.Drawing.Size(34, 13);
            this.lblNorthMin.TabIndex = 1;
            this.lblNorthMin.Text = "N-min";
            this.lblNorthMin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // lblEastMin
            this.lblEastMin.AutoSize = true;
            this.lblEastMin.Location = new System.Drawing.Point(80, 92);
            this.lblEastMin.Name = "lblEastMin";
            this.lblEastMin.Size = new System.Drawing.Size(33, 13);
            this.lblEastMin.TabIndex = 0;
            this.lblEastMin.Text = "E-min";
            this.lblEastMin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // grbHeight
            this.grbHeight.Controls.Add(this.btnAllHeights);
            this.grbHeight.Controls.Add(this.txbHeightMax);
            this.grbHeight.Controls.Add(this.txbHeightMin);
            this.grbHeight.Controls.Add(this.lblHeightValues);
            this.grbHeight.Controls.Add(this.lblHeight);
            this.grbHeight.Location = new System.Drawing.Point(6, 381);
            this.grbHeight.Name = "grbHeight";
            this.grbHeight.Size = new System.Drawing.Size(253, 73);
            this.grbHeight.TabIndex = 7;
            this.grbHeight.TabStop = false;
            this.grbHeight.Text = "Höjd";
            // btnAllHeights
            this.btnAllHeights.Location = new System.Drawing.Point(191, 42);
            this.btnAllHeights.Name = "btnAllHeights";
            this.btnAllHeights.Size = new System.Drawing.Size(56, 23);
            this.btnAllHeights.TabIndex = 20;
            this.btnAllHeights.Text = "Alla";
            this.btnAllHeights.UseVisualStyleBackColor = true;
            // txbHeightMax
            this.txbHeightMax.Location = new System.Drawing.Point(203, 16);
            this.txbHeightMax.Name = "txbHeightMax";
            this.txbHeightMax.Size = new System.Drawing.Size(45, 20);
            this.txbHeightMax.TabIndex = 19;
            // txbHeightMin
            this.txbHeightMin.Location = new System.Drawing.Point(7, 16);
            this.txbHeightMin.Name = "txbHeightMin";
            this.txbHeightMin.Size = new System.Drawing.Size(45, 20);
            this.txbHeightMin.TabIndex = 18;
            // lblHeightValues
            this.lblHeightValues.AutoSize = true;
            this.lblHeightValues.Location = new System.Drawing.Point(89, 36);
            this.lblHeightValues.Name = "lblHeightValues";
            this.lblHeightValues.Size = new System.Drawing.Size(0, 13);
            this.lblHeightValues.TabIndex = 1;
            // lblHeight
            this.lblHeight.AutoSize = true;
            this.lblHeight.Location = new System.Drawing.Point(58, 19);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(70, 13);
            this.lblHeight.TabIndex = 0;
            this.lblHeight.Text = "min-Höjd-max";
            this.lblHeight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // grbIntensity
            this.grbIntensity.Controls.Add(this.btnAllIntensities);
            this.grbIntensity.Controls.Add(this.lblIntensityValue);
            this.grbIntensity.Controls.Add(this.txbIntensityMax);
            this.grbIntensity.Controls.Add(this.txbIntensityMin);
            this.grbIntensity.Controls.Add(this.lblIntensity);
            this.grbIntensity.Location = new System.Drawing.Point(6, 460);
            this.grbIntensity.Name = "grbIntensity";
            this.grbIntensity.Size = new System.Drawing.Size(250, 72);
            this.grbIntensity.TabIndex = 8;
            this.grbIntensity.TabStop = false;
            this.grbIntensity.Text = "Intensitet";
            // btnAllIntensities
            this.btnAllIntensities.Location = new System.Drawing.Point(187, 40);
            this.btnAllIntensities.Name = "btnAllIntensities";
            this.btnAllIntensities.Size = new System.Drawing.Size(56, 23);
            this.btnAllIntensities.TabIndex = 23;
            this.btnAllIntensities.Text = "Alla";
            this.btnAllIntensities.UseVisualStyleBackColor = true;
            // lblIntensityValue
            this.lblIntensityValue.AutoSize = true;
            this.lblIntensityValue.Location = new System.Drawing.Point(82, 33);
            this.lblIntensityValue.Name = "lblIntensityValue";
            this.lblIntensityValue.Size = new System.Drawing.Size(0, 13);
            this.lblIntensityValue.TabIndex = 7;
            // txbIntensityMax
            this.txbIntensityMax.Location = new System.Drawing.Point(199, 14);
            this.txbIntensityMax.Name = "txbIntensityMax";
            this.txbIntensityMax.Size = new System.Drawing.Size(45, 20);
            this.txbIntensityMax.TabIndex = 22;
            // txbIntensityMin
            this.txbIntensityMin.Location = new System.Drawing.Point(6, 14);
            this.txbIntensityMin.Name = "txbIntensityMin";
            this.txbIntensityMin.Size = new System.Drawing.Size(42, 20);
            this.txbIntensityMin.TabIndex = 21;
            // lblIntensity
            this.lblIntensity.AutoSize = true;
            this.lblIntensity.Location = new System.Drawing.Point(54, 17);
            this.lblIntensity.Name = "lblIntensity";
            this.lblIntensity.Size = new System.Drawing.Size(91, 13);
            this.lblIntensity.TabIndex = 4;
            this.lblIntensity.Text = "min-Intensitet-max";
            this.lblIntensity.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // grbReturnNumber
            this.grbReturnNumber.Controls.Add(this.rbtAllReturns);
            this.grbReturnNumber.Controls.Add(this.rbtLastReturn);
            this.grbReturnNumber.Controls.Add(this.rbtFirstReturn);
            this.grbReturnNumber.Location = new System.Drawing.Point(6, 165);
            this.grbReturnNumber.Name = "grbReturnNumber";
            this.grbReturnNumber.Size = new System.Drawing.Size(251, 90);
            this.grbReturnNumber.TabIndex = 3;
            this.grbReturnNumber.TabStop = false;
            this.grbReturnNumber.Text = "Returnummer";
            // rbtAllReturns
            this.rbtAllReturns.AutoSize = true;
            this.rbtAllReturns.Location = new System.Drawing.Point(9, 65);
            this.rbtAllReturns.Name = "rbtAllReturns";
            this.rbtAllReturns.Size = new System.Drawing.Size(78, 17);
            this.rbtAllReturns.TabIndex = 12;
            this.rbtAllReturns.TabStop = true;
            this.rbtAllReturns.Text = "Alla returer:";
            this.rbtAllReturns.UseVisualStyleBackColor = true;
            // rbtLastReturn
            this.rbtLastReturn.AutoSize = true;
            this.rbtLastReturn.Location = new System.Drawing.Point(9, 42);
            this.rbtLastReturn.Name = "rbtLastReturn";
            this.rbtLastReturn.Size = new System.Drawing.Size(119, 17);
            this.rbtLastReturn.TabIndex = 11;
            this.rbtLastReturn.TabStop = true;
            this.rbtLastReturn.Text = "Sista returen (mark):";
            this.rbtLastReturn.UseVisualStyleBackColor = true;
            // rbtFirstReturn
            this.rbtFirstReturn.AutoSize = true;
            this.rbtFirstReturn.Location = new System.Drawing.Point(9, 19);
            this.rbtFirstReturn.Name = "rbtFirstReturn";
            this.rbtFirstReturn.Size = new System.Drawing.Size(132, 17);
            this.rbtFirstReturn.TabIndex = 10;
            this.rbtFirstReturn.TabStop = true;
            this.rbtFirstReturn.Text = "Fösta returen (terräng):";
            this.rbtFirstReturn.UseVisualStyleBackColor = true;
            // grbClass
            this.grbClass.Controls.Add(this.btnAllClasses);
            this.grbClass.Controls.Add(this.ckbRest);
            this.grbClass.Controls.Add(this.ckbWater);
            this.grbClass.Controls.Add(this.ckbBuilding);
            this.grbClass.Controls.Add(this.ckbHighVeg);
            this.grbClass.Controls.Add(this.ckbMediumVeg);
            this.grbClass.Controls.Add(this.ckbLowVeg);
            this.grbClass.Controls.Add(this.ckbGround);
            this.grbClass.Controls.Add(this.ckbUnclassified);
            this.grbClass.Location = new System.Drawing.Point(6, 19);
            this.grbClass.Name = "grbClass";
            this.grbClass.Size = new System.Drawing.Size(252, 140);
            this.grbClass.TabIndex = 2;
            this.grbClass.TabStop = false;
            this.grbClass.Text = "klassificering";
            // btnAllClasses
            this.btnAllClasses.Location = new System.Drawing.Point(190, 111);
            this.btnAllClasses.Name = "btnAllClasses";
            this.btnAllClasses.Size = new System.Drawing.Size(56, 23);
            this.btnAllClasses.TabIndex = 8;
            this.btnAllClasses.Text = "Alla";
            this.btnAllClasses.UseVisualStyleBackColor = true;
            // ckbRest
            this.ckbRest.AutoSize = true;
            this.ckbRest.Location = new System.Drawing.Point(139, 65);
            this.ckbRest.Name = "ckbRest";
            this.ckbRest.Size = new System.Drawing.Size(57, 17);
            this.ckbRest.TabIndex = 7;
            this.ckbRest.Text = "Övriga";
            this.ckbRest.UseVisualStyleBackColor = true;
            // ckbWater
            this.ckbWater.AutoSize = true;
            this.ckbWater.Location = new System.Drawing.Point(139, 42);
            this.ckbWater.Name = "ckbWater";
            this.ckbWater.Size = new System.Drawing.Size(57, 17);
            this.ckbWater.TabIndex = 6;
            this.ckbWater.Text = "Vatten";
            this.ckbWater.UseVisualStyleBackColor = true;
            // ckbBuilding
            this.ckbBuilding.AutoSize = true;
            this.ckbBuilding.Location = new System.Drawing.Point(139, 19);
            this.ckbBuilding.Name = "ckbBuilding";
            this.ckbBuilding.Size = new System.Drawing.Size(68, 17);
            this.ckbBuilding.TabIndex = 5;
            this.ckbBuilding.Text = "Byggnad";
            this.ckbBuilding.UseVisualStyleBackColor = true;
            // ckbHighVeg
            this.ckbHighVeg.AutoSize = true;
            this.ckbHighVeg.Location = new System.Drawing.Point(6, 111);
            this.ckbHighVeg.Name = "ckbHighVeg";
            this.ckbHighVeg.Size = new System.Drawing.Size(70, 17);
            this.ckbHighVeg.TabIndex = 4;
            this.ckbHighVeg.Text = "Hög veg.";
            this.ckbHighVeg.UseVisualStyleBackColor = true;
            // ckbMediumVeg
            this.ckbMediumVeg.AutoSize = true;
            this.ckbMediumVeg.Location = new System.Drawing.Point(6, 88);
            this.ckbMediumVeg.Name = "ckbMediumVeg";
            this.ckbMediumVeg.Size = new System.Drawing.Size(87, 17);
            this.ckbMediumVeg.TabIndex = 3;
            this.ckbMediumVeg.Text = "Medium veg.";
            this.ckbMediumVeg.UseVisualStyleBackColor = true;
            // ckbLowVeg
            this.ckbLowVeg.AutoSize = true;
            this.ckbLowVeg.Location = new System.Drawing.Point(6, 65);
            this.ckbLowVeg.Name = "ckbLowVeg";
            this.ckbLowVeg.Size = new System.Drawing.Size(68, 17);
            this.ckbLowVeg.TabIndex = 2;
            this.ckbLowVeg.Text = "Låg veg.";
            this.ckbLowVeg.UseVisualStyleBackColor = true;
            // ckbGround
            this.ckbGround.AutoSize = true;
            this.ckbGround.Location = new System.Drawing.Point(6, 42);
            this.ckbGround.Name = "ckbGround";
            this.ckbGround.Size = new System.Drawing.Size(50, 17);
            this.ckbGround.TabIndex = 1;
            this.ckbGround.Text = "Mark";
            this.ckbGround.UseVisualStyleBackColor = true;
            // ckbUnclassified
            this.ckbUnclassified.AutoSize = true;
            this.ckbUnclassified.Location = new System.Drawing.Point(6, 19);
            this.ckbUnclassified.Name = "ckbUnclassified";
            this.ckbUnclassified.Size = new System.Drawing.Size(70, 17);
            this.ckbUnclassified.TabIndex = 0;
            this.ckbUnclassified.Text = "Oklassad";
            this.ckbUnclassified.UseVisualStyleBackColor = true;
            // frmSaveLaserFileSettings
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 596);
            this.Controls.Add(this.grbFilter);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSaveLaserFileSettings";
            this.Text = "Spara Laserfil - inställningar";
            this.grbFilter.ResumeLayout(false);
            this.grbArea.ResumeLayout(false);
            this.grbArea.PerformLayout();
            this.grbHeight.ResumeLayout(false);
            this.grbHeight.PerformLayout();
            this.grbIntensity.ResumeLayout(false);
            this.grbIntensity.PerformLayout();
            this.grbReturnNumber.ResumeLayout(false);
            this.grbReturnNumber.PerformLayout();
            this.grbClass.ResumeLayout(false);
            this.grbClass.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
