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
    /// Settings for relief (hill-shade) images: the pixel size and the light source, given as its
    /// angle above the horizon and its direction, both in whole degrees. One instance is one named
    /// setting; the static loader returns every stored one plus a default appended at the end.
    /// </summary>
    public class ReliefImageSettings
    {
        #region Default_ReliefImageSettingsParameters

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
        static float PIXELSIZE = 1.0f;
        static int LIGHT_ANGLE = 45;
        static int LIGHT_DIRECTION = 45;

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

        private float m_PixelSize;
        private int m_LightAngle;
        private int m_LightDirection;

        #endregion

        public ReliefImageSettings()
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
        public float PixelSize
        {
            get { return m_PixelSize; }
            set { m_PixelSize = value; }
        }
        /// <summary>
        /// Angle of the light above the horizon in degrees.
        /// </summary>
        public int LightAngle
        {
            get { return m_LightAngle; }
            set { m_LightAngle = value; }
        }
        /// <summary>
        /// Direction the light comes from in degrees.
        /// </summary>
        public int LightDirection
        {
            get { return m_LightDirection; }
            set { m_LightDirection = value; }
        }

        /// <summary>
        /// Overwrites the fields with the default values. ActiveSetting is left false here;
        /// GetReliefImageSettings decides whether the default is active.
        /// </summary>
        public void SetDefaultSetting()
        {
            m_Id = ReliefImageSettings.ID;
            m_Name = ReliefImageSettings.NAME;
            m_ActiveSetting = ReliefImageSettings.ACTIVE_SETTING;
            m_Created_When = ReliefImageSettings.CREATED_WHEN;
            m_Created_By = ReliefImageSettings.CREATED_BY;
            m_Updated_When = ReliefImageSettings.UPDATED_WHEN;
            m_Updated_By = ReliefImageSettings.UPDATED_BY;
            m_Version = ReliefImageSettings.VERSION;

            m_PixelSize = ReliefImageSettings.PIXELSIZE;
            m_LightAngle = ReliefImageSettings.LIGHT_ANGLE;
            m_LightDirection = ReliefImageSettings.LIGHT_DIRECTION;
        }

        /// <summary>
        /// Prepares a blank entry with id -1, an empty name and current timestamps. The other
        /// fields keep whatever values the instance already had.
        /// </summary>
        public void SetNewSetting()
        {
            m_Id = -1;
            m_Name = "";
            m_Version = ReliefImageSettings.VERSION;
            m_Created_When = DateTime.Now;
            m_Updated_When = DateTime.Now;
        }

        #endregion

        #region static

        /// <summary>
        /// Loads all stored settings sorted by name, assigns ids to those stored with Id 0, and
        /// always appends the default last. On an empty file or a read error the list holds only
        /// the default, which is then active.
        /// </summary>
        public static List<ReliefImageSettings> GetReliefImageSettings()
        {
            Settings_XmlAccess serAccess = new Settings_XmlAccess();
            List<ReliefImageSettings> settingsList = new List<ReliefImageSettings>();
            try
            {
                FileInfo fi = new FileInfo(GeneralClient.GetXmlFileNamePath(GeneralClient.XmlFileType.Image_Relief));
                if (fi.Length != 0)
                {
                    settingsList = serAccess.GetSettings<List<ReliefImageSettings>>(GeneralClient.XmlFileType.Image_Relief);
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
            foreach (ReliefImageSettings s in settingsList)
            {
                if (s.Id == 0)
                {
                    // internal id if missing, min = 1,  max = int.MaxValue
                    s.Id = CommonFunctions.GetMaxId(indexes) + 1;
                    indexes.Add(s.Id);
                }
            }
            ReliefImageSettings s_DEFAULT = new ReliefImageSettings();
            s_DEFAULT.SetDefaultSetting();
            if (settingsList.FindIndex(p => p.ActiveSetting) == -1) s_DEFAULT.ActiveSetting = true;
            settingsList.Add(s_DEFAULT);
            return settingsList;
        }

        #endregion
    }
}
