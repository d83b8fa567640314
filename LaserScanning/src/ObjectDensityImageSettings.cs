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
    /// Settings for object density images. The density of a cell (percent, 0-100) is counted in a
    /// filter square of FilterArea cells, optionally only over points from HeightFilterFrom to
    /// HeightFilterTo metres above ground. It is shown either as a grey value
    /// QuadricCofficient·x² + LinearCofficient·x + ConstantTerm (LINEAR) or with the colour
    /// intervals (STEPP). One instance is one named setting; the static loader returns every
    /// stored one plus a default appended at the end.
    /// </summary>
    public class ObjectDensityImageSettings
    {
        #region Default_ObjectDensityImageSettingsParameters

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
        static int FILTER_AREA = 400;
        static bool ACTIVATE_HEIGHT_FILTER = false;
        static int HEIGHT_FILTER_FROM = 0;
        static int HEIGHT_FILTER_TO = 0;
        static CommonEnums.Linear_Stepp_Type LINEAR_STEPP_TYPE = CommonEnums.Linear_Stepp_Type.LINEAR;
        /// <summary>
        /// The editor's linear preset: density 0 % gives grey 255 and 100 % gives grey 0.
        /// </summary>
        static CommonEnums.Linear_Equation_Type LINEAR_EQUATION_TYPE = CommonEnums.Linear_Equation_Type.NORMAL_LINEAR;
        static double QUADRIC_COFFICIENT = 0;
        static double LINEAR_COFFICIENT = -2.55;
        static double CONSTANT_TERM = 255;
        static int NODATA_VALUE = 0;
        /// <summary>
        /// Marker compared in FindColor so that an interval can carry no colour at all.
        /// </summary>
        static int ARGB_EMPTY_COLOR = System.Drawing.Color.Empty.ToArgb();
        static int ARGB_NODATA_COLOR = System.Drawing.Color.White.ToArgb();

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
        private int m_FilterArea;
        private bool m_ActivateHeightFilter;
        private int m_HeightFilterFrom;
        private int m_HeightFilterTo;
        private CommonEnums.Linear_Stepp_Type m_LinearSteppType;
        private CommonEnums.Linear_Equation_Type m_LinearEquationType;
        private double m_QuadricCofficient;
        private double m_LinearCofficient;
        private double m_ConstantTerm;
        private int m_NoDataValue;
        private ColorIntervalListObjectDensity m_ColorIntervalList;
        private int m_ARGB_NoDataColor;

        #endregion

        public ObjectDensityImageSettings()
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
        /// Number of cells in the square filter the density is counted over.
        /// </summary>
        public int FilterArea
        {
            get { return m_FilterArea; }
            set { m_FilterArea = value; }
        }
        public bool ActivateHeightFilter
        {
            get { return m_ActivateHeightFilter; }
            set { m_ActivateHeightFilter = value; }
        }
        public int HeightFilterFrom
        {
            get { return m_HeightFilterFrom; }
            set { m_HeightFilterFrom = value; }
        }
        public int HeightFilterTo
        {
            get { return m_HeightFilterTo; }
            set { m_HeightFilterTo = value; }
        }
        public CommonEnums.Linear_Stepp_Type LinearSteppType
        {
            get { return m_LinearSteppType; }
            set { m_LinearSteppType = value; }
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
        public int NoDataValue
        {
            get { return m_NoDataValue; }
            set { m_NoDataValue = value; }
        }
        public ColorIntervalListObjectDensity GetColorIntervalList
        {
            get { return m_ColorIntervalList; }
            set { m_ColorIntervalList = value; }
        }
        public int ARGB_NoDataColor
        {
            get { return m_ARGB_NoDataColor; }
            set { m_ARGB_NoDataColor = value; }
        }

        /// <summary>
        /// Overwrites the fields with the default values. ActiveSetting is left false here;
        /// GetObjectDensityImageSettings decides whether the default is active.
        /// </summary>
        public void SetDefaultSetting()
        {
            m_Id = ObjectDensityImageSettings.ID;
            m_Name = ObjectDensityImageSettings.NAME;
            m_ActiveSetting = ObjectDensityImageSettings.ACTIVE_SETTING;
            m_Created_When = ObjectDensityImageSettings.CREATED_WHEN;
            m_Created_By = ObjectDensityImageSettings.CREATED_BY;
            m_Updated_When = ObjectDensityImageSettings.UPDATED_WHEN;
            m_Updated_By = ObjectDensityImageSettings.UPDATED_BY;
            m_Version = ObjectDensityImageSettings.VERSION;

            m_PixelSize = ObjectDensityImageSettings.PIXELSIZE;
            m_FilterArea = ObjectDensityImageSettings.FILTER_AREA;
            m_ActivateHeightFilter = ObjectDensityImageSettings.ACTIVATE_HEIGHT_FILTER;
            m_HeightFilterFrom = ObjectDensityImageSettings.HEIGHT_FILTER_FROM;
            m_HeightFilterTo = ObjectDensityImageSettings.HEIGHT_FILTER_TO;
            m_LinearSteppType = ObjectDensityImageSettings.LINEAR_STEPP_TYPE;
            m_LinearEquationType = ObjectDensityImageSettings.LINEAR_EQUATION_TYPE;
            m_QuadricCofficient = ObjectDensityImageSettings.QUADRIC_COFFICIENT;
            m_LinearCofficient = ObjectDensityImageSettings.LINEAR_COFFICIENT;
            m_ConstantTerm = ObjectDensityImageSettings.CONSTANT_TERM;
            m_NoDataValue = ObjectDensityImageSettings.NODATA_VALUE;
            m_ColorIntervalList = new ColorIntervalListObjectDensity();
            m_ARGB_NoDataColor = ObjectDensityImageSettings.ARGB_NODATA_COLOR;
        }

        /// <summary>
        /// Prepares a blank entry with id -1, an empty name and current timestamps. The other
        /// fields keep whatever values the instance already had.
        /// </summary>
        public void SetNewSetting()
        {
            m_Id = -1;
            m_Name = "";
            m_Version = ObjectDensityImageSettings.VERSION;
            m_Created_When = DateTime.Now;
            m_Updated_When = DateTime.Now;
            m_ColorIntervalList = new ColorIntervalListObjectDensity();
        }

        /// <summary>
        /// Colour of a density (percent) from the colour intervals. Bounds are exclusive and the
        /// first matching interval wins; no matching interval gives the no-data colour, and an
        /// interval without colour gives Color.Empty.
        /// </summary>
        public Color GetColor(double objectDensity)
        {
            if (m_ColorIntervalList == null || m_ColorIntervalList.ColorIntervals == null)
                return Color.FromArgb(m_ARGB_NoDataColor);
            int index = m_ColorIntervalList.ColorIntervals.FindIndex(o => o.Bottom < objectDensity && o.Top > objectDensity);
            if (index == -1)
                return Color.FromArgb(m_ARGB_NoDataColor);
            int argb = m_ColorIntervalList.ColorIntervals[index].ARGB_Color;
            if (argb == ObjectDensityImageSettings.ARGB_EMPTY_COLOR)
                return Color.Empty;
            return Color.FromArgb(argb);
        }

        #endregion

        #region static

        /// <summary>
        /// Loads all stored settings sorted by name, assigns ids to those stored with Id 0, and
        /// always appends the default last. On an empty file or a read error the list holds only
        /// the default, which is then active.
        /// </summary>
        public static List<ObjectDensityImageSettings> GetObjectDensityImageSettings()
        {
            Settings_XmlAccess serAccess = new Settings_XmlAccess();
            List<ObjectDensityImageSettings> settingsList = new List<ObjectDensityImageSettings>();
            try
            {
                FileInfo fi = new FileInfo(GeneralClient.GetXmlFileNamePath(GeneralClient.XmlFileType.Image_ObjectDensity));
                if (fi.Length != 0)
                {
                    settingsList = serAccess.GetSettings<List<ObjectDensityImageSettings>>(GeneralClient.XmlFileType.Image_ObjectDensity);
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
            foreach (ObjectDensityImageSettings s in settingsList)
            {
                if (s.Id == 0)
                {
                    // internal id if missing, min = 1,  max = int.MaxValue
                    s.Id = CommonFunctions.GetMaxId(indexes) + 1;
                    indexes.Add(s.Id);
                }
            }
            ObjectDensityImageSettings s_DEFAULT = new ObjectDensityImageSettings();
            s_DEFAULT.SetDefaultSetting();
            if (settingsList.FindIndex(p => p.ActiveSetting) == -1) s_DEFAULT.ActiveSetting = true;
            settingsList.Add(s_DEFAULT);
            return settingsList;
        }

        #endregion
    }
}
