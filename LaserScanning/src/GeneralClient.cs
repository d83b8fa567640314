/*
 * Holds the client's shared static settings: localized text looked up from an embedded XML table,
 * the names and locations of bundled helper files, the per-user XML settings files, and the
 * folders that file and folder dialogs reopen in. The path getters only join TargetDir or the
 * roaming application-data folder with names stored by the Init methods, so TargetDir,
 * UserLanguage and the Init calls must be in place before any path is requested. InitLanguage
 * loads the language table into a DataSet that GetLedText then searches through three linked
 * tables. The Check methods test for existence and report a missing item in an error box through
 * CommonFunctions, returning false rather than throwing.
 */
using System;
using System.IO;
using System.Reflection;
using System.Data;

namespace LaserScanning
{
    public class GeneralClient
    {
        public static string MessageboxCaption = "";
        /// <summary>
        /// Used as the first part of every error caption built here, joined to the calling method's
        /// name, for example "OL Laser-CheckTargetDir".
        /// </summary>
        public static string Application = "OL Laser";
        /// <summary>
        /// Administrator and Admin_Mail are appended, separated by a space, to the fallback texts
        /// that GetLedText returns when a translation cannot be found.
        /// </summary>
        public static string Administrator = "Admin";
        public static string Admin_Mail = "admin@mapsoftware.example";
        public static string Home = "www.mapsoftware.example";

        /// <summary>
        /// Read by the parameterless InitLanguage and by the missing-key lookup in GetLedText, so
        /// it must be set before either runs.
        /// </summary>
        public static string UserLanguage = ""; // Language set by system.
        /// <summary>
        /// The language code that GetLedText matches against the name column of the Language table;
        /// InitLanguage replaces it with its argument.
        /// </summary>
        private static string m_CurrentLanguage = "SWE"; // Swedish Language as default

        /// <summary>
        /// Null both before InitLanguage runs and after it fails; GetLedText treats null as "no
        /// language data" and returns its fixed English fallback.
        /// </summary>
        private static DataSet m_LanguageData = null;

        /// <summary>
        /// These four names stay null until the matching Init method runs.
        /// </summary>
        private static string m_OCAD_File_Name;
        private static string m_Help_File_Name;
        private static string m_LasZipExe_File_Name;
        private static string m_UnRARExe_File_Name;
        
        /// <summary>
        /// All thirteen settings-file names are null until InitXmlFileNames assigns them.
        /// </summary>
        public static string m_Xml_LaserData_File_Name;
        public static string m_Xml_GRID_TIN_File_Name;
        public static string m_Xml_Contour_File_Name;
        public static string m_Xml_Cliff_File_Name;
        public static string m_Xml_Image_LaserPointClass_File_Name; 
        public static string m_Xml_Image_Intesity_File_Name;
        public static string m_Xml_Image_Slope_File_Name;
        public static string m_Xml_Image_Relief_File_Name; 
        public static string m_Xml_Image_ObjectHeight_File_Name; 
        public static string m_Xml_Image_ObjectDensity_File_Name;
        public static string m_Xml_Draw_File_Name;        
        public static string m_Xml_OCADFile_File_Name;
        public static string m_Xml_LaserDataFilesToView_File_Name;
        
        /// <summary>
        /// Numbering starts at 1, so default(SaveFileDialogInitalDirectories), which is 0, matches
        /// no case and takes the error branch of the getter and setter.
        /// </summary>
        public enum SaveFileDialogInitalDirectories
        {
            OpenLaserFilePath = 1,
            Open_jalmevioGRIDFilePath = 2,
            SaveLaserFilePath = 3,
            SaveCurveFilePath = 4,
            SaveCliffFilePath = 5,
            SaveImageFilePath = 6,
            Save_jalmevioGRIDFilePath = 7,
            ExportSettingFilePath = 8,
            ImportSettingFilePath = 9,
            OpenBatchLaserFilePath = 10,
            SaveBatchLogFilePath = 11,
            OpenLaserFileViewerPath = 12,
            SaveLaserFileViewerPath = 13
        }

