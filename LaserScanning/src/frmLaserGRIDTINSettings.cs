/*
 * Runs a modal dialog that collects settings for building a grid or TIN model from a laser point
 * dataset, along with a point filter by class, return, area, height and intensity. The constructor
 * builds the controls and then localises their captions, adding the dataset's counts and extents
 * read from m_LaserData. A caller writes the public m_ fields, calls SetFormValues to push them
 * into the controls, and shows the form. The presets and the "all" buttons refill controls from
 * the dataset. btnOK_Click copies the controls back into the same public fields and sets
 * m_ValidValues, so those fields are both the input and the output of the dialog.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using System.Reflection;

namespace LaserScanning
{
    public class frmLaserGRIDTINSettings : Form
    {
        /// <summary>
        /// The radio handlers write this field as soon as a choice changes, while btnOK_Click never
        /// touches it, so it is not tied to pressing OK.
        /// </summary>
        public LaserGRIDTINSettings.GRID_TIN_Type m_GRID_TIN_type;
        /// <summary>
        /// btnOK_Click parses this from the combo's free text, so any integer the user types is
        /// accepted, not only the listed sizes.
        /// </summary>
        public int m_GRID_size;
        /// <summary>
        /// Holds a list index from 0 to 11, not a distance. Index 0 and index 11 are the two text
        /// entries.
        /// </summary>
        public int m_ComplementCellGRIDDistance;
        /// <summary>
        /// Holds an index from 0 to 5 into the six designer items of the directions combo.
        /// </summary>
        public int m_ComplementNumberDirections;
        public bool m_CreateBaseGroundGRID;
        /// <summary>
        /// Indexed by classification code 0 to 13. Codes 1 to 6 and 9 each have their own box, and
        /// the remaining seven codes share ckbRest.
        /// </summary>
        public bool[] m_PointClasses = new bool[14];
        /// <summary>
        /// Index 0 is first, 1 is last and 2 is all returns. The three radios share one group box,
        /// so after OK at most one entry is true.
        /// </summary>
        public bool[] m_ReturnNumbers = new bool[3];
        /// <summary>
        /// The area bounds are parsed from text on OK and keep their earlier values if parsing
        /// fails.
        /// </summary>
        public double m_XMax;
        public double m_XMin;
        public double m_YMax;
        public double m_YMin;
        public double m_ZMin;
        public double m_ZMax;
        /// <summary>
        /// Intensity bounds are whole numbers and are parsed without comma replacement.
        /// </summary>
        public int m_IntensityMin;
        public int m_IntensityMax;
        /// <summary>
        /// Only btnOK_Click writes this. It stays false until OK is pressed with all eight texts
        /// parsed, and Cancel leaves it unchanged.
        /// </summary>
        public bool m_ValidValues;
        /// <summary>
        /// The dataset supplies the counts, extents and presence flags. This form only reads it.
        /// </summary>
        private LaserData m_LaserData;
        private GroupBox grbGRID_Delaunay;
        private Label lblGRIDSize;
        private ComboBox cmbGRIDSize;
        private RadioButton rbtTIN;
        private RadioButton rbtGRID;
        private Button btnOK;
        private Button btnCancel;
        private GroupBox grbFilter;
        private Button btnDefaultTerrain;
        private Button btnDefaultGround;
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
        private GroupBox grbComplementGRID;
        private Label lblMinNumberDirections;
        private ComboBox cmbComplementMinNumberDirections;
        private Label lblComplementMaxDistance;
        private ComboBox cmbComplementMaxGRIDCellDistance;
        private CheckBox ckbCreateBaseGroundGRID;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// m_LaserData must be assigned before InitializeLanguage runs, because the label texts and
        /// the enabled state of the class, return and intensity groups are read from it.
        /// </summary>
        public frmLaserGRIDTINSettings(LaserData laserData)
        {
            // The controls must exist before InitializeLanguage rewrites their captions and
            // rebuilds the distance list.
            InitializeComponent();
            m_LaserData = laserData;
            InitializeLanguage();
        }

        /// <summary>
        /// Localises every caption and adds the dataset's own counts and extents to the labels. The
        /// distance combo's items are rebuilt here, so the designer's item list is replaced at run
        /// time.
        /// </summary>
        private void InitializeLanguage()
        {
            // Each caption is looked up by application, form Name, a key and the user's language.
            // Name is the one set in InitializeComponent, and OK and Cancel use a shared section
            // instead.
            this.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, "frmLaserGRIDTINSettings", GeneralClient.UserLanguage);
            //GRID_TIN
            grbGRID_Delaunay.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, "grbGRID_Delaunay", GeneralClient.UserLanguage);
            rbtGRID.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, "rbtGRID", GeneralClient.UserLanguage);
            rbtTIN.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, "rbtTIN", GeneralClient.UserLanguage);
            lblGRIDSize.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, "lblGRIDSize", GeneralClient.UserLanguage);
            grbComplementGRID.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, "grbComplementGRID", GeneralClient.UserLanguage);
            lblComplementMaxDistance.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, "lblComplementMaxDistance", GeneralClient.UserLanguage);
            // The rebuilt list must keep this order: index 0 is the "never" text, indices 1 to 10
            // are the distances 1 to 10, and index 11 is the "always" text. The selected index is
            // stored directly as m_ComplementCellGRIDDistance, so for 1 to 10 the index equals the
            // distance.
            cmbComplementMaxGRIDCellDistance.Items.Clear();
            // The list mixes strings and boxed integers. Only SelectedIndex is read back, so the
            // item types do not matter to btnOK_Click.
            cmbComplementMaxGRIDCellDistance.Items.Add(GeneralClient.GetLedText(GeneralClient.Application, Name,
                "cmbComplementMaxGRIDCellDistance_Never", GeneralClient.UserLanguage));
            cmbComplementMaxGRIDCellDistance.Items.Add(1);
            cmbComplementMaxGRIDCellDistance.Items.Add(2);
            cmbComplementMaxGRIDCellDistance.Items.Add(3);
            cmbComplementMaxGRIDCellDistance.Items.Add(4);
            cmbComplementMaxGRIDCellDistance.Items.Add(5);
            cmbComplementMaxGRIDCellDistance.Items.Add(6);
            cmbComplementMaxGRIDCellDistance.Items.Add(7);
            cmbComplementMaxGRIDCellDistance.Items.Add(8);
            cmbComplementMaxGRIDCellDistance.Items.Add(9);
            cmbComplementMaxGRIDCellDistance.Items.Add(10);
            cmbComplementMaxGRIDCellDistance.Items.Add(GeneralClient.GetLedText(GeneralClient.Application, Name,
                "cmbComplementMaxGRIDCellDistance_Always", GeneralClient.UserLanguage));

            //grbFilter
            grbFilter.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, "grbFilter", GeneralClient.UserLanguage);
            ckbCreateBaseGroundGRID.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, "ckbCreateBaseGroundGRID", GeneralClient.UserLanguage);
            //Class
            grbClass.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, "grbClass", GeneralClient.UserLanguage);
            // The class codes passed here must match the indices used in SetFormValues and
            // btnOK_Click. For example, building is code 6 in all three places.
            if (m_LaserData.IsClassificationValuePresent == true)
            {
                ckbUnclassified.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, "ckbUnclassified", GeneralClient.UserLanguage) +
                    " (" + m_LaserData.GetNumberOfClassification(1) + ")";
                ckbGround.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, "ckbGround", GeneralClient.UserLanguage) +
                    " (" + m_LaserData.GetNumberOfClassification(2) + ")";
                ckbBuilding.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, "ckbBuilding", GeneralClient.UserLanguage) +
                    " (" + m_LaserData.GetNumberOfClassification(6) + ")";
                ckbLowVeg.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, "ckbLowVeg", GeneralClient.UserLanguage) +
                    " (" + m_LaserData.GetNumberOfClassification(3) + ")";
                ckbMediumVeg.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, "ckbMediumVeg", GeneralClient.UserLanguage) +
                    " (" + m_LaserData.GetNumberOfClassification(4) + ")";
                ckbHighVeg.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, "ckbHeighVeg", GeneralClient.UserLanguage) +
                    " (" + m_LaserData.GetNumberOfClassification(5) + ")";
                ckbWater.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, "ckbWater", GeneralClient.UserLanguage) +
                    " (" + m_LaserData.GetNumberOfClassification(9) + ")";
                // The "rest" box stands for the seven classes 0, 7, 8, 10, 11, 12 and 13, so its
                // count is their sum. For example, counts of 3, 0, 5, 0, 0, 2 and 0 show "(10)".
                int lInt = m_LaserData.GetNumberOfClassification(7) + m_LaserData.GetNumberOfClassification(8) +
                        m_LaserData.GetNumberOfClassification(0) + m_LaserData.GetNumberOfClassification(12) +
                        m_LaserData.GetNumberOfClassification(10) + m_LaserData.GetNumberOfClassification(11) +
                        m_LaserData.GetNumberOfClassification(13);
                ckbRest.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, "ckbRest", GeneralClient.UserLanguage) +
                    " (" + lInt + ")";
            }
            else
            {
                // Without classification values the class boxes cannot be changed, but btnOK_Click
                // still copies their checked states into m_PointClasses.
                grbClass.Enabled = false;
            }
            // The "all" button sits inside grbClass, so it is disabled along with the group when
            // classification is absent.
            btnAllClasses.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, "btnAllClasses", GeneralClient.UserLanguage);
            //Return Number
            grbReturnNumber.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, "grbReturnNumber", GeneralClient.UserLanguage);
            // The "all returns" count is the total point count, not a sum of the first and last
            // counts.
            if (m_LaserData.IsReturnNumberValuePresent == true)
            {
                // Each return caption shows its count in parentheses, in the same way as the class
                // captions.
                rbtFirstReturn.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, "rbtFirstReturn", GeneralClient.UserLanguage) +
                    " (" + m_LaserData.NumberOfFirstReturns + ")";
                rbtLastReturn.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, "rbtLastReturn", GeneralClient.UserLanguage) +
                    " (" + m_LaserData.NumberOfLastReturns + ")";
                rbtAllReturns.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, "rbtAllReturns", GeneralClient.UserLanguage) +
                    " (" + m_LaserData.NumberOfLaserPoints + ")";
            }
            else
            {
                // When the group is disabled, btnOK_Click still writes the current radio states
                // into m_ReturnNumbers.
                grbReturnNumber.Enabled = false;
            }
            //Area
            grbArea.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, "grbArea", GeneralClient.UserLanguage);
            // Coordinates are shown with two decimals in the current culture, matching what the
            // text boxes receive.
            lblNorthMax.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, "lblNorthMax", GeneralClient.UserLanguage) +
                " (" + m_LaserData.YMax.ToString("0.00") + ")";
            lblNorthMin.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, "lblNorthMin", GeneralClient.UserLanguage) +
                " (" + m_LaserData.YMin.ToString("0.00") + ")";
            lblEastMax.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, "lblEastMax", GeneralClient.UserLanguage) +
                " (" + m_LaserData.XMax.ToString("0.00") + ")";
            lblEastMin.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, "lblEastMin", GeneralClient.UserLanguage) +
                " (" + m_LaserData.XMin.ToString("0.00") + ")";
            btnAllArea.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, "btnAllArea", GeneralClient.UserLanguage);
            //Height
            grbHeight.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, "grbHeight", GeneralClient.UserLanguage);
            // The dataset's minimum and maximum frame the caption, giving "(min) text (max)".
            lblHeight.Text = "(" + m_LaserData.ZMin.ToString("0.00") + ") " +
                GeneralClient.GetLedText(GeneralClient.Application, Name, "lblHeight", GeneralClient.UserLanguage) +
                " (" + m_LaserData.ZMax.ToString("0.00") + ")";
            btnAllHeights.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, "btnAllHeights", GeneralClient.UserLanguage);
            //Intensity
            grbIntensity.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, "grbIntensity", GeneralClient.UserLanguage);
            if (m_LaserData.IsIntensityValuePresent == true)
            {
                // Intensity limits are integers, so they are shown without formatting.
                lblIntensity.Text = "(" + m_LaserData.IntensityMin + ") " +
                    GeneralClient.GetLedText(GeneralClient.Application, Name, "lblIntensity", GeneralClient.UserLanguage) +
                    " (" + m_LaserData.IntensityMax + ")";
            }
            else
            {
                // setIntensityDefaultValues still fills the intensity boxes when this group is
                // disabled, and btnOK_Click still parses them.
                grbIntensity.Enabled = false;
            }
            btnAllIntensities.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, "btnAllIntensities", GeneralClient.UserLanguage);
            //Button
            btnDefaultGround.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, "btnDefaultGround", GeneralClient.UserLanguage);
            btnDefaultTerrain.Text = GeneralClient.GetLedText(GeneralClient.Application, Name, "btnDefaultTerrain", GeneralClient.UserLanguage);
            //Common
            btnOK.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnOK", GeneralClient.UserLanguage);
            btnCancel.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnCancel", GeneralClient.UserLanguage);
        }

        /// <summary>
        /// Pushes the public fields into the controls; the caller sets the fields before showing
        /// the dialog. m_ComplementCellGRIDDistance must be 0 to 11 and
        /// m_ComplementNumberDirections must be 0 to 5. -1 clears the selection, and any other
        /// value makes SelectedIndex throw.
        /// </summary>
        public void SetFormValues()
        {
            // If the type matches neither value, no radio button is changed.
            if (m_GRID_TIN_type == LaserGRIDTINSettings.GRID_TIN_Type.GRID) rbtGRID.Checked = true;
            else if (m_GRID_TIN_type == LaserGRIDTINSettings.GRID_TIN_Type.TIN) rbtTIN.Checked = true;

            // Setting Text rather than SelectedIndex lets a size that is not in the list, such as
            // 25, appear as typed.
            cmbGRIDSize.Text = m_GRID_size.ToString();
            // This relies on the list order built in InitializeLanguage. For example, a stored 3
            // selects the entry "3", and a stored 11 selects the last text entry.
            cmbComplementMaxGRIDCellDistance.SelectedIndex = m_ComplementCellGRIDDistance;
            cmbComplementMinNumberDirections.SelectedIndex = m_ComplementNumberDirections;
            // This check box is only visible while the grid model is chosen, but its value is set
            // and read back either way.
            ckbCreateBaseGroundGRID.Checked = m_CreateBaseGroundGRID;

            // Each box takes the flag at its class code, using the same code mapping as the count
            // captions in InitializeLanguage.
            ckbBuilding.Checked = m_PointClasses[6];
            ckbGround.Checked = m_PointClasses[2];
            ckbHighVeg.Checked = m_PointClasses[5];
            ckbLowVeg.Checked = m_PointClasses[3];
            ckbMediumVeg.Checked = m_PointClasses[4];
            // The "rest" box is checked only when all seven of its classes are on. A mixed set
            // shows as unchecked, and on OK all seven are overwritten with that unchecked state.
            if (m_PointClasses[7] == true && m_PointClasses[8] == true && m_PointClasses[0] == true &&
                m_PointClasses[12] == true && m_PointClasses[10] == true && m_PointClasses[11] == true &&
                m_PointClasses[13] == true)
            {
                ckbRest.Checked = true;
            }
            else
            {
                ckbRest.Checked = false;
            }
            // The unclassified box maps to code 1 and the water box maps to code 9.
            ckbUnclassified.Checked = m_PointClasses[1];
            ckbWater.Checked = m_PointClasses[9];

            // Only the first true entry is used, in the order first, last, all. If none is true,
            // the radio buttons keep their current state.
            if (m_ReturnNumbers[0]) rbtFirstReturn.Checked = true;
            else if (m_ReturnNumbers[1]) rbtLastReturn.Checked = true;
            else if (m_ReturnNumbers[2]) rbtAllReturns.Checked = true;

            // The "0.00" format follows the current culture and can produce a decimal comma;
            // btnOK_Click converts the comma back before parsing.
            txbEastMax.Text = m_XMax.ToString("0.00");
            // The minimums use the same two-decimal format, so min and max round-trip through
            // btnOK_Click in the same way.
            txbEastMin.Text = m_XMin.ToString("0.00");
            txbNorthMax.Text = m_YMax.ToString("0.00");
            txbNorthMin.Text = m_YMin.ToString("0.00");

            // Heights follow the same format and the same parsing path as the area bounds.
            txbHeightMax.Text = m_ZMax.ToString("0.00");
            txbHeightMin.Text = m_ZMin.ToString("0.00");

            // Intensity is an integer and is shown without decimals.
            txbIntensityMax.Text = m_IntensityMax.ToString();
            txbIntensityMin.Text = m_IntensityMin.ToString();
        }

        /// <summary>
        /// Ground preset: cell size 1, the last entry of each complement combo ("always" and the
        /// last direction entry), and only the ground class on last returns, over the full extent,
        /// height and intensity of the data.
        /// </summary>
        public void SetGroundDefaultValues()
        {
            // Neither preset touches the GRID/TIN radio buttons, so the model type stays as it
            // was.
            cmbGRIDSize.Text = "1";
            // Index 11 is the "always" entry of the list built in InitializeLanguage.
            cmbComplementMaxGRIDCellDistance.SelectedIndex = 11;
            // Index 5 is the last of the six designer items for this combo.
            cmbComplementMinNumberDirections.SelectedIndex = 5;
            // Setting SelectedIndex 11 and 5 assumes both combo lists are already filled, which
            // the constructor guarantees.
            ckbCreateBaseGroundGRID.Checked = false;

            //Class
            uncheckAllClasses();
            // After all boxes are cleared, only ground is checked. Pressing OK then yields
            // m_PointClasses true only at index 2, and the return choice is last return.
            ckbGround.Checked = true;
            //Return Number
            rbtLastReturn.Checked = true;
            //Area
            setXYDefaultValues();
            //Height
            setHeightDefaultValues();
            //Intensity
            setIntensityDefaultValues();
        }

        /// <summary>
        /// Terrain preset: like the ground preset, but with the base ground model on, all classes
        /// and first returns.
        /// </summary>
        public void SetTerrainDefaultValues()
        {
            // Same combo values as the ground preset. Only the base-ground check box, the classes
            // and the return choice differ.
            cmbGRIDSize.Text = "1";
            cmbComplementMaxGRIDCellDistance.SelectedIndex = 11;
            cmbComplementMinNumberDirections.SelectedIndex = 5;
            // This check box is only shown for the grid model, but the preset sets it either way.
            ckbCreateBaseGroundGRID.Checked = true;

            //Class
            checkAllClasses();
            //Return Number
            rbtFirstReturn.Checked = true;
            //Area
            setXYDefaultValues();
            //Height
            setHeightDefaultValues();
            //Intensity
            setIntensityDefaultValues();
        }

        /// <summary>
        /// Used by the terrain preset and the classes "all" button. Checking ckbRest selects all
        /// seven shared codes once OK copies it out.
        /// </summary>
        private void checkAllClasses()
        {
            ckbUnclassified.Checked = true;
            ckbGround.Checked = true;
            ckbBuilding.Checked = true;
            ckbHighVeg.Checked = true;
            ckbLowVeg.Checked = true;
            ckbMediumVeg.Checked = true;
            ckbRest.Checked = true;
            ckbWater.Checked = true;
        }

        /// <summary>
        /// Only the ground preset calls this, before it re-checks the ground box alone.
        /// </summary>
        private void uncheckAllClasses()
        {
            ckbUnclassified.Checked = false;
            ckbGround.Checked = false;
            ckbBuilding.Checked = false;
            ckbHighVeg.Checked = false;
            ckbLowVeg.Checked = false;
            ckbMediumVeg.Checked = false;
            ckbRest.Checked = false;
            ckbWater.Checked = false;
        }

        /// <summary>
        /// Resets the area boxes to the full extent of the loaded data.
        /// </summary>
        private void setXYDefaultValues()
        {
            // The same two-decimal format as SetFormValues means OK stores the extent rounded to
            // two decimals. For example, 6543210.456 is shown as 6543210.46 and read back as
            // 6543210.46.
            txbEastMax.Text = m_LaserData.XMax.ToString("0.00");
            txbEastMin.Text = m_LaserData.XMin.ToString("0.00");
            txbNorthMax.Text = m_LaserData.YMax.ToString("0.00");
            txbNorthMin.Text = m_LaserData.YMin.ToString("0.00");
        }

        /// <summary>
        /// Heights are reset from the dataset and are rounded to two decimals in the same way.
        /// </summary>
        private void setHeightDefaultValues()
        {
            txbHeightMax.Text = m_LaserData.ZMax.ToString("0.00");
            txbHeightMin.Text = m_LaserData.ZMin.ToString("0.00");
        }

        /// <summary>
        /// These are plain integer strings, which the isInteger checks in btnOK_Click accept.
        /// </summary>
        private void setIntensityDefaultValues()
        {
            txbIntensityMax.Text = m_LaserData.IntensityMax.ToString();
            txbIntensityMin.Text = m_LaserData.IntensityMin.ToString();
        }

        private void cmbComplementMaxGRIDCellDistance_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The handler does not test Checked, so it also runs when this button is being unchecked.
        /// m_GRID_TIN_type is whatever the last-run handler of the pair wrote.
        /// </summary>
        private void rbtGRID_CheckedChanged(object sender, EventArgs e)
        {
            m_GRID_TIN_type = LaserGRIDTINSettings.GRID_TIN_Type.GRID;

            // The cell size and the complement settings apply only to the grid model, so they are
            // shown only for it.
            cmbGRIDSize.Visible = true;
            // The same six controls are hidden again by rbtTIN_CheckedChanged. Until either
            // handler has run, they keep their designer visibility.
            lblGRIDSize.Visible = true;
            grbComplementGRID.Visible = true;
            cmbComplementMaxGRIDCellDistance.Visible = true;
            lblComplementMaxDistance.Visible = true;
            ckbCreateBaseGroundGRID.Visible = true;
        }

        /// <summary>
        /// Same as the grid handler: it runs on check and on uncheck without testing Checked.
        /// </summary>
        private void rbtTIN_CheckedChanged(object sender, EventArgs e)
        {
            // This writes the TIN type and hides the grid-only controls. The cell size and
            // complement settings keep their values while hidden and are still copied on OK.
            m_GRID_TIN_type = LaserGRIDTINSettings.GRID_TIN_Type.TIN;
            cmbGRIDSize.Visible = false;
            lblGRIDSize.Visible = false;
            grbComplementGRID.Visible = false;
            cmbComplementMaxGRIDCellDistance.Visible = false;
            lblComplementMaxDistance.Visible = false;
            ckbCreateBaseGroundGRID.Visible = false;
        }

        /// <summary>
        /// Each of the four "all" buttons resets only its own group from m_LaserData and leaves
        /// every other control as it is.
        /// </summary>
        private void btnAllIntensities_Click(object sender, EventArgs e)
        {
            setIntensityDefaultValues();
        }

        private void btnAllHeights_Click(object sender, EventArgs e)
        {
            setHeightDefaultValues();
        }

        private void btnAllClasses_Click(object sender, EventArgs e)
        {
            checkAllClasses();
        }

        private void btnAllArea_Click(object sender, EventArgs e)
        {
            setXYDefaultValues();
        }

        /// <summary>
        /// The preset buttons call the same public methods that a caller can use before showing the
        /// dialog.
        /// </summary>
        private void btnDefaultGround_Click(object sender, EventArgs e)
        {
            SetGroundDefaultValues();
        }

        private void btnDefaultTerrain_Click(object sender, EventArgs e)
        {
            SetTerrainDefaultValues();
        }

        /// <summary>
        /// The button's DialogResult is OK, so the dialog closes even when entries are rejected.
        /// The caller has to test m_ValidValues. Any field whose text is rejected keeps its earlier
        /// value.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The stored values are list indices, not distances. See the list order in
            // InitializeLanguage.
            m_ComplementCellGRIDDistance = cmbComplementMaxGRIDCellDistance.SelectedIndex;
            // SelectedIndex is -1 when the user typed text that matches no item, and that -1 is
            // stored as it stands.
            m_ComplementNumberDirections = cmbComplementMinNumberDirections.SelectedIndex;
            // The class, return and base-ground values are copied without validation, before any
            // text is parsed.
            m_CreateBaseGroundGRID = ckbCreateBaseGroundGRID.Checked;
            //Class
            m_PointClasses[6] = ckbBuilding.Checked;
            // The class code indices here match SetFormValues, so a round trip keeps each
            // single-code box's state.
            m_PointClasses[2] = ckbGround.Checked;
            m_PointClasses[5] = ckbHighVeg.Checked;
            m_PointClasses[3] = ckbLowVeg.Checked;
            m_PointClasses[4] = ckbMediumVeg.Checked;
            // One check box drives all seven "rest" classes, so they are always written together.
            m_PointClasses[7] = ckbRest.Checked;
            m_PointClasses[8] = ckbRest.Checked;
            m_PointClasses[0] = ckbRest.Checked;
            m_PointClasses[12] = ckbRest.Checked;
            m_PointClasses[10] = ckbRest.Checked;
            m_PointClasses[11] = ckbRest.Checked;
            m_PointClasses[13] = ckbRest.Checked;
            // The unclassified box is code 1 and the water box is code 9, the same as in
            // SetFormValues.
            m_PointClasses[1] = ckbUnclassified.Checked;
            m_PointClasses[9] = ckbWater.Checked;
            //Return Number
            m_ReturnNumbers[0] = rbtFirstReturn.Checked;
            m_ReturnNumbers[1] = rbtLastReturn.Checked;
            m_ReturnNumbers[2] = rbtAllReturns.Checked;
            //Check entries
            StringBuilder sbInvalidValues = new StringBuilder();
            // Cell size and intensity are parsed as integers with no comma replacement. Text such
            // as "2.5" or "2,5" is reported as invalid.
            if (CommonFunctions.isInteger(cmbGRIDSize.Text)) m_GRID_size = Convert.ToInt32(cmbGRIDSize.Text, CultureInfo.InvariantCulture);
            else sbInvalidValues.AppendLine("GRID_storlek");

            // A comma is turned into a point before parsing with the invariant culture, so "12,5"
            // and "12.5" both give 12.5. A text with a thousands separator and a decimal point,
            // such as "1,234.5", becomes "1.234.5" and is not a valid number.
            if (CommonFunctions.isNumeric(txbEastMax.Text)) m_XMax = Convert.ToDouble(txbEastMax.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            else sbInvalidValues.AppendLine("Öst_max");
            // Each numeric field is checked and parsed independently, so one bad entry does not
            // stop the others from being stored.
            if (CommonFunctions.isNumeric(txbEastMin.Text)) m_XMin = Convert.ToDouble(txbEastMin.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            else sbInvalidValues.AppendLine("Öst_min");
            // North bounds go to the Y fields and east bounds go to the X fields, matching the
            // labels built from YMax/YMin and XMax/XMin.
            if (CommonFunctions.isNumeric(txbNorthMax.Text)) m_YMax = Convert.ToDouble(txbNorthMax.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            else sbInvalidValues.AppendLine("Norr_max");
            // No check compares min with max, so a minimum larger than its maximum is stored as
            // entered.
            if (CommonFunctions.isNumeric(txbNorthMin.Text)) m_YMin = Convert.ToDouble(txbNorthMin.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            else sbInvalidValues.AppendLine("Norr_min");

            // Height texts use the same comma-to-point replacement as the area texts.
            if (CommonFunctions.isNumeric(txbHeightMax.Text)) m_ZMax = Convert.ToDouble(txbHeightMax.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            else sbInvalidValues.AppendLine("Höjd_max");
            // A rejected height text appends one line to the error list, and m_ZMin keeps its
            // earlier value.
            if (CommonFunctions.isNumeric(txbHeightMin.Text)) m_ZMin = Convert.ToDouble(txbHeightMin.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            else sbInvalidValues.AppendLine("Höjd_min");

            // Intensity uses isInteger, so "12,5" or "12.5" is rejected instead of truncated.
            if (CommonFunctions.isInteger(txbIntensityMax.Text)) m_IntensityMax = Convert.ToInt32(txbIntensityMax.Text, CultureInfo.InvariantCulture);
            else sbInvalidValues.AppendLine("Intensitet_max");
            // Like every other check, a failure here adds one line and leaves the field unchanged.
            if (CommonFunctions.isInteger(txbIntensityMin.Text)) m_IntensityMin = Convert.ToInt32(txbIntensityMin.Text, CultureInfo.InvariantCulture);
            else sbInvalidValues.AppendLine("Intensitet_min");

            //Check for invalid values
            if (sbInvalidValues.Length != 0)
            {
                // The message lists each failing field on its own line under a header. The caption
                // joins the application name with this method's name, read by reflection.
                CommonFunctions.ShowMessageBox_Error("Fel inmatade värden\n" +
                    "-----------------\n" + sbInvalidValues.ToString(), GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);
                // The dialog still closes with DialogResult.OK, so the caller must check this flag
                // before using the fields.
                m_ValidValues = false;
            }
            else
            {
                // True means all eight texts parsed. The non-text settings were copied either way.
                m_ValidValues = true;
            }
        }

        /// <summary>
        /// Follows the standard designer pattern: managed components are released only when
        /// disposing is true, and the base form always disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Sets up the designer layout and wires the events: the two model radios, the four "all"
        /// buttons, the two presets, OK and the distance combo. The distance combo's items set here
        /// are replaced at run time, while the directions combo keeps these six items, which
        /// SetGroundDefaultValues relies on for index 5. OK and Cancel carry dialog results that
        /// close the form after their click handling.
        /// </summary>
        private void InitializeComponent()
        {
            this.grbGRID_Delaunay = new System.Windows.Forms.GroupBox();
            this.grbComplementGRID = new System.Windows.Forms.GroupBox();
            this.lblMinNumberDirections = new System.Windows.Forms.Label();
            this.lblComplementMaxDistance = new System.Windows.Forms.Label();
            this.cmbComplementMaxGRIDCellDistance = new System.Windows.Forms.ComboBox();
            this.cmbComplementMinNumberDirections = new System.Windows.Forms.ComboBox();
            this.lblGRIDSize = new System.Windows.Forms.Label();
            this.cmbGRIDSize = new System.Windows.Forms.ComboBox();
            this.rbtTIN = new System.Windows.Forms.RadioButton();
            this.rbtGRID = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grbFilter = new System.Windows.Forms.GroupBox();
            this.ckbCreateBaseGroundGRID = new System.Windows.Forms.CheckBox();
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
            this.btnDefaultTerrain = new System.Windows.Forms.Button();
            this.btnDefaultGround = new System.Windows.Forms.Button();
            this.grbGRID_Delaunay.SuspendLayout();
            this.grbComplementGRID.SuspendLayout();
            this.grbFilter.SuspendLayout();
            this.grbArea.SuspendLayout();
            this.grbHeight.SuspendLayout();
            this.grbIntensity.SuspendLayout();
            this.grbReturnNumber.SuspendLayout();
            this.grbClass.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbGRID_Delaunay
            // 
            this.grbGRID_Delaunay.Controls.Add(this.grbComplementGRID);
            this.grbGRID_Delaunay.Controls.Add(this.cmbComplementMinNumberDirections);
            this.grbGRID_Delaunay.Controls.Add(this.lblGRIDSize);
            this.grbGRID_Delaunay.Controls.Add(this.cmbGRIDSize);
            this.grbGRID_Delaunay.Controls.Add(this.rbtTIN);
            this.grbGRID_Delaunay.Controls.Add(this.rbtGRID);
            this.grbGRID_Delaunay.Location = new System.Drawing.Point(12, 12);
            this.grbGRID_Delaunay.Name = "grbGRID_Delaunay";
            this.grbGRID_Delaunay.Size = new System.Drawing.Size(268, 101);
            this.grbGRID_Delaunay.TabIndex = 100;
            this.grbGRID_Delaunay.TabStop = false;
            this.grbGRID_Delaunay.Text = "GRID/TIN";
            // 
            // grbComplementGRID
            // 
            this.grbComplementGRID.Controls.Add(this.lblMinNumberDirections);
            this.grbComplementGRID.Controls.Add(this.lblComplementMaxDistance);
            this.grbComplementGRID.Controls.Add(this.cmbComplementMaxGRIDCellDistance);
            this.grbComplementGRID.Location = new System.Drawing.Point(63, 47);
            this.grbComplementGRID.Name = "grbComplementGRID";
            this.grbComplementGRID.Size = new System.Drawing.Size(194, 48);
            this.grbComplementGRID.TabIndex = 101;
            this.grbComplementGRID.TabStop = false;
            this.grbComplementGRID.Text = "Komplettera GRID punkter";
            // 
            // lblMinNumberDirections
            // 
            this.lblMinNumberDirections.AutoSize = true;
            this.lblMinNumberDirections.Location = new System.Drawing.Point(6, 49);
            this.lblMinNumberDirections.Name = "lblMinNumberDirections";
            this.lblMinNumberDirections.Size = new System.Drawing.Size(96, 13);
            this.lblMinNumberDirections.TabIndex = 83;
            this.lblMinNumberDirections.Text = "Min antal riktningar";
            this.lblMinNumberDirections.Visible = false;
            // 
            // lblComplementMaxDistance
            // 
            this.lblComplementMaxDistance.AutoSize = true;
            this.lblComplementMaxDistance.Location = new System.Drawing.Point(6, 21);
            this.lblComplementMaxDistance.Name = "lblComplementMaxDistance";
            this.lblComplementMaxDistance.Size = new System.Drawing.Size(78, 13);
            this.lblComplementMaxDistance.TabIndex = 81;
            this.lblComplementMaxDistance.Text = "GRID avstånd:";
            // 
            // cmbComplementMaxGRIDCellDistance
            // 
            this.cmbComplementMaxGRIDCellDistance.FormattingEnabled = true;
            this.cmbComplementMaxGRIDCellDistance.Items.AddRange(new object[] {
            "Aldrig",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "Alltid"});
            this.cmbComplementMaxGRIDCellDistance.Location = new System.Drawing.Point(104, 18);
            this.cmbComplementMaxGRIDCellDistance.Name = "cmbComplementMaxGRIDCellDistance";
            this.cmbComplementMaxGRIDCellDistance.Size = new System.Drawing.Size(66, 21);
            this.cmbComplementMaxGRIDCellDistance.TabIndex = 3;
            this.cmbComplementMaxGRIDCellDistance.SelectedIndexChanged += new System.EventHandler(this.cmbComplementMaxGRIDCellDistance_SelectedIndexChanged);
            // 
            // cmbComplementMinNumberDirections
            // 
            this.cmbComplementMinNumberDirections.FormattingEnabled = true;
            this.cmbComplementMinNumberDirections.Items.AddRange(new object[] {
            "Ingen",
            "1",
            "2",
            "3",
            "4",
            "Alla"});
            this.cmbComplementMinNumberDirections.Location = new System.Drawing.Point(239, 60);
            this.cmbComplementMinNumberDirections.Name = "cmbComplementMinNumberDirections";
            this.cmbComplementMinNumberDirections.Size = new System.Drawing.Size(17, 21);
            this.cmbComplementMinNumberDirections.TabIndex = 82;
            this.cmbComplementMinNumberDirections.Visible = false;
            // 
            // lblGRIDSize
            // 
            this.lblGRIDSize.AutoSize = true;
            this.lblGRIDSize.Location = new System.Drawing.Point(79, 21);
            this.lblGRIDSize.Name = "lblGRIDSize";
            this.lblGRIDSize.Size = new System.Drawing.Size(85, 13);
            this.lblGRIDSize.TabIndex = 100;
            this.lblGRIDSize.Text = "GRID storlek (m)";
            // 
            // cmbGRIDSize
            // 
            this.cmbGRIDSize.FormattingEnabled = true;
            this.cmbGRIDSize.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "20",
            "30",
            "40",
            "50",
            "100",
            "200",
            "300",
            "400",
            "500",
            "1000"});
            this.cmbGRIDSize.Location = new System.Drawing.Point(167, 18);
            this.cmbGRIDSize.Name = "cmbGRIDSize";
            this.cmbGRIDSize.Size = new System.Drawing.Size(66, 21);
            this.cmbGRIDSize.TabIndex = 2;
            // 
            // rbtTIN
            // 
            this.rbtTIN.AutoSize = true;
            this.rbtTIN.Location = new System.Drawing.Point(6, 42);
            this.rbtTIN.Name = "rbtTIN";
            this.rbtTIN.Size = new System.Drawing.Size(43, 17);
            this.rbtTIN.TabIndex = 1;
            this.rbtTIN.TabStop = true;
            this.rbtTIN.Text = "TIN";
            this.rbtTIN.UseVisualStyleBackColor = true;
            this.rbtTIN.CheckedChanged += new System.EventHandler(this.rbtTIN_CheckedChanged);
            // 
            // rbtGRID
            // 
            this.rbtGRID.AutoSize = true;
            this.rbtGRID.Location = new System.Drawing.Point(6, 19);
            this.rbtGRID.Name = "rbtGRID";
            this.rbtGRID.Size = new System.Drawing.Size(52, 17);
            this.rbtGRID.TabIndex = 0;
            this.rbtGRID.TabStop = true;
            this.rbtGRID.Text = "GRID";
            this.rbtGRID.UseVisualStyleBackColor = true;
            this.rbtGRID.CheckedChanged += new System.EventHandler(this.rbtGRID_CheckedChanged);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(148, 707);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(57, 21);
            this.btnOK.TabIndex = 30;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(211, 707);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(57, 21);
            this.btnCancel.TabIndex = 31;
            this.btnCancel.Text = "Avsluta";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // grbFilter
            // 
            this.grbFilter.Controls.Add(this.ckbCreateBaseGroundGRID);
            this.grbFilter.Controls.Add(this.grbArea);
            this.grbFilter.Controls.Add(this.grbHeight);
            this.grbFilter.Controls.Add(this.grbIntensity);
            this.grbFilter.Controls.Add(this.grbReturnNumber);
            this.grbFilter.Controls.Add(this.grbClass);
            this.grbFilter.Controls.Add(this.btnDefaultTerrain);
            this.grbFilter.Controls.Add(this.btnDefaultGround);
            this.grbFilter.Location = new System.Drawing.Point(12, 122);
            this.grbFilter.Name = "grbFilter";
            this.grbFilter.Size = new System.Drawing.Size(268, 579);
            this.grbFilter.TabIndex = 102;
            this.grbFilter.TabStop = false;
            this.grbFilter.Text = "Urval";
            // 
            // ckbCreateBaseGroundGRID
            // 
            this.ckbCreateBaseGroundGRID.AutoSize = true;
            this.ckbCreateBaseGroundGRID.Location = new System.Drawing.Point(6, 19);
            this.ckbCreateBaseGroundGRID.Name = "ckbCreateBaseGroundGRID";
            this.ckbCreateBaseGroundGRID.Size = new System.Drawing.Size(250, 17);
            this.ckbCreateBaseGroundGRID.TabIndex = 4;
            this.ckbCreateBaseGroundGRID.Text = "Skapa ett mark GRID utöver dessa inställningar";
            this.ckbCreateBaseGroundGRID.UseVisualStyleBackColor = true;
            // 
            // grbArea
            // 
            this.grbArea.Controls.Add(this.btnAllArea);
            this.grbArea.Controls.Add(this.lblEastMax);
            this.grbArea.Controls.Add(this.lblNorthMax);
            this.grbArea.Controls.Add(this.txbNorthMin);
            this.grbArea.Controls.Add(this.txbNorthMax);
            this.grbArea.Controls.Add(this.txbEastMin);
            this.grbArea.Controls.Add(this.txbEastMax);
            this.grbArea.Controls.Add(this.lblNorthMin);
            this.grbArea.Controls.Add(this.lblEastMin);
            this.grbArea.Location = new System.Drawing.Point(6, 281);
            this.grbArea.Name = "grbArea";
            this.grbArea.Size = new System.Drawing.Size(251, 114);
            this.grbArea.TabIndex = 105;
            this.grbArea.TabStop = false;
            this.grbArea.Text = "Plan";
            // 
            // btnAllArea
            // 
            this.btnAllArea.Location = new System.Drawing.Point(189, 85);
            this.btnAllArea.Name = "btnAllArea";
            this.btnAllArea.Size = new System.Drawing.Size(56, 19);
            this.btnAllArea.TabIndex = 21;
            this.btnAllArea.Text = "Alla";
            this.btnAllArea.UseVisualStyleBackColor = true;
            this.btnAllArea.Click += new System.EventHandler(this.btnAllArea_Click);
            // 
            // lblEastMax
            // 
            this.lblEastMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEastMax.AutoSize = true;
            this.lblEastMax.Location = new System.Drawing.Point(72, 44);
            this.lblEastMax.Name = "lblEastMax";
            this.lblEastMax.Size = new System.Drawing.Size(36, 13);
            this.lblEastMax.TabIndex = 7;
            this.lblEastMax.Text = "E-max";
            this.lblEastMax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNorthMax
            // 
            this.lblNorthMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNorthMax.AutoSize = true;
            this.lblNorthMax.Location = new System.Drawing.Point(71, 18);
            this.lblNorthMax.Name = "lblNorthMax";
            this.lblNorthMax.Size = new System.Drawing.Size(37, 13);
            this.lblNorthMax.TabIndex = 6;
            this.lblNorthMax.Text = "N-max";
            this.lblNorthMax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txbNorthMin
            // 
            this.txbNorthMin.Location = new System.Drawing.Point(6, 63);
            this.txbNorthMin.Name = "txbNorthMin";
            this.txbNorthMin.Size = new System.Drawing.Size(62, 20);
            this.txbNorthMin.TabIndex = 19;
            // 
            // txbNorthMax
            // 
            this.txbNorthMax.Location = new System.Drawing.Point(181, 15);
            this.txbNorthMax.Name = "txbNorthMax";
            this.txbNorthMax.Size = new System.Drawing.Size(64, 20);
            this.txbNorthMax.TabIndex = 17;
            // 
            // txbEastMin
            // 
            this.txbEastMin.Location = new System.Drawing.Point(6, 89);
            this.txbEastMin.Name = "txbEastMin";
            this.txbEastMin.Size = new System.Drawing.Size(62, 20);
            this.txbEastMin.TabIndex = 20;
            // 
            // txbEastMax
            // 
            this.txbEastMax.Location = new System.Drawing.Point(181, 41);
            this.txbEastMax.Name = "txbEastMax";
            this.txbEastMax.Size = new System.Drawing.Size(64, 20);
            this.txbEastMax.TabIndex = 18;
            // 
            // lblNorthMin
            // 
            this.lblNorthMin.AutoSize = true;
            this.lblNorthMin.Location = new System.Drawing.Point(71, 66);
            this.lblNorthMin.Name = "lblNorthMin";
            this.lblNorthMin.Size = new System.Drawing.Size(34, 13);
            this.lblNorthMin.TabIndex = 1;
            this.lblNorthMin.Text = "N-min";
            this.lblNorthMin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEastMin
            // 
            this.lblEastMin.AutoSize = true;
            this.lblEastMin.Location = new System.Drawing.Point(71, 92);
            this.lblEastMin.Name = "lblEastMin";
            this.lblEastMin.Size = new System.Drawing.Size(33, 13);
            this.lblEastMin.TabIndex = 0;
            this.lblEastMin.Text = "E-min";
            this.lblEastMin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grbHeight
            // 
            this.grbHeight.Controls.Add(this.btnAllHeights);
            this.grbHeight.Controls.Add(this.txbHeightMax);
            this.grbHeight.Controls.Add(this.txbHeightMin);
            this.grbHeight.Controls.Add(this.lblHeightValues);
            this.grbHeight.Controls.Add(this.lblHeight);
            this.grbHeight.Location = new System.Drawing.Point(6, 401);
            this.grbHeight.Name = "grbHeight";
            this.grbHeight.Size = new System.Drawing.Size(253, 68);
            this.grbHeight.TabIndex = 106;
            this.grbHeight.TabStop = false;
            this.grbHeight.Text = "Höjd";
            // 
            // btnAllHeights
            // 
            this.btnAllHeights.Location = new System.Drawing.Point(191, 42);
            this.btnAllHeights.Name = "btnAllHeights";
            this.btnAllHeights.Size = new System.Drawing.Size(56, 19);
            this.btnAllHeights.TabIndex = 24;
            this.btnAllHeights.Text = "Alla";
            this.btnAllHeights.UseVisualStyleBackColor = true;
            this.btnAllHeights.Click += new System.EventHandler(this.btnAllHeights_Click);
            // 
            // txbHeightMax
            // 
            this.txbHeightMax.Location = new System.Drawing.Point(203, 16);
            this.txbHeightMax.Name = "txbHeightMax";
            this.txbHeightMax.Size = new System.Drawing.Size(45, 20);
            this.txbHeightMax.TabIndex = 23;
            // 
            // txbHeightMin
            // 
            this.txbHeightMin.Location = new System.Drawing.Point(7, 16);
            this.txbHeightMin.Name = "txbHeightMin";
            this.txbHeightMin.Size = new System.Drawing.Size(45, 20);
            this.txbHeightMin.TabIndex = 22;
            // 
            // lblHeightValues
            // 
            this.lblHeightValues.AutoSize = true;
            this.lblHeightValues.Location = new System.Drawing.Point(89, 36);
            this.lblHeightValues.Name = "lblHeightValues";
            this.lblHeightValues.Size = new System.Drawing.Size(0, 13);
            this.lblHeightValues.TabIndex = 1;
            // 
            // lblHeight
            // 
            this.lblHeight.AutoSize = true;
            this.lblHeight.Location = new System.Drawing.Point(58, 19);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(70, 13);
            this.lblHeight.TabIndex = 0;
            this.lblHeight.Text = "min-Höjd-max";
            this.lblHeight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grbIntensity
            // 
            this.grbIntensity.Controls.Add(this.btnAllIntensities);
            this.grbIntensity.Controls.Add(this.lblIntensityValue);
            this.grbIntensity.Controls.Add(this.txbIntensityMax);
            this.grbIntensity.Controls.Add(this.txbIntensityMin);
            this.grbIntensity.Controls.Add(this.lblIntensity);
            this.grbIntensity.Location = new System.Drawing.Point(7, 475);
            this.grbIntensity.Name = "grbIntensity";
            this.grbIntensity.Size = new System.Drawing.Size(250, 67);
            this.grbIntensity.TabIndex = 107;
            this.grbIntensity.TabStop = false;
            this.grbIntensity.Text = "Intensitet";
            // 
            // btnAllIntensities
            // 
            this.btnAllIntensities.Location = new System.Drawing.Point(187, 40);
            this.btnAllIntensities.Name = "btnAllIntensities";
            this.btnAllIntensities.Size = new System.Drawing.Size(56, 19);
            this.btnAllIntensities.TabIndex = 27;
            this.btnAllIntensities.Text = "Alla";
            this.btnAllIntensities.UseVisualStyleBackColor = true;
            this.btnAllIntensities.Click += new System.EventHandler(this.btnAllIntensities_Click);
            // 
            // lblIntensityValue
            // 
            this.lblIntensityValue.AutoSize = true;
            this.lblIntensityValue.Location = new System.Drawing.Point(82, 33);
            this.lblIntensityValue.Name = "lblIntensityValue";
            this.lblIntensityValue.Size = new System.Drawing.Size(0, 13);
            this.lblIntensityValue.TabIndex = 7;
            // 
            // txbIntensityMax
            // 
            this.txbIntensityMax.Location = new System.Drawing.Point(199, 14);
            this.txbIntensityMax.Name = "txbIntensityMax";
            this.txbIntensityMax.Size = new System.Drawing.Size(45, 20);
            this.txbIntensityMax.TabIndex = 26;
            // 
            // txbIntensityMin
            // 
            this.txbIntensityMin.Location = new System.Drawing.Point(6, 14);
            this.txbIntensityMin.Name = "txbIntensityMin";
            this.txbIntensityMin.Size = new System.Drawing.Size(42, 20);
            this.txbIntensityMin.TabIndex = 25;
            // 
            // lblIntensity
            // 
            this.lblIntensity.AutoSize = true;
            this.lblIntensity.Location = new System.Drawing.Point(54, 17);
            this.lblIntensity.Name = "lblIntensity";
            this.lblIntensity.Size = new System.Drawing.Size(91, 13);
            this.lblIntensity.TabIndex = 4;
            this.lblIntensity.Text = "min-Intensitet-max";
            this.lblIntensity.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grbReturnNumber
            // 
            this.grbReturnNumber.Controls.Add(this.rbtAllReturns);
            this.grbReturnNumber.Controls.Add(this.rbtLastReturn);
            this.grbReturnNumber.Controls.Add(this.rbtFirstReturn);
            this.grbReturnNumber.Location = new System.Drawing.Point(6, 185);
            this.grbReturnNumber.Name = "grbReturnNumber";
            this.grbReturnNumber.Size = new System.Drawing.Size(251, 90);
            this.grbReturnNumber.TabIndex = 104;
            this.grbReturnNumber.TabStop = false;
            this.grbReturnNumber.Text = "Returnummer";
            // 
            // rbtAllReturns
            // 
            this.rbtAllReturns.AutoSize = true;
            this.rbtAllReturns.Location = new System.Drawing.Point(9, 65);
            this.rbtAllReturns.Name = "rbtAllReturns";
            this.rbtAllReturns.Size = new System.Drawing.Size(78, 17);
            this.rbtAllReturns.TabIndex = 16;
            this.rbtAllReturns.TabStop = true;
            this.rbtAllReturns.Text = "Alla returer:";
            this.rbtAllReturns.UseVisualStyleBackColor = true;
            // 
            // rbtLastReturn
            // 
            this.rbtLastReturn.AutoSize = true;
            this.rbtLastReturn.Location = new System.Drawing.Point(9, 42);
            this.rbtLastReturn.Name = "rbtLastReturn";
            this.rbtLastReturn.Size = new System.Drawing.Size(119, 17);
            this.rbtLastReturn.TabIndex = 15;
            this.rbtLastReturn.TabStop = true;
            this.rbtLastReturn.Text = "Sista returen (mark):";
            this.rbtLastReturn.UseVisualStyleBackColor = true;
            // 
            // rbtFirstReturn
            // 
            this.rbtFirstReturn.AutoSize = true;
            this.rbtFirstReturn.Location = new System.Drawing.Point(9, 19);
            this.rbtFirstReturn.Name = "rbtFirstReturn";
            this.rbtFirstReturn.Size = new System.Drawing.Size(132, 17);
            this.rbtFirstReturn.TabIndex = 14;
            this.rbtFirstReturn.TabStop = true;
            this.rbtFirstReturn.Text = "Fösta returen (terräng):";
            this.rbtFirstReturn.UseVisualStyleBackColor = true;
            // 
            // grbClass
            // 
            this.grbClass.Controls.Add(this.btnAllClasses);
            this.grbClass.Controls.Add(this.ckbRest);
            this.grbClass.Controls.Add(this.ckbWater);
            this.grbClass.Controls.Add(this.ckbBuilding);
            this.grbClass.Controls.Add(this.ckbHighVeg);
            this.grbClass.Controls.Add(this.ckbMediumVeg);
            this.grbClass.Controls.Add(this.ckbLowVeg);
            this.grbClass.Controls.Add(this.ckbGround);
            this.grbClass.Controls.Add(this.ckbUnclassified);
            this.grbClass.Location = new System.Drawing.Point(6, 44);
            this.grbClass.Name = "grbClass";
            this.grbClass.Size = new System.Drawing.Size(252, 135);
            this.grbClass.TabIndex = 103;
            this.grbClass.TabStop = false;
            this.grbClass.Text = "Klassificering";
            // 
            // btnAllClasses
            // 
            this.btnAllClasses.Location = new System.Drawing.Point(190, 111);
            this.btnAllClasses.Name = "btnAllClasses";
            this.btnAllClasses.Size = new System.Drawing.Size(56, 19);
            this.btnAllClasses.TabIndex = 13;
            this.btnAllClasses.Text = "Alla";
            this.btnAllClasses.UseVisualStyleBackColor = true;
            this.btnAllClasses.Click += new System.EventHandler(this.btnAllClasses_Click);
            // 
            // ckbRest
            // 
            this.ckbRest.AutoSize = true;
            this.ckbRest.Location = new System.Drawing.Point(139, 65);
            this.ckbRest.Name = "ckbRest";
            this.ckbRest.Size = new System.Drawing.Size(57, 17);
            this.ckbRest.TabIndex = 12;
            this.ckbRest.Text = "Övriga";
            this.ckbRest.UseVisualStyleBackColor = true;
            // 
            // ckbWater
            // 
            this.ckbWater.AutoSize = true;
            this.ckbWater.Location = new System.Drawing.Point(139, 42);
            this.ckbWater.Name = "ckbWater";
            this.ckbWater.Size = new System.Drawing.Size(57, 17);
            this.ckbWater.TabIndex = 11;
            this.ckbWater.Text = "Vatten";
            this.ckbWater.UseVisualStyleBackColor = true;
            // 
            // ckbBuilding
            // 
            this.ckbBuilding.AutoSize = true;
            this.ckbBuilding.Location = new System.Drawing.Point(139, 19);
            this.ckbBuilding.Name = "ckbBuilding";
            this.ckbBuilding.Size = new System.Drawing.Size(68, 17);
            this.ckbBuilding.TabIndex = 10;
            this.ckbBuilding.Text = "Byggnad";
            this.ckbBuilding.UseVisualStyleBackColor = true;
            // 
            // ckbHighVeg
            // 
            this.ckbHighVeg.AutoSize = true;
            this.ckbHighVeg.Location = new System.Drawing.Point(6, 111);
            this.ckbHighVeg.Name = "ckbHighVeg";
            this.ckbHighVeg.Size = new System.Drawing.Size(70, 17);
            this.ckbHighVeg.TabIndex = 9;
            this.ckbHighVeg.Text = "Hög veg.";
            this.ckbHighVeg.UseVisualStyleBackColor = true;
            // 
            // ckbMediumVeg
            // 
            this.ckbMediumVeg.AutoSize = true;
            this.ckbMediumVeg.Location = new System.Drawing.Point(6, 88);
            this.ckbMediumVeg.Name = "ckbMediumVeg";
            this.ckbMediumVeg.Size = new System.Drawing.Size(87, 17);
            this.ckbMediumVeg.TabIndex = 8;
            this.ckbMediumVeg.Text = "Medium veg.";
            this.ckbMediumVeg.UseVisualStyleBackColor = true;
            // 
            // ckbLowVeg
            // 
            this.ckbLowVeg.AutoSize = true;
            this.ckbLowVeg.Location = new System.Drawing.Point(6, 65);
            this.ckbLowVeg.Name = "ckbLowVeg";
            this.ckbLowVeg.Size = new System.Drawing.Size(68, 17);
            this.ckbLowVeg.TabIndex = 7;
            this.ckbLowVeg.Text = "Låg veg.";
            this.ckbLowVeg.UseVisualStyleBackColor = true;
            // 
            // ckbGround
            // 
            this.ckbGround.AutoSize = true;
            this.ckbGround.Location = new System.Drawing.Point(6, 42);
            this.ckbGround.Name = "ckbGround";
            this.ckbGround.Size = new System.Drawing.Size(50, 17);
            this.ckbGround.TabIndex = 6;
            this.ckbGround.Text = "Mark";
            this.ckbGround.UseVisualStyleBackColor = true;
            // 
            // ckbUnclassified
            // 
            this.ckbUnclassified.AutoSize = true;
            this.ckbUnclassified.Location = new System.Drawing.Point(6, 19);
            this.ckbUnclassified.Name = "ckbUnclassified";
            this.ckbUnclassified.Size = new System.Drawing.Size(70, 17);
            this.ckbUnclassified.TabIndex = 5;
            this.ckbUnclassified.Text = "Oklassad";
            this.ckbUnclassified.UseVisualStyleBackColor = true;
            // 
            // btnDefaultTerrain
            // 
            this.btnDefaultTerrain.Location = new System.Drawing.Point(137, 548);
            this.btnDefaultTerrain.Name = "btnDefaultTerrain";
            this.btnDefaultTerrain.Size = new System.Drawing.Size(120, 21);
            this.btnDefaultTerrain.TabIndex = 29;
            this.btnDefaultTerrain.Text = "Default Terrängmodell";
            this.btnDefaultTerrain.UseVisualStyleBackColor = true;
            this.btnDefaultTerrain.Click += new System.EventHandler(this.btnDefaultTerrain_Click);
            // 
            // btnDefaultGround
            // 
            this.btnDefaultGround.Location = new System.Drawing.Point(7, 548);
            this.btnDefaultGround.Name = "btnDefaultGround";
            this.btnDefaultGround.Size = new System.Drawing.Size(126, 21);
            this.btnDefaultGround.TabIndex = 28;
            this.btnDefaultGround.Text = "Default Markmodell";
            this.btnDefaultGround.UseVisualStyleBackColor = true;
            this.btnDefaultGround.Click += new System.EventHandler(this.btnDefaultGround_Click);
            // 
            // frmLaserGRIDTINSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(290, 734);
            this.Controls.Add(this.grbFilter);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grbGRID_Delaunay);
            this.Name = "frmLaserGRIDTINSettings";
            this.Text = "GRID/TIN inställningar";
            this.grbGRID_Delaunay.ResumeLayout(false);
            this.grbGRID_Delaunay.PerformLayout();
            this.grbComplementGRID.ResumeLayout(false);
            this.grbComplementGRID.PerformLayout();
            this.grbFilter.ResumeLayout(false);
            this.grbFilter.PerformLayout();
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
