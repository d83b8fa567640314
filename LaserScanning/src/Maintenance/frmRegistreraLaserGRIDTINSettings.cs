/*
 * Edits one GRID/TIN settings entry, stored as a list in an XML settings file reached through
 * Settings_XmlAccess, or shows the read-only default entry. The constructor fills the combo boxes,
 * loads the entry chosen by m_Id into the controls, and records each control's starting value.
 * Change events from the controls call InputChanged, which compares against that record and
 * enables Save. Save and OK first run CheckValidValues and CheckRequiredFields, then SaveForm
 * copies the controls back into a LaserGRIDTINSettings object. SaveSettings merges that object
 * into the full list and writes it. m_Id selects the mode: -1 is a new entry, 0 is the default,
 * and any other value is the Id of a stored entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Globalization;

namespace LaserScanning.Maintenance
{
    /// <summary>
    ///Represent a form for register GRID/TIN settings
    /// </summary>
    public partial class frmRegistreraLaserGRIDTINSettings : Form
    {
        #region variables
        /// <summary>
        /// Represents the id of the GRID/TIN setting
        /// </summary>
        private int m_Id;
        /// <summary>
        /// Set by InputChanged when a tracked control's text differs from the recorded start value,
        /// and cleared after a successful save.
        /// </summary>
        private bool m_isChanged = false;
        /// <summary>
        /// True while code fills the controls, so the change handlers do not treat those
        /// programmatic assignments as user edits.
        /// </summary>
        private bool m_isLoading = false;
        /// <summary>
        /// Name of the loaded entry. SaveSettings runs its uniqueness check only when the name
        /// differs from this, so an entry that keeps its own name is not reported as a duplicate of
        /// itself.
        /// </summary>
        private string m_originalName = "";
        /// <summary>
        /// Localized base title from InitializeLanguage. LoadFormData builds the title of a new
        /// entry from it, because by then this.Text has already been overwritten.
        /// </summary>
        private string m_originalText;
        /// <summary>
        /// Flat list of every control on the form, nested ones included, filled once by
        /// GetAllControls. Used for change tracking and for the read-only default mode.
        /// </summary>
        List<Control> m_controls = new List<Control>();
        /// <summary>
        /// Start value of each tracked control as a string, filled by SetAsOriginalInput. Controls
        /// without an entry are ignored by InputChanged.
        /// </summary>
        Dictionary<Control, string> m_dictFormControls = new Dictionary<Control, string>();
        #endregion

        #region Construcors
        /// <summary>
        /// Creates a new instance of a frmRegistreraLaserGRIDTINSettings form
        /// </summary>
        /// <param name="Id">
        /// Parameter Id represents the id of the GRID/TIN setting
        /// </param>
        public frmRegistreraLaserGRIDTINSettings(int Id)
        {
            // The order of these calls matters. The controls must exist before texts are set.
            // m_controls must be filled before LoadFormData, which disables them in default mode.
            // The combo data sources must be bound before LoadFormData assigns SelectedValue.
            InitializeComponent();
            m_Id = Id;
            InitializeLanguage();
            // Fills m_controls now, before any data is loaded, so the read-only pass and the
            // snapshot both see the whole control tree.
            GetAllControls(this);
            // Binds the combo boxes and clears all choices before the stored values are applied.
            // Without this, SelectedValue in LoadFormData would have no items to match.
            LoadValueData();
            LoadFormData();
            // Records the loaded values as the baseline, so only later user edits enable Save.
            SetAsOriginalInput(m_controls);
            // Saving starts disabled even though loading raised change events. Those events were
            // ignored through m_isLoading.
            btnSave.Enabled = false;

        }
        #endregion

        #region Methods
        private void InitializeLanguage()
        {
            // Every text is fetched by application, section, key and user language. The assignment
            // also keeps the form title in m_originalText for use in later titles.
            m_originalText = this.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "frmRegistreraLaserGRIDTINSettings", GeneralClient.UserLanguage);
            btnDelete.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnDelete", GeneralClient.UserLanguage);
            btnSave.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnSave", GeneralClient.UserLanguage);
            btnCancel.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnCancel", GeneralClient.UserLanguage);
            btnOK.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnOK", GeneralClient.UserLanguage);
            tabPageGRIDTIN.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, tabPageGRIDTIN.Name, GeneralClient.UserLanguage);
            // The general group uses the shared "CommonSettings" section, and the four buttons use
            // "Common". Every other control uses this form's own section, keyed by the control's
            // Name.
            grbCommon.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", grbCommon.Name, GeneralClient.UserLanguage);
            chbActiveSetting.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", chbActiveSetting.Name, GeneralClient.UserLanguage);
            lblCreatedWhen.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", lblCreatedWhen.Name, GeneralClient.UserLanguage);
            lblVersion.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", lblVersion.Name, GeneralClient.UserLanguage);
            lblUpdatedBy.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", lblUpdatedBy.Name, GeneralClient.UserLanguage);
            lblUpdatedWhen.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", lblUpdatedWhen.Name, GeneralClient.UserLanguage);
            lblCreatedBy.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", lblCreatedBy.Name, GeneralClient.UserLanguage);
            lblName.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", lblName.Name, GeneralClient.UserLanguage);


            // The keys below are the controls' Name values, so renaming a control in the designer
            // changes which text is looked up.
            grbGRIDTINSettings.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, grbGRIDTINSettings.Name, GeneralClient.UserLanguage);
            rbtGRID.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, rbtGRID.Name, GeneralClient.UserLanguage);
            rbtTIN.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, rbtTIN.Name, GeneralClient.UserLanguage);
            ckbCreateBaseGroundGRID.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, ckbCreateBaseGroundGRID.Name, GeneralClient.UserLanguage);
            lblGRIDSize.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, lblGRIDSize.Name, GeneralClient.UserLanguage);
            grbComplementGRID.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, grbComplementGRID.Name, GeneralClient.UserLanguage);
            lblComplementMaxDistance.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, lblComplementMaxDistance.Name, GeneralClient.UserLanguage);
            grbOutliers.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, grbOutliers.Name, GeneralClient.UserLanguage);
            ckbDeleteHeightOutliers.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, ckbDeleteHeightOutliers.Name, GeneralClient.UserLanguage);
            ckbDeleteIntensityOutliers.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, ckbDeleteIntensityOutliers.Name, GeneralClient.UserLanguage);
            grbFilter.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, grbFilter.Name, GeneralClient.UserLanguage);
            grbClass.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, grbClass.Name, GeneralClient.UserLanguage);
            ckbBuilding.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, ckbBuilding.Name, GeneralClient.UserLanguage);
            ckbGround.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, ckbGround.Name, GeneralClient.UserLanguage);
            ckbHighVeg.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, ckbHighVeg.Name, GeneralClient.UserLanguage);
            ckbLowVeg.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, ckbLowVeg.Name, GeneralClient.UserLanguage);
            ckbMediumVeg.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, ckbMediumVeg.Name, GeneralClient.UserLanguage);
            ckbRest.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, ckbRest.Name, GeneralClient.UserLanguage);
            ckbUnclassified.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, ckbUnclassified.Name, GeneralClient.UserLanguage);
            ckbWater.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, ckbWater.Name, GeneralClient.UserLanguage);
            btnAllClasses.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, btnAllClasses.Name, GeneralClient.UserLanguage);
            btnNoOne.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, btnNoOne.Name, GeneralClient.UserLanguage);
            grbReturnNumber.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, grbReturnNumber.Name, GeneralClient.UserLanguage);
            rbtAllReturns.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, rbtAllReturns.Name, GeneralClient.UserLanguage);
            rbtFirstReturn.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, rbtFirstReturn.Name, GeneralClient.UserLanguage);
            rbtLastReturn.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, rbtLastReturn.Name, GeneralClient.UserLanguage);
            grbDomain.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, grbDomain.Name, GeneralClient.UserLanguage);
            rbAbsolut.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, rbAbsolut.Name, GeneralClient.UserLanguage);
            rbRelative.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, rbRelative.Name, GeneralClient.UserLanguage);
            grbRelativa.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, grbRelativa.Name, GeneralClient.UserLanguage);
            grbPlane.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, grbPlane.Name, GeneralClient.UserLanguage);
            lblNMax.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, lblNMax.Name, GeneralClient.UserLanguage);
            lblNMin.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, lblNMin.Name, GeneralClient.UserLanguage);
            lblEMax.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, lblEMax.Name, GeneralClient.UserLanguage);
            lblEMin.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, lblEMin.Name, GeneralClient.UserLanguage);
            btnAllRelativeXYDomain.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, btnAllRelativeXYDomain.Name, GeneralClient.UserLanguage);
            grbHeight.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, grbHeight.Name, GeneralClient.UserLanguage);
            lblHeightMax.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, lblHeightMax.Name, GeneralClient.UserLanguage);
            lblHeightMin.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, lblHeightMin.Name, GeneralClient.UserLanguage);
            btnAllRelativeHeightDomain.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, btnAllRelativeHeightDomain.Name, GeneralClient.UserLanguage);
            grbIntensity.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, grbIntensity.Name, GeneralClient.UserLanguage);
            lblIntensityMin.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, lblIntensityMin.Name, GeneralClient.UserLanguage);
            lblIntensityMax.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, lblIntensityMax.Name, GeneralClient.UserLanguage);
            btnAllRelativeIntensityDomain.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, btnAllRelativeIntensityDomain.Name, GeneralClient.UserLanguage);
            grbAbsolut.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, grbAbsolut.Name, GeneralClient.UserLanguage);
            grbAbsolutDomain.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, grbAbsolutDomain.Name, GeneralClient.UserLanguage);
            lblNorthMax.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, lblNorthMax.Name, GeneralClient.UserLanguage);
            lblNorthMin.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, lblNorthMin.Name, GeneralClient.UserLanguage);
            lblEastMax.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, lblEastMax.Name, GeneralClient.UserLanguage);
            lblEastMin.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, lblEastMin.Name, GeneralClient.UserLanguage);
            grbAbsolutHeight.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, grbAbsolutHeight.Name, GeneralClient.UserLanguage);
            lblHeight.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, lblHeight.Name, GeneralClient.UserLanguage);
            grbAbsolutIntensity.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, grbAbsolutIntensity.Name, GeneralClient.UserLanguage);
            lblIntensity.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, lblIntensity.Name, GeneralClient.UserLanguage);
            btnDefaultGround.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, btnDefaultGround.Name, GeneralClient.UserLanguage);
            btnDefaultTerrain.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, btnDefaultTerrain.Name, GeneralClient.UserLanguage);


        }

        /// <summary>
        /// Method LoadValueData fill data in the comboboxes "GRID size (m)" and "Complementary GRID distance" and resets the selections
        /// </summary>
        private void LoadValueData()
        {
            // Raised so that the radio and checkbox resets below do not count as edits in
            // InputChanged.
            m_isLoading = true;
            // Display text maps to the stored cell size in metres. For example, selecting "20"
            // gives SelectedValue 20, which SaveForm casts to int as GRID_Size.
            Dictionary<string, int> resolutionGRIDType = new Dictionary<string, int>
            {
                { "1", 1 },
                { "2", 2 },
                { "3", 3 },
                { "4", 4 },
                { "5", 5 },
                { "6", 6 },
                { "7", 7 },
                { "8", 8 },
                { "9", 9 },
                { "10", 10 },
                { "20", 20 },
                { "30", 30 },
                { "40", 40 },
                { "50", 50 },
                { "100", 100 },
                { "200", 200 },
                { "300", 300 },
                { "400", 400 },
                { "500", 500 },
                { "1000", 1000 }
            };

            // The dictionary is wrapped in a BindingSource. Each item is then a key/value pair, so
            // "Key" is displayed and "Value" becomes SelectedValue.
            cmbGRIDSize.DataSource = new BindingSource(resolutionGRIDType, null);
            cmbGRIDSize.DisplayMember = "Key";
            cmbGRIDSize.ValueMember = "Value";

             // Localized labels for the two end entries of the distance list. They are used as
             // dictionary keys, so two equal translations would make the initializer throw on a
             // duplicate key.
             string cmbComplementMaxGRIDCellDistance_Never = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "cmbComplementMaxGRIDCellDistance_Never", GeneralClient.UserLanguage);
             string cmbComplementMaxGRIDCellDistance_Always = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "cmbComplementMaxGRIDCellDistance_Always", GeneralClient.UserLanguage);
            // Values run from 0 for the "never" label, through 1 to 10, to 11 for the "always"
            // label. The stored setting holds only these integers, not the labels.
            Dictionary<string, int> complementType = new Dictionary<string, int>
            {
                { cmbComplementMaxGRIDCellDistance_Never, 0 },
                { "1", 1 },
                { "2", 2 },
                { "3", 3 },
                { "4", 4 },
                { "5", 5 },
                { "6", 6 },
                { "7", 7 },
                { "8", 8 },
                { "9", 9 },
                { "10", 10 },
                { cmbComplementMaxGRIDCellDistance_Always, 11 },
            };

            cmbComplementMaxGRIDCellDistance.DataSource = new BindingSource(complementType, null);
            cmbComplementMaxGRIDCellDistance.DisplayMember = "Key";
            cmbComplementMaxGRIDCellDistance.ValueMember = "Value";

            // Clears every exclusive choice and hides both domain panels, so no option shows until
            // LoadFormData or a default button sets one.
            rbtGRID.Checked = false;
            rbtTIN.Checked = false;
            rbtAllReturns.Checked = false;
            rbtFirstReturn.Checked = false;
            rbtLastReturn.Checked = false;
            grbAbsolut.Visible = false;
            grbRelativa.Visible = false;
            rbRelative.Checked = false;
            rbAbsolut.Checked = false;
            // The GRID-only controls start disabled. rbt_CheckedChanged enables them once the GRID
            // option is checked.
            lblGRIDSize.Enabled = false;
            cmbGRIDSize.Enabled = false;
            ckbCreateBaseGroundGRID.Enabled = false;
            grbComplementGRID.Enabled = false;

            ckbActivateHeightOverGroundGRID.Checked = false;

            // The height-over-ground limits stay disabled until the activation checkbox is
            // checked, through ckbActivateHeightOverGroundGRIDCheckedChanged.
            nudMaxHeightOverGroundGRID.Enabled = false;
            nudMinHeightOverGroundGRID.Enabled = false;

            m_isLoading = false;
        }
        /// <summary>
        /// Method LoadFormData fill the the form with the data from the GRID/TIN setting
        /// </summary>
        private void LoadFormData()
        {
            // Suppresses change tracking for the whole load. The flag is reset after the
            // try/catch, so it is also reset when loading fails.
            m_isLoading = true;
            try
            {
                LaserGRIDTINSettings settings;
                // Id -1 creates a blank new entry. The creator name is editable and the updater
                // name is not, because SaveForm copies the creator into both fields for a new
                // entry.
                if (m_Id == -1)
                {
                    settings = new LaserGRIDTINSettings();
                    settings.SetNewSetting();
                    this.Text = m_originalText + " - " + GeneralClient.GetLedText(GeneralClient.Application, "INFO", "NEW", GeneralClient.UserLanguage);
                    txbCreatedBy.ReadOnly = false;
                    txbUpdatedBy.ReadOnly = true;
                }
                else if (m_Id == 0)
                {
                    // Id 0 shows the built-in default values. Both name fields stay read-only, and
                    // further down the whole form is disabled.
                    settings = new LaserGRIDTINSettings();
                    settings.SetDefaultSetting();
                    this.Text = GeneralClient.GetLedText(GeneralClient.Application, "INFO", "DEFAULT", GeneralClient.UserLanguage);
                    txbCreatedBy.ReadOnly = true;
                    txbUpdatedBy.ReadOnly = true;

                }
                else
                {
                    // Any other Id is looked up in the stored list. A missing entry throws, and
                    // the catch below shows the error instead of ending the constructor.
                    Settings_XmlAccess xmlAccess = new Settings_XmlAccess();
                    var listInputGroupSettings = xmlAccess.GetSettings<List<LaserGRIDTINSettings>>(GeneralClient.XmlFileType.GRID_TIN);
                    settings = listInputGroupSettings.Find(o => o.Id == m_Id);
                    if (listInputGroupSettings.Count == 0 || settings == null)
                        throw new Exception("No settings with Id = " + m_Id.ToString());
                    this.Text = GeneralClient.GetLedText(GeneralClient.Application, "INFO", "EDIT", GeneralClient.UserLanguage) + " - " + settings.Name;
                    txbCreatedBy.ReadOnly = true;
                    txbUpdatedBy.ReadOnly = false;

                }

                // The name is kept here before it reaches the text box, so SaveSettings can tell a
                // rename from an unchanged name.
                m_originalName = settings.Name;
                txbName.Text = settings.Name;
                chbActiveSetting.Checked = settings.ActiveSetting;
                txbVersion.Text = settings.Version;
                txbCreatedBy.Text = settings.CreatedBy;
                // Dates are shown in short form only. SaveForm never reads these boxes back; it
                // sets the timestamps from DateTime.Now.
                txbCreatedWhen.Text = settings.CreatedWhen.ToShortDateString();
                txbUpdatedBy.Text = settings.UpdatedBy;
                txbUpdatedWhen.Text = settings.UpdatedWhen.ToShortDateString();
                // Checking a radio button here still runs rbt_CheckedChanged, which enables or
                // disables the GRID-only controls. m_isLoading only stops the dirty check.
                if (settings.Type_GRID_TIN == LaserGRIDTINSettings.GRID_TIN_Type.GRID)
                    rbtGRID.Checked = true;
                else if (settings.Type_GRID_TIN == LaserGRIDTINSettings.GRID_TIN_Type.TIN)
                    rbtTIN.Checked = true;
                // SelectedValue is matched against the bound dictionary values. A stored size that
                // is not in the list leaves the selection unmatched.
                cmbGRIDSize.SelectedValue = settings.GRID_Size;
                cmbComplementMaxGRIDCellDistance.SelectedValue = settings.ComplementMaxGRIDCellDistance;
                ckbCreateBaseGroundGRID.Checked = settings.CreateBaseGroundGRID;

                ckbDeleteHeightOutliers.Checked = settings.DeleteHeightOutliers;
                ckbDeleteIntensityOutliers.Checked = settings.DeleteIntensityOutliers;
                // Each class checkbox maps to one index of PointClasses: building 6, ground 2,
                // high vegetation 5, low 3, medium 4, unclassified 1, water 9.
                ckbBuilding.Checked = settings.PointClasses[6];
                ckbGround.Checked = settings.PointClasses[2];
                ckbHighVeg.Checked = settings.PointClasses[5];
                ckbLowVeg.Checked = settings.PointClasses[3];
                ckbMediumVeg.Checked = settings.PointClasses[4];
                // The "rest" box stands for indices 0, 7, 8, 10, 11, 12 and 13 together, and shows
                // checked only when all seven are true. For example, if only index 7 is true, the
                // box shows unchecked, and SaveForm would then write all seven as false.
                if (settings.PointClasses[7]
                       && settings.PointClasses[8]
                       && settings.PointClasses[0]
                       && settings.PointClasses[12]
                       && settings.PointClasses[10]
                       && settings.PointClasses[11]
                       && settings.PointClasses[13]
                    )
                {
                    ckbRest.Checked = true;
                }
                else
                {
                    ckbRest.Checked = false;
                }
                ckbUnclassified.Checked = settings.PointClasses[1];
                ckbWater.Checked = settings.PointClasses[9];
                // ReturnNumbers index 0 is first return, 1 is last, and 2 is all. The first true
                // index wins, so only one radio button is checked.
                if (settings.ReturnNumbers[0])
                    rbtFirstReturn.Checked = true;
                else if (settings.ReturnNumbers[1])
                    rbtLastReturn.Checked = true;
                else if (settings.ReturnNumbers[2])
                    rbtAllReturns.Checked = true;



                ckbActivateHeightOverGroundGRID.Checked = settings.ActivateHeightOverGroundGRID;

                // NumericUpDown.Value throws ArgumentOutOfRangeException outside the control's
                // range, which the designer sets to 0 to 115 here. The catch below would then show
                // the error and skip the fields that follow.
                nudMinHeightOverGroundGRID.Value = (decimal)settings.MinHeightOverGroundGRID;
                nudMaxHeightOverGroundGRID.Value = (decimal)settings.MaxHeightOverGroundGRID;

                // Absolute limits are shown as text with two decimals for coordinates and heights,
                // and as plain integers for intensity. The relative branch below fills the 0–100
                // spin boxes instead.
                if (settings.Type_DOMAIN == LaserGRIDTINSettings.DOMAIN_Type.ABSOLUT)
                {
                    rbAbsolut.Checked = true;
                    txbAbsEMax.Text = settings.AbsolutMaxX.ToString("0.00");
                    txbAbsEMin.Text = settings.AbsolutMinX.ToString("0.00");
                    txbAbsNMax.Text = settings.AbsolutMaxY.ToString("0.00");
                    txbAbsNMin.Text = settings.AbsolutMinY.ToString("0.00");
                    txbAbsZMax.Text = settings.AbsolutMaxZ.ToString("0.00");
                    txbAbsZMin.Text = settings.AbsolutMinZ.ToString("0.00");
                    txbAbsIntensityMax.Text = settings.AbsolutMaxIntensity.ToString();
                    txbAbsIntensityMin.Text = settings.AbsolutMinIntensity.ToString();
                }
                if (settings.Type_DOMAIN == LaserGRIDTINSettings.DOMAIN_Type.RELATIVE)
                {
                    rbRelative.Checked = true;
                    // These spin boxes keep the designer default range of 0 to 100, which
                    // panNE_Paint reads as percentages of the panel.
                    numEMax.Value = settings.RelativeMaxX;
                    numEMin.Value = settings.RelativeMinX;
                    numNMax.Value = settings.RelativeMaxY;
                    numNMin.Value = settings.RelativeMinY;
                    numHMax.Value = settings.RelativeMaxZ;
                    numHMin.Value = settings.RelativeMinZ;
                    numIntensityMax.Value = settings.RelativeMaxIntensity;
                    numIntensityMin.Value = settings.RelativeMinIntensity;
                }
                // The default entry is shown but cannot be edited. Every input control and button
                // is disabled, then Cancel is re-enabled so the form can still be closed.
                if (m_Id == 0 && m_controls != null)
                {
                    SetControlsToReadOnly(m_controls);
                    btnCancel.Enabled = true;
                }
            }
            catch (Exception ex)
            {

                // Load errors are shown but not rethrown, so the form still opens with whatever
                // fields were filled before the failure.
                CommonFunctions.ShowMessageBox_Error(ex.ToString(), GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);
            }
            m_isLoading = false;

        }
        /// <summary>
        /// Method SaveForm save the form data if Id == -1 or update the the GRID/TIN setting 
        /// </summary>
        private void SaveForm()
        {
            try
            {
                // The wait cursor is reset in the finally block, so it is also reset when saving
                // throws.
                this.Cursor = Cursors.WaitCursor;
                LaserGRIDTINSettings settings;
                // A new entry starts as an empty object. Otherwise the stored entry is reloaded
                // and its fields are overwritten, so stored properties that the form does not
                // touch keep their values.
                if (m_Id == -1)
                {
                    settings = new LaserGRIDTINSettings();
                }
                else
                {
                    Settings_XmlAccess xmlAccess = new Settings_XmlAccess();
                    var listInputGroupSettings = xmlAccess.GetSettings<List<LaserGRIDTINSettings>>(GeneralClient.XmlFileType.GRID_TIN);
                    settings = listInputGroupSettings.Find(o => o.Id == m_Id);
                }
                settings.Name = txbName.Text;
                settings.ActiveSetting = chbActiveSetting.Checked;
                // A new entry gets the creator as both creator and updater, with both timestamps
                // set to now. An edit changes only the updater and the update time.
                if (m_Id == -1)
                {
                    settings.CreatedBy = txbCreatedBy.Text;
                    settings.CreatedWhen = DateTime.Now;
                    settings.UpdatedBy = txbCreatedBy.Text;
                    settings.UpdatedWhen = DateTime.Now;
                }
                else
                {
                    // Update
                    settings.UpdatedBy = txbUpdatedBy.Text;
                    settings.UpdatedWhen = DateTime.Now;
                }

                settings.Version = txbVersion.Text;
                if (rbtGRID.Checked)
                    settings.Type_GRID_TIN = LaserGRIDTINSettings.GRID_TIN_Type.GRID;
                else if (rbtTIN.Checked)
                    settings.Type_GRID_TIN = LaserGRIDTINSettings.GRID_TIN_Type.TIN;
                // SelectedValue is the bound integer value, so "20" in the list is stored as 20.
                settings.GRID_Size = (int)cmbGRIDSize.SelectedValue;
                settings.ComplementMaxGRIDCellDistance = (int)cmbComplementMaxGRIDCellDistance.SelectedValue;
                // Always written as 5. The form has no control for this value.
                settings.ComplementMinNumberDirections = 5;
                settings.CreateBaseGroundGRID = ckbCreateBaseGroundGRID.Checked;
                settings.DeleteHeightOutliers = ckbDeleteHeightOutliers.Checked;
                settings.DeleteIntensityOutliers = ckbDeleteIntensityOutliers.Checked;
                settings.PointClasses[6] = ckbBuilding.Checked;
                settings.PointClasses[2] = ckbGround.Checked;
                settings.PointClasses[5] = ckbHighVeg.Checked;
                settings.PointClasses[3] = ckbLowVeg.Checked;
                settings.PointClasses[4] = ckbMediumVeg.Checked;
                // Writes all seven "rest" class indices to match the single checkbox, the reverse
                // of the aggregation in LoadFormData.
                if (ckbRest.Checked)
                {
                    settings.PointClasses[7] = true;
                    settings.PointClasses[8] = true;
                    settings.PointClasses[0] = true;
                    settings.PointClasses[12] = true;
                    settings.PointClasses[10] = true;
                    settings.PointClasses[11] = true;
                    settings.PointClasses[13] = true;
                }
                else if (!ckbRest.Checked)
                {
                    settings.PointClasses[7] = false;
                    settings.PointClasses[8] = false;
                    settings.PointClasses[0] = false;
                    settings.PointClasses[12] = false;
                    settings.PointClasses[10] = false;
                    settings.PointClasses[11] = false;
                    settings.PointClasses[13] = false;
                }
                settings.PointClasses[1] = ckbUnclassified.Checked;
                settings.PointClasses[9] = ckbWater.Checked;
                // Exactly one return flag is true after save, because the radio buttons are
                // exclusive and CheckRequiredFields has already made sure one is checked.
                if (rbtFirstReturn.Checked)
                    settings.ReturnNumbers[0] = true;
                else
                    settings.ReturnNumbers[0] = false;
                if (rbtLastReturn.Checked)
                    settings.ReturnNumbers[1] = true;
                else
                    settings.ReturnNumbers[1] = false;
                if (rbtAllReturns.Checked)
                    settings.ReturnNumbers[2] = true;
                else
                    settings.ReturnNumbers[2] = false;


                settings.ActivateHeightOverGroundGRID = ckbActivateHeightOverGroundGRID.Checked;
                settings.MinHeightOverGroundGRID = (double)nudMinHeightOverGroundGRID.Value;
                settings.MaxHeightOverGroundGRID = (double)nudMaxHeightOverGroundGRID.Value;



                // Only the checked domain mode is written. The limits of the other mode keep their
                // previous stored values.
                if (rbAbsolut.Checked)
                {
                    settings.Type_DOMAIN = LaserGRIDTINSettings.DOMAIN_Type.ABSOLUT;
                    // A comma is replaced by a dot and the text is parsed with the invariant
                    // culture, so both decimal separators are accepted. Maximums are rounded up
                    // and minimums rounded down, so the integer box contains the typed one. For
                    // example, E-max "123,4" becomes 124 and E-min "10,6" becomes 10.
                    settings.AbsolutMaxX = (int)System.Math.Ceiling(double.Parse(txbAbsEMax.Text.Replace(",", "."), CultureInfo.InvariantCulture));
                    settings.AbsolutMinX = (int)System.Math.Floor(double.Parse(txbAbsEMin.Text.Replace(",", "."), CultureInfo.InvariantCulture));
                    settings.AbsolutMaxY = (int)System.Math.Ceiling(double.Parse(txbAbsNMax.Text.Replace(",", "."), CultureInfo.InvariantCulture));
                    settings.AbsolutMinY = (int)System.Math.Floor(double.Parse(txbAbsNMin.Text.Replace(",", "."), CultureInfo.InvariantCulture));
                    // Heights are stored as doubles without rounding.
                    settings.AbsolutMaxZ = double.Parse(txbAbsZMax.Text.Replace(",", "."), CultureInfo.InvariantCulture);
                    settings.AbsolutMinZ = double.Parse(txbAbsZMin.Text.Replace(",", "."), CultureInfo.InvariantCulture);
                    // Intensities are rounded up and cast to ushort, with no range check in this
                    // method.
                    settings.AbsolutMaxIntensity = (ushort)System.Math.Ceiling(double.Parse(txbAbsIntensityMax.Text.Replace(",", "."), CultureInfo.InvariantCulture));
                    settings.AbsolutMinIntensity = (ushort)System.Math.Ceiling(double.Parse(txbAbsIntensityMin.Text.Replace(",", "."), CultureInfo.InvariantCulture));
                }
                // Relative limits are whole percentages from 0 to 100, taken as integers from the
                // spin boxes.
                if (rbRelative.Checked)
                {
                    settings.Type_DOMAIN = LaserGRIDTINSettings.DOMAIN_Type.RELATIVE;
                    settings.RelativeMaxX = (int)numEMax.Value;
                    settings.RelativeMinX = (int)numEMin.Value;
                    settings.RelativeMaxY = (int)numNMax.Value;
                    settings.RelativeMinY = (int)numNMin.Value;
                    settings.RelativeMaxZ = (int)numHMax.Value;
                    settings.RelativeMinZ = (int)numHMin.Value;
                    settings.RelativeMaxIntensity = (int)numIntensityMax.Value;
                    settings.RelativeMinIntensity = (int)numIntensityMin.Value;
                }


                // SaveSettings may change the name and assigns an Id to a new entry. Keeping the
                // returned object and its Id switches the form to edit mode for that Id, and
                // LoadFormData then refreshes the title and the read-only state.
                settings = SaveSettings(settings);
                m_Id = settings.Id;
                LoadFormData();
               
            }
            catch (Exception ex)
            {
                // The error is shown here and then rethrown, so the Save and OK handlers keep the
                // form open and show their own message as well.
                CommonFunctions.ShowMessageBox_Error(ex.ToString(), GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);
                throw;
            }
          
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Method SaveSettings save the settings to the settings file
        /// </summary>
        /// <param name="settings">
        /// Paramter settings represent the GRID/TIN setting to be saved
        /// </param>
        /// <returns>
        /// Return the saved GRID/TIN setting
        /// </returns>
        private LaserGRIDTINSettings SaveSettings(LaserGRIDTINSettings settings)
        {
            // Loads all settings, makes the name unique, keeps at most one active setting, assigns
            // an Id to new entries, and writes the whole list back. On any error it shows a
            // message and passes the error on.
            Settings_XmlAccess xmlAccess = new Settings_XmlAccess();
            try
            {
                List<LaserGRIDTINSettings> allSettings;
                try
                {
                    // An empty settings file cannot be read as a list. The catch below treats a
                    // zero-length file as "no entries yet" and rethrows any other read error.
                    allSettings = xmlAccess.GetSettings<List<LaserGRIDTINSettings>>(GeneralClient.XmlFileType.GRID_TIN);

                }
                catch
                {
                    if (new FileInfo(GeneralClient.GetXmlFileNamePath(GeneralClient.XmlFileType.GRID_TIN)).Length == 0)
                        allSettings = new List<LaserGRIDTINSettings>();
                    else
                    {
                        throw;
                    }
                }


                List<int> idList = (from o in allSettings select o.Id).ToList();
                List<string> nameList = (from o in allSettings select o.Name).ToList();
                // The uniqueness check runs only when the name changed. The reserved name
                // "DEFAULT" is always replaced, even if no other entry uses it.
                if (m_originalName != settings.Name)
                {
                    if (!CommonFunctions.IsUniqueName(nameList, settings.Name) || settings.Name == "DEFAULT")
                    {
                        string oldName = settings.Name;
                        // The name the user typed is replaced with a generated unique one, and the
                        // user is told both names.
                        settings.Name = CommonFunctions.GetUniqueName(nameList, settings.Name);
                        CommonFunctions.ShowMessageBox_Warning("O-Laser dedicated a new unique value for the 'name' properties. " + Environment.NewLine + "Old name: " + oldName + " -> New name: " + settings.Name, GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);
                    }
                }
                // At most one entry may be active. Activating this one clears the flag on the
                // first other entry that has it in the loaded list.
                if (settings.ActiveSetting)
                {
                    int index = allSettings.FindIndex(o => o.ActiveSetting == true);
                    if (!(index < 0))
                        allSettings[index].ActiveSetting = false;
                }
                // A new entry gets one more than the highest Id in the file. For example, Ids 1, 2
                // and 5 give 6. Saving from the default view (Id 0) also creates a new entry.
                if (m_Id == -1 || m_Id == 0)
                {
                    int maxId = CommonFunctions.GetMaxId(idList);
                    int newIdIncrement = maxId + 1;
                    settings.Id = newIdIncrement;
                }
                // New entries are appended. An edited entry replaces the stored one with the same
                // Id, at the same position in the list.
                if (m_Id == -1 || m_Id == 0)
                    allSettings.Add(settings);
                else
                    allSettings[allSettings.FindIndex(o => o.Id == m_Id)] = settings;
                // The whole list is written back, including any active flag cleared above.
                xmlAccess.SaveSettings<List<LaserGRIDTINSettings>>(allSettings, GeneralClient.XmlFileType.GRID_TIN);
                return settings;
            }
            catch
            {
                CommonFunctions.ShowMessageBox_Error("Error when saving settings", GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);
                throw;
            }
        }

        /// <summary>
        /// Removes the entry with the current Id from the file and then resets the form to a blank
        /// new entry. The default entry and unsaved entries cannot be deleted.
        /// </summary>
        private void Delete()
        {
            Settings_XmlAccess xmlAccess = new Settings_XmlAccess();
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Both guards show a message and return without throwing, so btnDelete_Click still
                // closes the form afterwards.
                if (m_Id == 0)
                {
                    CommonFunctions.ShowMessageBox_Error("Delete default settings is not allowed");
                    return;
                }
                if (m_Id == -1)
                {
                    CommonFunctions.ShowMessageBox_Error("Delete new settings is not possible");
                    return;
                }

                // The file is read fresh, so the entry is matched by Id and not by the object
                // loaded into the form.
                List<LaserGRIDTINSettings> allSettings = xmlAccess.GetSettings<List<LaserGRIDTINSettings>>(GeneralClient.XmlFileType.GRID_TIN);
                LaserGRIDTINSettings settingToDelete = allSettings.Find(o => o.Id == m_Id);
                bool success = allSettings.Remove(settingToDelete);
                if (success)
                {
                    xmlAccess.SaveSettings<List<LaserGRIDTINSettings>>(allSettings, GeneralClient.XmlFileType.GRID_TIN);
                    // After a delete the form switches to new-entry mode, and LoadFormData fills
                    // it with a blank setting.
                    m_Id = -1;
                    LoadFormData();
                }
                else
                {
                    // Errors here are shown only and not rethrown, so the caller cannot tell a
                    // failed delete from a successful one.
                    CommonFunctions.ShowMessageBox_Error("Error when deleting: " + settingToDelete.Name);

                }
            }
            catch (Exception ex)
            {
                CommonFunctions.ShowMessageBox_Error(ex.ToString());
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Recomputes the dirty flag after any user change. It can enable Save but never disables
        /// it, even when the value is changed back to its original.
        /// </summary>
        private void InputChanged()
        {
            // Programmatic loads and resets set m_isLoading, so their change events are ignored
            // here.
            if (m_isLoading)
                return;
            // The flag is cleared and recomputed from scratch on each call. The loop stops at the
            // first control whose Text differs from its recorded value.
            m_isChanged = false;
            foreach (Control c in m_controls)
            {
                string value;
                // Only controls recorded by SetAsOriginalInput are compared. For example, a combo
                // box with no selection when the record was taken never marks the form as changed.
                if (m_dictFormControls.TryGetValue(c, out value))
                {
                    if (c.Text != value)
                    {
                        m_isChanged = true;
                        break;
                    }
                }
            }
            if (m_isChanged)
                btnSave.Enabled = true;
        }

        /// <summary>
        /// Method GetAllControls gets all controls 
        /// </summary>
        private void GetAllControls(Control container)
        {
            // Depth-first: children are added before their container, so nested group boxes and
            // panels contribute every control at any depth.
            foreach (Control c in container.Controls)
            {
                GetAllControls(c);
                m_controls.Add(c);
            }
        }
        /// <summary>
        /// Disables every input control and button in the list, Cancel included, which is why
        /// LoadFormData re-enables Cancel afterwards. Labels, panels and group boxes are left as
        /// they are.
        /// </summary>
        private void SetControlsToReadOnly(List<Control> controls)
        {
            foreach (Control f in controls)
            {
                if (f is RadioButton)
                    ((RadioButton)f).Enabled = false;
                if (f is CheckBox)
                    ((CheckBox)f).Enabled = false;
                if (f is ComboBox)
                    ((ComboBox)f).Enabled = false;
                if (f is TextBox)
                    ((TextBox)f).Enabled = false;
                if (f is NumericUpDown)
                    ((NumericUpDown)f).Enabled = false;
                if (f is Button)
                    ((Button)f).Enabled = false;
            }
        }
        # region "Checking, error and Dirty handling"
        /// <summary>
        /// Clears and rebuilds the baseline. It runs after loading and after a successful save, so
        /// later edits are compared against the saved state.
        /// </summary>
        private void SetAsOriginalInput(List<Control> controls)
        {
            m_dictFormControls.Clear();
            foreach (Control f in controls)
            {
                // Check states are stored as "True" or "False", combos as their selected value,
                // text boxes as their text, and spin boxes as their value as text.
                if (f is RadioButton)
                {
                    m_dictFormControls.Add(f, ((RadioButton)f).Checked.ToString());
                }
                if (f is CheckBox)
                {
                    m_dictFormControls.Add(f, ((CheckBox)f).Checked.ToString());
                }
                if (f is ComboBox)
                {
                    // A combo box with no selected value gets no entry, so InputChanged skips it.
                    if (((ComboBox)f).SelectedValue != null)
                        m_dictFormControls.Add(f, ((ComboBox)f).SelectedValue.ToString());
                }
                if (f is TextBox)
                    m_dictFormControls.Add(f, ((TextBox)f).Text);
                if (f is NumericUpDown)
                    m_dictFormControls.Add(f, ((NumericUpDown)f).Value.ToString());
            }
        }

        /// <summary>
        /// Method CheckValidValues check if valid values in fields and show error if not valid 
        /// </summary>
        /// <returns>
        /// False if not valid values
        /// </returns>
        private bool CheckValidValues()
        {
            // Stops at the first invalid field, so at most one error mark is added per call. The
            // GRID size is checked in every mode; the absolute boxes only when absolute mode is
            // checked.
            bool validValue = true;
            string strWrongValue = GeneralClient.GetLedText(GeneralClient.Application, "Error", "WrongValue", GeneralClient.UserLanguage);

            errorProvider1.SetError(cmbGRIDSize, "");
            // The combo box's Text is tested instead of its selection, because a typed entry is
            // possible. "0" is rejected separately as a size.
            if (!CommonFunctions.isNumeric(cmbGRIDSize.Text) || cmbGRIDSize.Text == "0")
            {
                errorProvider1.SetError(cmbGRIDSize, strWrongValue);
                return false;
            }

            // In relative mode these text boxes are hidden and skipped. The spin boxes cannot hold
            // non-numeric input.
            if (rbAbsolut.Checked)
            {
                if (!CommonFunctions.isNumeric(txbAbsEMax.Text))
                {
                    errorProvider1.SetError(txbAbsEMax, strWrongValue);
                    return false;
                }
                if (!CommonFunctions.isNumeric(txbAbsEMin.Text))
                {
                    errorProvider1.SetError(txbAbsEMin, strWrongValue);
                    return false;
                }
                if (!CommonFunctions.isNumeric(txbAbsNMax.Text))
                {
                    errorProvider1.SetError(txbAbsNMax, strWrongValue);
                    return false;
                }
                if (!CommonFunctions.isNumeric(txbAbsNMin.Text))
                {
                    errorProvider1.SetError(txbAbsNMin, strWrongValue);
                    return false;
                }
                if (!CommonFunctions.isNumeric(txbAbsZMax.Text))
                {
                    errorProvider1.SetError(txbAbsZMax, strWrongValue);
                    return false;
                }
                if (!CommonFunctions.isNumeric(txbAbsZMin.Text))
                {
                    errorProvider1.SetError(txbAbsZMin, strWrongValue);
                    return false;
                }
                if (!CommonFunctions.isNumeric(txbAbsIntensityMax.Text))
                {
                    errorProvider1.SetError(txbAbsIntensityMax, strWrongValue);
                    return false;
                }
                if (!CommonFunctions.isNumeric(txbAbsIntensityMin.Text))
                {
                    errorProvider1.SetError(txbAbsIntensityMin, strWrongValue);
                    return false;
                }
            }
            return validValue;
        }
        /// <summary>
        /// Unlike CheckValidValues, this checks every group and marks all missing ones before
        /// returning. Each group's error is cleared first, so a corrected group loses its old mark.
        /// </summary>
        private bool CheckRequiredFields()
        {
            bool requiredFields = true;
            string strMissingValue = GeneralClient.GetLedText(GeneralClient.Application, "Error", "MissingValue", GeneralClient.UserLanguage);
            errorProvider1.SetError(txbName, "");
            if (txbName.Text == "")
            {
                errorProvider1.SetError(txbName, strMissingValue);
                requiredFields = false;
            }
            errorProvider1.SetError(txbCreatedBy, "");
            if (txbCreatedBy.Text == "")
            {
                errorProvider1.SetError(txbCreatedBy, strMissingValue);
                requiredFields = false;
            }
            // Each exclusive choice, GRID/TIN, return number and domain mode, needs one option
            // checked. The error is shown on every option of the group.
            errorProvider1.SetError(rbtTIN, "");
            errorProvider1.SetError(rbtGRID, "");
            if (!rbtGRID.Checked && !rbtTIN.Checked)
            {
                errorProvider1.SetError(rbtGRID, strMissingValue);
                errorProvider1.SetError(rbtTIN, strMissingValue);
                requiredFields = false;
            }
            errorProvider1.SetError(cmbGRIDSize, "");
            // SelectedIndex is -1 when no list item is selected, for example when the text matches
            // no item.
            if (cmbGRIDSize.SelectedIndex == -1)
            {
                errorProvider1.SetError(cmbGRIDSize, strMissingValue);
                requiredFields = false;
            }
            errorProvider1.SetError(cmbComplementMaxGRIDCellDistance, "");
            if (cmbComplementMaxGRIDCellDistance.SelectedIndex == -1)
            {
                errorProvider1.SetError(cmbComplementMaxGRIDCellDistance, strMissingValue);
                requiredFields = false;
            }



            errorProvider1.SetError(rbtAllReturns, "");
            errorProvider1.SetError(rbtFirstReturn, "");
            errorProvider1.SetError(rbtLastReturn, "");

            if (!rbtAllReturns.Checked && !rbtFirstReturn.Checked && !rbtLastReturn.Checked)
            {
                errorProvider1.SetError(rbtAllReturns, strMissingValue);
                errorProvider1.SetError(rbtFirstReturn, strMissingValue);
                errorProvider1.SetError(rbtLastReturn, strMissingValue);
                requiredFields = false;
            }

            errorProvider1.SetError(ckbBuilding, ""); errorProvider1.SetError(ckbGround, ""); errorProvider1.SetError(ckbHighVeg, ""); errorProvider1.SetError(ckbLowVeg, ""); errorProvider1.SetError(ckbMediumVeg, "");
            errorProvider1.SetError(ckbRest, ""); errorProvider1.SetError(ckbUnclassified, ""); errorProvider1.SetError(ckbWater, "");
            // At least one point class must be selected. Selecting only "rest" counts, since it
            // stands for seven classes.
            if (!ckbBuilding.Checked && !ckbGround.Checked && !ckbHighVeg.Checked && !ckbLowVeg.Checked && !ckbMediumVeg.Checked && !ckbRest.Checked && !ckbUnclassified.Checked && !ckbWater.Checked)
            {
                errorProvider1.SetError(ckbBuilding, strMissingValue);
                errorProvider1.SetError(ckbGround, strMissingValue);
                errorProvider1.SetError(ckbHighVeg, strMissingValue);
                errorProvider1.SetError(ckbLowVeg, strMissingValue);
                errorProvider1.SetError(ckbMediumVeg, strMissingValue);
                errorProvider1.SetError(ckbRest, strMissingValue);
                errorProvider1.SetError(ckbUnclassified, strMissingValue);
                errorProvider1.SetError(ckbWater, strMissingValue);
                requiredFields = false;
            }

            errorProvider1.SetError(rbAbsolut, "");
            errorProvider1.SetError(rbRelative, "");
            if (!rbAbsolut.Checked && !rbRelative.Checked)
            {
                errorProvider1.SetError(rbAbsolut, strMissingValue);
                errorProvider1.SetError(rbRelative, strMissingValue);
                requiredFields = false;
            }



            return requiredFields;
        }
        /// <summary>
        /// Method checkAllClasses checks all point class checkboxes
        /// </summary>
        private void checkAllClasses()
        {
            // Each assignment raises chk_CheckedChanged, so the form is marked changed when any
            // box actually flips.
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
        /// Method uncheckAllClasses unchecks all point class checkboxes
        /// </summary>
        private void uncheckAllClasses()
        {
            // Clears all eight class boxes. The ground default calls this and then checks ground
            // again, leaving ground as the only class.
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
        /// Method SetGroundDefaultValues set to the default for "Ground model"
        /// </summary>
        public void SetGroundDefaultValues()
        {
            // Relative mode is checked first, because the three helper calls at the end change the
            // spin boxes only in relative mode.
            rbRelative.Checked = true;
            rbtGRID.Checked = true;
            rbtLastReturn.Checked = true;
            // Size and distance come from constants of LaserGRIDTINSettings. SelectedValue matches
            // them against the bound list values.
            cmbGRIDSize.SelectedValue = LaserGRIDTINSettings.GRID_SIZE;
            cmbComplementMaxGRIDCellDistance.SelectedValue = LaserGRIDTINSettings.COMPLEMENT_MAX_GRID_CELL_DISTANCE;
            ckbCreateBaseGroundGRID.Checked = false;
            ckbDeleteHeightOutliers.Checked = true;
            ckbDeleteIntensityOutliers.Checked = true;
            // Clears all classes and then selects only ground.
            uncheckAllClasses();
            ckbGround.Checked = true;
            setXYDefaultValues();
            setHeightDefaultValues();
            setIntensityDefaultValues();
        }
        /// <summary>
        /// Method SetTerrainDefaultValues set to the default for "Terrain model"
        /// </summary>
        public void SetTerrainDefaultValues()
        {
            rbRelative.Checked = true;
            rbtGRID.Checked = true;
            rbtFirstReturn.Checked = true;
            cmbGRIDSize.SelectedValue = LaserGRIDTINSettings.GRID_SIZE;
            cmbComplementMaxGRIDCellDistance.SelectedValue = LaserGRIDTINSettings.COMPLEMENT_MAX_GRID_CELL_DISTANCE;
            // Unlike the ground default, this asks for an extra ground GRID, selects every class,
            // and uses the first return instead of the last.
            ckbCreateBaseGroundGRID.Checked = true;
            ckbDeleteHeightOutliers.Checked = true;
            ckbDeleteIntensityOutliers.Checked = true;
            checkAllClasses();
            setXYDefaultValues();
            setHeightDefaultValues();
            setIntensityDefaultValues();
        }
        /// <summary>
        /// Resets the plane limits to the full 0–100 range, but only in relative mode. The "all"
        /// buttons and both default presets share this method.
        /// </summary>
        private void setXYDefaultValues()
        {
            // In absolute mode nothing changes; the absolute text boxes have no default here.
            if (rbRelative.Checked)
            {
                // Max is set before min, so num_ValueChanged, which keeps min at or below max,
                // never clamps one against a stale partner.
                numEMax.Value = 100;
                numEMin.Value = 0;
                numNMax.Value = 100;
                numNMin.Value = 0;
            }
        }
        private void setHeightDefaultValues()
        {
            if (rbRelative.Checked)
            {
                numHMax.Value = 100;
                numHMin.Value = 0;
            }
        }
        private void setIntensityDefaultValues()
        {
            if (rbRelative.Checked)
            {
                numIntensityMax.Value = 100;
                numIntensityMin.Value = 0;
            }
        }
        #endregion
        #endregion

        #region eventhandlers
        /// <summary>
        /// Method btnSave_Click saves the data for the GRID/TIN setting if no error in required field and valid values
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Value checks run before required-field checks and return at once. Required-field
            // errors are shown by their own marks, so the empty branch needs no action.
            if (!CheckValidValues()) return;
            if(!CheckRequiredFields())
            {
            }
            else
            {
                try
                {
                    // SaveForm shows its own error and rethrows. The catch below then shows a
                    // second message and leaves the baseline and the Save button as they were.
                    SaveForm();
                    m_isChanged = false;
                    this.btnSave.Enabled = false;
                    // Saving reloaded the form, so the new values become the baseline.
                    SetAsOriginalInput(m_controls);
                }
                catch
                {
                    CommonFunctions.ShowMessageBox_Error("Error when saving");
                }
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Delete catches its own errors and returns early for the default and new entries.
                // The form therefore closes with OK after any call that returns.
                Delete();
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
            catch
            {
                CommonFunctions.ShowMessageBox_Error("Error when delete");
            }
        }



        private void btnOK_Click(object sender, EventArgs e)
        {
            // Same checks and save as btnSave_Click, but on success the form closes with
            // DialogResult OK instead of staying open.
            if (!CheckValidValues()) return;
            if (!CheckRequiredFields())
            {
            }
            else
            {
                try
                {
                    SaveForm();
                    m_isChanged = false;
                    btnSave.Enabled = false;
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    Close();
                }
                catch
                {
                    // The form stays open after a failed save, so the user can correct the values
                    // and try again.
                    CommonFunctions.ShowMessageBox_Error("Error when saving");
                }
            }
        }
        private void btnDefaultGround_Click(object sender, EventArgs e)
        {
            SetGroundDefaultValues();
        }

        private void btnDefaultTerrain_Click(object sender, EventArgs e)
        {
            SetTerrainDefaultValues();
        }

        private void btnAllClasses_Click(object sender, EventArgs e)
        {
            checkAllClasses();
        }

        private void btnNoOne_Click(object sender, EventArgs e)
        {
            uncheckAllClasses();
        }

        private void btnAllRelativeXYDomain_Click(object sender, EventArgs e)
        {
            setXYDefaultValues();
        }

        private void btnAllRelativeHeightDomain_Click(object sender, EventArgs e)
        {
            setHeightDefaultValues();
        }

        private void btnAllRelativeIntensityDomain_Click(object sender, EventArgs e)
        {
            setIntensityDefaultValues();
        }

        private void rbt_CheckedChanged(object sender, EventArgs e)
        {
            // The sender is matched by Name, so one handler serves the GRID/TIN, domain and
            // return-number radio buttons. Return-number buttons fall through to the dirty check
            // only.
            if (((Control)sender).Name.Equals(rbtGRID.Name))
            {
                // GRID enables the size, complement and base-ground controls, and TIN disables
                // them. These branches do not look at Checked, only at which button raised the
                // event.
                lblGRIDSize.Enabled = true;
                cmbGRIDSize.Enabled = true;
                ckbCreateBaseGroundGRID.Enabled = true;
                grbComplementGRID.Enabled = true;
            }
            if (((Control)sender).Name.Equals(rbtTIN.Name))
            {
                lblGRIDSize.Enabled = false;
                cmbGRIDSize.Enabled = false;
                ckbCreateBaseGroundGRID.Enabled = false;
                grbComplementGRID.Enabled = false;
            }
            if (((Control)sender).Name.Equals(rbAbsolut.Name))
            {
                // Only the newly checked button switches the panels, so the event from the button
                // being unchecked does not hide the panel just shown.
                if (rbAbsolut.Checked) { grbRelativa.Visible = false; grbAbsolut.Visible = true; }
            }
            if (((Control)sender).Name.Equals(rbRelative.Name))
            {
                // The relative panel is moved onto the absolute panel's position, so both modes
                // appear in the same place. The designer places them at different x positions.
                if (rbRelative.Checked) { grbAbsolut.Visible = false; grbRelativa.Visible = true; grbRelativa.Location = grbAbsolut.Location; }
            }
            // Runs for every radio change. During loading it returns at once because of
            // m_isLoading.
            InputChanged();
        }
        /// <summary>
        /// Shared handler for the class, outlier, base-ground and active-setting checkboxes. It
        /// only triggers the dirty check.
        /// </summary>
        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            InputChanged();
        }
        private void cmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            InputChanged();
        }
        private void txt_TextChanged(object sender, EventArgs e)
        {
            InputChanged();
        }
        /// <summary>
        /// Keeps each min at or below its max. The edited box is clamped to its partner: if N-max
        /// is 50 and the user enters 70 in N-min, N-min becomes 50. Height-over-ground changes
        /// match no branch and only repaint and mark.
        /// </summary>
        private void num_ValueChanged(object sender, EventArgs e)
        {
            if (((Control)sender).Name.Equals(numNMin.Name))
            {
                // Assigning an unchanged value does not raise ValueChanged again, so the clamp
                // does not recurse when no correction is needed.
                numNMin.Value = numNMin.Value < numNMax.Value ? numNMin.Value : numNMax.Value;
            }
            if (((Control)sender).Name.Equals(numNMax.Name))
            {
                numNMax.Value = numNMax.Value > numNMin.Value ? numNMax.Value : numNMin.Value;
            }
            if (((Control)sender).Name.Equals(numEMin.Name))
            {
                numEMin.Value = numEMin.Value < numEMax.Value ? numEMin.Value : numEMax.Value;
            }
            if (((Control)sender).Name.Equals(numEMax.Name))
            {
                numEMax.Value = numEMax.Value > numEMin.Value ? numEMax.Value : numEMin.Value;
            }
            if (((Control)sender).Name.Equals(numHMin.Name))
            {
                numHMin.Value = numHMin.Value < numHMax.Value ? numHMin.Value : numHMax.Value;
            }
            if (((Control)sender).Name.Equals(numHMax.Name))
            {
                numHMax.Value = numHMax.Value > numHMin.Value ? numHMax.Value : numHMin.Value;
            }
            if (((Control)sender).Name.Equals(numIntensityMin.Name))
            {
                numIntensityMin.Value = numIntensityMin.Value < numIntensityMax.Value ? numIntensityMin.Value : numIntensityMax.Value;
            }
            if (((Control)sender).Name.Equals(numIntensityMax.Name))
            {
                numIntensityMax.Value = numIntensityMax.Value > numIntensityMin.Value ? numIntensityMax.Value : numIntensityMin.Value;
            }
            // The plane preview reads the four E/N values, so it is redrawn after any change.
            panNE.Invalidate();
            InputChanged();
        }

        /// <summary>
        /// Draws the relative plane limits as a scaled rectangle inside the square panel. East
        /// grows to the right and north grows upward.
        /// </summary>
        private void panNE_Paint(object sender, PaintEventArgs e)
        {
            // Create pen
            Pen pBlack = new Pen(Color.Black, 2);
            // The black frame is inset by its 2-pixel pen width, so the full stroke stays inside
            // the client area.
            int width = panNE.ClientRectangle.Width - (int)pBlack.Width;
            int height = panNE.ClientRectangle.Height - (int)pBlack.Width;
            int x = (int)(pBlack.Width / 2);
            int y = (int)(pBlack.Width / 2);
            e.Graphics.DrawRectangle(pBlack, x, y, width, height);

            SolidBrush fillBrush = new SolidBrush(Color.Salmon);
            Pen pRed = new Pen(Color.Red, 1);
            // Width and height are the percentage span times the panel size, minus both pen
            // widths. With a 165-pixel panel and E from 20 to 70, the span is 50%, so 82.5
            // truncates to 82 and minus 3 gives 79.
            int widthRectangle = (int)((panNE.ClientRectangle.Width) * ((numEMax.Value - numEMin.Value) / 100)) - (int)pBlack.Width - (int)pRed.Width;
            int heightRectangle = (int)((panNE.ClientRectangle.Height) * ((numNMax.Value - numNMin.Value) / 100)) - (int)pBlack.Width - (int)pRed.Width;
            // The left edge is E-min as a percentage of the width plus the pen half-widths, cast
            // separately. E-min 20 gives 33 + 1 + 0 = 34, since half of the 1-pixel red pen
            // truncates to 0.
            int xRectangle = (int)(numEMin.Value * panNE.ClientRectangle.Width / 100) + (int)(pBlack.Width / 2) + (int)(pRed.Width / 2);
            // Screen y grows downward, so the top edge is the panel height minus N-max as a
            // percentage. N-max 60 on 165 pixels gives 165 - 99 + 1 = 67.
            int yRectangle = panNE.ClientRectangle.Height - (int)(numNMax.Value * panNE.ClientRectangle.Height / 100) + (int)(pBlack.Width / 2) + (int)(pRed.Width / 2);
            Rectangle rectangle = new Rectangle(xRectangle, yRectangle, widthRectangle, heightRectangle);
            e.Graphics.FillRectangle(fillBrush, rectangle);
            e.Graphics.DrawRectangle(pRed, rectangle);

            // Both pens are disposed after drawing, since a new pair is created on every paint.
            pBlack.Dispose();
            pRed.Dispose();
        }

        #endregion

        /// <summary>
        /// Enables the min and max height-over-ground spin boxes only while the box is checked.
        /// LoadValueData starts them disabled, and loading a checked setting enables them through
        /// this handler.
        /// </summary>
        private void ckbActivateHeightOverGroundGRIDCheckedChanged(object sender, EventArgs e)
        {
            if (ckbActivateHeightOverGroundGRID.CheckState == CheckState.Checked)
            {
                nudMinHeightOverGroundGRID.Enabled = true;
                nudMaxHeightOverGroundGRID.Enabled = true;
            }
            else
            { nudMinHeightOverGroundGRID.Enabled = false; nudMaxHeightOverGroundGRID.Enabled = false; }
            InputChanged();
        }


    }

}