        /// <summary>
        /// Like the enum above, starts at 1, so a value of 0 reaches the error branch of
        /// GetXmlFileName.
        /// </summary>
        public enum XmlFileType
        {
            LaserData = 1,
            GRID_TIN = 2,
            Contour = 3,
            Cliff = 4,
            Image_PointClass = 5,
            Image_Intensity = 6,
            Image_Slope = 7,
            Image_Relief = 8,
            Image_ObjectHeight = 9,
            Image_ObjectDensity = 10,
            Draw = 11,
            OCADFile = 12,
            LaserDataFilesToView = 13
        }
        
        private static DateTime Exe_Date;
        
        /// <summary>
        /// One remembered path for each SaveFileDialogInitalDirectories member; each stays null
        /// until SetSaveFileDialogInitialDirectory stores a value.
        /// </summary>
        private static String m_OpenLaserFilePath;
        private static String m_Open_jalmevioGRIDFilePath;
        private static String m_SaveLaserFilePath;
        private static String m_SaveCurveFilePath;
        private static String m_SaveCliffFilePath;
        private static String m_SaveImageFilePath;
        private static String m_Save_jalmevioGRIDFilePath;
        private static String m_ExportLaserGRIDTINsettingFilePath;
        private static String m_ImportLaserGRIDTINsettingFilePath;
        private static String m_OpenBatchLaserFilePath;
        private static String m_SaveBatchLogFilePath;
        private static String m_OpenLaserFileViewerPath;
        private static String m_SaveLaserFileViewerPath;

        public enum FolderBrowserDialogSelectedPath
        {
            SaveBatchFilesSelectedPath = 1
        }

        public static string WorkingDirectory = "";
        /// <summary>
        /// Base folder for the Etc subfolders; Path.Combine with an empty TargetDir leaves the
        /// relative path as it is, which then resolves against the process's current directory.
        /// </summary>
        public static string TargetDir = "";
        public static string TempFolderPath = "";
        /// <summary>
        /// Relative paths ending in the directory separator (a backslash on Windows). Callers append the file name by string
        /// concatenation, so the trailing separator is required.
        /// </summary>
        private static readonly char S = System.IO.Path.DirectorySeparatorChar;
        public static string OCAD_Dir_path = "Etc" + S + "OCAD" + S;
        public static string Help_Dir_path = "Etc" + S + "Help" + S;
        public static string LasZipExe_Dir_path = "Etc" + S + "Lastools" + S;
        public static string UnRARExe_Dir_path = "Etc" + S + "Winrar" + S;
        public static string Proj_Dir_Folder = "Etc" + S + "Proj" + S;
       
        // for OL_Laser: C:\Users\%username%\AppData\Roaming
        private static readonly string App_Dir_path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        // for OL_Laser: C:\Users\%username%\AppData\Roaming\jalmevio\O_Laser\Xml\OL_Laser_*.xml
        private static string Xml_Dir_Folder = "jalmevio" + S + "O_Laser" + S + "Xml" + S;
        /// <summary>
        /// The only slot behind FolderBrowserDialogSelectedPath; it stays null until set.
        /// </summary>
        private static String m_SaveBatchFilesSelectedPath;

        /// <summary>
        /// Every member is static, so an instance carries no state of its own.
        /// </summary>
        public GeneralClient()
        {
            ;
        }

        public static void InitLanguage(string languageIn)
        {
            m_CurrentLanguage = languageIn;
            // A new DataSet is created on every call, so a second call discards the tables loaded
            // by the first.
            m_LanguageData = new System.Data.DataSet();
            try 
            {
                // The resource name must match the embedded manifest name exactly.
                Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("LaserScanning.OL_LaserLanguage.xml");
                // If the resource is not found, the stream is null and an exception is thrown. The
                // catch below then reports the error and leaves the data null.
                if (stream == null)
                    throw new FileNotFoundException("Embedded resource not found: LaserScanning.OL_LaserLanguage.xml");
                // ReadXml infers the tables from the XML. GetLedText needs tables named Source,
                // SourceIndex and Language; a missing one comes back null from Tables and makes
                // GetLedText throw.
                m_LanguageData.ReadXml(stream);
            }
            catch(Exception ex) 
            {
                // The caption comes out as "OL Laser-InitLanguage".
                CommonFunctions.ShowMessageBox_Error(ex.Message, Application + "-" + MethodBase.GetCurrentMethod().Name);
                // Clearing the data makes every later GetLedText call return the "Language support
                // is missing." text instead of touching a half-read DataSet.
                m_LanguageData = null;
            }
        }

