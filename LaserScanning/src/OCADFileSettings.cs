using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Xml;

namespace LaserScanning
{
    /// <summary>
    /// How contours and cliffs are written to an OCAD 6-8 file: the OCAD symbol (code) of main,
    /// index and help contours and of small and big cliffs and slope lines. Codes are stored as
    /// the symbol number times ten, so 101.0 is 1010. Contours lie every LaserDataEquidistance
    /// metres; every MainCurveEquidistance metres is a main contour, every
    /// IndexCurveEquidistance metres (when UseIndexContour) an index contour, and the
    /// NumberOfHelpCurveCodes contours between two main contours are help contours, the first
    /// above a main contour getting HelpCurveCodes[0]. One instance is one named setting; the
    /// static loader returns every stored one plus a default appended at the end.
    /// </summary>
    public class OCADFileSettings
    {
        #region Default_OCADFileSettingsParameters

        /// <summary>
        /// Id 0 belongs to the default, which is why loaded settings with id 0 are given a new id.
        /// </summary>
        public static int ID = 0;
        public static string NAME = "DEFAULT";
        static bool ACTIVE_SETTING = false;
        static DateTime CREATED_WHEN = GeneralClient.GetExeDate();
        static string CREATED_BY = GeneralClient.Application;
        static DateTime UPDATED_WHEN = GeneralClient.GetExeDate();
        static string UPDATED_BY = GeneralClient.Application;
        static string VERSION = GeneralClient.GetVersion();

        public static float LASERDATA_EQUIDISTANCE = 0.5f;
        public static float MAIN_CURVE_EQUIDISTANCE = 5.0f;
        public static int MAIN_CURVE_CODE = 1010;
        public static float INDEX_CURVE_EQUIDISTANCE = 25.0f;
        public static int INDEX_CURVE_CODE = 1020;
        public static bool USE_INDEX_CONTOUR = true;
        /// <summary>
        /// Main equidistance / laser data equidistance - 1: 5.0 / 0.5 - 1 = 9.
        /// </summary>
        static int NUMBER_OF_HELP_CURVE_CODES = 9;

        public static float HEIGHT_LIMIT_BETWEEN_BIG_SMAL_CLIFF = 2.0f;
        public static int OCAD_CODE_BIG_CLIFF = 2010;
        public static int OCAD_CODE_SMAL_CLIFF = 2030;
        public static bool SAVE_SLOPE_LINES = false;
        public static int OCAD_CODE_SLOPE_LINES = 2990;

        #endregion

        #region private

        /// <summary>
        /// Stays -1 until an id is assigned; SetNewSetting resets the id to this value.
        /// </summary>
        private int m_Id = -1;
        private string m_Name;
        private bool m_ActiveSetting;
        private DateTime m_Created_When;
        private string m_Created_By;
        private DateTime m_Updated_When;
        private string m_Updated_By;
        private string m_Version;

        private float m_LaserDataEquidistance;
        private float m_MainCurveEquidistance;
        private int m_MainCurveCode;
        private float m_IndexCurveEquidistance;
        private int m_IndexCurveCode;
        private bool m_UseIndexContour;
        /// <summary>
        /// Nine slots, one per help-curve box of the editor, so a new setting can be filled in
        /// place.
        /// </summary>
        private int[] m_HelpCurveCodes = new int[9];
        private int m_NumberOfHelpCurveCodes;

        private float m_HeightLimitBetweenBigSmalCliff;
        private int m_OCADCodeBigCliff;
        private int m_OCADCodeSmalCliff;
        private bool m_SaveSlopeLines;
        private int m_OCADCodeSlopeLines;

        #endregion

        public OCADFileSettings()
        {
        }

        #region public

        public int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
        public bool ActiveSetting
        {
            get { return m_ActiveSetting; }
            set { m_ActiveSetting = value; }
        }
        public DateTime CreatedWhen
        {
            get { return m_Created_When; }
            set { m_Created_When = value; }
        }
        public string CreatedBy
        {
            get { return m_Created_By; }
            set { m_Created_By = value; }
        }
        public DateTime UpdatedWhen
        {
            get { return m_Updated_When; }
            set { m_Updated_When = value; }
        }
        public string UpdatedBy
        {
            get { return m_Updated_By; }
            set { m_Updated_By = value; }
        }
        public string Version
        {
            get { return m_Version; }
            set { m_Version = value; }
        }

