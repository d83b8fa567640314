/*
 * Holds one named configuration for building a GRID or TIN from laser points: grid size,
 * gap-filling parameters, point-class and return-number filters, and X/Y/Z/intensity bounds kept
 * as both an absolute and a relative set. Static fields hold the defaults. SetDefaultSetting
 * copies nearly all of them onto an instance, SetNewSetting resets identity and timestamps for a
 * fresh entry, and SetLaserDataSetting takes the absolute bounds from a loaded LaserData.
 * GetLaserGRIDTINSettings reads the stored list from the GRID_TIN XML file, sorts it by Name and
 * gives a new Id to each entry whose Id is 0. It then always appends a default entry, which it
 * marks active when no stored entry is active.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

#endregion

namespace LaserScanning
{
    /// <summary>
    /// Every public property is a plain get/set over one field with no checks, so a min is never
    /// compared with its max and an array property can be replaced by an array of any length, or by
    /// null.
    /// </summary>
    public class LaserGRIDTINSettings
    {
        /// <summary>
        /// Chosen per setting through Type_GRID_TIN; SetDefaultSetting puts GRID here.
        /// </summary>
        public enum GRID_TIN_Type
        {
            GRID, TIN
        }

        /// <summary>
        /// Chosen per setting through Type_DOMAIN; SetDefaultSetting puts RELATIVE here.
        /// </summary>
        public enum DOMAIN_Type
        {
            ABSOLUT, RELATIVE
        }

        /// <summary>
        /// A fresh instance starts at -1, and SetNewSetting sets -1 again. SetDefaultSetting sets
        /// ID, which is 0, and GetLaserGRIDTINSettings replaces Id 0 on loaded entries with a new
        /// number.
        /// </summary>
        private int m_Id = -1;
        private string m_Name;
        private bool m_ActiveSetting;
        private DateTime m_Created_When;
        private string m_Created_By;
        private DateTime m_Updated_When;
        private string m_Updated_By;
        private string m_Version;
        private GRID_TIN_Type m_GRID_TIN_Type;
        private DOMAIN_Type m_DOMAIN_Type;
        private int m_GRID_Size;
        private int m_ComplementMaxGRIDCellDistance;
        private int m_ComplementMinNumberDirections;
        private bool m_CreateBaseGroundGRID;
        private bool m_DeleteHeightOutliers;
        private bool m_DeleteIntensityOutliers;
        /// <summary>
        /// One flag per classification 0 to 31, filled from POINT_CLASSES. Array.CopyTo throws if
        /// this array is null or shorter than 32, so a replacement set through PointClasses must
        /// keep at least that length.
        /// </summary>
        private bool[] m_PointClasses = new bool[32];
        /// <summary>
        /// Filled from the three flags in RETURN_NUMBERS, so it needs at least three slots for the
        /// same reason as the array above.
        /// </summary>
        private bool[] m_ReturnNumbers = new bool[3];
        /// <summary>
        /// The integer X/Y bounds are set only by SetLaserDataSetting, which rounds them outward
        /// from the data extent.
        /// </summary>
        private int m_Absolut_XMax;
        private int m_Absolut_XMin;
        private int m_Absolut_YMax;
        private int m_Absolut_YMin;
        private int m_Relative_XMax;
        private int m_Relative_XMin;
        private int m_Relative_YMax;
        private int m_Relative_YMin;
        /// <summary>
        /// Z bounds are doubles and are copied from LaserData without rounding, unlike X and Y.
        /// </summary>
        private double m_Absolut_ZMin;
        private double m_Absolut_ZMax;
        private int m_Relative_ZMin;
        private int m_Relative_ZMax;
        /// <summary>
        /// UInt16 bounds, copied directly from LaserData's intensity range.
        /// </summary>
        private ushort m_Absolut_IntensityMin;
        private ushort m_Absolut_IntensityMax;
        /// <summary>
        /// The relative bounds are ints; SetDefaultSetting sets each axis and the intensity to 0
        /// and 100.
        /// </summary>
        private int m_Relative_IntensityMin;
        private int m_Relative_IntensityMax;
        /// <summary>
        /// No method here sets these three fields, so they keep false and 0.0 unless they are set
        /// through their properties.
        /// </summary>
        private bool m_ActivateHeightOverGroundGRID;
        private double m_MinHeightOverGroundGRID;
        private double m_MaxHeightOverGroundGRID;

        /// <summary>
        /// ID, NAME, GRID_SIZE and COMPLEMENT_MAX_GRID_CELL_DISTANCE are public and writable, so
        /// another class can change them, and that changes what every later SetDefaultSetting,
        /// SetNewSetting or SetLaserDataSetting call copies.
        /// </summary>
        public static int ID = 0;
        public static string NAME = "DEFAULT";
        private static bool ACTIVE_SETTING = false;
        /// <summary>
        /// Static initializers run once per process, so every default entry gets the same creation
        /// and update stamps, user and version from GeneralClient.
        /// </summary>
        private static DateTime CREATED_WHEN = GeneralClient.GetExeDate();
        private static string CREATED_BY = GeneralClient.Application;
        private static DateTime UPDATED_WHEN = GeneralClient.GetExeDate();
        private static string UPDATED_BY = GeneralClient.Application;
        private static string VERSION = GeneralClient.GetVersion();
        private static GRID_TIN_Type GRID_TIN_TYPE = GRID_TIN_Type.GRID;
        private static DOMAIN_Type DOMAIN_TYPE = DOMAIN_Type.RELATIVE;
        public static int GRID_SIZE = 1;
        public static int COMPLEMENT_MAX_GRID_CELL_DISTANCE = 11;
        private static int COMPLEMENT_MIN_NUMBER_DIRECTIONS = 5;
        private static bool CREATE_BASE_GROUND_GRID = false;
        private static bool DELETE_HEIGHT_OUTLIERS = true;
        private static bool DELETE_INTENSITY_OUTLIERS = true;
        /// <summary>
        /// Of the 32 class flags, only the one at index 2 is on by default.
        /// </summary>
        private static bool[] POINT_CLASSES = { false, false, true, false, false, false, false, false, false, false, false, false,    // classifiction 0-11
                                                false, false, false, false, false, false, false, false, false, false, false, false,  // classification 12-23
                                                false, false, false, false, false, false, false, false };                            // classification 24-31
        /// <summary>
        /// Of the three return-number flags, only the one at index 1 is on by default.
        /// </summary>
        private static bool[] RETURN_NUMBERS = { false, true, false };
        private static int RELATIVE_XMAX = 100;
        private static int RELATIVE_XMIN = 0;
        private static int RELATIVE_YMAX = 100;
        private static int RELATIVE_YMIN = 0;
        private static int RELATIVE_ZMIN = 0;
        private static int RELATIVE_ZMAX = 100;
        private static int RELATIVE_INTENSITY_MIN = 0;
        private static int RELATIVE_INTENSITY_MAX = 100;


        /// <summary>
        /// Leaves the fields at their declared values: Id -1, null strings, all flags false. One of
        /// the Set methods below fills in usable values.
        /// </summary>
        public LaserGRIDTINSettings()
        {
        }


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

        public GRID_TIN_Type Type_GRID_TIN
        {
            get { return m_GRID_TIN_Type; }
            set { m_GRID_TIN_Type = value; }
        }

        public DOMAIN_Type Type_DOMAIN
        {
            get { return m_DOMAIN_Type; }
            set { m_DOMAIN_Type = value; }
        }

        public int GRID_Size
        {
            get { return m_GRID_Size; }
            set { m_GRID_Size = value; }
        }

        public int ComplementMaxGRIDCellDistance
        {
            get { return m_ComplementMaxGRIDCellDistance; }
            set { m_ComplementMaxGRIDCellDistance = value; }
        }

        public int ComplementMinNumberDirections
        {
            get { return m_ComplementMinNumberDirections; }
            set { m_ComplementMinNumberDirections = value; }
        }

        public bool CreateBaseGroundGRID
        {
            get { return m_CreateBaseGroundGRID; }
            set { m_CreateBaseGroundGRID = value; }
        }

        public bool DeleteHeightOutliers
        {
            get { return m_DeleteHeightOutliers; }
            set { m_DeleteHeightOutliers = value; }
        }

        public bool DeleteIntensityOutliers
        {
            get { return m_DeleteIntensityOutliers; }
            set { m_DeleteIntensityOutliers = value; }
        }

        public bool[] PointClasses
        {
            get { return m_PointClasses; }
            set { m_PointClasses = value; }
        }

        public bool[] ReturnNumbers
        {
            get { return m_ReturnNumbers; }
            set { m_ReturnNumbers = value; }
        }

        public int AbsolutMaxX
        {
            get { return m_Absolut_XMax; }
            set { m_Absolut_XMax = value; }
        }

        public int AbsolutMinX
        {
            get { return m_Absolut_XMin; }
            set { m_Absolut_XMin = value; }
        }

        public int AbsolutMaxY
        {
            get { return m_Absolut_YMax; }
            set { m_Absolut_YMax = value; }
        }

        public int AbsolutMinY
        {
            get { return m_Absolut_YMin; }
            set { m_Absolut_YMin = value; }
        }

        public double AbsolutMaxZ
        {
            get { return m_Absolut_ZMax; }
            set { m_Absolut_ZMax = value; }
        }

        public double AbsolutMinZ
        {
            get { return m_Absolut_ZMin; }
            set { m_Absolut_ZMin = value; }
        }

        public UInt16 AbsolutMinIntensity
        {
            get { return m_Absolut_IntensityMin; }
            set { m_Absolut_IntensityMin = value; }
        }

        public UInt16 AbsolutMaxIntensity
        {
            get { return m_Absolut_IntensityMax; }
            set { m_Absolut_IntensityMax = value; }
        }

        public int RelativeMaxX
        {
            get { return m_Relative_XMax; }
            set { m_Relative_XMax = value; }
        }

        public int RelativeMinX
        {
            get { return m_Relative_XMin; }
            set { m_Relative_XMin = value; }
        }

        public int RelativeMaxY
        {
            get { return m_Relative_YMax; }
            set { m_Relative_YMax = value; }
        }

        public int RelativeMinY
        {
            get { return m_Relative_YMin; }
            set { m_Relative_YMin = value; }
        }

        public int RelativeMaxZ
        {
            get { return m_Relative_ZMax; }
            set { m_Relative_ZMax = value; }
        }

        public int RelativeMinZ
        {
            get { return m_Relative_ZMin; }
            set { m_Relative_ZMin = value; }
        }

        public int RelativeMaxIntensity
        {
            get { return m_Relative_IntensityMax; }
            set { m_Relative_IntensityMax = value; }
        }

        public int RelativeMinIntensity
        {
            get { return m_Relative_IntensityMin; }
            set { m_Relative_IntensityMin = value; }
        }

        public bool ActivateHeightOverGroundGRID
        {
            get { return m_ActivateHeightOverGroundGRID; }
            set { m_ActivateHeightOverGroundGRID = value; }
        }

        public double MinHeightOverGroundGRID
        {
            get { return m_MinHeightOverGroundGRID; }
            set { m_MinHeightOverGroundGRID = value; }
        }

        public double MaxHeightOverGroundGRID
        {
            get { return m_MaxHeightOverGroundGRID; }
            set { m_MaxHeightOverGroundGRID = value; }
        }



        
        /// <summary>
        /// Takes the absolute bounds from laserData, which must not be null, and resets grid size,
        /// the two gap-filling values, the base-ground flag and both filter arrays to their
        /// defaults. Id, name, GRID/TIN type, domain, outlier flags and relative bounds are left
        /// untouched. Example: XMin 12.3 and XMax 45.2 give 12 and 46, so the integer box always
        /// encloses the data.
        /// </summary>
        public void SetLaserDataSetting(LaserData laserData)
        {
            m_GRID_Size = GRID_SIZE;
            m_ComplementMaxGRIDCellDistance =  COMPLEMENT_MAX_GRID_CELL_DISTANCE;
            m_ComplementMinNumberDirections = COMPLEMENT_MIN_NUMBER_DIRECTIONS;
            m_CreateBaseGroundGRID = CREATE_BASE_GROUND_GRID;
            // Copies values into this instance's own array instead of assigning the static array,
            // so later edits to one setting's flags cannot change the defaults or other settings.
            RETURN_NUMBERS.CopyTo(m_ReturnNumbers, 0);
            POINT_CLASSES.CopyTo(m_PointClasses, 0);
            m_Absolut_XMax = (int)Math.Ceiling(laserData.XMax);
            m_Absolut_XMin = (int)Math.Floor(laserData.XMin);
            m_Absolut_YMax = (int)Math.Ceiling(laserData.YMax);
            m_Absolut_YMin = (int)Math.Floor(laserData.YMin);
            m_Absolut_ZMax = laserData.ZMax;
            m_Absolut_ZMin = laserData.ZMin;
            m_Absolut_IntensityMax = laserData.IntensityMax;
            m_Absolut_IntensityMin = laserData.IntensityMin;

        }
        
        /// <summary>
        /// Copies every default, including Id 0 and the name "DEFAULT". It leaves the Absolut_*
        /// bounds and the height-over-ground fields as they were; only SetLaserDataSetting fills
        /// the absolute bounds.
        /// </summary>
        public void SetDefaultSetting()
        {
            m_Id = ID;
            m_Name = NAME;
            m_ActiveSetting = ACTIVE_SETTING;
            m_Created_When = CREATED_WHEN;
            m_Created_By = CREATED_BY;
            m_Updated_When = UPDATED_WHEN;
            m_Updated_By = UPDATED_BY;
            m_Version = VERSION;
            m_GRID_Size = GRID_SIZE;
            m_GRID_TIN_Type = GRID_TIN_TYPE;
            m_DOMAIN_Type = DOMAIN_TYPE;
            m_ComplementMaxGRIDCellDistance = COMPLEMENT_MAX_GRID_CELL_DISTANCE;
            m_ComplementMinNumberDirections = COMPLEMENT_MIN_NUMBER_DIRECTIONS;
            m_CreateBaseGroundGRID = CREATE_BASE_GROUND_GRID;
            m_DeleteHeightOutliers = DELETE_HEIGHT_OUTLIERS;
            m_DeleteIntensityOutliers = DELETE_INTENSITY_OUTLIERS;
            RETURN_NUMBERS.CopyTo(m_ReturnNumbers, 0);
            POINT_CLASSES.CopyTo(m_PointClasses, 0);
            m_Relative_XMax = RELATIVE_XMAX;
            m_Relative_XMin = RELATIVE_XMIN;
            m_Relative_YMax = RELATIVE_YMAX;
            m_Relative_YMin = RELATIVE_YMIN;
            m_Relative_ZMax = RELATIVE_ZMAX;
            m_Relative_ZMin = RELATIVE_ZMIN;
            m_Relative_IntensityMax = RELATIVE_INTENSITY_MAX;
            m_Relative_IntensityMin = RELATIVE_INTENSITY_MIN;

        }

        /// <summary>
        /// Changes only Id, Name, Version, both timestamps and the max cell distance. All other
        /// fields keep their current values, so calling it after SetDefaultSetting gives a copy of
        /// the defaults with a blank name, new times, and Created_By and Updated_By unchanged.
        /// </summary>
        public void SetNewSetting()
        {
            m_Id = -1;
            m_Name = "";
            m_Version = VERSION;
            m_Created_When = DateTime.Now;
            m_Updated_When = DateTime.Now;
            m_ComplementMaxGRIDCellDistance = COMPLEMENT_MAX_GRID_CELL_DISTANCE;
        }

        /// <summary>
        /// Returns the stored settings plus one default entry, so the list is never empty even when
        /// reading fails. An error is reported in a message box and not thrown, so the caller then
        /// gets only what had been read before the failure.
        /// </summary>
        public static List<LaserGRIDTINSettings> GetLaserGRIDTINSettings()
        {
            Settings_XmlAccess settings_XmlAccess = new Settings_XmlAccess();
            List<LaserGRIDTINSettings> _LaserGRIDTINSettings = new List<LaserGRIDTINSettings>();

            try
            {
                // An empty file skips parsing entirely, so the result is just the default entry. A
                // missing file makes FileInfo.Length throw, and the general catch below handles
                // it.
                if (new System.IO.FileInfo(GeneralClient.GetXmlFileNamePath(GeneralClient.XmlFileType.GRID_TIN)).Length != 0)
                {
                    _LaserGRIDTINSettings = settings_XmlAccess.GetSettings<List<LaserGRIDTINSettings>>(GeneralClient.XmlFileType.GRID_TIN);
                    // Sorting happens before the Id loop, so Ids are handed out to Id-0 entries in
                    // ascending Name order.
                    _LaserGRIDTINSettings = CommonFunctions.SortList<LaserGRIDTINSettings>(_LaserGRIDTINSettings, System.Windows.Forms.SortOrder.Ascending, "Name");
                }
            }
            catch (XmlException)
            {
                // This catch must come before the general Exception catch; C# rejects a catch for
                // a derived type placed after one for its base type.
                CommonFunctions.ShowMessageBox_Error("Error in Xml syntax.", GeneralClient.Application + "-" + System.Reflection.MethodInfo.GetCurrentMethod().Name);                
            }
            catch (Exception)
            {
                CommonFunctions.ShowMessageBox_Error("Error reading settings.", GeneralClient.Application + "-" + System.Reflection.MethodInfo.GetCurrentMethod().Name);                
            }

                // Ids are collected before the loop, and each new Id joins them, so every entry
                // with Id 0 gets its own new Id.
                List<int> listWithAllIdInUse = _LaserGRIDTINSettings.Select(o => o.Id).ToList<int>();
                foreach (LaserGRIDTINSettings laserSetting in _LaserGRIDTINSettings)
                {
                    if (laserSetting.Id == 0)
                    {
                        // The new Id is one more than what GetMaxId returns for the Ids gathered
                        // so far, including ones given out earlier in this loop.
                        laserSetting.Id = CommonFunctions.GetMaxId(listWithAllIdInUse) + 1;
                        listWithAllIdInUse.Add(laserSetting.Id);
                    }
                }

            // The default entry is built after the Id loop, so it keeps Id 0 from
            // SetDefaultSetting and is not renumbered.
            LaserGRIDTINSettings defaultMenuTextSettings = new LaserGRIDTINSettings();
            defaultMenuTextSettings.SetDefaultSetting();

            // FindIndex returns -1 when no stored entry is active, including when the list is
            // empty; only then does the default become the active one.
            if (_LaserGRIDTINSettings.FindIndex(p => p.ActiveSetting == true) == -1)
                defaultMenuTextSettings.ActiveSetting = true;

            // The default entry is added last and is not sorted in with the stored entries.
            _LaserGRIDTINSettings.Add(defaultMenuTextSettings);

            return _LaserGRIDTINSettings;

        }


    }
}