        public static void InitLanguage()
        {
            // If UserLanguage is still empty, m_CurrentLanguage becomes "" and only a Language row
            // whose name is empty can match.
            GeneralClient.InitLanguage(GeneralClient.UserLanguage);
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted RowFilter literal:
        /// O'Brien becomes O''Brien. A null value stays null, and concatenating null adds nothing,
        /// so the filter becomes name = ''.
        /// </summary>
        private static string EscapeRowFilterValue(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Resolves a text in three steps. The source name gives a Source_Id, the Source_Id plus
        /// the key name give a SourceIndex_Id, and that id plus m_CurrentLanguage give a Language
        /// row whose second column holds the text. At each step exactly one row must match.
        /// </summary>
        public static string GetLedText(string ApplicationDummy, string source, string sourceIndex, string language)
        {
            string ledValue = ""; //return value
     
            if (m_LanguageData == null)
            {
                //No valid language file was loaded, using default english text
                ledValue = "Language support is missing.";
                ledValue = ledValue + System.Environment.NewLine + Administrator + " "  + Admin_Mail;
                return ledValue;
            }
            else
            {
                // The filters are set on each table's DefaultView, which every caller of these
                // tables shares, so each lookup replaces whatever filter an earlier call left
                // there.
                DataView dvSource = m_LanguageData.Tables["Source"].DefaultView;
                dvSource.RowFilter = "name = '" + EscapeRowFilterValue(source) + "'";
                // Zero matches and duplicate matches are treated alike; both skip to the final
                // return of an empty string.
                if (dvSource.Count == 1)
                {// this source is present
                    // The id goes through its string form; a value that is not an integer throws a
                    // FormatException, which this method does not catch.
                    int sourceFilterId = System.Convert.ToInt32(dvSource[0]["Source_Id"].ToString());

                    DataView dvSourceIndex = m_LanguageData.Tables["SourceIndex"].DefaultView;
                    dvSourceIndex.RowFilter = "Source_Id = " + sourceFilterId + " AND name = '" + EscapeRowFilterValue(sourceIndex) + "'";
                    if (dvSourceIndex.Count == 1)
                    {// this souceIndex is present
                        int sourceIndexFilterId = System.Convert.ToInt32(dvSourceIndex[0]["SourceIndex_Id"].ToString());

                        DataView dvLanguage = m_LanguageData.Tables["Language"].DefaultView;
                        // The language argument is not used here. The row is chosen by
                        // m_CurrentLanguage, the value InitLanguage last set.
                        dvLanguage.RowFilter = "SourceIndex_Id = " + sourceIndexFilterId + " AND name = '" + EscapeRowFilterValue(GeneralClient.m_CurrentLanguage) + "'";
                        if (dvLanguage.Count == 1)
                        {// this language is present							
                            // Column index 1 is read by position, so the column order in the
                            // Language table matters.
                            ledValue = dvLanguage[0][1].ToString();
                            return ledValue;
                        }                            
                    }
                    else
                    {
                        // Builds the missing-key message from the table itself. A missing key
                        // "BtnX" under an existing source gives the translated
                        // "LanguageSupportMissingForSource" text followed by "BtnX", a newline,
                        // and the administrator name and mail address. When that lookup is itself
                        // the missing key, the prefix is "" so the call cannot recurse forever.
                        // The nested call replaces the filters on these same views, but nothing
                        // after it reads them.
                        ledValue = (source == "GeneralClient" && sourceIndex == "LanguageSupportMissingForSource") ? "" : GetLedText(Application, "GeneralClient", "LanguageSupportMissingForSource", GeneralClient.UserLanguage);
                        ledValue = ledValue + sourceIndex;
                        ledValue = ledValue + System.Environment.NewLine + Administrator + " " + Admin_Mail;
                        return ledValue;
                    }

                }
            }

            // Reached when the source is missing or duplicated, or when the key exists but has no
            // single row for the current language; the caller then gets "" with no administrator
            // note.
            return ledValue;
        }

        public static void InitOCADDefaultFileName(string languageIn)
        {
            // Codes other than "SWE" and "ENG", including null, fall back to the Swedish file;
            // "ENG" selects the English one.
            switch (languageIn)
            {
                case "SWE":
                    m_OCAD_File_Name = "Swe_OL_Laser_OCAD_Default_ver6.ocd";
                    break;
                case "ENG":
                    m_OCAD_File_Name = "Eng_OL_Laser_OCAD_Default_ver6.ocd";
                    break;
                default:
                    m_OCAD_File_Name = "Swe_OL_Laser_OCAD_Default_ver6.ocd";
                    break;
            }
        }

        public static void InitHelpDefaultFileName(string languageIn)
        {
            // Uses the same fallback rule as the OCAD name: anything but "ENG" gives the Swedish
            // help file.
            switch (languageIn)
            {
                case "SWE":
                    m_Help_File_Name = "Swe_OL_Laser_Help_Instructions.pdf";
                    break;
                case "ENG":
                    m_Help_File_Name = "Eng_OL_Laser_Help_Instructions.pdf";
                    break;
                default:
                    m_Help_File_Name = "Swe_OL_Laser_Help_Instructions.pdf";
                    break;
            }
        }   
        
        public static void InitLasZipExeFileName()
        {   
            m_LasZipExe_File_Name = "laszip.exe";
        }

        public static void InitUnRARExeFileName()
        {
            m_UnRARExe_File_Name = "UnRAR.exe";
        }

        /// <summary>
        /// These names become the file names inside GetXmlFolder, so two types sharing a name would
        /// read and overwrite the same file.
        /// </summary>
        public static void InitXmlFileNames()
        {
            // Every fileName must be uniq!!!
            m_Xml_LaserData_File_Name = "OL_Laser_LaserData_Settings.xml";
            m_Xml_GRID_TIN_File_Name = "OL_Laser_GRID_TIN_Settings.xml";
            m_Xml_Contour_File_Name = "OL_Laser_Contour_Settings.xml";
            m_Xml_Cliff_File_Name = "OL_Laser_Cliff_Settings.xml";
            m_Xml_Image_LaserPointClass_File_Name = "OL_Laser_Image_LaserPointClass_Settings.xml";
            m_Xml_Image_Intesity_File_Name = "OL_Laser_Image_Intesity_Settings.xml";
            m_Xml_Image_Slope_File_Name = "OL_Laser_Image_Slope_Settings.xml";
            m_Xml_Image_Relief_File_Name = "OL_Laser_Image_Relief_Settings.xml";
            m_Xml_Image_ObjectHeight_File_Name = "OL_Laser_ObjectHeight_Settings.xml";
            m_Xml_Image_ObjectDensity_File_Name = "OL_Laser_ObjectDensity_Settings.xml";
            m_Xml_OCADFile_File_Name = "OL_Laser_OCAD_File_Settings.xml";
            m_Xml_Draw_File_Name = "OL_Laser_Draw_Settings.xml";
            m_Xml_LaserDataFilesToView_File_Name = "OL_Laser_LaserDataFilesToView_Settings.xml";
        }

        public static DateTime GetExeDate()
        {
            try
            {
                // Uses the last-write time of the assembly file on disk.
                Assembly exentryAssembly = Assembly.GetExecutingAssembly();
                FileInfo exeFileInfo = new FileInfo(exentryAssembly.Location);
                return exeFileInfo.LastWriteTime;
            }
            catch
            {
                // Any failure in finding or reading the assembly file returns the current time
                // instead of throwing.
                return DateTime.Now;
            }           
        }

        public static string GetVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        public static string GetOCADDefaultFileName()
        {
            return m_OCAD_File_Name;
        }

        public static string GetOCADDefaultFileNamePath()
        {
            // Plain concatenation works because OCAD_Dir_path ends with a separator. Before
            // InitOCADDefaultFileName runs the name is null, which adds nothing, so the result is
            // just the folder path.
            string filePath = OCAD_Dir_path + GeneralClient.GetOCADDefaultFileName();
            return System.IO.Path.Combine(TargetDir, filePath);
        }

        public static string GetHelpDefaultFileName()
        {
            return m_Help_File_Name;
        }

        public static string GetHelpDefaultFileNamePath()
        {
            string filePath = Help_Dir_path + GeneralClient.GetHelpDefaultFileName();
            return System.IO.Path.Combine(TargetDir, filePath);
        }

        public static string GetLasZipExeFileName()
        {
            return m_LasZipExe_File_Name;
        }

        public static String GetLasZipExeFileNamePath()
        {
            // The file name is null until InitLasZipExeFileName runs; the result then names only
            // the Lastools folder.
            string filePath = LasZipExe_Dir_path + GeneralClient.GetLasZipExeFileName();
            return System.IO.Path.Combine(TargetDir, filePath);
        }

        public static string GetUnRARExeFileName()
        {
            return m_UnRARExe_File_Name;
        }

        public static String GetUnRARExeFileNamePath()
        {
            string filePath = UnRARExe_Dir_path + GeneralClient.GetUnRARExeFileName();
            return System.IO.Path.Combine(TargetDir, filePath);
        }

        /// <summary>
        /// Every one of the 13 XmlFileType members has a case. A value outside the enum, such as
        /// (XmlFileType)0, shows an error and returns "", so GetXmlFileNamePath then yields the XML
        /// folder itself.
        /// </summary>
        public static string GetXmlFileName(XmlFileType xmlFileType)
        {
            switch (xmlFileType)
            {
                case XmlFileType.LaserData:
                    return m_Xml_LaserData_File_Name;
				case XmlFileType.GRID_TIN:
					return m_Xml_GRID_TIN_File_Name;
                case XmlFileType.Contour:
					return m_Xml_Contour_File_Name;
                case XmlFileType.Cliff:
					return m_Xml_Cliff_File_Name;
                case XmlFileType.Image_PointClass:
					return m_Xml_Image_LaserPointClass_File_Name;
                case XmlFileType.Image_Intensity:
					return m_Xml_Image_Intesity_File_Name;
                case XmlFileType.Image_Slope:
					return m_Xml_Image_Slope_File_Name;
                case XmlFileType.Image_Relief:
					return m_Xml_Image_Relief_File_Name;
                case XmlFileType.Image_ObjectHeight:
					return m_Xml_Image_ObjectHeight_File_Name;
				case XmlFileType.Image_ObjectDensity:
					return m_Xml_Image_ObjectDensity_File_Name;
                case XmlFileType.Draw:
					return m_Xml_Draw_File_Name;
                case XmlFileType.OCADFile:
					return m_Xml_OCADFile_File_Name;
                case XmlFileType.LaserDataFilesToView:
					return m_Xml_LaserDataFilesToView_File_Name;
                default:
                    CommonFunctions.ShowMessageBox_Error("Invalid use of SaveFileDialogInitalDirectories enum", "GeneralClient_SetSaveFileDialogInitialDirectory");
                    return "";
            }
        }

        public static string GetXmlFileNamePath(XmlFileType xmlFileType)
        {
            // Before InitXmlFileNames runs the name is null, and Path.Combine throws
            // ArgumentNullException on a null part.
            string xmlFile = GetXmlFileName(xmlFileType);
            return System.IO.Path.Combine(GetXmlFolder(), xmlFile);
        }

        public static bool CheckTargetDir()
        {            
            // Shows an error naming the configured path and returns false; it never throws.
            if (!System.IO.Directory.Exists(TargetDir))
            {
                String dirchecked = "The target directory specified in configuration file does not exists!" +
                                    Environment.NewLine + "Specified directory: [" + TargetDir + "]";
                CommonFunctions.ShowMessageBox_Error(dirchecked, Application + "-" + MethodBase.GetCurrentMethod().Name);
                return false;                
            }
            return true;
        }

        public static bool CheckOCADDefaultFile()
        {           
            // Checks for a file; if the path names a directory, FileInfo.Exists is false and the
            // error box is shown.
            FileInfo ocadFlie = new System.IO.FileInfo(GetOCADDefaultFileNamePath());
            if (!ocadFlie.Exists)
            {
                String fileChecked = "The file specified in GeneralClient does not exists!" +
                                     Environment.NewLine + "Specified directory: [" + GetOCADDefaultFileNamePath() + "]";
                CommonFunctions.ShowMessageBox_Error(fileChecked, Application + "-" + MethodBase.GetCurrentMethod().Name);
                return false;
            }
            return true;
        }

        public static bool CheckHelpDefaultFile()
        {            
            FileInfo helpFile = new System.IO.FileInfo(GetHelpDefaultFileNamePath());
            if (!helpFile.Exists)
            {
                String fileChecked = "The file specified in GeneralClient does not exists!" +
                                     Environment.NewLine + "Specified directory: [" + GetHelpDefaultFileNamePath() + "]";
                CommonFunctions.ShowMessageBox_Error(fileChecked, Application + "-" + MethodBase.GetCurrentMethod().Name);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Leaves a missing file as a new empty file, truncates an existing file to zero bytes when
        /// overwriteIfExist is true, and otherwise leaves it untouched. The folder is not created
        /// here, so CreateXmlFolder must run first; without it File.Create throws and the catch
        /// reports the error.
        /// </summary>
        public static void CreateXmlFile(XmlFileType xmlFileType, bool overwriteIfExist)
        {
            String filePath = "";
            try
            {
                if (CheckXmlFile(xmlFileType) && overwriteIfExist)
                {
                    filePath = GetXmlFileNamePath(xmlFileType);
                    // Dispose closes the handle returned by File.Create at once, so the empty file
                    // can be opened again right away.
                    File.Create(filePath).Dispose();
                }
                // After an overwrite the file exists, so this second branch only runs when the
                // file was missing from the start.
                if (!CheckXmlFile(xmlFileType))
                {
                    filePath = GetXmlFileNamePath(xmlFileType);
                    File.Create(filePath).Dispose();
                }
            }
            catch
            {
                // Every exception ends up here, and filePath holds the path of whichever branch
                // was running when it was thrown.
                CommonFunctions.ShowMessageBox_Error("Error creating XML file " + filePath, Application + "-" + MethodBase.GetCurrentMethod().Name);
            }           
        }

        public static bool CheckLasZipExeFile()
        {            
            FileInfo EtcLasZipExeFile = new System.IO.FileInfo(GetLasZipExeFileNamePath());
            if (!EtcLasZipExeFile.Exists)
            {
                String fileChecked = "The file specified in GeneralClient does not exists!" +
                                     Environment.NewLine + "Specified directory: [" + GetLasZipExeFileNamePath() + "]";
                CommonFunctions.ShowMessageBox_Error(fileChecked, Application + "-" + MethodBase.GetCurrentMethod().Name);
                return false;
            }
            return true;
        }

        public static bool CheckUnRARExeFile()
        {
            FileInfo EtcUnRARExeFile = new System.IO.FileInfo(GetUnRARExeFileNamePath());
            if (!EtcUnRARExeFile.Exists)
            {
                String fileChecked = "The file specified in GeneralClient does not exists!" +
                                     Environment.NewLine + "Specified directory: [" + GetUnRARExeFileNamePath() + "]";
                CommonFunctions.ShowMessageBox_Error(fileChecked, Application + "-" + MethodBase.GetCurrentMethod().Name);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Per-user folder under the roaming application data path, for example
        /// "%AppData%\jalmevio\O_Laser\Xml\".
        /// </summary>
        public static String GetXmlFolder()
        {   
            // The result ends with a separator, because Xml_Dir_Folder does.
            return System.IO.Path.Combine(GeneralClient.App_Dir_path, GeneralClient.Xml_Dir_Folder);
        }

        public static String GetUnRARFilesDir()
        {          
            string tempFolder = System.IO.Path.GetTempPath();
            // Only builds the path of a "winRAR" folder under the user's temp directory; nothing
            // here creates it.
            return System.IO.Path.Combine(System.IO.Path.GetTempPath() , "winRAR");
        }

        public static bool CheckXmlFile(XmlFileType xmlFileType)
        {
            // Unlike the other Check methods, a missing file here returns false quietly, because
            // CreateXmlFile relies on this result to decide what to create.
            FileInfo xmlFile = new System.IO.FileInfo(GetXmlFileNamePath(xmlFileType));
            if (!xmlFile.Exists)
            {
                return false;
            }
            return true;
        }

        public static bool CheckXmlFolder()
        {            
            if (System.IO.Directory.Exists(GetXmlFolder()))
                    return true;
            return false;
        }

        public static void CreateXmlFolder()
        {
            String folderName = "";
            try
            {
                if (!CheckXmlFolder())
                {
                    // Builds the same path that GetXmlFolder returns. Directory.CreateDirectory
                    // also creates any missing parent folders along that path.
                    folderName = System.IO.Path.Combine(GeneralClient.App_Dir_path, GeneralClient.Xml_Dir_Folder);
                    Directory.CreateDirectory(folderName);
                }
            }
            catch
            {
                CommonFunctions.ShowMessageBox_Error("Error creating XML folder " + folderName, Application + "-" + MethodBase.GetCurrentMethod().Name);
            }
        }
     
        /// <summary>
        /// Stores the path for one dialog slot; each of the 13 members has its own field. An
        /// undefined value only shows an error box, and nothing is stored.
        /// </summary>
        public static void SetSaveFileDialogInitialDirectory(SaveFileDialogInitalDirectories directory, String fileName)
        {
            switch (directory)
            {
                case SaveFileDialogInitalDirectories.ExportSettingFilePath:
                    m_ExportLaserGRIDTINsettingFilePath = fileName;
                    break;
                case SaveFileDialogInitalDirectories.ImportSettingFilePath:
                    m_ImportLaserGRIDTINsettingFilePath = fileName;
                    break;
                case SaveFileDialogInitalDirectories.Open_jalmevioGRIDFilePath:
                    m_Open_jalmevioGRIDFilePath = fileName;
                    break;
                case SaveFileDialogInitalDirectories.OpenLaserFilePath:
                    m_OpenLaserFilePath = fileName;
                    break;
                case SaveFileDialogInitalDirectories.Save_jalmevioGRIDFilePath:
                    m_Save_jalmevioGRIDFilePath = fileName;
                    break;
                case SaveFileDialogInitalDirectories.SaveCliffFilePath:
                    m_SaveCliffFilePath = fileName;
                    break;
                case SaveFileDialogInitalDirectories.SaveCurveFilePath:
                    m_SaveCurveFilePath = fileName;
                    break;
                case SaveFileDialogInitalDirectories.SaveImageFilePath:
                    m_SaveImageFilePath = fileName;
                    break;
                case SaveFileDialogInitalDirectories.SaveLaserFilePath:
                    m_SaveLaserFilePath = fileName;
                    break;
                case SaveFileDialogInitalDirectories.OpenBatchLaserFilePath:
                    m_OpenBatchLaserFilePath = fileName;
                    break;
                case SaveFileDialogInitalDirectories.SaveBatchLogFilePath:
                    m_SaveBatchLogFilePath = fileName;
                    break;
                case SaveFileDialogInitalDirectories.OpenLaserFileViewerPath:
                    m_OpenLaserFileViewerPath = fileName;
                    break;
                case SaveFileDialogInitalDirectories.SaveLaserFileViewerPath:
                    m_SaveLaserFileViewerPath = fileName;
                    break;
                default:
                    CommonFunctions.ShowMessageBox_Error("Invalid use of SaveFileDialogInitalDirectories enum", "GeneralClient_SetSaveFileDialogInitialDirectory");
                    break;
            }
        }

        /// <summary>
        /// Returns null for a slot that was never set, so callers must handle null as well as a
        /// stored path. An undefined value returns "" after an error box.
        /// </summary>
        public static string GetSaveFileDialogInitialDirectory(SaveFileDialogInitalDirectories directory)
        {
            switch (directory)
            {
                case SaveFileDialogInitalDirectories.ExportSettingFilePath:
                    return m_ExportLaserGRIDTINsettingFilePath;
                case SaveFileDialogInitalDirectories.ImportSettingFilePath:
                    return m_ImportLaserGRIDTINsettingFilePath;
                case SaveFileDialogInitalDirectories.Open_jalmevioGRIDFilePath:
                    return m_Open_jalmevioGRIDFilePath;
                case SaveFileDialogInitalDirectories.OpenLaserFilePath:
                    return m_OpenLaserFilePath;
                case SaveFileDialogInitalDirectories.Save_jalmevioGRIDFilePath:
                    return m_Save_jalmevioGRIDFilePath;
                case SaveFileDialogInitalDirectories.SaveCliffFilePath:
                    return m_SaveCliffFilePath;
                case SaveFileDialogInitalDirectories.SaveCurveFilePath:
                    return m_SaveCurveFilePath;
                case SaveFileDialogInitalDirectories.SaveImageFilePath:
                    return m_SaveImageFilePath;
                case SaveFileDialogInitalDirectories.SaveLaserFilePath:
                    return m_SaveLaserFilePath;
                case SaveFileDialogInitalDirectories.OpenBatchLaserFilePath:
                    return m_OpenBatchLaserFilePath;
                case SaveFileDialogInitalDirectories.SaveBatchLogFilePath:
                    return m_SaveBatchLogFilePath;
                case SaveFileDialogInitalDirectories.OpenLaserFileViewerPath:
                    return m_OpenLaserFileViewerPath;
                case SaveFileDialogInitalDirectories.SaveLaserFileViewerPath:
                    return m_SaveLaserFileViewerPath;
                default:
                    CommonFunctions.ShowMessageBox_Error("Invalid use of SaveFileDialogInitalDirectories enum", "GeneralClient_SetSaveFileDialogInitialDirectory");
                    return "";
            }
        }

        /// <summary>
        /// Only SaveBatchFilesSelectedPath is accepted; any other value shows an error and nothing
        /// is stored.
        /// </summary>
        public static void SetFolderBrowserDialogSelectedPath(FolderBrowserDialogSelectedPath folder, String path)
        {
            switch (folder)
            {
                case FolderBrowserDialogSelectedPath.SaveBatchFilesSelectedPath:
                    m_SaveBatchFilesSelectedPath = path;
                    break;
                default:
                    CommonFunctions.ShowMessageBox_Error("Invalid use of FolderBrowserDialogSelectedPath enum", "GeneralClient_SetFolderBrowserDialogSelectedPath");
                    break;
            }
        }

        /// <summary>
        /// Returns null until the path has been set, and "" after an error box for any value other
        /// than SaveBatchFilesSelectedPath.
        /// </summary>
        public static string GetFolderBrowserDialogSelectedPath(FolderBrowserDialogSelectedPath folder)
        {
            switch (folder)
            {
                case FolderBrowserDialogSelectedPath.SaveBatchFilesSelectedPath:
                    return m_SaveBatchFilesSelectedPath;
                default:
                    CommonFunctions.ShowMessageBox_Error("Invalid use of GetFolderBrowserDialogSelectedPath enum", "GeneralClient_GetFolderBrowserDialogSelectedPath");
                    return "";
            }
        }
    }
}
