/*
 * Holds the elevation curve parameters with their defaults and lets the user edit them in a modal
 * settings dialog. ShowSettingsForm copies the current values into the dialog's fields and has the
 * dialog load them into its controls. It copies them back only when the dialog closes with OK, so
 * a cancelled dialog leaves every value unchanged. The properties read and write the fields
 * directly, with no range checks.
 */
using System.Windows.Forms;
using System.Reflection;

namespace LaserScanning
{
    /// <summary>
    /// Klass för inställning av eleveationneskurvoru
    /// </summary>
    public class ElevationCurveSettings
    {
        #region -------------- Private Variable Declarations ------------------------
        /// <summary>
        /// Defaults to 2.5. This value is exposed through Equidistance but is never passed to or
        /// read back from the dialog.
        /// </summary>
        private float m_Equidistance = 2.5F;
        private bool m_IsClean = true;
        private bool m_IsGeneralize;
        private float m_Ordinata;
        private bool m_IsCorrectCurves;
        private double m_minCurveLength;
        private double m_minGlappDist;
        /// <summary>
        /// Defaults to 0.5. ShowSettingsForm opens the dialog only while this is above zero.
        /// </summary>
        private float m_LaserDataEquidistance = 0.5F;
        private frmMain m_Form;
        #endregion

        /// <summary>
        /// The form reference is stored as given, with no null check.
        /// </summary>
        public ElevationCurveSettings(frmMain form)
        {
            m_Form = form;
        }

        /// <summary>
        /// The setter accepts any value, including zero or a negative number. Either of those makes
        /// ShowSettingsForm show an error instead of the dialog.
        /// </summary>
        public float LaserDataEquidistance
        {
            get
            {
                return m_LaserDataEquidistance;
            }

            set
            {
                m_LaserDataEquidistance = value;
            }
        }

        public float Equidistance
        {
            get
            {
                return m_Equidistance;
            }

            set
            {
                m_Equidistance = value;
            }
        }

        /// <summary>
        /// Defaults to true, while the other flags default to false.
        /// </summary>
        public bool IsClean
        {
            get
            {
                return m_IsClean;
            }

            set
            {
                m_IsClean = value;
            }
        }

        public bool IsGeneralize
        {
            get
            {
                return m_IsGeneralize;
            }

            set
            {
                m_IsGeneralize = value;
            }
        }

        public float Ordinata
        {
            get
            {
                return m_Ordinata;
            }

            set
            {
                m_Ordinata = value;
            }
        }

        public bool IsCorrectCurves
        {
            get
            {
                return m_IsCorrectCurves;
            }

            set
            {
                m_IsCorrectCurves = value;
            }
        }

        public double MinCurveLength
        {
            get
            {
                return m_minCurveLength;
            }
            set
            {
                m_minCurveLength = value;
            }

        }

        public double MinGlappDist
        {
            get
            {
                return m_minGlappDist;
            }
            
            set
            {
                m_minGlappDist = value;
            }
        }


        /// <summary>
        /// VIsa settings form
        /// </summary>
        public void ShowSettingsForm()
        {
            // With the default 0.5 the dialog opens. With 0 the else branch shows an error whose
            // caption joins the application name and this method's name with a dash.
            if (m_LaserDataEquidistance > 0F)
            {
                //Visa dialog
                frmElevationCurveSettings elevationSettings = new frmElevationCurveSettings();

                elevationSettings.m_LaserDataEqudistance = this.m_LaserDataEquidistance;
                elevationSettings.m_IsClean = this.m_IsClean;
                elevationSettings.m_IsGeneralize = this.m_IsGeneralize;
                elevationSettings.m_Ordinata = this.m_Ordinata;
                elevationSettings.m_IsCorrectCurves = this.m_IsCorrectCurves;
                elevationSettings.m_minCurveLength = this.m_minCurveLength;
                elevationSettings.m_minGlappDist = this.m_minGlappDist;

                // This must run after all the field assignments above, so the dialog's controls
                // show these values rather than the dialog's own defaults.
                elevationSettings.SetFormValues();

                // Any result other than OK, such as Cancel or closing the window, skips the
                // copy-back.
                if (elevationSettings.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    //Om inställningarna har ändrats, så spara undan inställningarna

                    this.m_LaserDataEquidistance = elevationSettings.m_LaserDataEqudistance;
                    // The values come back in the same set that was sent, apart from Equidistance,
                    // which the dialog never sees.
                    this.m_IsGeneralize = elevationSettings.m_IsGeneralize;
                    this.m_IsClean = elevationSettings.m_IsClean;
                    this.m_Ordinata = elevationSettings.m_Ordinata;
                    this.m_IsCorrectCurves = elevationSettings.m_IsCorrectCurves;
                    this.m_minCurveLength = elevationSettings.m_minCurveLength;
                    this.m_minGlappDist = elevationSettings.m_minGlappDist;

                    

                }
            }
            else
            {
                //Visa felmeddelande
                CommonFunctions.ShowMessageBox_Error("Missing equdistance value", GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);


            }
        }
    }
}
