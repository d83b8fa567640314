/*
 * Edits one OCAD file settings record kept in a shared XML list, where an id of -1 means a new
 * record, 0 the built-in default shown disabled, and any other value a stored record. The
 * constructor binds every combo box to a fixed value list, loads the record into the controls and
 * snapshots their values so that edits can enable Save. Picking laser-data and main-curve
 * equidistances recomputes how many help curves lie between two main curves, enables that many
 * help-curve boxes and repaints two preview panels. Save and OK validate, copy the controls back
 * into a settings object, merge it into the whole list, rewrite the file and reload.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing.Drawing2D;
using System.Globalization;

namespace LaserScanning.Maintenance
{
    public partial class frmRegistreraOCADFileSettings : Form
    {
        /// <summary>
        /// Set by InputChanged when a tracked control's text differs from its snapshot, and reset
        /// to false after a successful save.
        /// </summary>
        private bool m_isChanged = false;
        /// <summary>
        /// True while LoadValueData or LoadFormData fill controls in code, so the change handlers
        /// return early instead of treating the load as a user edit or repainting half-filled
        /// state.
        /// </summary>
        private bool m_isLoading = false;
        /// <summary>
        /// -1 for a new record, 0 for the default, otherwise the stored record's id. A save
        /// replaces it with the id the record got, and a successful delete sets it back to -1.
        /// </summary>
        private int m_Id;
        /// <summary>
        /// Localised base caption, kept so a new record's caption can be built as this text plus a
        /// suffix.
        /// </summary>
        private string m_originalText;
        /// <summary>
        /// Name as loaded; SaveSettings checks for a unique name only when the edited name differs
        /// from this one.
        /// </summary>
        private string m_originalName = "";
        /// <summary>
        /// Every control on the form, nested ones included, filled once by GetAllControls and used
        /// both for the snapshot and to disable the default record.
        /// </summary>
        private List<Control> m_controls = new List<Control>();
        /// <summary>
        /// Value string per control as captured by SetAsOriginalInput; InputChanged compares each
        /// control's Text with it.
        /// </summary>
        private Dictionary<Control, string> m_dictFormControls = new Dictionary<Control, string>();
        /// <summary>
        /// The nine help-curve boxes in order 1 to 9, so index i here matches HelpCurveCodes[i] and
        /// m_Colors[i].
        /// </summary>
        private List<ComboBox> m_ComboBoxes = new List<ComboBox>();

        /// <summary>
        /// Preview line colour for each help-curve box, same index as m_ComboBoxes.
        /// </summary>
        private Color[] m_Colors = new Color[9];
        /// <summary>
        /// Colour for the selected main curve code, drawn as the top and bottom line of the
        /// preview.
        /// </summary>
        private Color m_MainColor = new Color();
        /// <summary>
        /// Colour for the selected index curve code; it is kept up to date but the preview panels
        /// shown here draw only main and help lines.
        /// </summary>
        private Color m_IndexColor = new Color();
        /// <summary>
        /// Help curves between two main curves, main / laser-data equidistance minus one, for
        /// example 2.50 / 0.50 - 1 = 4. Set to -1 when main is not a whole multiple, and the paint
        /// handlers then draw nothing.
        /// </summary>
        private int m_NumberOfHelpCurves = 0;

        public frmRegistreraOCADFileSettings(int id)
        {
            // Must run first, because every step below reads or writes the designer's controls.
            InitializeComponent();

            m_Id = id;
            // Replaces the designer captions with texts looked up for the user's language.
            InitializeLanguage();
            // Collects the controls before LoadFormData, which disables them all for the default
            // record, and before the snapshot below.
            GetAllControls(this);
            // Binds the value lists first; LoadFormData selects by SelectedValue, which only finds
            // an item once the box has a data source.
            LoadValueData();
            LoadFormData();
            // Snapshot taken after loading, so the loaded record counts as unchanged.
            SetAsOriginalInput(m_controls);
            // Save starts disabled and only InputChanged turns it on.
            btnSave.Enabled = false;
        }

        private void InitializeLanguage()
        {
            // The same text goes to the caption and to m_originalText, so a new record's caption
            // can later be built from it.
            m_originalText = this.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "frmRegistreraOCADFileSettings", GeneralClient.UserLanguage);
            // Buttons use the shared "Common" section, the common group uses "CommonSettings", and
            // form-specific texts use this form's Name as the section.
            btnDelete.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnDelete", GeneralClient.UserLanguage);
            btnSave.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnSave", GeneralClient.UserLanguage);
            btnCancel.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnCancel", GeneralClient.UserLanguage);
            btnOK.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnOK", GeneralClient.UserLanguage);

            tabPageOCADFileSettings.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "tabPageOCADFileSettings", GeneralClient.UserLanguage);

            // Common settings group
            grbCommon.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "grbCommon", GeneralClient.UserLanguage);
            // Labels of the common group come from the shared "CommonSettings" section, so they
            // read the same as on the other settings forms that use that section.
            chbActiveSetting.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "chbActiveSetting", GeneralClient.UserLanguage);
            lblCreatedWhen.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "lblCreatedWhen", GeneralClient.UserLanguage);
            lblVersion.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "lblVersion", GeneralClient.UserLanguage);
            lblUpdatedBy.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "lblUpdatedBy", GeneralClient.UserLanguage);
            lblUpdatedWhen.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "lblUpdatedWhen", GeneralClient.UserLanguage);
            lblCreatedBy.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "lblCreatedBy", GeneralClient.UserLanguage);
            lblName.Text = GeneralClient.GetLedText(GeneralClient.Application, "CommonSettings", "lblName", GeneralClient.UserLanguage);

            // Elevation data to OCAD settings
            grbElevation.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "grbElevation", GeneralClient.UserLanguage);
            // Texts for the contour group, looked up per control name in this form's section.
            lblLaserdataEq.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblLaserdataEq", GeneralClient.UserLanguage);
            lblStandardOCADCode.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblStandardOCADCode", GeneralClient.UserLanguage);
            lblStandardEq.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblStandardEq", GeneralClient.UserLanguage);
            lblIndexOCADCode.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblIndexOCADCode", GeneralClient.UserLanguage);
            lblIndexEq.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblIndexEq", GeneralClient.UserLanguage);
            ckbUseIndexContour.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "ckbUseIndexContour", GeneralClient.UserLanguage);

            // One text per help-curve label; each label sits beside the box with the same number.
            lblHelp1OCADCode.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblHelp1OCADCode", GeneralClient.UserLanguage);
            lblHelp2OCADCode.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblHelp2OCADCode", GeneralClient.UserLanguage);
            lblHelp3OCADCode.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblHelp3OCADCode", GeneralClient.UserLanguage);
            lblHelp4OCADCode.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblHelp4OCADCode", GeneralClient.UserLanguage);
            lblHelp5OCADCode.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblHelp5OCADCode", GeneralClient.UserLanguage);
            lblHelp6OCADCode.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblHelp6OCADCode", GeneralClient.UserLanguage);
            lblHelp7OCADCode.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblHelp7OCADCode", GeneralClient.UserLanguage);
            lblHelp8OCADCode.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblHelp8OCADCode", GeneralClient.UserLanguage);
            lblHelp9OCADCode.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblHelp9OCADCode", GeneralClient.UserLanguage);

            // Cliff data to OCAD settings
            grbOCADCliffSettings.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "grbOCADCliffSettings", GeneralClient.UserLanguage);
            // Texts for the cliff group, in the same section as the contour texts.
            lblBigSmalCliffLimit.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblBigSmalCliffLimit", GeneralClient.UserLanguage);
            lblOCADCodeSmalCliff.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblOCADCodeSmalCliff", GeneralClient.UserLanguage);
            lblOCADCodeBigCliff.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblOCADCodeBigCliff", GeneralClient.UserLanguage);
            ckbSaveSlopeLines.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "ckbSaveSlopeLines", GeneralClient.UserLanguage);
        }

        /// <summary>
        /// Each combo box is bound through a BindingSource to a Dictionary, showing the Key string
        /// and returning the Value as SelectedValue. The Value type decides the casts used
        /// elsewhere: equidistances and the height limit give a boxed float, codes a boxed int, for
        /// example "101.3" shows and 1013 is returned.
        /// </summary>
        private void LoadValueData()
        {
            // Setting DataSource raises SelectedIndexChanged; the flag makes those handlers return
            // early or skip InputChanged.
            m_isLoading = true;

            // Laser-data equidistance choices, smallest to largest; calcHelpCurveInterval reads
            // the chosen float.
            Dictionary<string, float> dictLaserDataEquid = new Dictionary<string, float>() 
                                                    {{"0.05", 0.05f},{"0.10", 0.10f},{"0.20", 0.20f},{"0.25", 0.25f},{"0.30", 0.30f},{"0.40", 0.40f},
                                                     {"0.50", 0.50f},{"0.60", 0.60f},{"0.625", 0.625f},{"0.70", 0.70f},{"0.75", 0.75f},{"0.80", 0.80f},
                                                     {"0.90", 0.90f},{"1.00", 1.00f},{"1.25", 1.25f},{"1.50", 1.50f},{"1.75", 1.75f},{"2.00", 2.00f},
                                                     {"2.50", 2.50f},{"3.00", 3.00f},{"4.00", 4.00f},{"5.00", 5.00f},{"10.00", 10.00f},{"25.00", 25.00f},
                                                     {"50.00", 50.00f},{"100.0", 100.0f}};
            // BindingSource over a Dictionary lists KeyValuePair items, which is why DisplayMember
            // is "Key" and ValueMember is "Value".
            cmbLaserDataEquid.DataSource = new BindingSource(dictLaserDataEquid, null);
            cmbLaserDataEquid.DisplayMember = "Key";
            cmbLaserDataEquid.ValueMember = "Value";

            // Main-curve equidistance choices; together with the laser-data value they fix the
            // help-curve count.
            Dictionary<string, float> dictMainCurveEquid = new Dictionary<string, float>() 
                                                    {{"0.50", 0.50f},{"1.00", 1.00f},{"1.25", 1.25f},{"1.50", 1.50f},{"2.00", 2.00f},{"2.50", 2.50f},
                                                     {"3.00", 3.00f},{"3.50", 3.50f},{"4.00", 4.00f},{"4.50", 4.50f},{"5.00", 5.00f},{"10.00", 10.00f},
                                                     {"25.00", 25.00f},{"50.00", 50.00f},{"100.0", 100.0f}};
            cmbMainEquid.DataSource = new BindingSource(dictMainCurveEquid, null);
            cmbMainEquid.DisplayMember = "Key";
            cmbMainEquid.ValueMember = "Value";

            // Index-curve equidistance choices; this box is only read when the index contour
            // checkbox is on.
            Dictionary<string, float> dictIndexCurveEquid = new Dictionary<string, float>() 
                                                    {{"2.5", 2.5f},{"5", 5f},{"10", 10f},{"12.5", 12.5f},{"20", 20f},{"25", 25f},
                                                     {"50", 50f},{"100", 100f},{"125", 125f}, {"500", 500f}};
            cmbIndexEquid.DataSource = new BindingSource(dictIndexCurveEquid, null);
            cmbIndexEquid.DisplayMember = "Key";
            cmbIndexEquid.ValueMember = "Value";

            // Main curve code value.
            Dictionary<string, int> dictMainValues = new Dictionary<string, int>() 
                                                    {{"101.0", 1010},{"101.1", 1011},{"101.2", 1012},{"101.3", 1013},{"101.4", 1014},{"101.5", 1015},
                                                     {"101.6", 1016},{"101.7", 1017},{"101.8", 1018},{"101.9", 1019}};
            // Main curve code list; the same codes are offered for each help curve.
            cmbMainCode.DataSource = new BindingSource(dictMainValues, null);
            cmbMainCode.DisplayMember = "Key";
            cmbMainCode.ValueMember = "Value";

            // Index curve code value.
            Dictionary<string, int> dictIndexValues = new Dictionary<string, int>() {{"102.0", 1020},{"102.1", 1021}};
            // Index curve codes, which getOCADSymbolColor also maps to colours.
            cmbIndexCode.DataSource = new BindingSource(dictIndexValues, null);
            cmbIndexCode.DisplayMember = "Key";
            cmbIndexCode.ValueMember = "Value";

            // Help curve code value.
            Dictionary<string, int> dictValues = new Dictionary<string, int>() 
                                                    {{"101.0", 1010},{"101.1", 1011},{"101.2", 1012},{"101.3", 1013},{"101.4", 1014},{"101.5", 1015},
                                                     {"101.6", 1016},{"101.7", 1017},{"101.8", 1018},{"101.9", 1019}};
            // Each help-curve box gets its own BindingSource; boxes bound to one shared source
            // would share one current position and change selection together.
            cmbHelpCurve1.DataSource = new BindingSource(dictValues, null);
            cmbHelpCurve1.DisplayMember = "Key";
            cmbHelpCurve1.ValueMember = "Value";

            Dictionary<string, int> dictValues2 = new Dictionary<string, int>() 
                                                    {{"101.0", 1010},{"101.1", 1011},{"101.2", 1012},{"101.3", 1013},{"101.4", 1014},{"101.5", 1015},
                                                     {"101.6", 1016},{"101.7", 1017},{"101.8", 1018},{"101.9", 1019}};
            cmbHelpCurve2.DataSource = new BindingSource(dictValues2, null);
            cmbHelpCurve2.DisplayMember = "Key";
            cmbHelpCurve2.ValueMember = "Value";

            Dictionary<string, int> dictValues3 = new Dictionary<string, int>() 
                                                    {{"101.0", 1010},{"101.1", 1011},{"101.2", 1012},{"101.3", 1013},{"101.4", 1014},{"101.5", 1015},
                                                     {"101.6", 1016},{"101.7", 1017},{"101.8", 1018},{"101.9", 1019}};
            cmbHelpCurve3.DataSource = new BindingSource(dictValues3, null);
            cmbHelpCurve3.DisplayMember = "Key";
            cmbHelpCurve3.ValueMember = "Value";

            Dictionary<string, int> dictValues4 = new Dictionary<string, int>() 
                                                    {{"101.0", 1010},{"101.1", 1011},{"101.2", 1012},{"101.3", 1013},{"101.4", 1014},{"101.5", 1015},
                                                     {"101.6", 1016},{"101.7", 1017},{"101.8", 1018},{"101.9", 1019}};
            cmbHelpCurve4.DataSource = new BindingSource(dictValues4, null);
            cmbHelpCurve4.DisplayMember = "Key";
            cmbHelpCurve4.ValueMember = "Value";

            Dictionary<string, int> dictValues5 = new Dictionary<string, int>()
                                                    {{"101.0", 1010},{"101.1", 1011},{"101.2", 1012},{"101.3", 1013},{"101.4", 1014},{"101.5", 1015},
                                                     {"101.6", 1016},{"101.7", 1017},{"101.8", 1018},{"101.9", 1019}};
            cmbHelpCurve5.DataSource = new BindingSource(dictValues5, null);
            cmbHelpCurve5.DisplayMember = "Key";
            cmbHelpCurve5.ValueMember = "Value";

            Dictionary<string, int> dictValues6 = new Dictionary<string, int>() 
                                                    {{"101.0", 1010},{"101.1", 1011},{"101.2", 1012},{"101.3", 1013},{"101.4", 1014},{"101.5", 1015},
                                                     {"101.6", 1016},{"101.7", 1017},{"101.8", 1018},{"101.9", 1019}};
            cmbHelpCurve6.DataSource = new BindingSource(dictValues6, null);
            cmbHelpCurve6.DisplayMember = "Key";
            cmbHelpCurve6.ValueMember = "Value";

            Dictionary<string, int> dictValues7 = new Dictionary<string, int>() 
                                                    {{"101.0", 1010},{"101.1", 1011},{"101.2", 1012},{"101.3", 1013},{"101.4", 1014},{"101.5", 1015},
                                                     {"101.6", 1016},{"101.7", 1017},{"101.8", 1018},{"101.9", 1019}};
            cmbHelpCurve7.DataSource = new BindingSource(dictValues7, null);
            cmbHelpCurve7.DisplayMember = "Key";
            cmbHelpCurve7.ValueMember = "Value";

            Dictionary<string, int> dictValues8 = new Dictionary<string, int>() 
                                                    {{"101.0", 1010},{"101.1", 1011},{"101.2", 1012},{"101.3", 1013},{"101.4", 1014},{"101.5", 1015},
                                                     {"101.6", 1016},{"101.7", 1017},{"101.8", 1018},{"101.9", 1019}};
            cmbHelpCurve8.DataSource = new BindingSource(dictValues8, null);
            cmbHelpCurve8.DisplayMember = "Key";
            cmbHelpCurve8.ValueMember = "Value";

            Dictionary<string, int> dictValues9 = new Dictionary<string, int>() 
                                                    {{"101.0", 1010},{"101.1", 1011},{"101.2", 1012},{"101.3", 1013},{"101.4", 1014},{"101.5", 1015},
                                                     {"101.6", 1016},{"101.7", 1017},{"101.8", 1018},{"101.9", 1019}};
            cmbHelpCurve9.DataSource = new BindingSource(dictValues9, null);
            cmbHelpCurve9.DisplayMember = "Key";
            cmbHelpCurve9.ValueMember = "Value";

            // The order of adding defines the index used for HelpCurveCodes, m_Colors and the
            // preview rows.
            m_ComboBoxes.Add(cmbHelpCurve1);
            m_ComboBoxes.Add(cmbHelpCurve2);
            m_ComboBoxes.Add(cmbHelpCurve3);
            m_ComboBoxes.Add(cmbHelpCurve4);
            m_ComboBoxes.Add(cmbHelpCurve5);
            m_ComboBoxes.Add(cmbHelpCurve6);
            m_ComboBoxes.Add(cmbHelpCurve7);
            m_ComboBoxes.Add(cmbHelpCurve8);
            m_ComboBoxes.Add(cmbHelpCurve9);

            // Height limit
            Dictionary<string, float> dictHeightLimits = new Dictionary<string, float>() {{"1.0",1.0f},{"1.5", 1.5f},{"2.0",2.0f},
                                                                                            {"2.5",2.5f},{"3.0",3.0f},{"3.5",3.5f},
                                                                                            {"4.0",4.0f},{"4.5",4.5f},{"5.0",5.0f}};
            
            // This box is a drop-down list in the designer, so its text is always one of the
            // listed keys.
            cmbOCADHeightLimitBigSmalCliff.DataSource = new BindingSource(dictHeightLimits, null);
            cmbOCADHeightLimitBigSmalCliff.DisplayMember = "Key";
            cmbOCADHeightLimitBigSmalCliff.ValueMember = "Value";

            // OCAD Code values.
            Dictionary<string, int> dictOCADCode = new Dictionary<string, int>() {{"201.0", 2010},{"201.1", 2011},{"201.9", 2019}};

            // The box for the code beside the big-cliff label gets the 201.x list.
            cmbOCADCodeBigCliff.DataSource = new BindingSource(dictOCADCode, null);
            cmbOCADCodeBigCliff.DisplayMember = "Key";
            cmbOCADCodeBigCliff.ValueMember = "Value";

            // OCAD Code values.
            Dictionary<string, int> dictOCAD_Big_Code = new Dictionary<string, int>() {{"203.0", 2030},{"203.1", 2031},{"203.9", 2039}};

            // The box for the code beside the small-cliff label gets the 203.x list.
            cmbOCADCodeSmalCliff.DataSource = new BindingSource(dictOCAD_Big_Code, null);
            cmbOCADCodeSmalCliff.DisplayMember = "Key";
            cmbOCADCodeSmalCliff.ValueMember = "Value";

            // Cliffs
            ckbSaveSlopeLines.CheckState = CheckState.Unchecked;
            // Starting text for the slope line code, disabled until the slope line checkbox is
            // checked; LoadFormData overwrites it from the record.
            txbOCADCodeSlopeLines.Text = "299.0";
            txbOCADCodeSlopeLines.Enabled = false;

            m_isLoading = false;
        }

        /// <summary>
        /// Fills every control from the record chosen by m_Id, with m_isLoading set so handlers
        /// stay quiet. Any exception, such as an id missing from the file, is shown as a message
        /// and not passed on, leaving the controls partly filled.
        /// </summary>
        private void LoadFormData()
        {
            OCADFileSettings settings;
            
            m_isLoading = true;
       
            try
            {
                // New record: starts from SetNewSetting, and the creator name can be typed while
                // the updater field stays read-only.
                if (m_Id == -1)
                {
                    settings = new OCADFileSettings();
                    settings.SetNewSetting();
                    this.Text = m_originalText + " - " + GeneralClient.GetLedText(GeneralClient.Application, "INFO", "NEW", GeneralClient.UserLanguage);
                    txbCreatedBy.ReadOnly = false;
                    txbUpdatedBy.ReadOnly = true;
                }
                else if (m_Id == 0)
                {
                    // Default record: built in memory, never read from the file; its help-curve
                    // count comes from the object and may be replaced by calcHelpCurveInterval
                    // below.
                    settings = new OCADFileSettings();
                    settings.SetDefaultSetting();
                    this.Text = GeneralClient.GetLedText(GeneralClient.Application, "INFO", "DEFAULT", GeneralClient.UserLanguage);
                    txbCreatedBy.ReadOnly = true;
                    txbUpdatedBy.ReadOnly = true;
                    m_NumberOfHelpCurves = settings.NumberOfHelpCurveCodes;
                }
                else
                {
                    Settings_XmlAccess xImport = new Settings_XmlAccess();
                    // Reads the whole settings list from the file each time and picks the record
                    // with the matching id.
                    List<OCADFileSettings> Settings = xImport.GetSettings<List<OCADFileSettings>>(GeneralClient.XmlFileType.OCADFile);
                    settings = Settings.Find(o => o.Id == m_Id);

                    // A missing id becomes an exception that the catch below turns into an error
                    // message.
                    if (Settings.Count == 0 || settings == null)
                        throw new Exception("No settings with Id = " + m_Id.ToString());

                    // Editing an existing record: caption shows its name, and the updater name
                    // becomes editable while the creator stays fixed.
                    this.Text = GeneralClient.GetLedText(GeneralClient.Application, "INFO", "EDIT", GeneralClient.UserLanguage) + " - " + settings.Name;
                    txbCreatedBy.ReadOnly = true;
                    txbUpdatedBy.ReadOnly = false;
                }

                // Kept so SaveSettings can tell whether the name was edited.
                m_originalName = settings.Name;
                txbName.Text = settings.Name;
                chbActiveSetting.Checked = settings.ActiveSetting;
                txbVersion.Text = settings.Version;
                txbCreatedBy.Text = settings.CreatedBy;
                // Dates are shown only; SaveForm never parses them back and sets timestamps
                // itself.
                txbCreatedWhen.Text = settings.CreatedWhen.ToShortDateString();
                txbUpdatedBy.Text = settings.UpdatedBy;
                txbUpdatedWhen.Text = settings.UpdatedWhen.ToShortDateString();

                // Selecting by value: a stored value that is not in the bound list leaves no item
                // selected and SelectedValue null, which the null checks below handle.
                cmbLaserDataEquid.SelectedValue = settings.LaserDataEquidistance;
                cmbMainEquid.SelectedValue = settings.MainCurveEquidistance;
                cmbMainCode.SelectedValue = settings.MainCurveCode;
                // The null check guards the unboxing cast to int.
                if (cmbMainCode.SelectedValue != null)
                    m_MainColor = getOCADSymbolColor((int)cmbMainCode.SelectedValue);
                else
                    m_MainColor = Color.Transparent;

                cmbIndexEquid.SelectedValue = settings.IndexCurveEquidistance;
                cmbIndexCode.SelectedValue = settings.IndexCurveCode;
                if (cmbIndexCode.SelectedValue != null)
                    m_IndexColor = getOCADSymbolColor((int)cmbIndexCode.SelectedValue);
                else
                    m_IndexColor = Color.Transparent;

                ckbUseIndexContour.Checked = settings.UseIndexContour;
                // Index code and equidistance can be changed only when the index contour is in
                // use.
                cmbIndexEquid.Enabled = cmbIndexCode.Enabled = settings.UseIndexContour;

                // The codes array is read at indexes 0 to 8, so when present it needs at least
                // nine entries, one per help-curve box.
                if (settings.HelpCurveCodes != null)
                {
                    cmbHelpCurve1.SelectedValue = settings.HelpCurveCodes[0];
                    cmbHelpCurve2.SelectedValue = settings.HelpCurveCodes[1];
                    cmbHelpCurve3.SelectedValue = settings.HelpCurveCodes[2];
                    cmbHelpCurve4.SelectedValue = settings.HelpCurveCodes[3];
                    cmbHelpCurve5.SelectedValue = settings.HelpCurveCodes[4];
                    cmbHelpCurve6.SelectedValue = settings.HelpCurveCodes[5];
                    cmbHelpCurve7.SelectedValue = settings.HelpCurveCodes[6];
                    cmbHelpCurve8.SelectedValue = settings.HelpCurveCodes[7];
                    cmbHelpCurve9.SelectedValue = settings.HelpCurveCodes[8];
                }

                // Colour for each help box in list order; boxes with no selection get Transparent.
                int i = 0;
                foreach(ComboBox cmb in m_ComboBoxes)
                {
                    if (cmb.SelectedValue != null)
                        m_Colors[i] = getOCADSymbolColor((int)cmb.SelectedValue);
                    else
                        m_Colors[i] = Color.Transparent;

                    i += 1;
                }

                // Disables all help boxes, then enables the first m_NumberOfHelpCurves of them and
                // repaints the previews; it may also show an equidistance error during the load.
                calcHelpCurveInterval();

                cmbOCADHeightLimitBigSmalCliff.SelectedValue = settings.HeightLimitBetweenBigSmalCliff;
                cmbOCADCodeBigCliff.SelectedValue = settings.OCADCodeBigCliff;
                cmbOCADCodeSmalCliff.SelectedValue = settings.OCADCodeSmalCliff;
                ckbSaveSlopeLines.Checked = settings.SaveSlopeLines;
                // The stored integer code becomes display text with one decimal, for example 2990
                // becomes "299.0".
                txbOCADCodeSlopeLines.Text = convertOCADSymbolNumber678(settings.OCADCodeSlopeLines);

                // The default record can only be viewed: every input and button is disabled, then
                // Cancel is enabled again so the dialog can still be closed.
                if (m_Id == 0)
                {
                    SetControlsToReadOnly(m_controls);
                    btnCancel.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // Errors are reported and swallowed here, so the constructor and SaveForm carry on
                // after a failed load.
                CommonFunctions.ShowMessageBox_Error(ex.ToString(), GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            // Reset after the try and catch, so it is cleared on both the normal and the error
            // path.
            m_isLoading = false;
        }

        /// <summary>
        /// Builds the settings object from the controls, saves it through SaveSettings and reloads
        /// the form. It relies on the callers having run CheckValidValues and CheckRequiredFields,
        /// since the casts of SelectedValue below need a selection in each required box. Exceptions
        /// are shown and rethrown.
        /// </summary>
        private void SaveForm()
        {
            OCADFileSettings settings;

            try
            {
                this.Cursor = Cursors.WaitCursor;

                if (m_Id == -1)
                {
                    // A new record starts as a fresh object; for any other id the stored record is
                    // reread from the file and changed in place.
                    settings = new OCADFileSettings();
                }
                else
                {
                    Settings_XmlAccess xImport = new Settings_XmlAccess();
                    List<OCADFileSettings> Settings = xImport.GetSettings<List<OCADFileSettings>>(GeneralClient.XmlFileType.OCADFile);
                    settings = Settings.Find(o => o.Id == m_Id);
                }

                settings.Name = txbName.Text;
                settings.ActiveSetting = chbActiveSetting.Checked;

                // A new record gets the creator as both creator and updater, with both timestamps
                // set to now.
                if (m_Id == -1)
                {
                    settings.CreatedBy = txbCreatedBy.Text;
                    settings.CreatedWhen = DateTime.Now;
                    settings.UpdatedBy = txbCreatedBy.Text;
                    settings.UpdatedWhen = DateTime.Now;
                }
                else
                {
                    // An existing record keeps its creation data and gets only the updater and
                    // update time.
                    settings.UpdatedBy = txbUpdatedBy.Text;
                    settings.UpdatedWhen = DateTime.Now;
                }

                settings.Version = txbVersion.Text;

                // These casts unbox the bound Value types: float for equidistances and the height
                // limit, int for codes.
                settings.LaserDataEquidistance = (float)cmbLaserDataEquid.SelectedValue;
                settings.MainCurveEquidistance = (float)cmbMainEquid.SelectedValue;
                settings.MainCurveCode = (int)cmbMainCode.SelectedValue;

                // The index equidistance and code are written only when the index contour is used;
                // otherwise the values already in the object stay as they were.
                if (ckbUseIndexContour.Checked && cmbIndexEquid.SelectedValue != null)
                    settings.IndexCurveEquidistance = (float)cmbIndexEquid.SelectedValue;
                
                if (ckbUseIndexContour.Checked && cmbIndexCode.SelectedValue != null)
                    settings.IndexCurveCode = (int)cmbIndexCode.SelectedValue;
                
                settings.UseIndexContour = ckbUseIndexContour.Checked;

                // All nine help boxes are written, not only the enabled ones; a box with no
                // selection leaves that element of the existing array unchanged.
                for (int i = 0; i < m_ComboBoxes.Count; i++)
                {
                    if (m_ComboBoxes[i].SelectedValue != null)
                        settings.HelpCurveCodes[i] = (int)m_ComboBoxes[i].SelectedValue;
                }

                // The count from calcHelpCurveInterval is stored as it is, including -1 when the
                // main equidistance is not a whole multiple of the laser-data one.
                settings.NumberOfHelpCurveCodes = m_NumberOfHelpCurves;

                settings.HeightLimitBetweenBigSmalCliff = (float)cmbOCADHeightLimitBigSmalCliff.SelectedValue;
                settings.OCADCodeBigCliff = (int)cmbOCADCodeBigCliff.SelectedValue;
                settings.OCADCodeSmalCliff = (int)cmbOCADCodeSmalCliff.SelectedValue;

                // Text to stored integer, for example "299.0" becomes 2990.
                settings.OCADCodeSlopeLines = convertOCADSymbolNumber678(txbOCADCodeSlopeLines.Text);
                settings.SaveSlopeLines = ckbSaveSlopeLines.Checked;

                // Returns the same object, now with the id it was saved under and possibly a
                // changed name.
                settings = SaveSettings(settings);

                // Later saves from this form update the record just written instead of adding
                // another one.
                m_Id = settings.Id;

                // Reloading shows what was actually saved, such as a name made unique, and
                // switches the caption to edit mode.
                LoadFormData();
            }
            catch (Exception ex)
            {
                CommonFunctions.ShowMessageBox_Error(ex.ToString(), GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
                // Rethrown so the button handlers skip their after-save steps and keep the dialog
                // open.
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Reads the whole settings file, merges this setting into it and writes the whole list
        /// back. Errors are shown as a message and passed on to the caller.
        /// </summary>
        private OCADFileSettings SaveSettings(OCADFileSettings settings)
        {
            Settings_XmlAccess xImport = new Settings_XmlAccess();

            try
            {
                List<OCADFileSettings> manySettings;
                // Reading fails when the settings file is empty; a zero-length file is then taken
                // as an empty list, while any other read failure is rethrown.
                try
                {
                    manySettings = xImport.GetSettings<List<OCADFileSettings>>(GeneralClient.XmlFileType.OCADFile);
                }
                catch
                {
                    if (new FileInfo(GeneralClient.GetXmlFileNamePath(GeneralClient.XmlFileType.OCADFile)).Length == 0)
                    {
                        manySettings = new List<OCADFileSettings>();
                    }
                    else
                    {
                        throw;
                    }
                }

                List<int> SettingsIdList = new List<int>();
                // Ids and names are taken before this record is added, so they describe only the
                // records already in the file.
                SettingsIdList = manySettings.Select(o => o.Id).ToList();
                List<string> SettingsNameList = new List<string>();
                SettingsNameList = manySettings.Select(o => o.Name).ToList();

                // The name is checked only when it was edited, so saving other fields never
                // renames a record.
                if (m_originalName != settings.Name)
                {
                    // A name already used, or the reserved name "DEFAULT", is replaced by one from
                    // CommonFunctions.GetUniqueName and the user is warned with the old and new
                    // name.
                    if (!CommonFunctions.IsUniqueName(SettingsNameList, settings.Name) || settings.Name == "DEFAULT")
                    {
                        string oldName = settings.Name;
                        settings.Name = CommonFunctions.GetUniqueName(SettingsNameList, settings.Name);
                        CommonFunctions.ShowMessageBox_Warning("O-Laser dedicated a new unique value for the 'name' properties. " + Environment.NewLine + 
                                                               "Old name: " + oldName + " -> New name: " + settings.Name, 
                                                               GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
                    }
                }

                // Keeps a single active setting: when this one is active, the first other entry
                // marked active is cleared. When editing, the entry found may be this record's old
                // copy, which is replaced below anyway.
                if (settings.ActiveSetting)
                {
                    int index = manySettings.FindIndex(o => o.ActiveSetting == true);
                    if (index >= 0)
                    {
                        manySettings[index].ActiveSetting = false;
                    }
                }

                // New records, and a save made from the default, get the highest existing id plus
                // one, for example ids 1, 2 and 5 give 6.
                if (m_Id == -1 || m_Id == 0)
                {
                    int NewId = CommonFunctions.GetMaxId(SettingsIdList) + 1;
                    settings.Id = NewId;
                }

                // New records are appended; an edited record replaces the entry with its id. If
                // that id is gone from the file, FindIndex gives -1, the assignment throws and the
                // catch below reports it.
                if (m_Id == -1 || m_Id == 0)
                    manySettings.Add(settings);
                else
                    manySettings[manySettings.FindIndex(o => o.Id == m_Id)] = settings;

                // The whole list is written back, not only the changed record.
                xImport.SaveSettings(manySettings, GeneralClient.XmlFileType.OCADFile);

                return settings;
            }
            catch
            {
                // Shown here and rethrown, so SaveForm and then the button handler each report it
                // as well.
                CommonFunctions.ShowMessageBox_Error("Error when saving settings", GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
                throw;
            }
        }

        /// <summary>
        /// Removes the current record from the file and resets the form to a new record. Refusals
        /// and errors are shown here and never thrown, so btnDelete_Click closes the dialog in
        /// every case.
        /// </summary>
        private void Delete()
        {
            Settings_XmlAccess xImport = new Settings_XmlAccess();
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // The default record is never stored in the file, and a new one is not stored yet,
                // so both are refused with a message.
                if(m_Id == 0)
                {
                    CommonFunctions.ShowMessageBox_Error("Delete default settings is not allowed");
                    return;
                }
                if(m_Id == -1)
                {
                    CommonFunctions.ShowMessageBox_Error("Delete new settings is not possible");
                    return;
                }

                // Rereads the whole list, removes the record with this id and writes the list back
                // only when the removal worked.
                List<OCADFileSettings> manySettings = xImport.GetSettings<List<OCADFileSettings>>(GeneralClient.XmlFileType.OCADFile);
                OCADFileSettings settings = manySettings.Find(o => o.Id == m_Id);
                bool result = manySettings.Remove(settings);

                if (result)
                {
                    xImport.SaveSettings(manySettings, GeneralClient.XmlFileType.OCADFile);
                    // After a delete the form holds a blank new record; saving it would add a new
                    // entry, not restore the old one.
                    m_Id = -1;
                    LoadFormData();
                }
                else
                {
                    CommonFunctions.ShowMessageBox_Error("Error when deleting: " + settings.Name);
                }
            }
            catch (Exception ex)
            {
                // Errors end here and are not passed on, so the caller's catch does not run for
                // them.
                CommonFunctions.ShowMessageBox_Error(ex.ToString());
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Called by every change handler. It compares each control's Text with the string stored
        /// for it by SetAsOriginalInput and enables Save at the first difference. It never disables
        /// Save; only the constructor and the save handlers do that.
        /// </summary>
        private void InputChanged()
        {
            // Changes made in code while loading are not user edits.
            if (m_isLoading)
                return;

            m_isChanged = false;

            foreach (Control c in m_controls)
            {
                string originalValue;
                // Controls without a snapshot, such as labels or combo boxes that had no
                // selection, are skipped.
                if (m_dictFormControls.TryGetValue(c, out originalValue))
                {
                    if (c.Text != originalValue)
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
        /// Depth-first: each container's children are added before the container itself, so the
        /// list holds every nested control, including the tab page, group boxes and panels.
        /// </summary>
        private void GetAllControls(Control container)
        {
            foreach (Control c in container.Controls)
            {
                GetAllControls(c);
                m_controls.Add(c);
            }
        }

        /// <summary>
        /// Uses Enabled rather than ReadOnly so combo boxes and check boxes are locked as well;
        /// buttons are included, so the caller re-enables the one it needs.
        /// </summary>
        private void SetControlsToReadOnly(List<Control> controls)
        {
            foreach (Control control in controls)
            {
                if (control is RadioButton) { ((RadioButton)control).Enabled = false; }
                if (control is CheckBox) { ((CheckBox)control).Enabled = false; }
                if (control is ComboBox) { ((ComboBox)control).Enabled = false; }
                if (control is TextBox) { ((TextBox)control).Enabled = false; }
                if (control is NumericUpDown) { ((NumericUpDown)control).Enabled = false; }
                if (control is Button) { ((Button)control).Enabled = false; }
            }
        }

        /// <summary>
        /// Cleared first because Dictionary.Add throws on a key already present, and this runs
        /// again after each Save.
        /// </summary>
        private void SetAsOriginalInput(List<Control> controls)
        {
            m_dictFormControls.Clear();
            foreach (Control control in controls)
            {
                if (control is RadioButton) { m_dictFormControls.Add(control, ((RadioButton)control).Checked.ToString()); }
                if (control is CheckBox) { m_dictFormControls.Add(control, ((CheckBox)control).Checked.ToString()); }
                // A combo box with no selection gets no snapshot entry, so InputChanged never
                // compares it.
                if (control is ComboBox) { if(((ComboBox)control).SelectedValue != null) m_dictFormControls.Add(control, ((ComboBox)control).SelectedValue.ToString()); }
                if (control is TextBox) m_dictFormControls.Add(control, ((TextBox)control).Text);
                if (control is NumericUpDown) m_dictFormControls.Add(control, ((NumericUpDown)control).Value.ToString());
            }
        }

        /// <summary>
        /// Checks that the text of each used box parses as a number, stopping at the first failure,
        /// so at most one error icon is set per call. Each check first clears its own icon. Index
        /// boxes are checked only when the index contour is used, help boxes only when enabled, and
        /// the slope line code only when slope lines are saved.
        /// </summary>
        private bool CheckValidValues()
        {
            bool result = true;

            string sError = GeneralClient.GetLedText(GeneralClient.Application, "Error", "WrongValue", GeneralClient.UserLanguage);

            errorProvider1.SetError(cmbLaserDataEquid, "");
            if (!CommonFunctions.isNumeric(cmbLaserDataEquid.Text))
            {
                errorProvider1.SetError(cmbLaserDataEquid, sError);
                return false;
            }

            errorProvider1.SetError(cmbMainCode, "");
            if (!CommonFunctions.isNumeric(cmbMainCode.Text))
            {
                errorProvider1.SetError(cmbMainCode, sError);
                return false;
            }

            errorProvider1.SetError(cmbMainEquid, "");
            if (!CommonFunctions.isNumeric(cmbMainEquid.Text))
            {
                errorProvider1.SetError(cmbMainEquid, sError);
                return false;
            }

            if (ckbUseIndexContour.CheckState == CheckState.Checked)
            {
                errorProvider1.SetError(cmbIndexCode, "");
                if (!CommonFunctions.isNumeric(cmbIndexCode.Text))
                {
                    errorProvider1.SetError(cmbIndexCode, sError);
                    return false;
                }

                errorProvider1.SetError(cmbIndexEquid, "");
                if (!CommonFunctions.isNumeric(cmbIndexEquid.Text))
                {
                    errorProvider1.SetError(cmbIndexEquid, sError);
                    return false;
                }
            }

            // Only enabled help boxes are checked; calcHelpCurveInterval enables just the first
            // m_NumberOfHelpCurves boxes.
            if (cmbHelpCurve1.Enabled)
            {
                errorProvider1.SetError(cmbHelpCurve1, "");
                if (!CommonFunctions.isNumeric(cmbHelpCurve1.Text))
                {
                    errorProvider1.SetError(cmbHelpCurve1, sError);
                    return false;
                }
            }
            if (cmbHelpCurve2.Enabled)
            {
                errorProvider1.SetError(cmbHelpCurve2, "");
                if (!CommonFunctions.isNumeric(cmbHelpCurve2.Text))
                {
                    errorProvider1.SetError(cmbHelpCurve2, sError);
                    return false;
                }
            }
            if (cmbHelpCurve3.Enabled)
            {
                errorProvider1.SetError(cmbHelpCurve3, "");
                if (!CommonFunctions.isNumeric(cmbHelpCurve3.Text))
                {
                    errorProvider1.SetError(cmbHelpCurve3, sError);
                    return false;
                }
            }
            if (cmbHelpCurve4.Enabled)
            {
                errorProvider1.SetError(cmbHelpCurve4, "");
                if (!CommonFunctions.isNumeric(cmbHelpCurve4.Text))
                {
                    errorProvider1.SetError(cmbHelpCurve4, sError);
                    return false;
                }
            }
            if (cmbHelpCurve5.Enabled)
            {
                errorProvider1.SetError(cmbHelpCurve5, "");
                if (!CommonFunctions.isNumeric(cmbHelpCurve5.Text))
                {
                    errorProvider1.SetError(cmbHelpCurve5, sError);
                    return false;
                }
            }
            if (cmbHelpCurve6.Enabled)
            {
                errorProvider1.SetError(cmbHelpCurve6, "");
                if (!CommonFunctions.isNumeric(cmbHelpCurve6.Text))
                {
                    errorProvider1.SetError(cmbHelpCurve6, sError);
                    return false;
                }
            }
            if (cmbHelpCurve7.Enabled)
            {
                errorProvider1.SetError(cmbHelpCurve7, "");
                if (!CommonFunctions.isNumeric(cmbHelpCurve7.Text))
                {
                    errorProvider1.SetError(cmbHelpCurve7, sError);
                    return false;
                }
            }
            if (cmbHelpCurve8.Enabled)
            {
                errorProvider1.SetError(cmbHelpCurve8, "");
                if (!CommonFunctions.isNumeric(cmbHelpCurve8.Text))
                {
                    errorProvider1.SetError(cmbHelpCurve8, sError);
                    return false;
                }
            }
            if (cmbHelpCurve9.Enabled)
            {
                errorProvider1.SetError(cmbHelpCurve9, "");
                if (!CommonFunctions.isNumeric(cmbHelpCurve9.Text))
                {
                    errorProvider1.SetError(cmbHelpCurve9, sError);
                    return false;
                }
            }

            errorProvider1.SetError(cmbOCADHeightLimitBigSmalCliff, "");
            if (!CommonFunctions.isNumeric(cmbOCADHeightLimitBigSmalCliff.Text))
            {
                errorProvider1.SetError(cmbOCADHeightLimitBigSmalCliff, sError);
                return false;
            }

            errorProvider1.SetError(cmbOCADCodeBigCliff, "");
            if (!CommonFunctions.isNumeric(cmbOCADCodeBigCliff.Text))
            {
                errorProvider1.SetError(cmbOCADCodeBigCliff, sError);
                return false;
            }

            errorProvider1.SetError(cmbOCADCodeSmalCliff, "");
            if (!CommonFunctions.isNumeric(cmbOCADCodeSmalCliff.Text))
            {
                errorProvider1.SetError(cmbOCADCodeSmalCliff, sError);
                return false;
            }

            // The icon is cleared even when the checkbox is off, so an old error does not stay
            // after unchecking.
            errorProvider1.SetError(txbOCADCodeSlopeLines, "");
            if (ckbSaveSlopeLines.Checked)
            {
                if (!CommonFunctions.isNumeric(txbOCADCodeSlopeLines.Text))
                {
                    errorProvider1.SetError(txbOCADCodeSlopeLines, sError);
                    return false;
                }
            }

            return result;
        }

        /// <summary>
        /// Unlike CheckValidValues this runs every check, so all missing fields get an error icon
        /// at once, and it returns false when any is missing. A combo box counts as missing when
        /// SelectedIndex is -1, meaning no list item is chosen.
        /// </summary>
        private bool CheckRequiredFields()
        {
            bool result = true;

            string sError = GeneralClient.GetLedText(GeneralClient.Application, "Error", "MissingValue", GeneralClient.UserLanguage);

            errorProvider1.SetError(txbName, "");
            if (txbName.Text == "")
            {
                errorProvider1.SetError(txbName, sError);
                result = false;
            }

            // The creator name is required for every record; when editing, the field is read-only
            // and holds the stored name.
            errorProvider1.SetError(txbCreatedBy, "");
            if (txbCreatedBy.Text == "")
            {
                errorProvider1.SetError(txbCreatedBy, sError);
                result = false;
            }

            errorProvider1.SetError(cmbLaserDataEquid, "");
            if (cmbLaserDataEquid.SelectedIndex == -1)
            {
                errorProvider1.SetError(cmbLaserDataEquid, sError);
                result = false;
            }

            errorProvider1.SetError(cmbMainCode, "");
            if (cmbMainCode.SelectedIndex == -1)
            {
                errorProvider1.SetError(cmbMainCode, sError);
                result = false;
            }

            errorProvider1.SetError(cmbMainEquid, "");
            if (cmbMainEquid.SelectedIndex == -1)
            {
                errorProvider1.SetError(cmbMainEquid, sError);
                result = false;
            }

            if (ckbUseIndexContour.Checked)
            {
                errorProvider1.SetError(cmbIndexCode, "");
                if (cmbIndexCode.SelectedIndex == -1)
                {
                    errorProvider1.SetError(cmbIndexCode, sError);
                    result = false;
                }

                errorProvider1.SetError(cmbIndexEquid, "");
                if (cmbIndexEquid.SelectedIndex == -1)
                {
                    errorProvider1.SetError(cmbIndexEquid, sError);
                    result = false;
                }
            }

            // As in CheckValidValues, only the enabled help boxes are required.
            if (cmbHelpCurve1.Enabled)
            {
                errorProvider1.SetError(cmbHelpCurve1, "");
                if (cmbHelpCurve1.SelectedIndex == -1)
                {
                    errorProvider1.SetError(cmbHelpCurve1, sError);
                    result = false;
                }
            }
            if (cmbHelpCurve2.Enabled)
            {
                errorProvider1.SetError(cmbHelpCurve2, "");
                if (cmbHelpCurve2.SelectedIndex == -1)
                {
                    errorProvider1.SetError(cmbHelpCurve2, sError);
                    result = false;
                }
            }
            if (cmbHelpCurve3.Enabled)
            {
                errorProvider1.SetError(cmbHelpCurve3, "");
                if (cmbHelpCurve3.SelectedIndex == -1)
                {
                    errorProvider1.SetError(cmbHelpCurve3, sError);
                    result = false;
                }
            }
            if (cmbHelpCurve4.Enabled)
            {
                errorProvider1.SetError(cmbHelpCurve4, "");
                if (cmbHelpCurve4.SelectedIndex == -1)
                {
                    errorProvider1.SetError(cmbHelpCurve4, sError);
                    result = false;
                }
            }
            if (cmbHelpCurve5.Enabled)
            {
                errorProvider1.SetError(cmbHelpCurve5, "");
                if (cmbHelpCurve5.SelectedIndex == -1)
                {
                    errorProvider1.SetError(cmbHelpCurve5, sError);
                    result = false;
                }
            }
            if (cmbHelpCurve6.Enabled)
            {
                errorProvider1.SetError(cmbHelpCurve6, "");
                if (cmbHelpCurve6.SelectedIndex == -1)
                {
                    errorProvider1.SetError(cmbHelpCurve6, sError);
                    result = false;
                }
            }
            if (cmbHelpCurve7.Enabled)
            {
                errorProvider1.SetError(cmbHelpCurve7, "");
                if (cmbHelpCurve7.SelectedIndex == -1)
                {
                    errorProvider1.SetError(cmbHelpCurve7, sError);
                    result = false;
                }
            }
            if (cmbHelpCurve8.Enabled)
            {
                errorProvider1.SetError(cmbHelpCurve8, "");
                if (cmbHelpCurve8.SelectedIndex == -1)
                {
                    errorProvider1.SetError(cmbHelpCurve8, sError);
                    result = false;
                }
            }
            if (cmbHelpCurve9.Enabled)
            {
                errorProvider1.SetError(cmbHelpCurve9, "");
                if (cmbHelpCurve9.SelectedIndex == -1)
                {
                    errorProvider1.SetError(cmbHelpCurve9, sError);
                    result = false;
                }
            }

            errorProvider1.SetError(cmbOCADHeightLimitBigSmalCliff, "");
            if (cmbOCADHeightLimitBigSmalCliff.SelectedIndex == -1)
            {
                errorProvider1.SetError(cmbOCADHeightLimitBigSmalCliff, sError);
                result = false;
            }

            errorProvider1.SetError(cmbOCADCodeBigCliff, "");
            if (cmbOCADCodeBigCliff.SelectedIndex == -1)
            {
                errorProvider1.SetError(cmbOCADCodeBigCliff, sError);
                result = false;
            }

            errorProvider1.SetError(cmbOCADCodeSmalCliff, "");
            if (cmbOCADCodeSmalCliff.SelectedIndex == -1)
            {
                errorProvider1.SetError(cmbOCADCodeSmalCliff, sError);
                result = false;
            }

            errorProvider1.SetError(txbOCADCodeSlopeLines, "");
            // The slope line code is required only when slope lines are to be saved.
            if (ckbSaveSlopeLines.Checked)
            {
                if (txbOCADCodeSlopeLines.Text == "")
                {
                    errorProvider1.SetError(txbOCADCodeSlopeLines, sError);
                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// Display text to stored integer by shifting one decimal: "299.0" gives 2990 and "299,5"
        /// gives 2995, since a comma is first turned into a point. An empty string gives 0, and
        /// text that is not a number makes double.Parse throw.
        /// </summary>
        private int convertOCADSymbolNumber678(string numberString)
        {
            if (numberString != "")
            {
                return Convert.ToInt32(double.Parse(numberString.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 10);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Stored integer to display text by putting a point before the last digit: 2990 gives
        /// "299.0", while a single digit such as 5 gives ".5".
        /// </summary>
        private string convertOCADSymbolNumber678(int numberInt)
        {
            string tempStr = numberInt.ToString();
            return tempStr.Insert(tempStr.Length - 1, ".");
        }

        /// <summary>
        /// Called first by calcHelpCurveInterval, so only the boxes it enables afterwards remain
        /// usable.
        /// </summary>
        private void disableCodeComboBoxes()
        {
            cmbHelpCurve1.Enabled = false;
            cmbHelpCurve2.Enabled = false;
            cmbHelpCurve3.Enabled = false;
            cmbHelpCurve4.Enabled = false;
            cmbHelpCurve5.Enabled = false;
            cmbHelpCurve6.Enabled = false;
            cmbHelpCurve7.Enabled = false;
            cmbHelpCurve8.Enabled = false;
            cmbHelpCurve9.Enabled = false;
        }

        /// <summary>
        /// Enables the first number boxes in order, for example 4 enables boxes 1 to 4; 0 or -1
        /// enables none. It returns at once when the stored count is above the nine boxes.
        /// </summary>
        private void enableCodeComboBoxes(int number)
        {
            if (m_NumberOfHelpCurves > 9)
                return;

            if (number > 0) cmbHelpCurve1.Enabled = true;
            if (number > 1) cmbHelpCurve2.Enabled = true;
            if (number > 2) cmbHelpCurve3.Enabled = true;
            if (number > 3) cmbHelpCurve4.Enabled = true;
            if (number > 4) cmbHelpCurve5.Enabled = true;
            if (number > 5) cmbHelpCurve6.Enabled = true;
            if (number > 6) cmbHelpCurve7.Enabled = true;
            if (number > 7) cmbHelpCurve8.Enabled = true;
            if (number > 8) cmbHelpCurve9.Enabled = true;
        }

        /// <summary>
        /// Derives the help-curve count from the two equidistances and updates the boxes and
        /// previews. All help boxes are disabled first, so on any error path they stay disabled and
        /// the validators skip them. Called at load, after each equidistance change and after the
        /// contour default button.
        /// </summary>
        private void calcHelpCurveInterval()
        {
            disableCodeComboBoxes();

            // Without both selections there is nothing to compute, and the help boxes stay
            // disabled.
            if (cmbLaserDataEquid.SelectedValue == null || cmbMainEquid.SelectedValue == null)
                return;

            float laserData = (float)cmbLaserDataEquid.SelectedValue;
            float main = (float)cmbMainEquid.SelectedValue;

            if (laserData != 0 && main != 0)
            {
                // Laser data coarser than the main curve cannot give help curves; only a message
                // is shown, and the count and previews keep their old state.
                if (laserData > main)
                {
                    CommonFunctions.ShowMessageBox_Error("Error in equidistance. Laserdata equid. can´t be bigger than main curve equid.", GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
                }
                else if (main > (laserData * 10))
                {
                    CommonFunctions.ShowMessageBox_Error("Error in equidistance.", GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
                }
                else if ((decimal)main % (decimal)laserData == 0)
                {
                    // For example main 1.00 over laser 0.10 gives 10 - 1 = 9 help curves, and 2.50
                    // over 0.50 gives 4.
                    m_NumberOfHelpCurves = (int)((decimal)main / (decimal)laserData) - 1;

                    enableCodeComboBoxes(m_NumberOfHelpCurves);
                    drawOCADCodes();
                    drawCurves();
                }
                else
                {
                    // A main equidistance that is not a whole multiple, such as 1.25 over 0.50,
                    // gives -1; the paint handlers then draw nothing.
                    m_NumberOfHelpCurves = -1;
                    drawOCADCodes();
                    drawCurves();
                }
            }
        }

        private void clearHelpCurveColors()
        {
            // Array.Clear sets every entry to default(Color), which is Color.Empty.
            Array.Clear(m_Colors, 0, m_Colors.Length);
        }

        /// <summary>
        /// The array needs at least nine entries, one per box in list order. Each assignment raises
        /// cmb_Contour_SelectedIndexChanged, which updates colours and the previews.
        /// </summary>
        private void setDefaultValuesHelpCurveComboBoxes(int[] defaultValuesHelpCurves)
        {
            for (int i = 0; i < m_ComboBoxes.Count; i++)
            {
                m_ComboBoxes[i].SelectedValue = defaultValuesHelpCurves[i];
            }
        }

        /// <summary>
        /// Setting SelectedIndex to -1 removes the selection, so SelectedValue becomes null and
        /// later saves leave those codes unchanged.
        /// </summary>
        private void clearHelpCurveComboBoxes()
        {
            foreach (ComboBox cmb in m_ComboBoxes)
            {
                cmb.SelectedIndex = -1;
            }
        }

        private void drawCurves()
        {
            // Refresh invalidates and repaints at once, so pnlCurves_Paint runs with the current
            // colours and count.
            pnlCurves.Refresh();
        }

        private void drawOCADCodes()
        {
            // Repaints the code column through pnlOCADCode_Paint.
            pnlOCADCode.Refresh();
        }

        /// <summary>
        /// Maps the main, help and index curve codes offered in the lists to preview colours;
        /// several codes share a colour, for example 1011, 1013 and 1015 are all magenta. Any other
        /// code gives Transparent, which draws no visible line.
        /// </summary>
        private Color getOCADSymbolColor(int symbolNumber)
        {
            if (symbolNumber == 1010)
                return Color.Brown;
            else if (symbolNumber == 1011)
                return Color.Magenta;
            else if (symbolNumber == 1012)
                return Color.Green;
            else if (symbolNumber == 1013)
                return Color.Magenta;
            else if (symbolNumber == 1014)
                return Color.Green;
            else if (symbolNumber == 1015)
                return Color.Magenta;
            else if (symbolNumber == 1016)
                return Color.Yellow;
            else if (symbolNumber == 1017)
                return Color.Gray;
            else if (symbolNumber == 1018)
                return Color.Yellow;
            else if (symbolNumber == 1019)
                return Color.Gray;
            else if (symbolNumber == 1020)
                return Color.Brown;
            else if (symbolNumber == 1021)
                return Color.Magenta;
            else
                return Color.Transparent;
        }

        #region Events

        /// <summary>
        /// Shared by the three checkboxes: whichever raised it, both dependent enable states are
        /// reset from the current check states. The indeterminate state leaves them unchanged.
        /// </summary>
        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            InputChanged();

            // The slope line code can be edited only while slope lines are to be saved.
            if (ckbSaveSlopeLines.CheckState == CheckState.Checked)
                txbOCADCodeSlopeLines.Enabled = true;
            else if (ckbSaveSlopeLines.CheckState == CheckState.Unchecked)
                txbOCADCodeSlopeLines.Enabled = false;

            // The index code and equidistance boxes follow the index contour checkbox.
            if (ckbUseIndexContour.CheckState == CheckState.Checked)
            {
                cmbIndexCode.Enabled = true;
                cmbIndexEquid.Enabled = true;
            }
            else if (ckbUseIndexContour.CheckState == CheckState.Unchecked)
            {
                cmbIndexCode.Enabled = false;
                cmbIndexEquid.Enabled = false;
            }
            
        }

        /// <summary>
        /// Used by the three cliff boxes, which affect neither the help curves nor the previews.
        /// </summary>
        private void cmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            InputChanged();
        }

        /// <summary>
        /// A new main code changes its colour and the text shown above and below the help codes, so
        /// both previews are repainted.
        /// </summary>
        private void cmbMainCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_isLoading)
                return;

            InputChanged();

            if (cmbMainCode.SelectedValue != null)
                m_MainColor = getOCADSymbolColor((int)cmbMainCode.SelectedValue);
            else
                m_MainColor = Color.Transparent;

            drawOCADCodes();
            drawCurves();
        }

        private void cmbIndexCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_isLoading)
                return;

            InputChanged();

            if (cmbIndexCode.SelectedValue != null)
                m_IndexColor = getOCADSymbolColor((int)cmbIndexCode.SelectedValue);
            else
                m_IndexColor = Color.Transparent;

            drawOCADCodes();
            drawCurves();
        }

        /// <summary>
        /// Shared by all nine help boxes; it recomputes every colour, not only the sender's, then
        /// repaints.
        /// </summary>
        private void cmb_Contour_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_isLoading)
                return;

            InputChanged();

            int i = 0;
            foreach (ComboBox cmb in m_ComboBoxes)
            {
                if (cmb.SelectedValue != null)
                    m_Colors[i] = getOCADSymbolColor((int)cmb.SelectedValue);
                else
                    m_Colors[i] = Color.Transparent;

                i += 1;
            }

            drawOCADCodes();
            drawCurves();
        }

        private void txt_TextChanged(object sender, EventArgs e)
        {
            InputChanged();
        }

        /// <summary>
        /// Each assignment raises the box's handler, so calcHelpCurveInterval also runs from the
        /// equidistance handlers after the first and third lines, with the other equidistance still
        /// at its old value, and may show a message then. The final call runs with both defaults in
        /// place and after the help-curve defaults are set.
        /// </summary>
        private void btnDefaultContourSettings_Click(object sender, EventArgs e)
        {
            cmbLaserDataEquid.SelectedValue = OCADFileSettings.LASERDATA_EQUIDISTANCE;
            cmbMainCode.SelectedValue = OCADFileSettings.MAIN_CURVE_CODE;
            cmbMainEquid.SelectedValue = OCADFileSettings.MAIN_CURVE_EQUIDISTANCE;
           
            cmbIndexCode.SelectedValue = OCADFileSettings.INDEX_CURVE_CODE;
            cmbIndexEquid.SelectedValue = OCADFileSettings.INDEX_CURVE_EQUIDISTANCE;
            // Raises chk_CheckedChanged, which enables or disables the index boxes to match.
            ckbUseIndexContour.Checked = OCADFileSettings.USE_INDEX_CONTOUR;

            // The help-curve defaults need at least nine entries, one per box.
            int[] defaultValuesHelpCurves = OCADFileSettings.GetDefaultHelpCurveCodes();
            setDefaultValuesHelpCurveComboBoxes(defaultValuesHelpCurves);

            calcHelpCurveInterval();
        }

        private void btnDefaultCliffSetings_Click(object sender, EventArgs e)
        {
            cmbOCADHeightLimitBigSmalCliff.SelectedValue = OCADFileSettings.HEIGHT_LIMIT_BETWEEN_BIG_SMAL_CLIFF;
            cmbOCADCodeBigCliff.SelectedValue = OCADFileSettings.OCAD_CODE_BIG_CLIFF;
            cmbOCADCodeSmalCliff.SelectedValue = OCADFileSettings.OCAD_CODE_SMAL_CLIFF;
            ckbSaveSlopeLines.Checked = OCADFileSettings.SAVE_SLOPE_LINES;
            // The default integer code is shown as text with one decimal, and setting the text
            // raises txt_TextChanged.
            txbOCADCodeSlopeLines.Text = convertOCADSymbolNumber678(OCADFileSettings.OCAD_CODE_SLOPE_LINES);
        }

        /// <summary>
        /// Validates before saving; the dialog closes with OK after SaveForm, and stays open when
        /// saving reported an error, because SaveForm shows it and passes it on.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Values are checked before required fields, so an invalid value stops the click
            // before missing fields are marked.
            if (!CheckValidValues())
                return;
            if(!CheckRequiredFields())
                return;
            
            try
            {
                SaveForm();
                m_isChanged = false;
                btnSave.Enabled = false;
                // Reached only when SaveForm did not throw.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch
            {
                CommonFunctions.ShowMessageBox_Error("Error when saving");
            }

            
        }

        /// <summary>
        /// Saves like OK but keeps the dialog open. Afterwards the reloaded values become the new
        /// snapshot, so later edits are compared with what was saved.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!CheckValidValues())
                return;
            if (!CheckRequiredFields())
                return;

            try
            {
                SaveForm();
                m_isChanged = false;
                btnSave.Enabled = false;
                // Must follow SaveForm, whose reload can change values such as the name.
                SetAsOriginalInput(m_controls);
            }
            catch
            {
                CommonFunctions.ShowMessageBox_Error("Error when saving");
            }
        }

        /// <summary>
        /// Delete reports its own errors and returns normally, so the dialog closes with OK even
        /// when the delete was refused; the catch here covers only exceptions raised outside
        /// Delete.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                Delete();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch
            {
                CommonFunctions.ShowMessageBox_Error("Error when delete");
            }
        }

        /// <summary>
        /// Writes the code texts in a column, 10 pixels apart in 7-point Arial: main code, then the
        /// first m_NumberOfHelpCurves help codes, then the main code again. For 4 help curves the
        /// rows are at y 5, 15 to 45, and 55. A count of -1 draws nothing.
        /// </summary>
        private void pnlOCADCode_Paint(object sender, PaintEventArgs e)
        {
            Graphics g1 = e.Graphics;

            // A count above the nine boxes would index past the list, so nothing is drawn.
            if (m_NumberOfHelpCurves > m_ComboBoxes.Count)
                return;

            Font f10 = new Font("Arial", 7);
            SolidBrush myBrush1 = new SolidBrush(Color.Black);

            int StringPosX = 5;
            int StringPosY = 5;

            // With no help curves, two main curves lie directly next to each other.
            if (m_NumberOfHelpCurves == 0)
            {
                g1.DrawString(cmbMainCode.Text, f10, myBrush1, StringPosX, StringPosY);
                g1.DrawString(cmbMainCode.Text, f10, myBrush1, StringPosX, StringPosY + 10);
            }
            else if (m_NumberOfHelpCurves > 0)
            {
                g1.DrawString(cmbMainCode.Text, f10, myBrush1, StringPosX, StringPosY);
                StringPosY += 10;

                // The help rows use the text of the first m_NumberOfHelpCurves boxes, which are
                // the enabled ones.
                for (int i = 0; i < m_NumberOfHelpCurves; i++)
                {
                    g1.DrawString(m_ComboBoxes[i].Text, f10, myBrush1, StringPosX, StringPosY);
                    StringPosY += 10;
                }

                g1.DrawString(cmbMainCode.Text, f10, myBrush1, StringPosX, StringPosY);
            }

            g1.Dispose();
        }

        /// <summary>
        /// Draws one 2-pixel line per row, in step with the code column: main colour, the help
        /// colours, then the main colour again, 10 pixels apart from y 10. Lines run from x 10 to
        /// 136 and are cut off at the panel's right edge. A count of -1 draws nothing.
        /// </summary>
        private void pnlCurves_Paint(object sender, PaintEventArgs e)
        {
            Graphics g2 = e.Graphics;

            // Same bound as the code column, since m_Colors has one entry per help box.
            if (m_NumberOfHelpCurves > m_ComboBoxes.Count)
                return;

            Pen myPen1;

            int x1 = 10;
            int y1 = 10;
            int x2 = 136;
            int y2 = 10;

            if (m_NumberOfHelpCurves == 0)
            {
                myPen1 = new Pen(m_MainColor, 2);
                g2.DrawLine(myPen1, x1, y1, x2, y2);

                myPen1 = new Pen(m_MainColor, 2);
                g2.DrawLine(myPen1, x1, y1 + 10, x2, y2 + 10);
            }
            else if (m_NumberOfHelpCurves > 0)
            {
                myPen1 = new Pen(m_MainColor, 2);
                g2.DrawLine(myPen1, x1, y1, x2, y2);

                y2 += 10;
                y1 += 10;

                // Row i uses m_Colors[i], which cmb_Contour_SelectedIndexChanged keeps in step
                // with box i.
                for (int i = 0; i < m_NumberOfHelpCurves; i++)
                {
                    myPen1 = new Pen(m_Colors[i], 2);
                    g2.DrawLine(myPen1, x1, y1, x2, y2);
                    y2 += 10;
                    y1 += 10;
                }

                myPen1 = new Pen(m_MainColor, 2);
                g2.DrawLine(myPen1, x1, y1, x2, y2);
            }

            g2.Dispose();
        }

        /// <summary>
        /// Only recomputes the help curves; it does not call InputChanged, so changing just this
        /// value does not by itself enable Save.
        /// </summary>
        private void cmbMainEquid_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_isLoading)
                return;

            calcHelpCurveInterval();
        }

        /// <summary>
        /// Same as the main equidistance handler: recomputes help curves and previews without
        /// calling InputChanged.
        /// </summary>
        private void cmbLaserDataEquid_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_isLoading)
                return;

            calcHelpCurveInterval();
        }

        #endregion

    }
}
