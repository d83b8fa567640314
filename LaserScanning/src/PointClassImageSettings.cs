using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Drawing;

namespace LaserScanning
{
    /// <summary>
    /// Colour settings for point class images: one ARGB colour per point class, indexed by
    /// (int)GridData.ClassificationType (the LAS classes 0-12, then 13). One instance is one named
    /// setting; the static loader returns every stored one plus a default appended at the end.
    /// </summary>
    public class PointClassImageSettings
    {
        #region Default_PointClassImageSettingsParameters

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
        /// <summary>
        /// Number of point classes that have a colour.
        /// </summary>
        static int NUMBER_OF_CLASSES = 14;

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
        private int[] m_ARGB_Colors;

        #endregion

        public PointClassImageSettings()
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
        /// ARGB colour of each point class, indexed by (int)GridData.ClassificationType.
        /// </summary>
        public int[] ARGB_Colors
        {
            get { return m_ARGB_Colors; }
            set { m_ARGB_Colors = value; }
        }

        /// <summary>
        /// Overwrites the fields with the default values. ActiveSetting is left false here;
        /// GetPointClassImageSettings decides whether the default is active.
        /// </summary>
        public void SetDefaultSetting()
        {
            m_Id = PointClassImageSettings.ID;
            m_Name = PointClassImageSettings.NAME;
            m_ActiveSetting = PointClassImageSettings.ACTIVE_SETTING;
            m_Created_When = PointClassImageSettings.CREATED_WHEN;
            m_Created_By = PointClassImageSettings.CREATED_BY;
            m_Updated_When = PointClassImageSettings.UPDATED_WHEN;
            m_Updated_By = PointClassImageSettings.UPDATED_BY;
            m_Version = PointClassImageSettings.VERSION;

            m_PixelSize = PointClassImageSettings.PIXELSIZE;
            m_ARGB_Colors = PointClassImageSettings.GetDefaultColors();
        }

        /// <summary>
        /// Prepares a blank entry with id -1, an empty name and current timestamps. The other
        /// fields keep whatever values the instance already had.
        /// </summary>
        public void SetNewSetting()
        {
            m_Id = -1;
            m_Name = "";
            m_Version = PointClassImageSettings.VERSION;
            m_Created_When = DateTime.Now;
            m_Updated_When = DateTime.Now;
        }

        #endregion

        #region static

        /// <summary>
        /// One colour slot per point class, all empty (ARGB 0).
        /// </summary>
        public static int[] GetEmptyColors()
        {
            return new int[NUMBER_OF_CLASSES];
        }

        /// <summary>
        /// The default class colours: ground light brown, low, mid and high vegetation from light
        /// to dark green, buildings black, water blue; every other class white, as the
        /// background.
        /// </summary>
        public static int[] GetDefaultColors()
        {
            int[] colors = GetEmptyColors();
            colors[(int)GridData.ClassificationType.NON_SPECIFIED] = Color.FromArgb(255, 255, 255).ToArgb();
            colors[(int)GridData.ClassificationType.NON_CLASSIFIED] = Color.FromArgb(255, 255, 255).ToArgb();
            colors[(int)GridData.ClassificationType.GROUND] = Color.FromArgb(255, 184, 135).ToArgb();
            colors[(int)GridData.ClassificationType.LOW_VEGETATION] = Color.FromArgb(0, 255, 0).ToArgb();
            colors[(int)GridData.ClassificationType.MID_VEGETATION] = Color.FromArgb(50, 205, 50).ToArgb();
            colors[(int)GridData.ClassificationType.HIGH_VEGETATION] = Color.FromArgb(34, 139, 34).ToArgb();
            colors[(int)GridData.ClassificationType.BUILDING] = Color.FromArgb(0, 0, 0).ToArgb();
            colors[(int)GridData.ClassificationType.LOW_POINT] = Color.FromArgb(255, 255, 255).ToArgb();
            colors[(int)GridData.ClassificationType.MODEL_KEY_POINT] = Color.FromArgb(255, 255, 255).ToArgb();
            colors[(int)GridData.ClassificationType.WATER] = Color.FromArgb(0, 0, 255).ToArgb();
            colors[(int)GridData.ClassificationType.PYLON] = Color.FromArgb(255, 255, 255).ToArgb();
            colors[(int)GridData.ClassificationType.OVERHEAD_STRUCTURE] = Color.FromArgb(255, 255, 255).ToArgb();
            colors[(int)GridData.ClassificationType.OVERLAP_POINT] = Color.FromArgb(255, 255, 255).ToArgb();
            colors[(int)GridData.ClassificationType.OUT_OF_RESOLUTION] = Color.FromArgb(255, 255, 255).ToArgb();
            return colors;
        }

        /// <summary>
        /// Loads all stored settings sorted by name, assigns ids to those stored with Id 0, and
        /// always appends the default last. On an empty file or a read error the list holds only
        /// the default, which is then active.
        /// </summary>
        public static List<PointClassImageSettings> GetPointClassImageSettings()
        {
            Settings_XmlAccess serAccess = new Settings_XmlAccess();
            List<PointClassImageSettings> settingsList = new List<PointClassImageSettings>();
            try
            {
                FileInfo fi = new FileInfo(GeneralClient.GetXmlFileNamePath(GeneralClient.XmlFileType.Image_PointClass));
                if (fi.Length != 0)
                {
                    settingsList = serAccess.GetSettings<List<PointClassImageSettings>>(GeneralClient.XmlFileType.Image_PointClass);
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
            foreach (PointClassImageSettings s in settingsList)
            {
                if (s.Id == 0)
                {
                    // internal id if missing, min = 1,  max = int.MaxValue
                    s.Id = CommonFunctions.GetMaxId(indexes) + 1;
                    indexes.Add(s.Id);
                }
            }
            PointClassImageSettings s_DEFAULT = new PointClassImageSettings();
            s_DEFAULT.SetDefaultSetting();
            if (settingsList.FindIndex(p => p.ActiveSetting) == -1) s_DEFAULT.ActiveSetting = true;
            settingsList.Add(s_DEFAULT);
            return settingsList;
        }

        #endregion
    }
}