        public float LaserDataEquidistance
        {
            get { return m_LaserDataEquidistance; }
            set { m_LaserDataEquidistance = value; }
        }
        public float MainCurveEquidistance
        {
            get { return m_MainCurveEquidistance; }
            set { m_MainCurveEquidistance = value; }
        }
        public int MainCurveCode
        {
            get { return m_MainCurveCode; }
            set { m_MainCurveCode = value; }
        }
        public float IndexCurveEquidistance
        {
            get { return m_IndexCurveEquidistance; }
            set { m_IndexCurveEquidistance = value; }
        }
        public int IndexCurveCode
        {
            get { return m_IndexCurveCode; }
            set { m_IndexCurveCode = value; }
        }
        public bool UseIndexContour
        {
            get { return m_UseIndexContour; }
            set { m_UseIndexContour = value; }
        }
        public int[] HelpCurveCodes
        {
            get { return m_HelpCurveCodes; }
            set { m_HelpCurveCodes = value; }
        }
        /// <summary>
        /// Help contours between two main contours; -1 when the main equidistance is no multiple
        /// of the laser data equidistance.
        /// </summary>
        public int NumberOfHelpCurveCodes
        {
            get { return m_NumberOfHelpCurveCodes; }
            set { m_NumberOfHelpCurveCodes = value; }
        }
        public float HeightLimitBetweenBigSmalCliff
        {
            get { return m_HeightLimitBetweenBigSmalCliff; }
            set { m_HeightLimitBetweenBigSmalCliff = value; }
        }
        public int OCADCodeBigCliff
        {
            get { return m_OCADCodeBigCliff; }
            set { m_OCADCodeBigCliff = value; }
        }
        public int OCADCodeSmalCliff
        {
            get { return m_OCADCodeSmalCliff; }
            set { m_OCADCodeSmalCliff = value; }
        }
        public bool SaveSlopeLines
        {
            get { return m_SaveSlopeLines; }
            set { m_SaveSlopeLines = value; }
        }
        public int OCADCodeSlopeLines
        {
            get { return m_OCADCodeSlopeLines; }
            set { m_OCADCodeSlopeLines = value; }
        }

        /// <summary>
        /// Overwrites the fields with the default values. ActiveSetting is left false here;
        /// GetOCADFileSettings decides whether the default is active.
        /// </summary>
        public void SetDefaultSetting()
        {
            m_Id = OCADFileSettings.ID;
            m_Name = OCADFileSettings.NAME;
            m_ActiveSetting = OCADFileSettings.ACTIVE_SETTING;
            m_Created_When = OCADFileSettings.CREATED_WHEN;
            m_Created_By = OCADFileSettings.CREATED_BY;
            m_Updated_When = OCADFileSettings.UPDATED_WHEN;
            m_Updated_By = OCADFileSettings.UPDATED_BY;
            m_Version = OCADFileSettings.VERSION;

            m_LaserDataEquidistance = OCADFileSettings.LASERDATA_EQUIDISTANCE;
            m_MainCurveEquidistance = OCADFileSettings.MAIN_CURVE_EQUIDISTANCE;
            m_MainCurveCode = OCADFileSettings.MAIN_CURVE_CODE;
            m_IndexCurveEquidistance = OCADFileSettings.INDEX_CURVE_EQUIDISTANCE;
            m_IndexCurveCode = OCADFileSettings.INDEX_CURVE_CODE;
            m_UseIndexContour = OCADFileSettings.USE_INDEX_CONTOUR;
            m_HelpCurveCodes = OCADFileSettings.GetDefaultHelpCurveCodes();
            m_NumberOfHelpCurveCodes = OCADFileSettings.NUMBER_OF_HELP_CURVE_CODES;

            m_HeightLimitBetweenBigSmalCliff = OCADFileSettings.HEIGHT_LIMIT_BETWEEN_BIG_SMAL_CLIFF;
            m_OCADCodeBigCliff = OCADFileSettings.OCAD_CODE_BIG_CLIFF;
            m_OCADCodeSmalCliff = OCADFileSettings.OCAD_CODE_SMAL_CLIFF;
            m_SaveSlopeLines = OCADFileSettings.SAVE_SLOPE_LINES;
            m_OCADCodeSlopeLines = OCADFileSettings.OCAD_CODE_SLOPE_LINES;
        }

        /// <summary>
        /// Prepares a blank entry with id -1, an empty name and current timestamps. The other
        /// fields keep whatever values the instance already had.
        /// </summary>
        public void SetNewSetting()
        {
            m_Id = -1;
            m_Name = "";
            m_Version = OCADFileSettings.VERSION;
            m_Created_When = DateTime.Now;
            m_Updated_When = DateTime.Now;
        }

