/*
 * Holds one named, versioned setting for colouring pixels by object height. It also builds a
 * default profile from static values and loads the saved settings list from an XML file. A height
 * gets the colour of the colour interval whose open range (Bottom, Top) contains it. In absolute
 * mode the height is used directly; in relative mode it is first turned into a percentage between
 * a given minimum and maximum. A height that falls in no interval, or a mode that does not match
 * the method called, gets the no-data colour. The loader gives new ids to entries whose id is 0,
 * appends a default setting, and makes that default active when no loaded setting is active.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Xml;

using System.Xml.Serialization;
using ID_prefix = System.Int32;

using LaserScanning;

namespace LaserScanning
{
    public class ObjectHeightImageSettings
    {
        #region Default_ObjectHeightImageSettingsParameters

        public static ID_prefix ID = 0;
        public static String NAME = "DEFAULT";
        static  Boolean ACTIVE_SETTING = false;
        /// <summary>
        /// The created and updated dates are read from GeneralClient once, when the type's static
        /// fields are initialised, so every default setting gets the same values.
        /// </summary>
        static  DateTime CREATED_WHEN = GeneralClient.GetExeDate();
        static  String CREATED_BY = GeneralClient.Application;
        static  DateTime UPDATED_WHEN = GeneralClient.GetExeDate();
        static  String UPDATED_BY = GeneralClient.Application;
        static  String VERSION = GeneralClient.GetVersion();
        static float PIXELSIZE = 1.0f;
        static double QUADRIC_COFFICIENT = 0;
        static double LINEAR_COFFICIENT = -2.55;
        static double CONSTANT_TERM = 255;
        static int NODATA_VALUE = 0;
        /// <summary>
        /// This single list object is shared: SetDefaultSetting assigns it to each instance it runs
        /// on and replaces its ColorIntervals, so every instance set to default sees the intervals
        /// of the latest call.
        /// </summary>
        static ColorIntervalListObjectHeight COLOR_INTERVAL_LIST = new ColorIntervalListObjectHeight();
        /// <summary>
        /// FindColor compares stored interval colours with this value and returns Color.Empty for a
        /// match instead of a colour built from the integer.
        /// </summary>
        static int ARGB_EMPTY_COLOR = System.Drawing.Color.Empty.ToArgb();
        static int ARGB_NODATA_COLOR = System.Drawing.Color.White.ToArgb();
        static int ARGB_GROUND_COLOR = System.Drawing.Color.Brown.ToArgb();
        static float GROUND_TOLERANS = 0f;

        #endregion

        #region private

        /// <summary>
        /// A new instance starts with id -1, and SetNewSetting resets it to -1; the loader gives
        /// new ids only to entries whose id is 0.
        /// </summary>
        private int m_Id = -1;
        private String m_Name;
        private bool m_ActiveSetting;
        private DateTime m_Created_When;
        private String m_Created_By;
        private DateTime m_Updated_When;
        private String m_Updated_By;
        private String m_Version;


        private CommonEnums.Linear_Stepp_Type m_LinearSteppType;
        private CommonEnums.Absolut_Relativ_Type m_AbsolutRelativType;
        private CommonEnums.Linear_Equation_Type m_LinearEquationType;

        /// <summary>
        /// These instance fields hold the default mode values that SetDefaultSetting copies into
        /// the m_ fields; relative mode is the default, so the default intervals are read as
        /// percentages.
        /// </summary>
        private CommonEnums.Linear_Stepp_Type LINEAR_STEPP_TYPE = CommonEnums.Linear_Stepp_Type.LINEAR;
        private CommonEnums.Absolut_Relativ_Type ABSOLUT_RELATIV_TYPE = CommonEnums.Absolut_Relativ_Type.RELATIV;
        private CommonEnums.Linear_Equation_Type LINEAR_EQUATION_TYPE = CommonEnums.Linear_Equation_Type.NORMAL_LINEAR;

        private float m_PixelSize;
        private double m_QuadricCofficient;
        private double m_LinearCofficient;
        private double m_ConstantTerm;
        private int m_NoDataValue;

        private ColorIntervalListObjectHeight m_ColorIntervalList;
        private int m_ARGB_NoDataColor;
        private int m_ARGB_GroundColor;

        private float m_GroundTolerance;

        #endregion

        /// <summary>
        /// Fields keep their type defaults here, so the interval list is null. Call
        /// SetDefaultSetting or SetNewSetting, or assign GetColorIntervalList, before looking up
        /// colours in the mode the setting is in.
        /// </summary>
        public ObjectHeightImageSettings()
        {
        }
 
        #region public

        public int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }
        public String Name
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
        public String CreatedBy
        {
            get { return m_Created_By; }
            set { m_Created_By = value; }
        }
        public DateTime UpdatedWhen
        {
            get { return m_Updated_When; }
            set { m_Updated_When = value; }
        }
        public String UpdatedBy
        {
            get { return m_Updated_By; }
            set { m_Updated_By = value; }
        }
        public String Version
        {
            get { return m_Version; }
            set { m_Version = value; }
        }
        public CommonEnums.Linear_Stepp_Type LinearSteppType
        {
            get { return m_LinearSteppType; }
            set { m_LinearSteppType = value; }
        }
        public CommonEnums.Absolut_Relativ_Type AbsolutRelativType
        {
            get { return m_AbsolutRelativType; }
            set { m_AbsolutRelativType = value; }
        }
        public CommonEnums.Linear_Equation_Type LinearEquationType
        {
            get { return m_LinearEquationType; }
            set { m_LinearEquationType = value; }
        }

        public float PixelSize
        {
            get { return m_PixelSize; }
            set { m_PixelSize = value; }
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
        public ColorIntervalListObjectHeight GetColorIntervalList
        {
            get { return m_ColorIntervalList; }
            set { m_ColorIntervalList = value; }
        }
        public int NoDataValue
        {
            get { return m_NoDataValue; }
            set { m_NoDataValue = value; }
        }
        public int ARGB_NoDataColor
        {
            get { return m_ARGB_NoDataColor; }
            set { m_ARGB_NoDataColor = value; }
        }
        public int ARGB_GroundColor
        {
            get { return m_ARGB_GroundColor; }
            set { m_ARGB_GroundColor = value; }
        }
        public float GroundTolerance
        {
            get { return m_GroundTolerance; }
            set { m_GroundTolerance = value; }
        }

        /// <summary>
        /// Copies every static default into this instance and rebuilds six intervals that cover 0
        /// to 100 with touching bounds. Because the lookups use strict comparisons, the exact bound
        /// values 0, 1, 3, 5, 10, 20 and 100 match no interval and give the no-data colour.
        /// </summary>
        public  void SetDefaultSetting()
        {
            m_Id = ObjectHeightImageSettings.ID;
            m_Name = ObjectHeightImageSettings.NAME;
            m_ActiveSetting = ObjectHeightImageSettings.ACTIVE_SETTING;
            m_Version = ObjectHeightImageSettings.VERSION;
            m_Created_When = ObjectHeightImageSettings.CREATED_WHEN;
            m_Created_By = ObjectHeightImageSettings.CREATED_BY;
            m_Updated_When = ObjectHeightImageSettings.UPDATED_WHEN;
            m_Updated_By = ObjectHeightImageSettings.UPDATED_BY;
            m_Version = ObjectHeightImageSettings.VERSION;

            m_LinearSteppType = LINEAR_STEPP_TYPE;
            m_AbsolutRelativType = ABSOLUT_RELATIV_TYPE;
            m_LinearEquationType = LINEAR_EQUATION_TYPE;

            m_PixelSize = ObjectHeightImageSettings.PIXELSIZE;
            m_QuadricCofficient = ObjectHeightImageSettings.QUADRIC_COFFICIENT;
            m_LinearCofficient = ObjectHeightImageSettings.LINEAR_COFFICIENT;
            m_ConstantTerm = ObjectHeightImageSettings.CONSTANT_TERM;
            m_NoDataValue = ObjectHeightImageSettings.NODATA_VALUE;
            m_ColorIntervalList = ObjectHeightImageSettings.COLOR_INTERVAL_LIST;

            // The intervals are replaced on the shared static list, not on a private copy.
            m_ColorIntervalList.ColorIntervals = new List<ColorIntervalObjectHeight>();

            m_ColorIntervalList.ColorIntervals.Add(new ColorIntervalObjectHeight(0, 1, Color.White.ToArgb()));
            m_ColorIntervalList.ColorIntervals.Add(new ColorIntervalObjectHeight(1, 3, Color.Gray.ToArgb()));
            m_ColorIntervalList.ColorIntervals.Add(new ColorIntervalObjectHeight(3, 5, Color.Green.ToArgb()));
            m_ColorIntervalList.ColorIntervals.Add(new ColorIntervalObjectHeight(5, 10, Color.DarkSeaGreen.ToArgb()));
            m_ColorIntervalList.ColorIntervals.Add(new ColorIntervalObjectHeight(10, 20, Color.Black.ToArgb()));
            m_ColorIntervalList.ColorIntervals.Add(new ColorIntervalObjectHeight(20, 100, Color.Red.ToArgb()));

            m_ARGB_NoDataColor = ObjectHeightImageSettings.ARGB_NODATA_COLOR;
            m_ARGB_GroundColor = ObjectHeightImageSettings.ARGB_GROUND_COLOR;
            m_GroundTolerance = ObjectHeightImageSettings.GROUND_TOLERANS;
        }

        /// <summary>
        /// Gives the setting a blank identity (id -1, empty name, current time for both dates) and
        /// a fresh empty interval list. Modes, coefficients and colours keep their earlier values.
        /// </summary>
        public void SetNewSetting()
        {
            m_Id = -1;
            m_Name = "";
            m_Version = ObjectHeightImageSettings.VERSION;
            m_Created_When = System.DateTime.Now;
            m_Updated_When = System.DateTime.Now;
            m_ColorIntervalList = new ColorIntervalListObjectHeight();
            m_ColorIntervalList.ColorIntervals = new List<ColorIntervalObjectHeight>();
        }

        /// <summary>
        /// Only in absolute mode is the raw height matched against the intervals. With the default
        /// intervals, 4 falls in (3, 5) and gives Green, while exactly 3 matches nothing and gives
        /// the no-data colour.
        /// </summary>
        public Color GetAbsolutColor(double objectHeight)
        {
            int index = -1;
            if (m_AbsolutRelativType == CommonEnums.Absolut_Relativ_Type.ABSOLUT)
            {
                index = m_ColorIntervalList.ColorIntervals.FindIndex(o => o.Bottom < objectHeight && o.Top > objectHeight);
                return FindColor(index);
            }
            else
                return Color.FromArgb(m_ARGB_NoDataColor);
        }

        /// <summary>
        /// Only in relative mode is the height matched, after scaling to a percentage of the
        /// min–max range. Example: min 10, max 30, height 15 gives 100 × 5 / 20 = 25, which falls
        /// in (20, 100) and gives Red with the default intervals.
        /// </summary>
        public Color GetRelativColor(double objectHeightMax, double objectHeightMin, double objectHeight)
        {
            int index = -1;
            if (m_AbsolutRelativType == CommonEnums.Absolut_Relativ_Type.RELATIV)
            {

                // Heights outside the closed range [min, max] give the no-data colour before any
                // scaling. A height equal to min or max scales to exactly 0 or 100, which the
                // strict bounds also reject.
                if (objectHeight < objectHeightMin || objectHeight > objectHeightMax)
                    return Color.FromArgb(m_ARGB_NoDataColor);
               
                // When max equals min and the height equals both, this is 0 / 0 = NaN. Every
                // comparison with NaN is false, so no interval is found and the no-data colour is
                // returned.
                double relativeHeight = (100.0 * (objectHeight - objectHeightMin)) / (objectHeightMax - objectHeightMin);
                index = m_ColorIntervalList.ColorIntervals.FindIndex(o => o.Bottom < relativeHeight && o.Top > relativeHeight);

                return FindColor(index);
            }
            else
                return Color.FromArgb(m_ARGB_NoDataColor);
        }

        #endregion

        #region static

        /// <summary>
        /// Always returns a list whose last entry is a default setting, even when reading fails.
        /// Read errors are shown to the user in a message box rather than thrown.
        /// </summary>
        public static List<ObjectHeightImageSettings> GetObjectHeightImageSettings()
        {
            Settings_XmlAccess objectHeightImageSettingsAccess = new Settings_XmlAccess();
            List<ObjectHeightImageSettings> objectHeightImageSettingsList = new List<ObjectHeightImageSettings>();
            try
            {
                // FileInfo.Length throws when the file does not exist; the general catch below
                // reports that, and the list stays empty. A zero-length file skips reading without
                // any message.
                FileInfo fileinfo = new FileInfo(GeneralClient.GetXmlFileNamePath(GeneralClient.XmlFileType.Image_ObjectHeight));
                if (fileinfo.Length != 0)
                {
                    objectHeightImageSettingsList = objectHeightImageSettingsAccess.GetSettings<List<ObjectHeightImageSettings>>(GeneralClient.XmlFileType.Image_ObjectHeight);

                    // The loaded list is sorted by Name in ascending order before renumbering, and
                    // the default is appended afterwards, so the default always stays last.
                    objectHeightImageSettingsList = CommonFunctions.SortList(objectHeightImageSettingsList, SortOrder.Ascending, "Name");

                }
            }
            catch (XmlException)
            {
                CommonFunctions.ShowMessageBox_Error("Error in Xml syntax.", GeneralClient.Application + "-" +MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception)
            {
               CommonFunctions.ShowMessageBox_Error("Error reading settings.", GeneralClient.Application + "-" +MethodBase.GetCurrentMethod().Name);           }

            // Each id given out is added to currentIds before the next entry is checked, so a
            // later entry with id 0 is numbered with the earlier new id taken into account.
            List<int> currentIds = objectHeightImageSettingsList.Select(o => o.Id).ToList();
            foreach (ObjectHeightImageSettings o in objectHeightImageSettingsList)
            {
                if (o.Id == 0)
                {
                    o.Id = CommonFunctions.GetMaxId(currentIds) + 1;
                    currentIds.Add(o.Id);
                }
            }
            ObjectHeightImageSettings tmpDefaultSetting = new ObjectHeightImageSettings();
            tmpDefaultSetting.SetDefaultSetting();

            // The default is marked active only when no loaded setting is active. It keeps id 0
            // because it is added after renumbering.
            if (objectHeightImageSettingsList.FindIndex(p => p.ActiveSetting) == -1)
                tmpDefaultSetting.ActiveSetting = true;

            objectHeightImageSettingsList.Add(tmpDefaultSetting);

            return objectHeightImageSettingsList;
        }

        #endregion

        #region private methods

        /// <summary>
        /// Index -1, meaning no interval matched, maps to the no-data colour; any other index reads
        /// that interval's stored colour.
        /// </summary>
        private Color FindColor(int index)
        {
            if (index == -1)
            {
                return Color.FromArgb(m_ARGB_NoDataColor);
            }
            else
            {
                int tmpARGB = m_ColorIntervalList.ColorIntervals[index].ARGB_Color;
                if (tmpARGB == ObjectHeightImageSettings.ARGB_EMPTY_COLOR)
                    return Color.Empty;
                else
                    return Color.FromArgb(tmpARGB);

            }
        }

        #endregion
    }


}
