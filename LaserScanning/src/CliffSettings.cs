/*
 * Holds one named profile of four threshold values with identity and audit fields, plus class-wide
 * defaults and a loader. GetCliffSettings reads the stored profiles from the cliff XML file and
 * sorts them by Name. It then gives each profile stored with id 0 a fresh id and appends a profile
 * that SetDefaultSetting fills from the static defaults. That default profile is marked active
 * only when no loaded profile is. SetNewSetting resets only identity, version and timestamps, so
 * the other values are whatever the instance already held.
 */
namespace LaserScanning
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using System.Xml;

    public class CliffSettings
    {
        /// <summary>
        /// Class-wide defaults that SetDefaultSetting copies; the public ones can be changed at run
        /// time, which changes what every later default profile receives.
        /// </summary>
        public static int ID = 0;
        public static string NAME = "DEFAULT";
        private static bool ACTIVE_SETTING = false;
        /// <summary>
        /// These audit and version defaults are evaluated once, when the class is first used, so
        /// every default profile shares the same timestamps and creator rather than the current
        /// time.
        /// </summary>
        private static DateTime CREATED_WHEN = GeneralClient.GetExeDate();
        private static string CREATED_BY = GeneralClient.Application;
        private static DateTime UPDATED_WHEN = GeneralClient.GetExeDate();
        private static string UPDATED_BY = GeneralClient.Application;
        private static string VERSION = GeneralClient.GetVersion();
        public static int MIN_CLIFF_ANGLE = 45;
        public static float MIN_CLIFF_HEIGHT = 1.0f;
        public static int MAX_GRID_CELL_DISTANCE_TO_BIND_TOGETHER = 1;
        public static int MIN_CLIFF_LENGTH = 2;

        /// <summary>
        /// -1 marks an instance that has no id yet; SetDefaultSetting sets it to ID (0) and
        /// SetNewSetting sets it back to -1.
        /// </summary>
        private int m_Id = -1;
        private string m_Name;
        private bool m_ActiveSetting;
        private DateTime m_Created_When;
        private string m_Created_By;
        private DateTime m_Updated_When;
        private string m_Updated_By;
        private string m_Version;

        private int m_MinCliffAngle;
        private float m_MinCliffHeight;
        private int m_MaxGRIDCellDistanceToBindTogether;
        private int m_MinCliffLength; 

        /// <summary>
        /// Default Constructor
        /// </summary>
        public CliffSettings() { }

        public int Id
        {
            get { return this.m_Id; }
            set { this.m_Id = value; }
        }

        public string Name
        {
            get { return this.m_Name; }
            set { this.m_Name = value; }
        }

        public bool ActiveSetting
        {
            get { return this.m_ActiveSetting; }
            set { this.m_ActiveSetting = value; }
        }

        public DateTime CreatedWhen
        {
            get { return this.m_Created_When; }
            set { this.m_Created_When = value; }
        }

        public string CreatedBy
        {
            get { return this.m_Created_By; }
            set { this.m_Created_By = value; }
        }

        public DateTime UpdatedWhen
        {
            get { return this.m_Updated_When; }
            set { this.m_Updated_When = value; }
        }

        public string UpdatedBy
        {
            get { return this.m_Updated_By; }
            set { this.m_Updated_By = value; }
        }

        public string Version
        {
            get { return this.m_Version; }
            set { this.m_Version = value; }
        }

        public int MinCliffAngle
        {
            get { return m_MinCliffAngle; }
            set { m_MinCliffAngle = value; }
        }

        public float MinCliffHeight
        {
            get { return m_MinCliffHeight; }
            set { m_MinCliffHeight = value; }
        }

        public int MaxGRIDCellDistanceToBindTogether
        {
            get { return m_MaxGRIDCellDistanceToBindTogether; }
            set { m_MaxGRIDCellDistanceToBindTogether = value; }
        }

        public int MinCliffLength
        {
            get { return m_MinCliffLength; }
            set { m_MinCliffLength = value; }
        }

        /// <summary>
        /// Copies every static default into this instance, overwriting identity, audit fields and
        /// the four thresholds alike.
        /// </summary>
        public void SetDefaultSetting()
        {
            m_Id = CliffSettings.ID;
            m_Name = CliffSettings.NAME;
            m_ActiveSetting = CliffSettings.ACTIVE_SETTING;
            m_Version = CliffSettings.VERSION;
            m_Created_When = CliffSettings.CREATED_WHEN;
            m_Created_By = CliffSettings.CREATED_BY;
            m_Updated_When = CliffSettings.UPDATED_WHEN;
            m_Updated_By = CliffSettings.UPDATED_BY;
            m_Version = CliffSettings.VERSION;

            m_MaxGRIDCellDistanceToBindTogether = CliffSettings.MAX_GRID_CELL_DISTANCE_TO_BIND_TOGETHER;
            m_MinCliffAngle = CliffSettings.MIN_CLIFF_ANGLE;
            m_MinCliffHeight = CliffSettings.MIN_CLIFF_HEIGHT;
            m_MinCliffLength = CliffSettings.MIN_CLIFF_LENGTH;
        }

        /// <summary>
        /// Turns the instance into an unsaved profile: id -1, empty name, current version and both
        /// timestamps set to now. ActiveSetting, CreatedBy, UpdatedBy and the thresholds keep their
        /// previous values, so calling SetDefaultSetting first seeds a new profile with the default
        /// thresholds.
        /// </summary>
        public void SetNewSetting()
        {
            m_Id = -1;
            m_Name = "";
            m_Version = CliffSettings.VERSION;
            m_Created_When = DateTime.Now;
            m_Updated_When = DateTime.Now;
        }

        /// <summary>
        /// The returned list ends with a default profile, so a missing, empty or unreadable file
        /// yields a list holding just that one profile.
        /// </summary>
        public static List<CliffSettings> GetCliffSettings()
        {
            Settings_XmlAccess xmlAccess = new Settings_XmlAccess();
            List<CliffSettings> cliffSettings = new List<CliffSettings>();

            try
            {
                // An empty file is skipped rather than parsed. A missing file makes
                // FileInfo.Length throw FileNotFoundException, which the general catch reports; in
                // both cases the list stays empty.
                if (new FileInfo(GeneralClient.GetXmlFileNamePath(GeneralClient.XmlFileType.Cliff)).Length != 0)
                {
                    cliffSettings = xmlAccess.GetSettings<List<CliffSettings>>(GeneralClient.XmlFileType.Cliff);
                    //Sort List
                    cliffSettings = CommonFunctions.SortList<CliffSettings>(cliffSettings, SortOrder.Ascending, "Name");
                }
            }
            catch (XmlException) { CommonFunctions.ShowMessageBox_Error("Error in Xml syntax.", GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name); }
            catch (Exception) { CommonFunctions.ShowMessageBox_Error("Error reading settings.", GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name); }

            // Each profile stored with id 0 gets a new id, and the new id joins the list, so ids
            // {0, 3, 0} become {4, 3, 5}.
            List<int> ids = cliffSettings.Select(o => o.Id).ToList();
            foreach (CliffSettings s in cliffSettings)
            {
                if (s.Id == 0)
                {
                    s.Id = CommonFunctions.GetMaxId(ids) + 1;
                    ids.Add(s.Id);
                }
            }

            //Do this setting last. Because it is sorted first. - Default is always sorted higher up.
            CliffSettings setting = new CliffSettings();
            // The default keeps ID 0 because it is created after the renumbering loop has run.
            setting.SetDefaultSetting();

            // FindIndex returns -1 when no loaded profile has ActiveSetting set; only then is the
            // default marked active.
            if (cliffSettings.FindIndex(p => p.ActiveSetting == true) == -1)
                setting.ActiveSetting = true;

            cliffSettings.Add(setting);

            return cliffSettings;
        }
    }
}
