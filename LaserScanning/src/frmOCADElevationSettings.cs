/*
 * Lets the user choose how contour lines from laser data are coded in an OCAD file: the laser-data
 * equidistance, the main-curve equidistance, the main curve's OCAD symbol code, and codes for up
 * to nine help curves between two main curves. The constructor builds the controls, localizes
 * their texts and fills the combo boxes. Changing an equidistance runs calcHelpCurveInterval,
 * which works out how many help curves fit and enables that many code boxes. Each code selection
 * updates the shared colors (m_Colors, m_MainColor) and repaints two side-by-side preview panels,
 * one listing codes and one drawing colored lines. On OK, the chosen symbol strings are converted
 * to integer codes for the file's format version and left in public fields for the caller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace LaserScanning
{
    public partial class frmOCADElevationSettings : Form
    {
        /// <summary>
        /// The file whose FileHeader.Version decides which symbol strings are offered and which
        /// conversion runs on OK; it is set only when the constructor receives a non-null file.
        /// </summary>
        private OCADfile m_OCADfile;
        /// <summary>
        /// Symbol strings offered in the main and help-curve boxes; filled only for versions 6 to
        /// 10, otherwise left null.
        /// </summary>
        private string[] m_OCADSymbolNumbers;
        /// <summary>
        /// Preview color per help curve, where index i matches comboBoxes[i]; a default (empty)
        /// entry has zero alpha, so its line doesn't show in the preview.
        /// </summary>
        private Color[] m_Colors;
        /// <summary>
        /// Preview color of the main curves, taken from cmbMainCode's text.
        /// </summary>
        private Color m_MainColor;

        /// <summary>
        /// Zero means not chosen yet; calcHelpCurveInterval does nothing while either equidistance
        /// is zero.
        /// </summary>
        public float m_LaserDataEquidistance = 0;
        public float m_MainCurveEquidistance = 0;
        /// <summary>
        /// Integer OCAD code of the main curve, written by btnOK_Click; an empty box gives 0.
        /// </summary>
        public int m_MainCurveCode = 0;
        /// <summary>
        /// Integer codes for help curves 1 to 9, written by btnOK_Click from all nine boxes whether
        /// or not they are enabled; an empty box gives 0.
        /// </summary>
        public int[] m_HelpCurveCodes = new int[9] { 0, 0, 0, 0, 0, 0, 0, 0, 0 };
        /// <summary>
        /// Number of help curves between two main curves, 0 to 9, or -1 when the main equidistance
        /// is not a whole multiple of the laser-data one; both paint handlers draw only while it is
        /// at most comboBoxes.Count.
        /// </summary>
        public int m_HelpCurvesNumbers = 0;
        public bool m_SaveToNewFile = false;

        /// <summary>
        /// The nine help-curve boxes in order, filled by LoadValueData; index i holds curve i+1 and
        /// pairs with m_Colors[i] and m_HelpCurveCodes[i].
        /// </summary>
        private List<System.Windows.Forms.ComboBox> comboBoxes = new List<System.Windows.Forms.ComboBox>();

        #region Constructor
        /// <summary>
        /// Contructor
        /// </summary>
        /// <param name="ocadFile"></param>
        public frmOCADElevationSettings( OCADfile ocadFile )
        {
            // InitializeComponent must run before InitializeLanguage and LoadValueData, because
            // those read this.Name and fill the controls that it creates.
            if ( ocadFile != null )
            {
                this.m_OCADfile = ocadFile;
                InitializeComponent();
                InitializeLanguage();
                LoadValueData();
                LoadFormData();
            }
            else
            {
                // On this path no controls are built; the form reports the error and closes
                // itself.
                CommonFunctions.ShowMessageBox_Error( "Open or Create OCAD file.", GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name );
                this.Close();
            }
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Insert language, text from INI-file
        /// </summary>
        private void InitializeLanguage()
        {
            // Each text is looked up by the form's Name and the control's name, so a renamed
            // control needs a matching text entry.
            this.Text = GeneralClient.GetLedText( GeneralClient.Application, this.Name, "frmOCADelevationSettings", GeneralClient.UserLanguage );

            grbElevation.Text = GeneralClient.GetLedText( GeneralClient.Application, this.Name, "grbElevation", GeneralClient.UserLanguage );
            lblLaserdataEq.Text = GeneralClient.GetLedText( GeneralClient.Application, this.Name, "lblLaserdataEq", GeneralClient.UserLanguage );
            lblStandardOCADCode.Text  = GeneralClient.GetLedText( GeneralClient.Application, this.Name, "lblStandardOCADCode", GeneralClient.UserLanguage );
            lblStandardEq.Text = GeneralClient.GetLedText( GeneralClient.Application, this.Name, "lblStandardEq", GeneralClient.UserLanguage );
            lblHelp1OCADCode.Text = GeneralClient.GetLedText( GeneralClient.Application, this.Name, "lblHelp1OCADCode", GeneralClient.UserLanguage );
            lblHelp2OCADCode.Text = GeneralClient.GetLedText( GeneralClient.Application, this.Name, "lblHelp2OCADCode", GeneralClient.UserLanguage );
            lblHelp3OCADCode.Text = GeneralClient.GetLedText( GeneralClient.Application, this.Name, "lblHelp3OCADCode", GeneralClient.UserLanguage );
            lblHelp4OCADCode.Text = GeneralClient.GetLedText( GeneralClient.Application, this.Name, "lblHelp4OCADCode", GeneralClient.UserLanguage );
            lblHelp5OCADCode.Text = GeneralClient.GetLedText( GeneralClient.Application, this.Name, "lblHelp5OCADCode", GeneralClient.UserLanguage );
            lblHelp6OCADCode.Text = GeneralClient.GetLedText( GeneralClient.Application, this.Name, "lblHelp6OCADCode", GeneralClient.UserLanguage );
            lblHelp7OCADCode.Text = GeneralClient.GetLedText( GeneralClient.Application, this.Name, "lblHelp7OCADCode", GeneralClient.UserLanguage );
            lblHelp8OCADCode.Text = GeneralClient.GetLedText( GeneralClient.Application, this.Name, "lblHelp8OCADCode", GeneralClient.UserLanguage );
            lblHelp9OCADCode.Text = GeneralClient.GetLedText( GeneralClient.Application, this.Name, "lblHelp9OCADCode", GeneralClient.UserLanguage );

            // The OK and Cancel texts come from the shared Common section rather than this form's
            // section.
            btnOK.Text = GeneralClient.GetLedText( GeneralClient.Application, "Common", "btnOK", GeneralClient.UserLanguage );
            btnCancel.Text = GeneralClient.GetLedText( GeneralClient.Application, "Common", "btnCancel", GeneralClient.UserLanguage );
        }

        #region LoadValueData
        /// <summary>
        /// Load Value data from file
        /// </summary>
        private void LoadValueData()
        {
            // Distance to used on laser data.
            Dictionary<string, float> dis1 = new Dictionary<string, float>
            {
                { "0.05" , 0.05f },
                { "0.10" , 0.1f },
                { "0.20" , 0.2f },
                { "0.25" , 0.25f },
                { "0.30" , 0.3f },
                { "0.40" , 0.4f },
                { "0.50" , 0.5f },
                { "0.60" , 0.6f },
                { "0.625" , 0.625f },
                { "0.70" , 0.7f },
                { "0.75" , 0.75f },
                { "0.80" , 0.8f },
                { "0.90" , 0.9f },
                { "1.00" , 1f },
                { "1.25" , 1.25f },
                { "1.50" , 1.5f },
                { "1.75" , 1.75f },
                { "2.00" , 2f },
                { "2.50" , 2.5f },
                { "3.00" , 3f },
                { "4.00" , 4f },
                { "5.00" , 5f },
                { "10.00" , 10f },
                { "25.00" , 25f },
                { "50.00" , 50f },
                { "100.0" , 100f }
            };
            // Ett nyckel/värde-par används i denna ComboBox!
            // The combo box shows the dictionary key string and returns the float value through
            // SelectedValue, which the SelectedIndexChanged handlers cast straight to float.
            cmbLaserDataEquid.DisplayMember = "Key";
            cmbLaserDataEquid.ValueMember = "Value";
            // Wrapping the dictionary in a BindingSource lets the combo box bind to its key/value
            // pairs, since a Dictionary is not an IList and cannot be a DataSource on its own.
            cmbLaserDataEquid.DataSource = new BindingSource( dis1, null );

            // Distance to used on main curves.
            Dictionary<string, float> dis2 = new Dictionary<string, float>
            {
                { "0.50" , 0.5f },
                { "1.00" , 1f },
                { "1.50" , 1.5f },
                { "2.00" , 2f },
                { "2.50" , 2.5f },
                { "3.00" , 3f },
                { "3.50" , 3.5f },
                { "4.00" , 4f },
                { "4.50" , 4.5f },
                { "5.00" , 5f },
                { "10.00" , 10f },
                { "25.00" , 25f },
                { "50.00" , 50f },
                { "100.0" , 100f }
            };
            // Ett nyckel/värde-par används i denna ComboBox!
            cmbMainEquid.DataSource = new BindingSource( dis2, null );
            // Offers 0.5 to 100; calcHelpCurveInterval later rejects any choice above ten times
            // the laser-data equidistance.
            cmbMainEquid.DisplayMember = "Key";
            cmbMainEquid.ValueMember = "Value";

            // Colorsd for help curves
            m_Colors = new Color[9];
            // Stays an empty Color until cmbMainCode_SelectedIndexChanged sets it.
            m_MainColor = new Color();

            // Init comboBoxes
            comboBoxes.Add( cmbHelpCurve1 );
            // The order of adding fixes the index used everywhere: cmbHelpCurve1 is index 0, up to
            // cmbHelpCurve9 at index 8.
            comboBoxes.Add( cmbHelpCurve2 );
            comboBoxes.Add( cmbHelpCurve3 );
            comboBoxes.Add( cmbHelpCurve4 );
            comboBoxes.Add( cmbHelpCurve5 );
            comboBoxes.Add( cmbHelpCurve6 );
            comboBoxes.Add( cmbHelpCurve7 );
            comboBoxes.Add( cmbHelpCurve8 );
            comboBoxes.Add( cmbHelpCurve9 );

            // The symbol list is filled for versions 6 to 10; these strings use the one-decimal
            // format that both convertOCADSymbolNumber678 and convertOCADSymbolNumber910 accept.
            if ( m_OCADfile.FileHeader.Version == 6 || m_OCADfile.FileHeader.Version == 7 || m_OCADfile.FileHeader.Version == 8 || m_OCADfile.FileHeader.Version == 9 || m_OCADfile.FileHeader.Version == 10 )
            {
                m_OCADSymbolNumbers = new string[5];
                m_OCADSymbolNumbers[0] = "101.0";
                m_OCADSymbolNumbers[1] = "101.1";
                m_OCADSymbolNumbers[2] = "101.2";
                m_OCADSymbolNumbers[3] = "101.3";
                m_OCADSymbolNumbers[4] = "101.4";
            }

            foreach ( System.Windows.Forms.ComboBox cb in comboBoxes )
            {
                // AddRange appends, and the same array feeds all nine help boxes and the main box,
                // so each gets the same five strings in the same order.
                cb.Items.AddRange( m_OCADSymbolNumbers );
            }
            this.cmbMainCode.Items.AddRange( m_OCADSymbolNumbers );
        }
        #endregion

        /// <summary>
        /// Load form data from file
        /// </summary>
        private void LoadFormData()
        { }

        /// <summary>
        /// All code comboBoxes´s DISABLED.
        /// </summary>
        private void disableCodeComboBoxes()
        {
            // Runs before every recalculation so that boxes beyond the new help-curve count stay
            // off; enableCodeComboBoxes then turns back on only the first ones.
            foreach ( System.Windows.Forms.ComboBox cb in comboBoxes )
            {
                cb.Enabled = false;
            }
        }

        /// <summary>
        /// number of Code comboBoxes´s ENABLED
        /// </summary>
        private void enableCodeComboBoxes( int number )
        {
            // The bound checked is m_HelpCurvesNumbers, which calcHelpCurveInterval also passes as
            // number. Boxes are enabled from index 0 upward, so 3 turns on cmbHelpCurve1 to
            // cmbHelpCurve3 and leaves the other six disabled.
            if ( m_HelpCurvesNumbers <= comboBoxes.Count )
            {
                for ( int i = 0; i < number; i++ )
                {
                    comboBoxes[i].Enabled = true;
                }
            }
        }

        #region getOCADSymbolColor
        /// <summary>
        /// Get Color fromo OCADCode
        /// </summary>
        private Color getOCADSymbolColor( string symbolNumber )
        {
            // use standard Värden for this!
            if ( symbolNumber == "101.0" )
                return Color.Brown;
            else if ( symbolNumber == "101.1" )
                return Color.Magenta;
            else if ( symbolNumber == "101.2" )
                return Color.Green;
            else if ( symbolNumber == "101.3" )
                return Color.Magenta;
            else if ( symbolNumber == "101.4" )
                return Color.Green;
            else
                return Color.Brown;
        }
        #endregion

        #region conertOCADSymbolNumber
        /// <summary>
        /// Convert symbolNumberstring (ver:9-10) to intNumber.
        /// </summary>
        private int convertOCADSymbolNumber910( string numberString )
        {
            // Splits on the dot: the part before it is multiplied by 1000 and the part after it is
            // added, so "101.4" gives 101000 + 4 = 101004, and "101" alone gives 101000. Empty
            // text gives 0, and text that is not integers parsed in the invariant culture makes
            // Convert.ToInt32 throw a FormatException.
            if ( numberString != "" )
            {
                int main = 0;
                int sub = 0;
                string[] frags = numberString.Split( '.' );

                if ( frags.Length >= 1 ) main = Convert.ToInt32( frags[0], CultureInfo.InvariantCulture ) * 1000;
                if ( frags.Length >= 2 ) sub = Convert.ToInt32( frags[1], CultureInfo.InvariantCulture );

                return main + sub;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Convert intNumber to symbolNumberstring (ver:9-10).
        /// </summary>
        private string convertOCADSymbolNumber910( int numberInt )
        {
            int main = 0; int sub = 0; string numberString;

            // Reverses the string form: 101004 % 10 = 4 and (101004 - 4) / 1000 = 101, which gives
            // "101.4". Only the last digit becomes the part after the dot.
            sub = numberInt % 10;
            main = ( numberInt - sub ) / 1000;

            numberString = main.ToString() + "." + sub.ToString();

            return numberString;
        }

        /// <summary>
        /// Convert symbolNumberstring (ver:6-8) to intNumber. 
        /// </summary>
        private int convertOCADSymbolNumber678( string numberString )
        {
            if ( numberString != "" )
            {
                // A comma is turned into a dot before invariant parsing, so "101,4" and "101.4"
                // both work. The value times 10 goes to Convert.ToInt32, which rounds to the
                // nearest integer rather than truncating, so a binary product just below 1014
                // still gives 1014.
                return Convert.ToInt32( ( double.Parse( numberString.Replace( ",", "." ), CultureInfo.InvariantCulture ) ) * 10.0 );
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Convert intNumber to symbolNumberstring (ver:6-8). 
        /// </summary>
        private string convertOCADSymbolNumber678( int numberInt )
        {
            // Puts a dot before the last digit, so 1014 becomes "101.4" and a single-digit value
            // such as 5 becomes ".5".
            string numberString = numberInt.ToString();
            return numberString.Insert( numberString.Length - 1, "." );
        }
        #endregion

        #region calcHelpCurveInterval
        /// <summary>
        /// Calculate help curve automatically.
        /// </summary>
        private void calcHelpCurveInterval()
        {
            // Because the boxes are switched off first, every path below that doesn't reach
            // enableCodeComboBoxes leaves all help-curve boxes disabled.
            disableCodeComboBoxes();

            if ( m_LaserDataEquidistance != 0 && m_MainCurveEquidistance != 0 )
            {
                if ( m_LaserDataEquidistance > m_MainCurveEquidistance )
                {
                    // A laser-data equidistance above the main one leaves no room for help curves.
                    // The error is shown, m_HelpCurvesNumbers keeps its earlier value and the
                    // panels are not repainted.
                    CommonFunctions.ShowMessageBox_Error( "Error in equidistance. Laserdata equid. can´t be bigger than main curve equid.", GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name );
                }
                else if ( ( m_MainCurveEquidistance ) > ( 10 * m_LaserDataEquidistance ) )
                {
                    // Above ten times the laser-data equidistance, more help curves would be
                    // needed than the nine boxes allow. For example, 0.2 and 2.5 lands here, while
                    // 0.25 and 2.5 gives exactly nine.
                    CommonFunctions.ShowMessageBox_Error( "Error in equidistance.", GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name );
                }
                else if ( ( decimal )m_MainCurveEquidistance % ( decimal )m_LaserDataEquidistance == 0 )
                {
                    // The remainder test runs in decimal because a float-to-decimal conversion
                    // rounds to seven significant digits, so 0.1f becomes exactly 0.1 and 2.5 %
                    // 0.25 is zero. The count is the number of steps minus the main curve itself:
                    // main 2.0 with laser 0.5 gives 4 - 1 = 3, and 1.0 with 1.0 gives 0.
                    m_HelpCurvesNumbers = ( int )( m_MainCurveEquidistance / m_LaserDataEquidistance ) - 1;
                    enableCodeComboBoxes( m_HelpCurvesNumbers );
                    drawOCADCodes();
                    drawCurves();
                }
                else
                {
                    // -1 marks a main equidistance that is not a whole multiple, for example 1.5
                    // with 0.4, which leaves a remainder of 0.3. Both panels then repaint blank
                    // and every help box stays disabled.
                    m_HelpCurvesNumbers = -1;
                    drawOCADCodes();
                    drawCurves();
                }
            }
        }
        #endregion

        #region ClearHelpCurveColors
        /// <summary>
        /// Clear help curve colors
        /// </summary>
        private void clearHelpCurveColors()
        {
            // Sets every entry to the empty Color, whose zero alpha hides the corresponding line
            // in pnlCurves.
            Array.Clear( m_Colors, 0, m_Colors.Length );
        }
        #endregion

        #region ClearHelpCurveComboBoxes
        /// <summary>
        /// Clear help curve ocadcode from comboboxes
        /// </summary>
        private void clearHelpCurveComboBoxes()
        {
            foreach ( System.Windows.Forms.ComboBox cb in comboBoxes )
            {
                // When a box had a selection, setting -1 raises its SelectedIndexChanged handler,
                // which writes a color into m_Colors and repaints. That is why
                // cmbMainEquid_SelectedIndexChanged clears the colors after this call.
                cb.SelectedIndex = -1;
            }
        }
        #endregion

        #region checkValidValue
        /// <summary>
        /// Check if all combobox values are numeric.
        /// </summary>
        private Boolean checkValidValues()
        {
            // Starts true and becomes false if any of the nine help-curve texts passes
            // CommonFunctions.isNumeric; the loop checks every box without stopping early.
            bool ok = true;

            foreach ( System.Windows.Forms.ComboBox cb in comboBoxes )
            {
                if ( CommonFunctions.isNumeric( cb.Text ) )
                {
                    ok = false;
                }
            }
            return ok;
        }
        #endregion

        #region drawCurves
        /// <summary>
        /// Draw curves in simulation panel
        /// </summary>
        private void drawCurves()
        {
            // Refresh invalidates the panel and repaints it at once, running pnlCurves_Paint with
            // the current count and colors.
            pnlCurves.Refresh();
        }
        #endregion

        #region drawOCADCodes
        /// <summary>
        /// Draw codes in simulation panel
        /// </summary>
        private void drawOCADCodes()
        {
            // Runs pnlOCADCode_Paint at once, using the boxes' current texts.
            pnlOCADCode.Refresh();
        }
        #endregion
        #endregion

        #region Events
        /// <summary>
        /// Form Load event
        /// </summary>
        private void frmOCADelevation_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// SelectedIndexChanged in ComboBox LaserDataEquid.
        /// </summary>
        private void cmbLaserDataEquid_SelectedIndexChanged( object sender, EventArgs e )
        {
            // SelectedValue is the float from the bound dictionary, so the cast unboxes it
            // directly. Unlike the main-equidistance handler, this one keeps the chosen help-curve
            // codes and colors.
            m_LaserDataEquidistance = ( float )cmbLaserDataEquid.SelectedValue;
            calcHelpCurveInterval();
        }

        /// <summary>
        /// SelectedIndexChanged in ComboBox MainEquid.
        /// </summary>
        private void cmbMainEquid_SelectedIndexChanged( object sender, EventArgs e )
        {
            // A new main equidistance changes how many help curves exist, so earlier code choices
            // and their colors are wiped before the count is recalculated.
            m_MainCurveEquidistance = ( float )cmbMainEquid.SelectedValue;
            clearHelpCurveComboBoxes();
            clearHelpCurveColors();
            calcHelpCurveInterval();
        }

        /// <summary>
        /// Click in OK button event
        /// </summary>
        private void btnOK_Click( object sender, EventArgs e )
        {
            // When the form is shown as a dialog, the button's DialogResult.OK closes it after
            // this handler, and the caller reads the public fields. Text is read rather than the
            // selected item, so typed text is converted too. For versions other than 6 to 10, the
            // fields keep their previous values.
            if ( this.m_OCADfile.FileHeader.Version == 9 || this.m_OCADfile.FileHeader.Version == 10 )
            {
                m_MainCurveCode = convertOCADSymbolNumber910( cmbMainCode.Text );

                m_HelpCurveCodes[0] = convertOCADSymbolNumber910( cmbHelpCurve1.Text );
                m_HelpCurveCodes[1] = convertOCADSymbolNumber910( cmbHelpCurve2.Text );
                m_HelpCurveCodes[2] = convertOCADSymbolNumber910( cmbHelpCurve3.Text );
                m_HelpCurveCodes[3] = convertOCADSymbolNumber910( cmbHelpCurve4.Text );
                m_HelpCurveCodes[4] = convertOCADSymbolNumber910( cmbHelpCurve5.Text );
                m_HelpCurveCodes[5] = convertOCADSymbolNumber910( cmbHelpCurve6.Text );
                m_HelpCurveCodes[6] = convertOCADSymbolNumber910( cmbHelpCurve7.Text );
                m_HelpCurveCodes[7] = convertOCADSymbolNumber910( cmbHelpCurve8.Text );
                m_HelpCurveCodes[8] = convertOCADSymbolNumber910( cmbHelpCurve9.Text );
            }
            // Versions 6 to 8 use the times-ten encoding, so "101.4" becomes 1014.
            if ( this.m_OCADfile.FileHeader.Version == 6 || this.m_OCADfile.FileHeader.Version == 7 || this.m_OCADfile.FileHeader.Version == 8 )
            {
                m_MainCurveCode = convertOCADSymbolNumber678( cmbMainCode.Text );

                m_HelpCurveCodes[0] = convertOCADSymbolNumber678( cmbHelpCurve1.Text );
                m_HelpCurveCodes[1] = convertOCADSymbolNumber678( cmbHelpCurve2.Text );
                m_HelpCurveCodes[2] = convertOCADSymbolNumber678( cmbHelpCurve3.Text );
                m_HelpCurveCodes[3] = convertOCADSymbolNumber678( cmbHelpCurve4.Text );
                m_HelpCurveCodes[4] = convertOCADSymbolNumber678( cmbHelpCurve5.Text );
                m_HelpCurveCodes[5] = convertOCADSymbolNumber678( cmbHelpCurve6.Text );
                m_HelpCurveCodes[6] = convertOCADSymbolNumber678( cmbHelpCurve7.Text );
                m_HelpCurveCodes[7] = convertOCADSymbolNumber678( cmbHelpCurve8.Text );
                m_HelpCurveCodes[8] = convertOCADSymbolNumber678( cmbHelpCurve9.Text );
            }
        }

        /// <summary>
        /// Paint event for panel to simulate OCAD.
        /// </summary>
        private void pnlCurves_Paint( object sender, PaintEventArgs e )
        {
            Graphics g = e.Graphics;
            // A count above nine or the -1 marker leaves the panel blank.
            if ( m_HelpCurvesNumbers <= comboBoxes.Count )
            {
                if ( m_HelpCurvesNumbers == -1 )
                {
                }
                else
                {
                    // OCADkod1
                    Pen p;
                    // Lines run across the panel from x 10 to 136 of its 156-pixel width, 2 pixels
                    // thick.
                    int x1 = 10;
                    int y1 = 10;
                    int x2 = 136;
                    int y2 = 10;

                    // With no help curves, two main-colored lines are drawn 10 pixels apart, at y
                    // 10 and y 20.
                    if ( m_HelpCurvesNumbers == 0 )
                    {
                        p = new Pen( m_MainColor, 2 );
                        g.DrawLine( p, x1, y1, x2, y2 );

                        p = new Pen( m_MainColor, 2 );
                        g.DrawLine( p, x1, y1 + 10, x2, y2 + 10 );
                    }
                    else if ( m_HelpCurvesNumbers > 0 )
                    {
                        // Layout: a main line at y 10, then one line per help curve every 10
                        // pixels in m_Colors order, then a closing main line. With 3 help curves
                        // the lines fall at 10, 20, 30, 40 and 50; with 9, the last line is at
                        // 110, inside the 120-pixel panel.
                        p = new Pen( m_MainColor, 2 );
                        g.DrawLine( p, x1, y1, x2, y2 );
                        y2 = y2 + 10;
                        y1 = y1 + 10;

                        for ( int i = 0 ; i < m_HelpCurvesNumbers ; i++ )
                        {
                            p = new Pen( m_Colors[i], 2 );
                            g.DrawLine( p, x1, y1, x2, y2 );
                            y2 = y2 + 10;
                            y1 = y1 + 10;
                        }

                        p = new Pen( m_MainColor, 2 );
                        g.DrawLine( p, x1, y1, x2, y2 );
                    }
                }

                g.Dispose();
            }
        }

        /// <summary>
        /// Paint event for panel to simulate OCAD.
        /// </summary>
        private void pnlOCADCode_Paint( object sender, PaintEventArgs e )
        {
            Graphics g = e.Graphics;

            // Codes are written in the same 10-pixel steps that pnlCurves uses for its lines, so
            // each code sits beside its curve in the neighbouring panel.
            if ( m_HelpCurvesNumbers <= comboBoxes.Count )
            {
                Font _font = new Font( "Arial", 7 );
                SolidBrush fontBrush = new SolidBrush( Color.Black );

                int pl = 5;
                int pu = 5;

                // With no help curves, the main code is written twice to match the two main lines.
                if ( m_HelpCurvesNumbers == 0 )
                {
                    g.DrawString( cmbMainCode.Text, _font, fontBrush, pl, pu );
                    g.DrawString( cmbMainCode.Text, _font, fontBrush, 5, pu + 10 );
                }
                else if ( m_HelpCurvesNumbers > 0 )
                {
                    g.DrawString( cmbMainCode.Text, _font, fontBrush, pl, pu );
                    pu = pu + 10;

                    for ( int i = 0 ; i < m_HelpCurvesNumbers ; i++ )
                    {
                        // Shows each box's text exactly as it stands, so an empty box leaves a
                        // blank row.
                        g.DrawString( comboBoxes[i].Text, _font, fontBrush, pl, pu );
                        pu = pu + 10;
                    }

                    g.DrawString( cmbMainCode.Text, _font, fontBrush, pl, pu );
                }
            }
        }

        /// <summary>
        /// Cancel click event
        /// </summary>        
        private void btnCancel_Click( object sender, EventArgs e )
        {
            // btnCancel is the form's CancelButton, so Esc ends up here as well; the public fields
            // are left as they were.
            this.Close();
        }

        /// <summary>
        /// Each help-curve handler stores the color for its own index (curve 1 goes to m_Colors[0])
        /// and repaints both panels. The color follows the symbol string: 101.1 and 101.3 are
        /// magenta, 101.2 and 101.4 green, and 101.0 or any other text, empty included, brown.
        /// </summary>
        private void cmbHelpCurve1_SelectedIndexChanged( object sender, EventArgs e )
        {
            m_Colors[0] = getOCADSymbolColor( cmbHelpCurve1.Text );
            drawOCADCodes();
            drawCurves();
        }

        private void cmbHelpCurve2_SelectedIndexChanged( object sender, EventArgs e )
        {
            m_Colors[1] = getOCADSymbolColor( cmbHelpCurve2.Text );
            drawOCADCodes(); drawCurves();
        }

        private void cmbHelpCurve3_SelectedIndexChanged( object sender, EventArgs e )
        {
            m_Colors[2] = getOCADSymbolColor( cmbHelpCurve3.Text );
            drawOCADCodes(); drawCurves();
        }

        private void cmbHelpCurve4_SelectedIndexChanged( object sender, EventArgs e )
        {
            m_Colors[3] = getOCADSymbolColor( cmbHelpCurve4.Text );
            drawOCADCodes();
            drawCurves();
        }

        private void cmbHelpCurve5_SelectedIndexChanged( object sender, EventArgs e )
        {
            m_Colors[4] = getOCADSymbolColor( cmbHelpCurve5.Text );
            drawOCADCodes();
            drawCurves();
        }

        private void cmbHelpCurve6_SelectedIndexChanged( object sender, EventArgs e )
        {
            m_Colors[5] = getOCADSymbolColor( cmbHelpCurve6.Text );
            drawOCADCodes();
            drawCurves();
        }

        private void cmbHelpCurve7_SelectedIndexChanged( object sender, EventArgs e )
        {
            m_Colors[6] = getOCADSymbolColor( cmbHelpCurve7.Text );
            drawOCADCodes();
            drawCurves();
        }

        private void cmbHelpCurve8_SelectedIndexChanged( object sender, EventArgs e )
        {
            m_Colors[7] = getOCADSymbolColor( cmbHelpCurve8.Text );
            drawOCADCodes();
            drawCurves();
        }

        private void cmbHelpCurve9_SelectedIndexChanged( object sender, EventArgs e )
        {
            m_Colors[8] = getOCADSymbolColor( cmbHelpCurve9.Text );
            drawOCADCodes();
            drawCurves();
        }

        private void cmbMainCode_SelectedIndexChanged( object sender, EventArgs e )
        {
            // The main color is used for both the top and bottom lines of the preview.
            m_MainColor = getOCADSymbolColor( cmbMainCode.Text );
            drawOCADCodes();
            drawCurves();
        }
        #endregion

    }
}
