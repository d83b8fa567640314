/*
 * Fills a dialog of labels that describe a laser or grid data file: its name, size, path and type,
 * its extent, which point attributes it has, its point count and, where known, counts per class
 * and per return. The LaserData constructor fills every label from data that is already loaded and
 * keeps that data, so the two distribution buttons can open further modal forms. The file-path
 * constructor picks a reader by extension and reads only a header, first unpacking .laz and .rar
 * files to temporary files. It then passes that header to the LoadFormData overload that matches
 * it. Both of these constructors run InitializeComponent, then InitializeLanguage, then set
 * m_FileType before any header overload reads it. The parameterless constructor only builds the
 * controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace LaserScanning
{
    /// <summary>
    /// A class for handling laser files.  
    /// </summary>
    public class frmLaserDataFileInformation : Form
    {
        /// <summary>
        /// Set only by the LaserData constructor. The file-path constructor leaves it null, so the
        /// distribution buttons do nothing there.
        /// </summary>
        private LaserData m_LaserData;
        /// <summary>
        /// Each file-path branch sets this before calling a header overload, which prints it as the
        /// type label. The LaserData constructor also sets it, but its LoadFormData overload reads
        /// laserData.LaserFileType instead.
        /// </summary>
        private LaserData.FileType m_FileType;
        /// <summary>
        /// label10, Label11, Label12, label7 and label6 are the designer captions for returns 6 to
        /// 10. InitializeLanguage never sets them, so they keep the designer's text in every
        /// language.
        /// </summary>
        private Label label10;
        private Label Label11;
        private Label Label12;
        private Label label7;
        private Label label6;
        /// <summary>
        /// lblReturn6Value to lblReturn10Value are filled only by the LaserData overload. The
        /// header overloads never touch them, so there they keep the designer's empty text.
        /// </summary>
        private Label lblReturn6Value;
        private Label lblReturn7Value;
        private Label lblReturn8Value;
        private Label lblReturn9Value;
        private Label lblReturn10Value;
        private GroupBox grbFile;
        /// <summary>
        /// Labels without the Value suffix are captions that get their text in InitializeLanguage.
        /// Each ...Value label beside one is filled by a LoadFormData overload, or stays empty if
        /// no overload runs.
        /// </summary>
        private Label lblFileSize;
        private Label lblFileName;
        private GroupBox grbCoordinateSys;
        private Label lblCoordSys;
        private Label lblFilePath;
        private GroupBox grbDomain;
        private Label lblFileType;
        private GroupBox grbFields;
        private Label lblMinEast;
        private Label lblMaxEast;
        private Label lblMaxHeight;
        private Label lblMinHeight;
        private Label lblMaxNorth;
        private Label lblMinNorth;
        private Label lblHeightSys;
        private Label lblPointClass;
        private Label lblIntensity;
        /// <summary>
        /// Shows an enum name. It comes from laserData.LaserFileType in the LaserData overload and
        /// from m_FileType in the header overloads.
        /// </summary>
        private Label lblFileTypeValue;
        private Label lblFilePathValue;
        private Label lblFileSizeValue;
        private Label lblFileNameValue;
        private Label lblHeightSysValue;
        private Label lblCoordSysValue;
        private Label lblMaxHeightValue;
        private Label lblMinHeightValue;
        private Label lblMaxNorthValue;
        private Label lblMinNorthValue;
        private Label lblMaxEastValue;
        private Label lblMinEastValue;
        /// <summary>
        /// This label and the three other attribute labels hold "True" or "False" text. The text
        /// comes from a bool or is a fixed string, depending on the overload.
        /// </summary>
        private Label lblNumberOfReturnValue;
        private Label lblReturnNumberValue;
        private Label lblPointClassValue;
        private Label lblIntensityValue;
        private Label lblNumberOfReturn;
        private Label lblReturnNumber;
        /// <summary>
        /// The designer gives this button DialogResult.OK, so clicking it closes the form when it
        /// is shown with ShowDialog. No click handler is needed.
        /// </summary>
        private Button btnOK;
        /// <summary>
        /// Wired to btnHeightDistribution_Click in InitializeComponent. The file-path constructor
        /// hides this button and btnIntenceDistribution.
        /// </summary>
        private Button btnHeightDistribution;
        private Button btnIntenceDistribution;
        private GroupBox grbContent;
        /// <summary>
        /// Shows the point count from LaserData or the LAS header. For ESRI grids it shows columns
        /// times rows, and for jalmevio grids the header's NumberOfPointRecords.
        /// </summary>
        private Label lblNumberOfLaserPointsValue;
        private Label lblNumberOfLaserPoints;
        /// <summary>
        /// Only the LaserData overload writes the values inside this group. After a header-only
        /// read they stay empty.
        /// </summary>
        private GroupBox grbDistributionClass;
        private Label lblLowVeg;
        private Label lblGround;
        private Label lblUnClassified;
        private Label lblWater;
        private Label lblBuilding;
        private Label lblHeighVeg;
        private Label lblMedVeg;
        /// <summary>
        /// Holds the summed count of the classification codes that have no label of their own. See
        /// the sum in the LaserData overload.
        /// </summary>
        private Label lblRestValue;
        private Label lblUnClassifiedValue;
        private Label lblWaterValue;
        private Label lblBuildingValue;
        private Label lblHeighVegValue;
        private Label lblMedVegValue;
        private Label lblLowVegValue;
        private Label lblGroundValue;
        private Label lblRest;
        private GroupBox grbDistributionReturns;
        /// <summary>
        /// lblReturn1Value to lblReturn5Value are the only return labels the header overloads
        /// write. The LAS overload fills them from the header array, and the grid overloads set
        /// them to empty text.
        /// </summary>
        private Label lblReturn5Value;
        private Label lblReturn4Value;
        private Label lblReturn3Value;
        private Label lblReturn2Value;
        private Label lblReturn1Value;
        private Label lblReturn5;
        private Label lblReturn4;
        private Label lblReturn3;
        private Label lblReturn2;
        private Label lblReturn1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public frmLaserDataFileInformation()
        {
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();
        } // End of Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="laserData"></param>
        public frmLaserDataFileInformation(LaserData laserData)
        {
            // Required for Windows Form Designer support
            this.InitializeComponent();

            //
            // Initialize Language
            this.InitializeLanguage();
            //
            // Set FileType
            this.m_FileType = laserData.LaserFileType;
            //
            // Initialize laserData
            this.m_LaserData = laserData;
            //
            // load data
            this.LoadFormData(laserData);

        }//End of Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="fileNamePath"></param>
        /// <param name="fileName"></param>
        public frmLaserDataFileInformation(string fileNamePath, string fileName)
        {
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();

            //
            // Initialize Language
            this.InitializeLanguage();
            // The distributions need loaded data.
            this.btnHeightDistribution.Visible = this.btnIntenceDistribution.Visible = false;
            //
            // Get File Extension
            string fileNameExtension = Path.GetExtension(fileNamePath);
            //
            //Get FileInfo 
            FileInfo fileInfo = new FileInfo(fileNamePath);
            // Extensions are matched without regard to case. Unknown extensions fall
            // through to the invalid-extension message, and the labels stay blank.
            switch (fileNameExtension.ToLowerInvariant())
            {
                // A plain .las file is read in place, so no temporary file or cleanup is needed.
                case ".las":

                    LASFile lasFile = new LASFile();
                    // Only the header object is used from here on. No point records are passed to
                    // the form.
                    LASFileHeader lasFileHeader = lasFile.ReadLASFileHeader(fileNamePath);
                    // The file type is set before LoadFormData, because that method reads
                    // m_FileType for the type label.
                    this.m_FileType = LaserData.FileType.LASfile;
                    this.LoadFormData(fileInfo, lasFileHeader);
                    //
                    break;

                // Compressed LAS must be unpacked to a real .las file before its header can be
                // read.
                case ".laz":

                    //
                    // Give information abut possible long waiting time to the user                    
                    String messageNeedWait = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "Laz_BePatient", GeneralClient.UserLanguage);
                    // This box is modal, so decompression starts only after the user closes it.
                    CommonFunctions.ShowMessageBox_Information(messageNeedWait, GeneralClient.Application + 
                        @" - " + this.Name);

                    //
                    // Laszip file
                    //
                    // Get temporary filename of the uncompressed file
                    String tempFileNamePath = Path.GetTempPath() + Guid.NewGuid().ToString() + @".las";
                    // The .laz file is unpacked to a .las file in the temp folder with a new GUID
                    // name, so one run cannot overwrite another.
                    laszip_exe laszip = new laszip_exe();
                    // The unpacked copy is written to tempFileNamePath. The returned text is
                    // tested just below to decide whether to read it.
                    String result = laszip.UncompressLazfile(fileNamePath, tempFileNamePath);
                    // An empty result string means success. Any other text skips the header read
                    // and leaves the labels empty, with no message.
                    if (result == "")
                    {
                        // The header is read from the unpacked temp file. The labels still show
                        // the name and size of the original .laz.
                        lasFile = new LASFile();
                        lasFileHeader = lasFile.ReadLASFileHeader(tempFileNamePath);
                        // This is the same type value as plain .las, so the type label cannot tell
                        // .laz from .las. Only the file name label still shows the .laz extension.
                        this.m_FileType = LaserData.FileType.LASfile;
                        this.LoadFormData(fileInfo, lasFileHeader);
                    }//End of if (result == "")

                    // Delete temp
                    File.Delete(tempFileNamePath);
                                        
                    // The temp file is deleted before this point, whether or not unpacking worked.
                    // Nothing after this may read it.
                    break;

                // Both .asc and .grd go through the same ESRI grid reader and get the same file
                // type.
                case ".asc":
                case ".grd":

                    //
                    // Find probable contents
                    ESRI_GRIDFile esriFile = new ESRI_GRIDFile();
                    // Declared outside the using block so the header is still in scope after the
                    // reader has been disposed.
                    ESRI_GRID_FileHeader esriFileHeader;
                    // The reader is disposed as soon as the header is read. LoadFormData uses only
                    // the header, not the file.
                    using (StreamReader streamReader = new StreamReader(fileNamePath))
                    {
                        // The reader is passed in rather than a path. The header is read from the
                        // start of the stream.
                        esriFileHeader = esriFile.Read_And_Return_ESRI_GRID_FileHeader(streamReader);
                    }
                    // Set after the using block closes the file and before LoadFormData, which
                    // prints this value.
                    this.m_FileType = LaserData.FileType.ESRI_AscII_Gridfile;
                    this.LoadFormData(fileInfo, esriFileHeader);                        
                    break;

                // Matched in lower case, like the other extensions.
                case ".jalmeviogrid":

                    // 
                    // Get Header
                    jalmevio_GRIDFile jalmevioFile = new jalmevio_GRIDFile();
                    // Unlike the ESRI reader, this one takes the path and opens the file itself.
                    jalmevio_GRID_FileHeader jalmevioFileHeader = jalmevioFile.Read_jalmevio_GRIDFileHeader(fileNamePath);
                    this.m_FileType = LaserData.FileType.jalmevio_Gridfile;
                    this.LoadFormData(fileInfo, jalmevioFileHeader);
                    //
                    break;

                // Unlike a .laz, a .rar can hold several files, so fileName and a selection dialog
                // decide which .las header to read.
                case ".rar":

                    // Give information abut possible long waiting time to the user
                    String messageNeedWait2 = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "Rar_BePatient", GeneralClient.UserLanguage);
                    // The caption uses the name of the running method, which inside a constructor
                    // is ".ctor".
                    CommonFunctions.ShowMessageBox_Information(messageNeedWait2, GeneralClient.Application +
                        @"-" + System.Reflection.MethodBase.GetCurrentMethod().Name);                    

                    // Starts empty. If Unrar adds no names, Count stays 0, both selection branches
                    // are skipped, and lasFileName stays empty.
                    List<String> resultFileNames = new List<string>();
                    // The empty string means "nothing chosen yet". If no branch below assigns a
                    // name, the later check falls through to the warning.
                    String lasFileName = "";
                               
                    // Call Rar
                    winrar_exe winrar = new winrar_exe();
                    // resultFileNames is filled through the ref argument with the unpacked file
                    // names. An empty return string means success.
                    String resultUnrar = winrar.Unrar(fileNamePath, true, ref resultFileNames);
                    // Example of the fileName match: with tile1.las and tile12.las in list order,
                    // "tile1" returns tile1.las, because Find takes the first name that contains
                    // the text. "tile12" returns tile12.las. String.Contains is case-sensitive
                    // here.
                    if (resultUnrar == "")
                    {
                        // If there are several files and fileName is empty, the user picks one.
                        // Otherwise the first name that contains fileName as a substring is used.
                        if (resultFileNames.Count > 1)
                        {
                            // If more than 1 las file, give option to chose                            
                            if (fileName == "")
                            {
                                // If the dialog is cancelled, lasFileName stays empty and the
                                // warning below is shown.
                                DialogResult resultSelectedFile = DialogResult.None;
                                // The dialog is given every unpacked name and sets selectedLasFile
                                // when the user confirms.
                                frmSelectLasDialog selectLasDialog = new frmSelectLasDialog(resultFileNames);
                                // Blocks until the user closes the selection dialog.
                                resultSelectedFile = selectLasDialog.ShowDialog();

                                // Any other result, such as Cancel, leaves lasFileName empty.
                                if (resultSelectedFile == DialogResult.OK)
                                    lasFileName = selectLasDialog.selectedLasFile;
                            }
                            else
                                lasFileName = resultFileNames.Find(p => p.Contains(fileName));                            
                        }
                        else if (resultFileNames.Count == 1)
                            lasFileName = resultFileNames[0];

                        // Query what las file to work on. 
                        // Read LasHeader
                        if (lasFileName != "" && lasFileName != null)
                        {
                            // Reached only with a name that is neither null nor empty. Find
                            // returns null when no name contains fileName.
                            lasFile = new LASFile();
                            // The header is read from the unpacked file named by Unrar, not from
                            // the archive.
                            lasFileHeader = lasFile.ReadLASFileHeader(lasFileName);
                            // Marked as LASfile, as for .laz, so the type label does not show that
                            // the source was an archive.
                            this.m_FileType = LaserData.FileType.LASfile;

                            // As with .laz, the labels show the .rar file itself.
                            this.LoadFormData(fileInfo, lasFileHeader);
                        }
                        else
                        {
                            // Also reached when Unrar succeeds but reports no files, because
                            // lasFileName then stays empty.
                            CommonFunctions.ShowMessageBox_Warning("Warning! Could not find specified file in rar.",
                                GeneralClient.Application + @"-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
                        }

                        //
                        // Delete stuff
                        if (Directory.Exists(GeneralClient.GetUnRARFilesDir()))
                            Directory.Delete(GeneralClient.GetUnRARFilesDir(), true);

                    }
                    // When Unrar returns text, control comes straight here. No header is read, no
                    // message is shown, and the folder removal inside the if block does not run.
                    break;
                // Unknown extensions only show an error. The form still opens with its labels
                // unfilled.
                default:
                    // Only the last extension counts. For example, data.las.bak gives ".bak" and
                    // lands here.
                    CommonFunctions.ShowMessageBox_Error("Invalid file extension", GeneralClient.Application + @"-" +
                        System.Reflection.MethodBase.GetCurrentMethod().Name);
                    break;
            }
        }//End of Constructor

        /// <summary>
        /// Replaces the designer's fixed texts with text looked up by control name for the user's
        /// language. The OK button is looked up under "Common", not under this form's name.
        /// </summary>
        private void InitializeLanguage()
        {
            //Form
            this.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "frmLaserDataFileInformation", GeneralClient.UserLanguage);

            //File
            this.grbFile.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "grbFile", GeneralClient.UserLanguage);
            // Each lookup passes this.Name as its section, and InitializeComponent sets that name.
            // So this method must run after InitializeComponent, which also creates the controls
            // it writes to.
            this.lblFileName.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblFileName", GeneralClient.UserLanguage);
            this.lblFileSize.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblFileSize", GeneralClient.UserLanguage);
            this.lblFilePath.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblFilePath", GeneralClient.UserLanguage);
            this.lblFileType.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblFileType", GeneralClient.UserLanguage);

            //Coordinate System
            this.grbCoordinateSys.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "grbCoordinateSys", GeneralClient.UserLanguage);
            // Every key is a string copy of a control's name. Renaming a field in the designer
            // does not change the key passed here.
            this.lblCoordSys.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblCoordSys", GeneralClient.UserLanguage);
            this.lblHeightSys.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblHeightSys", GeneralClient.UserLanguage);

            //Domain
            this.grbDomain.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "grbDomain", GeneralClient.UserLanguage);
            // The domain captions are the six min and max labels for east, north and height. Their
            // values are written later by LoadFormData.
            this.lblMinEast.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblMinEast", GeneralClient.UserLanguage);
            this.lblMaxEast.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblMaxEast", GeneralClient.UserLanguage);
            this.lblMinNorth.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblMinNorth", GeneralClient.UserLanguage);
            this.lblMaxNorth.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblMaxNorth", GeneralClient.UserLanguage);
            this.lblMinHeight.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblMinHeight", GeneralClient.UserLanguage);
            this.lblMaxHeight.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblMaxHeight", GeneralClient.UserLanguage);

            //Fields
            this.grbFields.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "grbFields", GeneralClient.UserLanguage);
            // Only the captions are translated. The "True" and "False" values beside them stay in
            // English.
            this.lblIntensity.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblIntensity", GeneralClient.UserLanguage);
            this.lblPointClass.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblPointClass", GeneralClient.UserLanguage);
            this.lblReturnNumber.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblReturnNumber", GeneralClient.UserLanguage);
            this.lblNumberOfReturn.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblNumberOfReturn", GeneralClient.UserLanguage);

            //Contents
            this.grbContent.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "grbContent", GeneralClient.UserLanguage);
            this.lblNumberOfLaserPoints.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblNumberOfLaserPoints", GeneralClient.UserLanguage);
            // The two nested group boxes inside grbContent get their titles here, as well as the
            // outer box.
            this.grbDistributionClass.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "grbDistributionClass", GeneralClient.UserLanguage);
            this.lblUnClassified.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblUnClassified", GeneralClient.UserLanguage);
            this.lblGround.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblGround", GeneralClient.UserLanguage);
            this.lblLowVeg.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblLowVeg", GeneralClient.UserLanguage);
            this.lblMedVeg.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblMedVeg", GeneralClient.UserLanguage);
            this.lblHeighVeg.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblHeighVeg", GeneralClient.UserLanguage);
            this.lblBuilding.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblBuilding", GeneralClient.UserLanguage);
            this.lblWater.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblWater", GeneralClient.UserLanguage);
            this.lblRest.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblRest", GeneralClient.UserLanguage);
            this.grbDistributionReturns.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "grbDistributionReturns", GeneralClient.UserLanguage);
            // Only returns 1 to 5 get translated captions. The captions for returns 6 to 10 keep
            // the designer's text.
            this.lblReturn1.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblReturn1", GeneralClient.UserLanguage);
            this.lblReturn2.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblReturn2", GeneralClient.UserLanguage);
            this.lblReturn3.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblReturn3", GeneralClient.UserLanguage);
            this.lblReturn4.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblReturn4", GeneralClient.UserLanguage);
            this.lblReturn5.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblReturn5", GeneralClient.UserLanguage);

            //Buttons
            this.btnOK.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnOK", GeneralClient.UserLanguage);
            this.btnHeightDistribution.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "btnHeightDistribution", GeneralClient.UserLanguage);
            this.btnIntenceDistribution.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "btnIntenceDistribution", GeneralClient.UserLanguage);
        }//End of InitializeLanguage

        /// <summary>
        /// Fills every label from data that is already loaded. This is the only path that sets the
        /// classification labels and returns 6 to 10; the header-based overloads leave those as the
        /// designer left them, or blank them.
        /// </summary>
        private void LoadFormData(LaserData laserData)
        {
            //File
            this.lblFileNameValue.Text = laserData.LaserfileFileInfo.Name;
            // The length is in bytes, shown as a raw number with no unit.
            this.lblFileSizeValue.Text = laserData.LaserfileFileInfo.Length.ToString();
            // FullName is the absolute path, while the name label above shows only the last part.
            this.lblFilePathValue.Text = laserData.LaserfileFileInfo.FullName;
            // Enum ToString gives the member name, for example "LASfile".
            this.lblFileTypeValue.Text = laserData.LaserFileType.ToString();

            //Coordinat System
            this.lblCoordSysValue.Text = laserData.CoordinateSystem;
            // The coordinate and height system strings are shown as LaserData holds them, unlike
            // the header overloads, which write "Unknown".
            this.lblHeightSysValue.Text = laserData.HeightSystem;

            //Domain
            this.lblMinEastValue.Text = laserData.XMin.ToString("0.00");
            // "0.00" rounds to two decimals and uses the current culture's decimal separator.
            this.lblMaxEastValue.Text = laserData.XMax.ToString("0.00");
            // Y is shown as north and X as east. Both use the same two-decimal format.
            this.lblMinNorthValue.Text = laserData.YMin.ToString("0.00");
            this.lblMaxNorthValue.Text = laserData.YMax.ToString("0.00");
            this.lblMinHeightValue.Text = laserData.ZMin.ToString("0.00");
            this.lblMaxHeightValue.Text = laserData.ZMax.ToString("0.00");

            //Fields
            this.lblIntensityValue.Text = laserData.IsIntensityValuePresent.ToString();
            // bool.ToString gives "True" or "False", the same words the header overloads write as
            // fixed text.
            this.lblPointClassValue.Text = laserData.IsClassificationValuePresent.ToString();
            this.lblReturnNumberValue.Text = laserData.IsReturnNumberValuePresent.ToString();
            this.lblNumberOfReturnValue.Text = laserData.IsNumerOfReturnsValuePresent.ToString();

            //Contents
            this.lblNumberOfLaserPointsValue.Text = laserData.NumberOfLaserPoints.ToString();

            //Distribution 
            this.lblUnClassifiedValue.Text = laserData.GetNumberOfClassification(1).ToString();
            // Each labelled class reads a single code: unclassified 1, ground 2, low vegetation 3,
            // medium 4, high 5, building 6, water 9. The calls run in a different order from the
            // labels on screen.
            this.lblGroundValue.Text = laserData.GetNumberOfClassification(2).ToString();
            this.lblBuildingValue.Text = laserData.GetNumberOfClassification(6).ToString();
            this.lblLowVegValue.Text = laserData.GetNumberOfClassification(3).ToString();
            this.lblMedVegValue.Text = laserData.GetNumberOfClassification(4).ToString();
            this.lblHeighVegValue.Text = laserData.GetNumberOfClassification(5).ToString();
            this.lblWaterValue.Text = laserData.GetNumberOfClassification(9).ToString();
            // "Rest" adds up codes 0, 7, 8 and 10 to 13. Any code above 13 is counted in no label,
            // so the shown class counts can add up to less than the number of points.
            int numberOfClassificationRest = laserData.GetNumberOfClassification(7) + laserData.GetNumberOfClassification(8) +
                laserData.GetNumberOfClassification(0) + laserData.GetNumberOfClassification(12) + laserData.GetNumberOfClassification(10) +
                laserData.GetNumberOfClassification(11) + laserData.GetNumberOfClassification(13);
            // Example: counts of 10 for code 7, 5 for code 0 and none for the other codes in the
            // sum give "15".
            this.lblRestValue.Text = numberOfClassificationRest.ToString();

            //Distribution 
            this.lblReturn1Value.Text = laserData.GetNumberOfReturns(1).ToString();
            // Here the argument is the return number itself, 1 to 10. The LAS header overload
            // instead indexes its array from 0.
            this.lblReturn2Value.Text = laserData.GetNumberOfReturns(2).ToString();
            this.lblReturn3Value.Text = laserData.GetNumberOfReturns(3).ToString();
            this.lblReturn4Value.Text = laserData.GetNumberOfReturns(4).ToString();
            this.lblReturn5Value.Text = laserData.GetNumberOfReturns(5).ToString();
            // Returns 6 to 10 are filled only on this path. The header overloads have no source
            // for them.
            this.lblReturn6Value.Text = laserData.GetNumberOfReturns(6).ToString();
            this.lblReturn7Value.Text = laserData.GetNumberOfReturns(7).ToString();
            this.lblReturn8Value.Text = laserData.GetNumberOfReturns(8).ToString();
            this.lblReturn9Value.Text = laserData.GetNumberOfReturns(9).ToString();
            this.lblReturn10Value.Text = laserData.GetNumberOfReturns(10).ToString();
        }//End of LoadFormData

        /// <summary>
        /// Fills the labels from a LAS header alone, with no points read. Call this only after
        /// m_FileType is set, because the file type label reads that field. fileInfo is the file
        /// the user picked, so a .laz or .rar shows its own name and size, not those of the
        /// unpacked .las.
        /// </summary>
        private void LoadFormData(FileInfo fileInfo, LASFileHeader lasFileHeader)
        {
            //File
            this.lblFileNameValue.Text = fileInfo.Name;
            // Length is the size in bytes of the file the user picked. For a .laz or .rar this is
            // the compressed size.
            this.lblFileSizeValue.Text = fileInfo.Length.ToString();
            this.lblFilePathValue.Text = fileInfo.FullName;
            // Reads the field set by the constructor branch. If it was not set first, the label
            // shows the enum's default member.
            this.lblFileTypeValue.Text = this.m_FileType.ToString();

            //Coordinat System
            this.lblCoordSysValue.Text = "Unknown";
            // The LAS header path reads no coordinate or height system, so fixed English text is
            // shown.
            this.lblHeightSysValue.Text = "Unknown";

            //Domain
            this.lblMinEastValue.Text = lasFileHeader.MinX.ToString("0.00");
            // The extent comes straight from the header's stored bounds, with no pass over the
            // points.
            this.lblMaxEastValue.Text = lasFileHeader.MaxX.ToString("0.00");
            this.lblMinNorthValue.Text = lasFileHeader.MinY.ToString("0.00");
            this.lblMaxNorthValue.Text = lasFileHeader.MaxY.ToString("0.00");
            this.lblMinHeightValue.Text = lasFileHeader.MinZ.ToString("0.00");
            this.lblMaxHeightValue.Text = lasFileHeader.MaxZ.ToString("0.00");

            //Fields
            this.lblIntensityValue.Text = "True";
            // Set to "True" without checking any point data, because only the header was read.
            this.lblPointClassValue.Text = "True";
            this.lblReturnNumberValue.Text = "True";
            this.lblNumberOfReturnValue.Text = "True";

            //Contents
            this.lblNumberOfLaserPointsValue.Text = lasFileHeader.NumberOfPointRecords.ToString();

            //Distribution 
            this.lblReturn1Value.Text = lasFileHeader.NumberOfPointsByReturn[0].ToString();
            // Array index 0 holds return 1, so each label n reads entry n-1. Only the first five
            // entries are shown.
            this.lblReturn2Value.Text = lasFileHeader.NumberOfPointsByReturn[1].ToString();
            this.lblReturn3Value.Text = lasFileHeader.NumberOfPointsByReturn[2].ToString();
            this.lblReturn4Value.Text = lasFileHeader.NumberOfPointsByReturn[3].ToString();
            this.lblReturn5Value.Text = lasFileHeader.NumberOfPointsByReturn[4].ToString();
        }//End of LoadFormData

        /// <summary>
        /// Fills the labels from an ASCII grid header. The header has no heights, point attributes
        /// or return counts, so those labels get fixed text or are blanked.
        /// </summary>
        private void LoadFormData(FileInfo fileInfo, ESRI_GRID_FileHeader esriFileHeader)
        {
            //File
            this.lblFileNameValue.Text = fileInfo.Name;
            // The file fields are filled the same way as in the LAS overload, from the picked
            // file.
            this.lblFileSizeValue.Text = fileInfo.Length.ToString();
            this.lblFilePathValue.Text = fileInfo.FullName;
            this.lblFileTypeValue.Text = this.m_FileType.ToString();

            //Coordinat System
            this.lblCoordSysValue.Text = "Unknown";
            this.lblHeightSysValue.Text = "Unknown";

            //Domain
            this.lblMinEastValue.Text = esriFileHeader.GetXMin().ToString("0.00");
            // The extent comes from the header's getter methods, not from stored fields as in the
            // jalmevio overload.
            this.lblMaxEastValue.Text = esriFileHeader.GetXMax().ToString("0.00");
            this.lblMinNorthValue.Text = esriFileHeader.GetYMin().ToString("0.00");
            this.lblMaxNorthValue.Text = esriFileHeader.GetYMax().ToString("0.00");
            this.lblMinHeightValue.Text = "No information";
            // Grid headers carry no height range, so min and max height cannot be shown.
            this.lblMaxHeightValue.Text = "No information";

            //Fields
            this.lblIntensityValue.Text = "False";
            // The grid carries no per-point attributes, so each attribute label is "False". The
            // jalmevio overload uses "True" instead.
            this.lblPointClassValue.Text = "False";
            this.lblReturnNumberValue.Text = "False";
            this.lblNumberOfReturnValue.Text = "False";

            //Contents
            this.lblNumberOfLaserPointsValue.Text = (esriFileHeader.NumCols * esriFileHeader.NumRows).ToString();

            //Distribution 
            this.lblReturn1Value.Text = "";
            // The point count just above is one per cell, for example 1000 columns × 500 rows =
            // 500000. There are no returns to count, so these labels are emptied.
            this.lblReturn2Value.Text = "";
            this.lblReturn3Value.Text = "";
            this.lblReturn4Value.Text = "";
            this.lblReturn5Value.Text = "";
        }//End of LoadFormData

        /// <summary>
        /// Fills the labels from an jalmevio grid header. The extent is worked out from the lower-left
        /// corner and the cell size.
        /// </summary>
        private void LoadFormData(FileInfo fileInfo, jalmevio_GRID_FileHeader jalmevioFileHeader)
        {
            //File
            this.lblFileNameValue.Text = fileInfo.Name;
            this.lblFileSizeValue.Text = fileInfo.Length.ToString();
            this.lblFilePathValue.Text = fileInfo.FullName;
            // The type comes from m_FileType, which is jalmevio_Gridfile on this path.
            this.lblFileTypeValue.Text = this.m_FileType.ToString();

            //Coordinat System
            this.lblCoordSysValue.Text = "Unknown";
            this.lblHeightSysValue.Text = "Unknown";

            //Domain
            this.lblMinEastValue.Text = jalmevioFileHeader.XLL_Corner.ToString("0.00");
            // Max east is the corner plus cellsize times columns. For example, 500000 + 2 * 1000 =
            // 502000.00. Max north works the same way, using rows.
            this.lblMaxEastValue.Text = (jalmevioFileHeader.XLL_Corner + jalmevioFileHeader.CellSize * jalmevioFileHeader.NumCols).ToString("0.00");
            // The lower-left corner gives the minimum for both axes.
            this.lblMinNorthValue.Text = jalmevioFileHeader.YLL_Corner.ToString("0.00");
            // Example: YLL_Corner 6000000, CellSize 2 and NumRows 500 give 6000000 + 2 × 500 =
            // 6001000.00.
            this.lblMaxNorthValue.Text = (jalmevioFileHeader.YLL_Corner + jalmevioFileHeader.CellSize * jalmevioFileHeader.NumRows).ToString("0.00");
            this.lblMinHeightValue.Text = "No information";
            this.lblMaxHeightValue.Text = "No information";

            //Fields
            this.lblIntensityValue.Text = "True";
            // Unlike the ESRI overload, this one shows all four attributes as "True", as fixed
            // text not read from the header.
            this.lblPointClassValue.Text = "True";
            this.lblReturnNumberValue.Text = "True";
            this.lblNumberOfReturnValue.Text = "True";

            //Contents
            this.lblNumberOfLaserPointsValue.Text = jalmevioFileHeader.NumberOfPointRecords.ToString();

            //Distribution 
            this.lblReturn1Value.Text = "";
            // Like the ESRI overload, this clears returns 1 to 5. Returns 6 to 10 are left
            // untouched.
            this.lblReturn2Value.Text = "";
            this.lblReturn3Value.Text = "";
            this.lblReturn4Value.Text = "";
            this.lblReturn5Value.Text = "";
        }//End of LoadFormData

        /// <summary>
        /// Does nothing when the form was opened from a file path, because m_LaserData is then
        /// null.
        /// </summary>
        private void btnHeightDistribution_Click(object sender, EventArgs e)
        {
            //
            //Data
            System.Collections.ObjectModel.Collection<LaserPoint> pts = new System.Collections.ObjectModel.Collection<LaserPoint>();
            // pts starts as an empty collection and is replaced below. With no LaserData nothing
            // opens.
            if (this.m_LaserData != null)
            {
                // Grid types keep their points in a 2D array. That array is flattened so the
                // distribution form gets the same collection type as point files.
                if (this.m_LaserData.LaserFileType == LaserData.FileType.ESRI_AscII_Gridfile || this.m_LaserData.LaserFileType == LaserData.FileType.jalmevio_Gridfile)
                    pts = this.getLaserPointsFromGRID(this.m_LaserData.LaserGRIDPoints);
                else
                    pts = this.m_LaserData.LaserPoints;

                //
                //Open form
                frmLaserDataHeightDistribution frmTemp = new frmLaserDataHeightDistribution(this.m_LaserData.ZMin, this.m_LaserData.ZMax, pts );
                // Shown modally, with this form as the owner.
                frmTemp.ShowDialog(this);
            }
        }//End of btnHeightDistribution_Click

        /// <summary>
        /// Opens the intensity distribution with the loaded data's minimum and maximum intensity.
        /// For every file type it passes m_LaserData.LaserPoints as it is, without the grid
        /// flattening used in the height handler.
        /// </summary>
        private void btnIntenceDistribution_Click(object sender, EventArgs e)
        {
            //
            //Data
            if (this.m_LaserData != null)
            {
                // Opens only when intensity values exist; otherwise the click is ignored.
                if (this.m_LaserData.IsIntensityValuePresent)
                {
                    //
                    //Open form
                    frmLaserDataIntensityDistribution frmTemp = new frmLaserDataIntensityDistribution(this.m_LaserData.IntensityMin,
                        this.m_LaserData.IntensityMax,this.m_LaserData.LaserPoints);
                    // Shown modally with this form as owner, as in the height handler.
                    frmTemp.ShowDialog(this);
                }
            }
        }//End of btnIntenceDistribution_Click

        /// <summary>
        /// Copies a 2D grid into a flat list, row by row. A 3 x 4 grid gives 12 entries, with cell
        /// [1,0] at position 4. Cells are added as they are, including null ones.
        /// </summary>
        private System.Collections.ObjectModel.Collection<LaserPoint> getLaserPointsFromGRID(LaserPoint[,] laserPointsInGRID)
        {
            // A new collection is built on each call, so the grid array itself is not changed.
            System.Collections.ObjectModel.Collection<LaserPoint> pts =
                new System.Collections.ObjectModel.Collection<LaserPoint>();

            // GetUpperBound returns the last valid index, so the loop uses <= to reach the final
            // row and column.
            for (int rowIndex = 0; rowIndex <= laserPointsInGRID.GetUpperBound(0); rowIndex++)
            {
                // The inner loop walks the columns of one row, so the output is in row-major
                // order.
                for (int colIndex = 0; colIndex <= laserPointsInGRID.GetUpperBound(1); colIndex++)
                {
                    // Each cell is added as it is; a null cell becomes a null entry in the
                    // collection.
                    pts.Add(laserPointsInGRID[rowIndex, colIndex]);
                }
            }

            // The count equals rows times columns, for example 3 × 4 = 12.
            return pts;
        }//End of getLaserPointsFromGRID

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's components only on explicit disposal, not from the
            // finalizer.
            if (disposing && this.components != null)
            {
                // Disposes the designer container and the components registered in it.
                this.components.Dispose();
            }
            // Always called, so the form and its child controls are released whatever the value of
            // disposing.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.grbFile = new System.Windows.Forms.GroupBox();
            this.lblFileTypeValue = new System.Windows.Forms.Label();
            this.lblFilePathValue = new System.Windows.Forms.Label();
            this.lblFileSizeValue = new System.Windows.Forms.Label();
            this.lblFileNameValue = new System.Windows.Forms.Label();
            this.lblFileType = new System.Windows.Forms.Label();
            this.lblFilePath = new System.Windows.Forms.Label();
            this.lblFileSize = new System.Windows.Forms.Label();
            this.lblFileName = new System.Windows.Forms.Label();
            this.grbCoordinateSys = new System.Windows.Forms.GroupBox();
            this.lblHeightSysValue = new System.Windows.Forms.Label();
            this.lblCoordSysValue = new System.Windows.Forms.Label();
            this.lblHeightSys = new System.Windows.Forms.Label();
            this.lblCoordSys = new System.Windows.Forms.Label();
            this.grbDomain = new System.Windows.Forms.GroupBox();
            this.lblMaxHeightValue = new System.Windows.Forms.Label();
            this.lblMinHeightValue = new System.Windows.Forms.Label();
            this.lblMaxNorthValue = new System.Windows.Forms.Label();
            this.lblMinNorthValue = new System.Windows.Forms.Label();
            this.lblMaxEastValue = new System.Windows.Forms.Label();
            this.lblMinEastValue = new System.Windows.Forms.Label();
            this.lblMaxHeight = new System.Windows.Forms.Label();
            this.lblMinHeight = new System.Windows.Forms.Label();
            this.lblMaxNorth = new System.Windows.Forms.Label();
            this.lblMinNorth = new System.Windows.Forms.Label();
            this.lblMaxEast = new System.Windows.Forms.Label();
            this.lblMinEast = new System.Windows.Forms.Label();
            this.grbFields = new System.Windows.Forms.GroupBox();
            this.lblNumberOfReturnValue = new System.Windows.Forms.Label();
            this.lblReturnNumberValue = new System.Windows.Forms.Label();
            this.lblPointClassValue = new System.Windows.Forms.Label();
            this.lblIntensityValue = new System.Windows.Forms.Label();
            this.lblNumberOfReturn = new System.Windows.Forms.Label();
            this.lblReturnNumber = new System.Windows.Forms.Label();
            this.lblPointClass = new System.Windows.Forms.Label();
            this.lblIntensity = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnHeightDistribution = new System.Windows.Forms.Button();
            this.btnIntenceDistribution = new System.Windows.Forms.Button();
            this.grbContent = new System.Windows.Forms.GroupBox();
            this.grbDistributionReturns = new System.Windows.Forms.GroupBox();
            this.lblReturn10Value = new System.Windows.Forms.Label();
            this.lblReturn9Value = new System.Windows.Forms.Label();
            this.lblReturn8Value = new System.Windows.Forms.Label();
            this.lblReturn7Value = new System.Windows.Forms.Label();
            this.lblReturn6Value = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.Label12 = new System.Windows.Forms.Label();
            this.Label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblReturn5Value = new System.Windows.Forms.Label();
            this.lblReturn4Value = new System.Windows.Forms.Label();
            this.lblReturn3Value = new System.Windows.Forms.Label();
            this.lblReturn2Value = new System.Windows.Forms.Label();
            this.lblReturn1Value = new System.Windows.Forms.Label();
            this.lblReturn5 = new System.Windows.Forms.Label();
            this.lblReturn4 = new System.Windows.Forms.Label();
            this.lblReturn3 = new System.Windows.Forms.Label();
            this.lblReturn2 = new System.Windows.Forms.Label();
            this.lblReturn1 = new System.Windows.Forms.Label();
            this.grbDistributionClass = new System.Windows.Forms.GroupBox();
            this.lblRestValue = new System.Windows.Forms.Label();
            this.lblUnClassifiedValue = new System.Windows.Forms.Label();
            this.lblWaterValue = new System.Windows.Forms.Label();
            this.lblBuildingValue = new System.Windows.Forms.Label();
            this.lblHeighVegValue = new System.Windows.Forms.Label();
            this.lblMedVegValue = new System.Windows.Forms.Label();
            this.lblLowVegValue = new System.Windows.Forms.Label();
            this.lblGroundValue = new System.Windows.Forms.Label();
            this.lblRest = new System.Windows.Forms.Label();
            this.lblWater = new System.Windows.Forms.Label();
            this.lblBuilding = new System.Windows.Forms.Label();
            this.lblHeighVeg = new System.Windows.Forms.Label();
            this.lblMedVeg = new System.Windows.Forms.Label();
            this.lblLowVeg = new System.Windows.Forms.Label();
            this.lblGround = new System.Windows.Forms.Label();
            this.lblUnClassified = new System.Windows.Forms.Label();
            this.lblNumberOfLaserPointsValue = new System.Windows.Forms.Label();
            this.lblNumberOfLaserPoints = new System.Windows.Forms.Label();
            this.grbFile.SuspendLayout();
            this.grbCoordinateSys.SuspendLayout();
            this.grbDomain.SuspendLayout();
            this.grbFields.SuspendLayout();
            this.grbContent.SuspendLayout();
            this.grbDistributionReturns.SuspendLayout();
            this.grbDistributionClass.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbFile
            // 
            this.grbFile.Controls.Add(this.lblFileTypeValue);
            this.grbFile.Controls.Add(this.lblFilePathValue);
            this.grbFile.Controls.Add(this.lblFileSizeValue);
            this.grbFile.Controls.Add(this.lblFileNameValue);
            this.grbFile.Controls.Add(this.lblFileType);
            this.grbFile.Controls.Add(this.lblFilePath);
            this.grbFile.Controls.Add(this.lblFileSize);
            this.grbFile.Controls.Add(this.lblFileName);
            this.grbFile.Location = new System.Drawing.Point(12, 12);
            this.grbFile.Name = "grbFile";
            this.grbFile.Size = new System.Drawing.Size(271, 78);
            this.grbFile.TabIndex = 0;
            this.grbFile.TabStop = false;
            this.grbFile.Text = "Ursprung";
            // 
            // lblFileTypeValue
            // 
            this.lblFileTypeValue.AutoSize = true;
            this.lblFileTypeValue.Location = new System.Drawing.Point(62, 55);
            this.lblFileTypeValue.Name = "lblFileTypeValue";
            this.lblFileTypeValue.Size = new System.Drawing.Size(0, 13);
            this.lblFileTypeValue.TabIndex = 7;
            // 
            // lblFilePathValue
            // 
            this.lblFilePathValue.AutoSize = true;
            this.lblFilePathValue.Location = new System.Drawing.Point(62, 42);
            this.lblFilePathValue.Name = "lblFilePathValue";
            this.lblFilePathValue.Size = new System.Drawing.Size(0, 13);
            this.lblFilePathValue.TabIndex = 6;
            // 
            // lblFileSizeValue
            // 
            this.lblFileSizeValue.AutoSize = true;
            this.lblFileSizeValue.Location = new System.Drawing.Point(62, 29);
            this.lblFileSizeValue.Name = "lblFileSizeValue";
            this.lblFileSizeValue.Size = new System.Drawing.Size(0, 13);
            this.lblFileSizeValue.TabIndex = 5;
            // 
            // lblFileNameValue
            // 
            this.lblFileNameValue.AutoSize = true;
            this.lblFileNameValue.Location = new System.Drawing.Point(62, 16);
            this.lblFileNameValue.Name = "lblFileNameValue";
            this.lblFileNameValue.Size = new System.Drawing.Size(0, 13);
            this.lblFileNameValue.TabIndex = 4;
            // 
            // lblFileType
            // 
            this.lblFileType.AutoSize = true;
            this.lblFileType.Location = new System.Drawing.Point(6, 55);
            this.lblFileType.Name = "lblFileType";
            this.lblFileType.Size = new System.Drawing.Size(34, 13);
            this.lblFileType.TabIndex = 3;
            this.lblFileType.Text = "Filtyp:";
            // 
            // lblFilePath
            // 
            this.lblFilePath.AutoSize = true;
            this.lblFilePath.Location = new System.Drawing.Point(6, 42);
            this.lblFilePath.Name = "lblFilePath";
            this.lblFilePath.Size = new System.Drawing.Size(47, 13);
            this.lblFilePath.TabIndex = 2;
            this.lblFilePath.Text = "Sökväg:";
            // 
            // lblFileSize
            // 
            this.lblFileSize.AutoSize = true;
            this.lblFileSize.Location = new System.Drawing.Point(6, 29);
            this.lblFileSize.Name = "lblFileSize";
            this.lblFileSize.Size = new System.Drawing.Size(51, 13);
            this.lblFileSize.TabIndex = 1;
            this.lblFileSize.Text = "Filstorlek:";
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(6, 16);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(46, 13);
            this.lblFileName.TabIndex = 0;
            this.lblFileName.Text = "Filnamn:";
            // 
            // grbCoordinateSys
            // 
            this.grbCoordinateSys.Controls.Add(this.lblHeightSysValue);
            this.grbCoordinateSys.Controls.Add(this.lblCoordSysValue);
            this.grbCoordinateSys.Controls.Add(this.lblHeightSys);
            this.grbCoordinateSys.Controls.Add(this.lblCoordSys);
            this.grbCoordinateSys.Location = new System.Drawing.Point(12, 96);
            this.grbCoordinateSys.Name = "grbCoordinateSys";
            this.grbCoordinateSys.Size = new System.Drawing.Size(271, 48);
            this.grbCoordinateSys.TabIndex = 1;
            this.grbCoordinateSys.TabStop = false;
            this.grbCoordinateSys.Text = "Koordinatsystem";
            // 
            // lblHeightSysValue
            // 
            this.lblHeightSysValue.AutoSize = true;
            this.lblHeightSysValue.Location = new System.Drawing.Point(99, 29);
            this.lblHeightSysValue.Name = "lblHeightSysValue";
            this.lblHeightSysValue.Size = new System.Drawing.Size(0, 13);
            this.lblHeightSysValue.TabIndex = 6;
            // 
            // lblCoordSysValue
            // 
            this.lblCoordSysValue.AutoSize = true;
            this.lblCoordSysValue.Location = new System.Drawing.Point(99, 16);
            this.lblCoordSysValue.Name = "lblCoordSysValue";
            this.lblCoordSysValue.Size = new System.Drawing.Size(0, 13);
            this.lblCoordSysValue.TabIndex = 5;
            // 
            // lblHeightSys
            // 
            this.lblHeightSys.AutoSize = true;
            this.lblHeightSys.Location = new System.Drawing.Point(6, 29);
            this.lblHeightSys.Name = "lblHeightSys";
            this.lblHeightSys.Size = new System.Drawing.Size(64, 13);
            this.lblHeightSys.TabIndex = 1;
            this.lblHeightSys.Text = "Höjdsystem:";
            // 
            // lblCoordSys
            // 
            this.lblCoordSys.AutoSize = true;
            this.lblCoordSys.Location = new System.Drawing.Point(6, 16);
            this.lblCoordSys.Name = "lblCoordSys";
            this.lblCoordSys.Size = new System.Drawing.Size(87, 13);
            this.lblCoordSys.TabIndex = 0;
            this.lblCoordSys.Text = "Koordinatsystem:";
            // 
            // grbDomain
            // 
            this.grbDomain.Controls.Add(this.lblMaxHeightValue);
            this.grbDomain.Controls.Add(this.lblMinHeightValue);
            this.grbDomain.Controls.Add(this.lblMaxNorthValue);
            this.grbDomain.Controls.Add(this.lblMinNorthValue);
            this.grbDomain.Controls.Add(this.lblMaxEastValue);
            this.grbDomain.Controls.Add(this.lblMinEastValue);
            this.grbDomain.Controls.Add(this.lblMaxHeight);
            this.grbDomain.Controls.Add(this.lblMinHeight);
            this.grbDomain.Controls.Add(this.lblMaxNorth);
            this.grbDomain.Controls.Add(this.lblMinNorth);
            this.grbDomain.Controls.Add(this.lblMaxEast);
            this.grbDomain.Controls.Add(this.lblMinEast);
            this.grbDomain.Location = new System.Drawing.Point(12, 150);
            this.grbDomain.Name = "grbDomain";
            this.grbDomain.Size = new System.Drawing.Size(271, 100);
            this.grbDomain.TabIndex = 2;
            this.grbDomain.TabStop = false;
            this.grbDomain.Text = "Utbredning";
            // 
            // lblMaxHeightValue
            // 
            this.lblMaxHeightValue.AutoSize = true;
            this.lblMaxHeightValue.Location = new System.Drawing.Point(70, 81);
            this.lblMaxHeightValue.Name = "lblMaxHeightValue";
            this.lblMaxHeightValue.Size = new System.Drawing.Size(0, 13);
            this.lblMaxHeightValue.TabIndex = 11;
            // 
            // lblMinHeightValue
            // 
            this.lblMinHeightValue.AutoSize = true;
            this.lblMinHeightValue.Location = new System.Drawing.Point(70, 68);
            this.lblMinHeightValue.Name = "lblMinHeightValue";
            this.lblMinHeightValue.Size = new System.Drawing.Size(0, 13);
            this.lblMinHeightValue.TabIndex = 10;
            // 
            // lblMaxNorthValue
            // 
            this.lblMaxNorthValue.AutoSize = true;
            this.lblMaxNorthValue.Location = new System.Drawing.Point(70, 55);
            this.lblMaxNorthValue.Name = "lblMaxNorthValue";
            this.lblMaxNorthValue.Size = new System.Drawing.Size(0, 13);
            this.lblMaxNorthValue.TabIndex = 9;
            // 
            // lblMinNorthValue
            // 
            this.lblMinNorthValue.AutoSize = true;
            this.lblMinNorthValue.Location = new System.Drawing.Point(70, 42);
            this.lblMinNorthValue.Name = "lblMinNorthValue";
            this.lblMinNorthValue.Size = new System.Drawing.Size(0, 13);
            this.lblMinNorthValue.TabIndex = 8;
            // 
            // lblMaxEastValue
            // 
            this.lblMaxEastValue.AutoSize = true;
            this.lblMaxEastValue.Location = new System.Drawing.Point(70, 29);
            this.lblMaxEastValue.Name = "lblMaxEastValue";
            this.lblMaxEastValue.Size = new System.Drawing.Size(0, 13);
            this.lblMaxEastValue.TabIndex = 7;
            // 
            // lblMinEastValue
            // 
            this.lblMinEastValue.AutoSize = true;
            this.lblMinEastValue.Location = new System.Drawing.Point(70, 16);
            this.lblMinEastValue.Name = "lblMinEastValue";
            this.lblMinEastValue.Size = new System.Drawing.Size(0, 13);
            this.lblMinEastValue.TabIndex = 6;
            // 
            // lblMaxHeight
            // 
            this.lblMaxHeight.AutoSize = true;
            this.lblMaxHeight.Location = new System.Drawing.Point(6, 81);
            this.lblMaxHeight.Name = "lblMaxHeight";
            this.lblMaxHeight.Size = new System.Drawing.Size(55, 13);
            this.lblMaxHeight.TabIndex = 5;
            this.lblMaxHeight.Text = "Max. Höjd";
            // 
            // lblMinHeight
            // 
            this.lblMinHeight.AutoSize = true;
            this.lblMinHeight.Location = new System.Drawing.Point(6, 68);
            this.lblMinHeight.Name = "lblMinHeight";
            this.lblMinHeight.Size = new System.Drawing.Size(55, 13);
            this.lblMinHeight.TabIndex = 4;
            this.lblMinHeight.Text = "Min. Höjd:";
            // 
            // lblMaxNorth
            // 
            this.lblMaxNorth.AutoSize = true;
            this.lblMaxNorth.Location = new System.Drawing.Point(6, 55);
            this.lblMaxNorth.Name = "lblMaxNorth";
            this.lblMaxNorth.Size = new System.Drawing.Size(56, 13);
            this.lblMaxNorth.TabIndex = 3;
            this.lblMaxNorth.Text = "Max. Norr:";
            // 
            // lblMinNorth
            // 
            this.lblMinNorth.AutoSize = true;
            this.lblMinNorth.Location = new System.Drawing.Point(6, 42);
            this.lblMinNorth.Name = "lblMinNorth";
            this.lblMinNorth.Size = new System.Drawing.Size(53, 13);
            this.lblMinNorth.TabIndex = 2;
            this.lblMinNorth.Text = "Min. Norr:";
            // 
            // lblMaxEast
            // 
            this.lblMaxEast.AutoSize = true;
            this.lblMaxEast.Location = new System.Drawing.Point(6, 29);
            this.lblMaxEast.Name = "lblMaxEast";
            this.lblMaxEast.Size = new System.Drawing.Size(52, 13);
            this.lblMaxEast.TabIndex = 1;
            this.lblMaxEast.Text = "Max. Öst:";
            // 
            // lblMinEast
            // 
            this.lblMinEast.AutoSize = true;
            this.lblMinEast.Location = new System.Drawing.Point(6, 16);
            this.lblMinEast.Name = "lblMinEast";
            this.lblMinEast.Size = new System.Drawing.Size(49, 13);
            this.lblMinEast.TabIndex = 0;
            this.lblMinEast.Text = "Min. Öst:";
            // 
            // grbFields
            // 
            this.grbFields.Controls.Add(this.lblNumberOfReturnValue);
            this.grbFields.Controls.Add(this.lblReturnNumberValue);
            this.grbFields.Controls.Add(this.lblPointClassValue);
            this.grbFields.Controls.Add(this.lblIntensityValue);
            this.grbFields.Controls.Add(this.lblNumberOfReturn);
            this.grbFields.Controls.Add(this.lblReturnNumber);
            this.grbFields.Controls.Add(this.lblPointClass);
            this.grbFields.Controls.Add(this.lblIntensity);
            this.grbFields.Location = new System.Drawing.Point(12, 256);
            this.grbFields.Name = "grbFields";
            this.grbFields.Size = new System.Drawing.Size(271, 82);
            this.grbFields.TabIndex = 3;
            this.grbFields.TabStop = false;
            this.grbFields.Text = "Attribut";
            // 
            // lblNumberOfReturnValue
            // 
            this.lblNumberOfReturnValue.AutoSize = true;
            this.lblNumberOfReturnValue.Location = new System.Drawing.Point(99, 58);
            this.lblNumberOfReturnValue.Name = "lblNumberOfReturnValue";
            this.lblNumberOfReturnValue.Size = new System.Drawing.Size(0, 13);
            this.lblNumberOfReturnValue.TabIndex = 8;
            // 
            // lblReturnNumberValue
            // 
            this.lblReturnNumberValue.AutoSize = true;
            this.lblReturnNumberValue.Location = new System.Drawing.Point(99, 45);
            this.lblReturnNumberValue.Name = "lblReturnNumberValue";
            this.lblReturnNumberValue.Size = new System.Drawing.Size(0, 13);
            this.lblReturnNumberValue.TabIndex = 7;
            // 
            // lblPointClassValue
            // 
            this.lblPointClassValue.AutoSize = true;
            this.lblPointClassValue.Location = new System.Drawing.Point(99, 32);
            this.lblPointClassValue.Name = "lblPointClassValue";
            this.lblPointClassValue.Size = new System.Drawing.Size(0, 13);
            this.lblPointClassValue.TabIndex = 6;
            // 
            // lblIntensityValue
            // 
            this.lblIntensityValue.AutoSize = true;
            this.lblIntensityValue.Location = new System.Drawing.Point(99, 19);
            this.lblIntensityValue.Name = "lblIntensityValue";
            this.lblIntensityValue.Size = new System.Drawing.Size(0, 13);
            this.lblIntensityValue.TabIndex = 5;
            // 
            // lblNumberOfReturn
            // 
            this.lblNumberOfReturn.AutoSize = true;
            this.lblNumberOfReturn.Location = new System.Drawing.Point(6, 58);
            this.lblNumberOfReturn.Name = "lblNumberOfReturn";
            this.lblNumberOfReturn.Size = new System.Drawing.Size(76, 13);
            this.lblNumberOfReturn.TabIndex = 3;
            this.lblNumberOfReturn.Text = "Antalet returer:";
            // 
            // lblReturnNumber
            // 
            this.lblReturnNumber.AutoSize = true;
            this.lblReturnNumber.Location = new System.Drawing.Point(6, 45);
            this.lblReturnNumber.Name = "lblReturnNumber";
            this.lblReturnNumber.Size = new System.Drawing.Size(73, 13);
            this.lblReturnNumber.TabIndex = 2;
            this.lblReturnNumber.Text = "Returnummer:";
            // 
            // lblPointClass
            // 
            this.lblPointClass.AutoSize = true;
            this.lblPointClass.Location = new System.Drawing.Point(6, 32);
            this.lblPointClass.Name = "lblPointClass";
            this.lblPointClass.Size = new System.Drawing.Size(97, 13);
            this.lblPointClass.TabIndex = 1;
            this.lblPointClass.Text = "Punktklassifisering:";
            // 
            // lblIntensity
            // 
            this.lblIntensity.AutoSize = true;
            this.lblIntensity.Location = new System.Drawing.Point(6, 19);
            this.lblIntensity.Name = "lblIntensity";
            this.lblIntensity.Size = new System.Drawing.Size(53, 13);
            this.lblIntensity.TabIndex = 0;
            this.lblIntensity.Text = "Intensitet:";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(214, 629);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(69, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnHeightDistribution
            // 
            this.btnHeightDistribution.Location = new System.Drawing.Point(12, 629);
            this.btnHeightDistribution.Name = "btnHeightDistribution";
            this.btnHeightDistribution.Size = new System.Drawing.Size(95, 23);
            this.btnHeightDistribution.TabIndex = 6;
            this.btnHeightDistribution.Click += new System.EventHandler(this.btnHeightDistribution_Click);
            // 
            // btnIntenceDistribution
            // 
            this.btnIntenceDistribution.Location = new System.Drawing.Point(113, 629);
            this.btnIntenceDistribution.Name = "btnIntenceDistribution";
            this.btnIntenceDistribution.Size = new System.Drawing.Size(95, 23);
            this.btnIntenceDistribution.TabIndex = 7;
            this.btnIntenceDistribution.Click += new System.EventHandler(this.btnIntenceDistribution_Click);
            // 
            // grbContent
            // 
            this.grbContent.Controls.Add(this.grbDistributionReturns);
            this.grbContent.Controls.Add(this.grbDistributionClass);
            this.grbContent.Controls.Add(this.lblNumberOfLaserPointsValue);
            this.grbContent.Controls.Add(this.lblNumberOfLaserPoints);
            this.grbContent.Location = new System.Drawing.Point(12, 344);
            this.grbContent.Name = "grbContent";
            this.grbContent.Size = new System.Drawing.Size(271, 279);
            this.grbContent.TabIndex = 6;
            this.grbContent.TabStop = false;
            this.grbContent.Text = "Innehåll";
            // 
            // grbDistributionReturns
            // 
            this.grbDistributionReturns.Controls.Add(this.lblReturn10Value);
            this.grbDistributionReturns.Controls.Add(this.lblReturn9Value);
            this.grbDistributionReturns.Controls.Add(this.lblReturn8Value);
            this.grbDistributionReturns.Controls.Add(this.lblReturn7Value);
            this.grbDistributionReturns.Controls.Add(this.lblReturn6Value);
            this.grbDistributionReturns.Controls.Add(this.label6);
            this.grbDistributionReturns.Controls.Add(this.label7);
            this.grbDistributionReturns.Controls.Add(this.Label12);
            this.grbDistributionReturns.Controls.Add(this.Label11);
            this.grbDistributionReturns.Controls.Add(this.label10);
            this.grbDistributionReturns.Controls.Add(this.lblReturn5Value);
            this.grbDistributionReturns.Controls.Add(this.lblReturn4Value);
            this.grbDistributionReturns.Controls.Add(this.lblReturn3Value);
            this.grbDistributionReturns.Controls.Add(this.lblReturn2Value);
            this.grbDistributionReturns.Controls.Add(this.lblReturn1Value);
            this.grbDistributionReturns.Controls.Add(this.lblReturn5);
            this.grbDistributionReturns.Controls.Add(this.lblReturn4);
            this.grbDistributionReturns.Controls.Add(this.lblReturn3);
            this.grbDistributionReturns.Controls.Add(this.lblReturn2);
            this.grbDistributionReturns.Controls.Add(this.lblReturn1);
            this.grbDistributionReturns.Location = new System.Drawing.Point(12, 177);
            this.grbDistributionReturns.Name = "grbDistributionReturns";
            this.grbDistributionReturns.Size = new System.Drawing.Size(248, 92);
            this.grbDistributionReturns.TabIndex = 17;
            this.grbDistributionReturns.TabStop = false;
            this.grbDistributionReturns.Text = "Fördelning antalet returpulser";
            // 
            // lblReturn10Value
            // 
            this.lblReturn10Value.AutoSize = true;
            this.lblReturn10Value.Location = new System.Drawing.Point(166, 68);
            this.lblReturn10Value.Name = "lblReturn10Value";
            this.lblReturn10Value.Size = new System.Drawing.Size(0, 13);
            this.lblReturn10Value.TabIndex = 19;
            // 
            // lblReturn9Value
            // 
            this.lblReturn9Value.AutoSize = true;
            this.lblReturn9Value.Location = new System.Drawing.Point(166, 55);
            this.lblReturn9Value.Name = "lblReturn9Value";
            this.lblReturn9Value.Size = new System.Drawing.Size(0, 13);
            this.lblReturn9Value.TabIndex = 18;
            // 
            // lblReturn8Value
            // 
            this.lblReturn8Value.AutoSize = true;
            this.lblReturn8Value.Location = new System.Drawing.Point(166, 42);
            this.lblReturn8Value.Name = "lblReturn8Value";
            this.lblReturn8Value.Size = new System.Drawing.Size(0, 13);
            this.lblReturn8Value.TabIndex = 17;
            // 
            // lblReturn7Value
            // 
            this.lblReturn7Value.AutoSize = true;
            this.lblReturn7Value.Location = new System.Drawing.Point(166, 29);
            this.lblReturn7Value.Name = "lblReturn7Value";
            this.lblReturn7Value.Size = new System.Drawing.Size(0, 13);
            this.lblReturn7Value.TabIndex = 16;
            // 
            // lblReturn6Value
            // 
            this.lblReturn6Value.AutoSize = true;
            this.lblReturn6Value.Location = new System.Drawing.Point(166, 16);
            this.lblReturn6Value.Name = "lblReturn6Value";
            this.lblReturn6Value.Size = new System.Drawing.Size(0, 13);
            this.lblReturn6Value.TabIndex = 15;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(114, 68);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(51, 13);
            this.label6.TabIndex = 14;
            this.label6.Text = "Retur 10:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(114, 55);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(45, 13);
            this.label7.TabIndex = 13;
            this.label7.Text = "Retur 9:";
            // 
            // Label12
            // 
            this.Label12.AutoSize = true;
            this.Label12.Location = new System.Drawing.Point(114, 42);
            this.Label12.Name = "Label12";
            this.Label12.Size = new System.Drawing.Size(45, 13);
            this.Label12.TabIndex = 12;
            this.Label12.Text = "Retur 8:";
            // 
            // Label11
            // 
            this.Label11.AutoSize = true;
            this.Label11.Location = new System.Drawing.Point(114, 29);
            this.Label11.Name = "Label11";
            this.Label11.Size = new System.Drawing.Size(45, 13);
            this.Label11.TabIndex = 11;
            this.Label11.Text = "Retur 7:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(114, 16);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(45, 13);
            this.label10.TabIndex = 10;
            this.label10.Text = "Retur 6:";
            // 
            // lblReturn5Value
            // 
            this.lblReturn5Value.AutoSize = true;
            this.lblReturn5Value.Location = new System.Drawing.Point(58, 68);
            this.lblReturn5Value.Name = "lblReturn5Value";
            this.lblReturn5Value.Size = new System.Drawing.Size(0, 13);
            this.lblReturn5Value.TabIndex = 9;
            // 
            // lblReturn4Value
            // 
            this.lblReturn4Value.AutoSize = true;
            this.lblReturn4Value.Location = new System.Drawing.Point(58, 55);
            this.lblReturn4Value.Name = "lblReturn4Value";
            this.lblReturn4Value.Size = new System.Drawing.Size(0, 13);
            this.lblReturn4Value.TabIndex = 8;
            // 
            // lblReturn3Value
            // 
            this.lblReturn3Value.AutoSize = true;
            this.lblReturn3Value.Location = new System.Drawing.Point(58, 42);
            this.lblReturn3Value.Name = "lblReturn3Value";
            this.lblReturn3Value.Size = new System.Drawing.Size(0, 13);
            this.lblReturn3Value.TabIndex = 7;
            // 
            // lblReturn2Value
            // 
            this.lblReturn2Value.AutoSize = true;
            this.lblReturn2Value.Location = new System.Drawing.Point(58, 29);
            this.lblReturn2Value.Name = "lblReturn2Value";
            this.lblReturn2Value.Size = new System.Drawing.Size(0, 13);
            this.lblReturn2Value.TabIndex = 6;
            // 
            // lblReturn1Value
            // 
            this.lblReturn1Value.AutoSize = true;
            this.lblReturn1Value.Location = new System.Drawing.Point(58, 16);
            this.lblReturn1Value.Name = "lblReturn1Value";
            this.lblReturn1Value.Size = new System.Drawing.Size(0, 13);
            this.lblReturn1Value.TabIndex = 5;
            // 
            // lblReturn5
            // 
            this.lblReturn5.AutoSize = true;
            this.lblReturn5.Location = new System.Drawing.Point(6, 68);
            this.lblReturn5.Name = "lblReturn5";
            this.lblReturn5.Size = new System.Drawing.Size(45, 13);
            this.lblReturn5.TabIndex = 4;
            this.lblReturn5.Text = "Retur 5:";
            // 
            // lblReturn4
            // 
            this.lblReturn4.AutoSize = true;
            this.lblReturn4.Location = new System.Drawing.Point(6, 55);
            this.lblReturn4.Name = "lblReturn4";
            this.lblReturn4.Size = new System.Drawing.Size(45, 13);
            this.lblReturn4.TabIndex = 3;
            this.lblReturn4.Text = "Retur 4:";
            // 
            // lblReturn3
            // 
            this.lblReturn3.AutoSize = true;
            this.lblReturn3.Location = new System.Drawing.Point(6, 42);
            this.lblReturn3.Name = "lblReturn3";
            this.lblReturn3.Size = new System.Drawing.Size(45, 13);
            this.lblReturn3.TabIndex = 2;
            this.lblReturn3.Text = "Retur 3:";
            // 
            // lblReturn2
            // 
            this.lblReturn2.AutoSize = true;
            this.lblReturn2.Location = new System.Drawing.Point(6, 29);
            this.lblReturn2.Name = "lblReturn2";
            this.lblReturn2.Size = new System.Drawing.Size(45, 13);
            this.lblReturn2.TabIndex = 1;
            this.lblReturn2.Text = "Retur 2:";
            // 
            // lblReturn1
            // 
            this.lblReturn1.AutoSize = true;
            this.lblReturn1.Location = new System.Drawing.Point(6, 16);
            this.lblReturn1.Name = "lblReturn1";
            this.lblReturn1.Size = new System.Drawing.Size(45, 13);
            this.lblReturn1.TabIndex = 0;
            this.lblReturn1.Text = "Retur 1:";
            // 
            // grbDistributionClass
            // 
            this.grbDistributionClass.Controls.Add(this.lblRestValue);
            this.grbDistributionClass.Controls.Add(this.lblUnClassifiedValue);
            this.grbDistributionClass.Controls.Add(this.lblWaterValue);
            this.grbDistributionClass.Controls.Add(this.lblBuildingValue);
            this.grbDistributionClass.Controls.Add(this.lblHeighVegValue);
            this.grbDistributionClass.Controls.Add(this.lblMedVegValue);
            this.grbDistributionClass.Controls.Add(this.lblLowVegValue);
            this.grbDistributionClass.Controls.Add(this.lblGroundValue);
            this.grbDistributionClass.Controls.Add(this.lblRest);
            this.grbDistributionClass.Controls.Add(this.lblWater);
            this.grbDistributionClass.Controls.Add(this.lblBuilding);
            this.grbDistributionClass.Controls.Add(this.lblHeighVeg);
            this.grbDistributionClass.Controls.Add(this.lblMedVeg);
            this.grbDistributionClass.Controls.Add(this.lblLowVeg);
            this.grbDistributionClass.Controls.Add(this.lblGround);
            this.grbDistributionClass.Controls.Add(this.lblUnClassified);
            this.grbDistributionClass.Location = new System.Drawing.Point(12, 36);
            this.grbDistributionClass.Name = "grbDistributionClass";
            this.grbDistributionClass.Size = new System.Drawing.Size(248, 135);
            this.grbDistributionClass.TabIndex = 16;
            this.grbDistributionClass.TabStop = false;
            this.grbDistributionClass.Text = "Fördelning klassificering";
            // 
            // lblRestValue
            // 
            this.lblRestValue.AutoSize = true;
            this.lblRestValue.Location = new System.Drawing.Point(114, 109);
            this.lblRestValue.Name = "lblRestValue";
            this.lblRestValue.Size = new System.Drawing.Size(0, 13);
            this.lblRestValue.TabIndex = 15;
            // 
            // lblUnClassifiedValue
            // 
            this.lblUnClassifiedValue.AutoSize = true;
            this.lblUnClassifiedValue.Location = new System.Drawing.Point(114, 18);
            this.lblUnClassifiedValue.Name = "lblUnClassifiedValue";
            this.lblUnClassifiedValue.Size = new System.Drawing.Size(0, 13);
            this.lblUnClassifiedValue.TabIndex = 14;
            // 
            // lblWaterValue
            // 
            this.lblWaterValue.AutoSize = true;
            this.lblWaterValue.Location = new System.Drawing.Point(114, 96);
            this.lblWaterValue.Name = "lblWaterValue";
            this.lblWaterValue.Size = new System.Drawing.Size(0, 13);
            this.lblWaterValue.TabIndex = 13;
            // 
            // lblBuildingValue
            // 
            this.lblBuildingValue.AutoSize = true;
            this.lblBuildingValue.Location = new System.Drawing.Point(114, 83);
            this.lblBuildingValue.Name = "lblBuildingValue";
            this.lblBuildingValue.Size = new System.Drawing.Size(0, 13);
            this.lblBuildingValue.TabIndex = 12;
            // 
            // lblHeighVegValue
            // 
            this.lblHeighVegValue.AutoSize = true;
            this.lblHeighVegValue.Location = new System.Drawing.Point(114, 70);
            this.lblHeighVegValue.Name = "lblHeighVegValue";
            this.lblHeighVegValue.Size = new System.Drawing.Size(0, 13);
            this.lblHeighVegValue.TabIndex = 11;
            // 
            // lblMedVegValue
            // 
            this.lblMedVegValue.AutoSize = true;
            this.lblMedVegValue.Location = new System.Drawing.Point(114, 57);
            this.lblMedVegValue.Name = "lblMedVegValue";
            this.lblMedVegValue.Size = new System.Drawing.Size(0, 13);
            this.lblMedVegValue.TabIndex = 10;
            // 
            // lblLowVegValue
            // 
            this.lblLowVegValue.AutoSize = true;
            this.lblLowVegValue.Location = new System.Drawing.Point(114, 44);
            this.lblLowVegValue.Name = "lblLowVegValue";
            this.lblLowVegValue.Size = new System.Drawing.Size(0, 13);
            this.lblLowVegValue.TabIndex = 9;
            // 
            // lblGroundValue
            // 
            this.lblGroundValue.AutoSize = true;
            this.lblGroundValue.Location = new System.Drawing.Point(114, 31);
            this.lblGroundValue.Name = "lblGroundValue";
            this.lblGroundValue.Size = new System.Drawing.Size(0, 13);
            this.lblGroundValue.TabIndex = 8;
            // 
            // lblRest
            // 
            this.lblRest.AutoSize = true;
            this.lblRest.Location = new System.Drawing.Point(6, 109);
            this.lblRest.Name = "lblRest";
            this.lblRest.Size = new System.Drawing.Size(35, 13);
            this.lblRest.TabIndex = 7;
            this.lblRest.Text = "Övrig:";
            // 
            // lblWater
            // 
            this.lblWater.AutoSize = true;
            this.lblWater.Location = new System.Drawing.Point(6, 96);
            this.lblWater.Name = "lblWater";
            this.lblWater.Size = new System.Drawing.Size(41, 13);
            this.lblWater.TabIndex = 6;
            this.lblWater.Text = "Vatten:";
            // 
            // lblBuilding
            // 
            this.lblBuilding.AutoSize = true;
            this.lblBuilding.Location = new System.Drawing.Point(6, 83);
            this.lblBuilding.Name = "lblBuilding";
            this.lblBuilding.Size = new System.Drawing.Size(52, 13);
            this.lblBuilding.TabIndex = 5;
            this.lblBuilding.Text = "Byggnad:";
            // 
            // lblHeighVeg
            // 
            this.lblHeighVeg.AutoSize = true;
            this.lblHeighVeg.Location = new System.Drawing.Point(6, 70);
            this.lblHeighVeg.Name = "lblHeighVeg";
            this.lblHeighVeg.Size = new System.Drawing.Size(83, 13);
            this.lblHeighVeg.TabIndex = 4;
            this.lblHeighVeg.Text = "Hög vegetation:";
            // 
            // lblMedVeg
            // 
            this.lblMedVeg.AutoSize = true;
            this.lblMedVeg.Location = new System.Drawing.Point(6, 57);
            this.lblMedVeg.Name = "lblMedVeg";
            this.lblMedVeg.Size = new System.Drawing.Size(110, 13);
            this.lblMedVeg.TabIndex = 3;
            this.lblMedVeg.Text = "Medelhög vegetation:";
            // 
            // lblLowVeg
            // 
            this.lblLowVeg.AutoSize = true;
            this.lblLowVeg.Location = new System.Drawing.Point(6, 44);
            this.lblLowVeg.Name = "lblLowVeg";
            this.lblLowVeg.Size = new System.Drawing.Size(81, 13);
            this.lblLowVeg.TabIndex = 2;
            this.lblLowVeg.Text = "Låg vegetation:";
            // 
            // lblGround
            // 
            this.lblGround.AutoSize = true;
            this.lblGround.Location = new System.Drawing.Point(6, 31);
            this.lblGround.Name = "lblGround";
            this.lblGround.Size = new System.Drawing.Size(34, 13);
            this.lblGround.TabIndex = 1;
            this.lblGround.Text = "Mark:";
            // 
            // lblUnClassified
            // 
            this.lblUnClassified.AutoSize = true;
            this.lblUnClassified.Location = new System.Drawing.Point(6, 18);
            this.lblUnClassified.Name = "lblUnClassified";
            this.lblUnClassified.Size = new System.Drawing.Size(76, 13);
            this.lblUnClassified.TabIndex = 0;
            this.lblUnClassified.Text = "Oklassificerad:";
            // 
            // lblNumberOfLaserPointsValue
            // 
            this.lblNumberOfLaserPointsValue.AutoSize = true;
            this.lblNumberOfLaserPointsValue.Location = new System.Drawing.Point(135, 16);
            this.lblNumberOfLaserPointsValue.Name = "lblNumberOfLaserPointsValue";
            this.lblNumberOfLaserPointsValue.Size = new System.Drawing.Size(0, 13);
            this.lblNumberOfLaserPointsValue.TabIndex = 15;
            // 
            // lblNumberOfLaserPoints
            // 
            this.lblNumberOfLaserPoints.AutoSize = true;
            this.lblNumberOfLaserPoints.Location = new System.Drawing.Point(6, 16);
            this.lblNumberOfLaserPoints.Name = "lblNumberOfLaserPoints";
            this.lblNumberOfLaserPoints.Size = new System.Drawing.Size(95, 13);
            this.lblNumberOfLaserPoints.TabIndex = 14;
            this.lblNumberOfLaserPoints.Text = "Antal laserpunkter:";
            // 
            // frmLaserDataFileInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(297, 658);
            this.Controls.Add(this.grbContent);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnHeightDistribution);
            this.Controls.Add(this.btnIntenceDistribution);
            this.Controls.Add(this.grbFields);
            this.Controls.Add(this.grbDomain);
            this.Controls.Add(this.grbCoordinateSys);
            this.Controls.Add(this.grbFile);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLaserDataFileInformation";
            this.ShowInTaskbar = false;
            this.Text = "LaserData Information";
            this.grbFile.ResumeLayout(false);
            this.grbFile.PerformLayout();
            this.grbCoordinateSys.ResumeLayout(false);
            this.grbCoordinateSys.PerformLayout();
            this.grbDomain.ResumeLayout(false);
            this.grbDomain.PerformLayout();
            this.grbFields.ResumeLayout(false);
            this.grbFields.PerformLayout();
            this.grbContent.ResumeLayout(false);
            this.grbContent.PerformLayout();
            this.grbDistributionReturns.ResumeLayout(false);
            this.grbDistributionReturns.PerformLayout();
            this.grbDistributionClass.ResumeLayout(false);
            this.grbDistributionClass.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }//End of Class frmLaserDataFileInformation
}//End of namespace LaserScanning
