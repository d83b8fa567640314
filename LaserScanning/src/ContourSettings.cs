/*
 * Holds one named set of contour-generation options and builds the list of such sets from an XML
 * settings file. Static fields hold the built-in default values, which SetDefaultSetting copies
 * into an instance's fields. SetNewSetting instead blanks the id and name and stamps the current
 * time. GetContourSettings reads the stored entries, sorts them by Name and gives any entry with
 * Id 0 a fresh id. It then appends one default entry at the end, marking it active when no stored
 * entry is.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using LaserScanning;
using System.IO;

namespace LaserScanning
{
    public class ContourSettings
    {
        #region Default Settings


        /// <summary>
        /// Static defaults for the built-in entry that GetContourSettings appends; its Id of 0
        /// equals the value that method treats as a missing id on stored entries.
        /// </summary>
        public static int ID = 0;
        public static string NAME = "DEFAULT";
        private static bool ACTIVE_SETTING = false;             //Default value
        /// <summary>
        /// Creation and update stamps of the default entry come from the executable's date and the
        /// application name, evaluated once when the type is first initialised, not on each
        /// SetDefaultSetting call.
        /// </summary>
        private static DateTime CREATED_WHEN = GeneralClient.GetExeDate();
        private static string CREATED_BY = GeneralClient.Application;
        private static DateTime UPDATED_WHEN = GeneralClient.GetExeDate();
        private static string UPDATED_BY = GeneralClient.Application;
        private static string VERSION = GeneralClient.GetVersion();
        public static float LASERDATA_EQUIDISTANCE = 0.5f;
        public static bool IS_CLEAN = true;
        private static bool IS_GENERALIZE = false;
        private static float? ORDINATA = 0f;           //float
        private static bool IS_CORRECT_CONTOURES = false;
        private static double? MIN_CONTOURE_LENGTH = 0;
        private static double? MIN_GLAPP_DIST = 0;

        #endregion


        #region Fields
        /// <summary>
        /// -1 marks an instance with no stored id yet; SetNewSetting resets to this value.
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
        private bool m_IsClean = true;

        private bool m_IsGeneralize;
        private float? m_Ordinata;

        private bool m_IsCorrectContour;
        private double? m_minContourLength;
        private double? m_minGlappDist;
        #endregion


        public ContourSettings()
        { }


        #region Properties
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

        public bool IsClean
        {
            get { return m_IsClean; }
            set { m_IsClean = value; }
        }


        public bool IsGeneralize
        {
            get { return m_IsGeneralize; }
            set { m_IsGeneralize = value; }
        }

        public float? Ordinata
        {
            get { return m_Ordinata; }
            set { m_Ordinata = value; }
        }

        public bool IsCorrectCurves
        {
            get { return m_IsCorrectContour; }
            set { m_IsCorrectContour = value; }
        }

        public double? MinCurveLength
        {
            get { return m_minContourLength; }
            set { m_minContourLength = value; }
        }

        public double? MinGlappDist
        {
            get { return m_minGlappDist; }
            set { m_minGlappDist = value; }
        }

        #endregion


        /// <summary>
        /// Copies every static default into this instance, so it matches the entry
        /// GetContourSettings appends, apart from ActiveSetting, which that method may switch on
        /// afterwards.
        /// </summary>
        public void SetDefaultSetting()
        {
            m_Id = ContourSettings.ID;
            m_Name = ContourSettings.NAME;
            m_ActiveSetting = ContourSettings.ACTIVE_SETTING;
            m_Version = ContourSettings.VERSION;
            m_Created_When = ContourSettings.CREATED_WHEN;
            m_Created_By = ContourSettings.CREATED_BY;
            m_Updated_When = ContourSettings.UPDATED_WHEN;
            m_Updated_By = ContourSettings.UPDATED_BY;
            m_Version = ContourSettings.VERSION;
            m_LaserDataEquidistance = ContourSettings.LASERDATA_EQUIDISTANCE;
            m_IsClean = ContourSettings.IS_CLEAN;
            m_IsGeneralize = ContourSettings.IS_GENERALIZE;
            m_Ordinata = ContourSettings.ORDINATA;
            m_IsCorrectContour = ContourSettings.IS_CORRECT_CONTOURES;
            m_minContourLength = ContourSettings.MIN_CONTOURE_LENGTH;
            m_minGlappDist = ContourSettings.MIN_GLAPP_DIST;
        }


        /// <summary>
        /// Prepares an instance for a new user entry: id -1 and an empty name mark it as not yet
        /// stored, created and updated times become now and the version the running one; every
        /// other option keeps its current value.
        /// </summary>
        public void SetNewSetting()
        {
            m_Id = -1;
            m_Name = "";
            m_Version = ContourSettings.VERSION;
            m_Created_When = DateTime.Now;
            m_Updated_When = DateTime.Now;
        }

        public static List<ContourSettings> GetContourSettings()
        {

            Settings_XmlAccess serAccess = new Settings_XmlAccess();
            List<ContourSettings> contours = new List<ContourSettings>();

            try
            {
                // FileInfo.Length throws when the file does not exist, which lands in the general
                // catch below; an empty file is skipped, so the list stays empty and only the
                // default entry is returned.
                FileInfo fi = new FileInfo(GeneralClient.GetXmlFileNamePath(GeneralClient.XmlFileType.Contour));
                if (fi.Length != 0)
                {
                    contours = serAccess.GetSettings<List<ContourSettings>>(GeneralClient.XmlFileType.Contour);
                    contours = CommonFunctions.SortList(contours, SortOrder.Ascending, "Name");
                }
            }
            catch (XmlException)
            {
                // Errors are only shown to the user; the method then carries on with whatever list
                // it holds, so a bad or missing file still yields the default entry.
                CommonFunctions.ShowMessageBox_Error("Error in Xml syntax.", GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception)
            {

                CommonFunctions.ShowMessageBox_Error("Error reading settings.", GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
            }

            // Built before the loop so ids assigned below are checked against every stored id, and
            // each new id is appended so the next GetMaxId call counts it too.
            List<int> indexes = contours.Select(o => o.Id).ToList<int>();
            foreach (ContourSettings cs in contours)
            {
                if (cs.Id == 0)
                {
                    // internal id if missing, min = 1,  max = int.MaxValue
                    cs.Id = CommonFunctions.GetMaxId(indexes) + 1;
                    indexes.Add(cs.Id);
                }
            }
            // Appended after sorting, so the default entry sits last regardless of its name.
            ContourSettings cs_DEFAULT = new ContourSettings();
            cs_DEFAULT.SetDefaultSetting();
            // FindIndex returns -1 only when no loaded entry is active; then the default becomes
            // active, so a stored active entry keeps priority over it.
            if (contours.FindIndex(delegate(ContourSettings p) { return p.ActiveSetting; }) == -1) cs_DEFAULT.ActiveSetting = true;
            contours.Add(cs_DEFAULT);
            return contours;
        }
    }
}