        /// <summary>
        /// OCAD code of a contour at the given height (metres). Heights are compared in whole
        /// millimetres, as the contours store them. A height on the index equidistance (when index
        /// contours are used) gets the index code, one on the main equidistance the main code;
        /// the k-th laser data step above a main contour gets HelpCurveCodes[k - 1]. A height that
        /// is no help step (k outside 1..NumberOfHelpCurveCodes) gets the main code.
        /// Example with 0.5 / 5 / 25: 25 m index, 105 m main, 102.5 m HelpCurveCodes[4].
        /// </summary>
        public int GetOCADContourCode(float height)
        {
            long heightMM = (long)Math.Round((double)height * 1000.0);
            long mainMM = (long)Math.Round((double)m_MainCurveEquidistance * 1000.0);
            long laserMM = (long)Math.Round((double)m_LaserDataEquidistance * 1000.0);
            long indexMM = (long)Math.Round((double)m_IndexCurveEquidistance * 1000.0);

            if (m_UseIndexContour && indexMM > 0 && heightMM % indexMM == 0)
                return m_IndexCurveCode;
            if (mainMM <= 0 || laserMM <= 0)
                return m_MainCurveCode;

            // Distance above the main contour below, also for heights under zero.
            long aboveMain = ((heightMM % mainMM) + mainMM) % mainMM;
            int step = (int)Math.Round((double)aboveMain / laserMM);
            if (step < 1 || step > m_NumberOfHelpCurveCodes || m_HelpCurveCodes == null || step > m_HelpCurveCodes.Length)
                return m_MainCurveCode;
            return m_HelpCurveCodes[step - 1];
        }

        /// <summary>
        /// OCAD code of a cliff by its greatest height: from the height limit up a big cliff,
        /// below it a small one.
        /// </summary>
        public int GetOCADCliffCode(float height)
        {
            if (height >= m_HeightLimitBetweenBigSmalCliff)
                return m_OCADCodeBigCliff;
            else
                return m_OCADCodeSmalCliff;
        }

        /// <summary>
        /// OCAD code of the slope lines drawn on the cliffs.
        /// </summary>
        public int GetOCADSlopeLineCode()
        {
            return m_OCADCodeSlopeLines;
        }

        /// <summary>
        /// True when every contour the setting can give has a code: the main code, the index code
        /// when index contours are used, and the first NumberOfHelpCurveCodes help codes. False
        /// too when the equidistances give no whole number of help contours (-1).
        /// </summary>
        public bool CheckIfCurvesHasCode()
        {
            if (m_MainCurveCode == 0)
                return false;
            if (m_UseIndexContour && m_IndexCurveCode == 0)
                return false;
            if (m_NumberOfHelpCurveCodes < 0)
                return false;
            if (m_NumberOfHelpCurveCodes == 0)
                return true;
            if (m_HelpCurveCodes == null || m_HelpCurveCodes.Length < m_NumberOfHelpCurveCodes)
                return false;
            for (int i = 0; i < m_NumberOfHelpCurveCodes; i++)
            {
                if (m_HelpCurveCodes[i] == 0)
                    return false;
            }
            return true;
        }

        #endregion

        #region static

        /// <summary>
        /// Default codes of the nine help contours: 101.1 to 101.9, one symbol per step above the
        /// main contour.
        /// </summary>
        public static int[] GetDefaultHelpCurveCodes()
        {
            return new int[9] { 1011, 1012, 1013, 1014, 1015, 1016, 1017, 1018, 1019 };
        }

        /// <summary>
        /// Loads all stored settings sorted by name, assigns ids to those stored with Id 0, and
        /// always appends the default last. On an empty file or a read error the list holds only
        /// the default, which is then active.
        /// </summary>
        public static List<OCADFileSettings> GetOCADFileSettings()
        {
            Settings_XmlAccess serAccess = new Settings_XmlAccess();
            List<OCADFileSettings> settingsList = new List<OCADFileSettings>();
            try
            {
                FileInfo fi = new FileInfo(GeneralClient.GetXmlFileNamePath(GeneralClient.XmlFileType.OCADFile));
                if (fi.Length != 0)
                {
                    settingsList = serAccess.GetSettings<List<OCADFileSettings>>(GeneralClient.XmlFileType.OCADFile);
                    settingsList = CommonFunctions.SortList(settingsList, SortOrder.Ascending, "Name");
                }
            }
            catch (XmlException)
            {
                CommonFunctions.ShowMessageBox_Error("Error in Xml syntax.", GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception)
            {
                CommonFunctions.ShowMessageBox_Error("Error reading settings.", GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);
            }

            List<int> indexes = settingsList.Select(o => o.Id).ToList<int>();
            foreach (OCADFileSettings s in settingsList)
            {
                if (s.Id == 0)
                {
                    // internal id if missing, min = 1,  max = int.MaxValue
                    s.Id = CommonFunctions.GetMaxId(indexes) + 1;
                    indexes.Add(s.Id);
                }
            }
            OCADFileSettings s_DEFAULT = new OCADFileSettings();
            s_DEFAULT.SetDefaultSetting();
            if (settingsList.FindIndex(p => p.ActiveSetting) == -1) s_DEFAULT.ActiveSetting = true;
            settingsList.Add(s_DEFAULT);
            return settingsList;
        }

        #endregion
    }
}
