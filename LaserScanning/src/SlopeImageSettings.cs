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
    /// Grey-value settings for slope images. The grey value of a cell is
    /// QuadricCofficient·x² + LinearCofficient·x + ConstantTerm, where x is the slope in degrees
    /// (0-90). One instance is one named setting; the static loader returns every stored one plus
    /// a default appended at the end.
    /// </summary>
    public class SlopeImageSettings
    {
        #region Default_SlopeImageSettingsParameters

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
        /// The editor's linear preset: 0 degrees gives grey 255 and 90 degrees gives grey 0.
        /// </summary>
        static CommonEnums.Linear_Equation_Type LINEAR_EQUATION_TYPE = CommonEnums.Linear_Equation_Type.NORMAL_LINEAR;
        static double QUADRIC_COFFICIENT = 0;
        static double LINEAR_COFFICIENT = -255.0 / 90.0;
        static double CONSTANT_TERM = 255;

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
        private CommonEnums.Linear_Equation_Type m_LinearEquationType;
        private double m_QuadricCofficient;
        private double m_LinearCofficient;
        private double m_ConstantTerm;

        #endregion

        public SlopeImageSettings()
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
        public CommonEnums.Linear_Equation_Type LinearEquationType
        {
            get { return m_LinearEquationType; }
            set { m_LinearEquationType = value; }
        }
        public double QuadricCofficient
        {
            get { return m_QuadricCofficient; }
            set { m_QuadricCofficient = value; }
        }
        public double LinearCofficient
        {
            get { return m_LinearCofficient; }
            set { m_LinearCofficient = value; }
        }
        public double ConstantTerm
        {
            get { return m_ConstantTerm; }
            set { m_ConstantTerm = value; }
        }

        /// <summary>
        /// Overwrites the fields with the default values. ActiveSetting is left false here;
        /// GetSlopeImageSettings decides whether the default is active.
        /// </summary>
        public void SetDefaultSetting()
        {
            m_Id = SlopeImageSettings.ID;
            m_Name = SlopeImageSettings.NAME;
            m_ActiveSetting = SlopeImageSettings.ACTIVE_SETTING;
            m_Created_When = SlopeImageSettings.CREATED_WHEN;
            m_Created_By = SlopeImageSettings.CREATED_BY;
            m_Updated_When = SlopeImageSettings.UPDATED_WHEN;
            m_Updated_By = SlopeImageSettings.UPDATED_BY;
            m_Version = SlopeImageSettings.VERSION;

            m_PixelSize = SlopeImageSettings.PIXELSIZE;
            m_LinearEquationType = SlopeImageSettings.LINEAR_EQUATION_TYPE;
            m_QuadricCofficient = SlopeImageSettings.QUADRIC_COFFICIENT;
            m_LinearCofficient = SlopeImageSettings.LINEAR_COFFICIENT;
            m_ConstantTerm = SlopeImageSettings.CONSTANT_TERM;
        }

        /// <summary>
        /// Prepares a blank entry with id -1, an empty name and current timestamps. The other
        /// fields keep whatever values the instance already had.
        /// </summary>
        public void SetNewSetting()
        {
            m_Id = -1;
            m_Name = "";
            m_Version = SlopeImageSettings.VERSION;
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
        public static List<SlopeImageSettings> GetSlopeImageSettings()
        {
            Settings_XmlAccess serAccess = new Settings_XmlAccess();
            List<SlopeImageSettings> settingsList = new List<SlopeImageSettings>();
            try
            {
                FileInfo fi = new FileInfo(GeneralClient.GetXmlFileNamePath(GeneralClient.XmlFileType.Image_Slope));
                if (fi.Length != 0)
                {
                    settingsList = serAccess.GetSettings<List<SlopeImageSettings>>(GeneralClient.XmlFileType.Image_Slope);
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
            foreach (SlopeImageSettings s in settingsList)
            {
                if (s.Id == 0)
                {
                    // internal id if missing, min = 1,  max = int.MaxValue
                    s.Id = CommonFunctions.GetMaxId(indexes) + 1;
                    indexes.Add(s.Id);
                }
            }
            SlopeImageSettings s_DEFAULT = new SlopeImageSettings();
            s_DEFAULT.SetDefaultSetting();
            if (settingsList.FindIndex(p => p.ActiveSetting) == -1) s_DEFAULT.ActiveSetting = true;
            settingsList.Add(s_DEFAULT);
            return settingsList;
        }

        #endregion
    }
}
