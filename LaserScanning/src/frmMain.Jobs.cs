/*
 * Runs the single-step commands of the main window's File and Process menus. Each menu handler
 * checks that the earlier result it needs is there, asks for a file name with a dialog that
 * remembers its folder, and hands the work to RunJob, which puts it on the worker thread. The
 * results stay in the fields m_LaserData, m_LaserGRID, m_Delaunay, m_Contour and m_Cliff, so the
 * steps run as: open data, make a GRID or TIN, make contours, cliffs or images, then save. The
 * internal methods return whether a job was started and can be called without their menu items.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace LaserScanning
{
    /// <summary>
    /// The jobs of the File and Process menus. Each job runs on the worker thread with the threaded
    /// constructors and the active saved setting of its kind; the results stay in the window for the next job.
    /// </summary>
    public partial class frmMain
    {
        /// <summary>
        /// Shared results. A job writes its field from the worker thread, and only when it was not
        /// stopped, so a stopped job leaves the earlier result in place.
        /// </summary>
        private LaserData m_LaserData;
        private LaserGRID m_LaserGRID;
        private Delaunay m_Delaunay;
        private Contour m_Contour;
        private Cliff m_Cliff;

        partial void InitFileMenu()
        {
            // The insert position is counted up, so the items land at the top of the File menu in
            // the order listed, ahead of the menu's other items, with the separator after them.
            int index = 0;
            foreach (ToolStripItem item in new ToolStripItem[] {
                MenuItem("mnuOpenLaserFile", mnuOpenLaserFile_Click),
                MenuItem("mnuLaserDataInformation", mnuLaserDataInformation_Click),
                MenuItem("mnuLaserFileInformation", mnuLaserFileInformation_Click),
                MenuItem("mnuSaveLaserFile", mnuSaveLaserFile_Click),
                new ToolStripSeparator() })
                mnuFile.DropDownItems.Insert(index++, item);
        }

        partial void InitProcessMenu()
        {
            // These items are appended after whatever the Process menu already holds. The save
            // items read m_Contour and m_Cliff only when clicked, so they save the newest result.
            mnuProcess.DropDownItems.AddRange(new ToolStripItem[] {
                MenuItem("mnuCreateGRIDTIN", (s, e) => CreateGRIDTIN()),
                MenuItem("mnuSaveGRID", mnuSaveGRID_Click),
                MenuItem("mnuSaveTIN", mnuSaveTIN_Click),
                new ToolStripSeparator(),
                MenuItem("mnuCreateContours", mnuCreateContours_Click),
                MenuItem("mnuSaveContours", (s, e) => SaveObjects(m_Contour, "NoContours", GeneralClient.SaveFileDialogInitalDirectories.SaveCurveFilePath)),
                MenuItem("mnuCreateCliffs", (s, e) => CreateCliffs()),
                MenuItem("mnuSaveCliffs", (s, e) => SaveObjects(m_Cliff, "NoCliffs", GeneralClient.SaveFileDialogInitalDirectories.SaveCliffFilePath)),
                new ToolStripSeparator() });
            // Adds one item per image kind of the enum; contours and cliffs are skipped because
            // they have their own create and save items above. The key is "mnu" plus the enum
            // name, e.g. "mnuSlopeImage", and it serves as both the item's Name and its Led text
            // key.
            foreach (CommonEnums.ObjectImageTypes type in Enum.GetValues(typeof(CommonEnums.ObjectImageTypes)))
            {
                if (type == CommonEnums.ObjectImageTypes.Contour || type == CommonEnums.ObjectImageTypes.Cliff)
                    continue;
                // Copied per item, so each click handler keeps its own image kind.
                CommonEnums.ObjectImageTypes imageType = type;
                mnuProcess.DropDownItems.Add(MenuItem("mnu" + type, (s, e) => mnuImage_Click(imageType)));
            }
        }

        private ToolStripMenuItem MenuItem(string key, EventHandler click)
        {
            // Led(key) gives the shown text, while Name keeps the key itself.
            ToolStripMenuItem item = new ToolStripMenuItem(Led(key));
            item.Name = key;
            item.Click += click;
            return item;
        }

        /// <summary>
        /// Runs a job on the worker thread: an error is shown as progress text, and the window is told
        /// that the job has ended.
        /// </summary>
        private bool RunJob(Action job)
        {
            Cursor = Cursors.WaitCursor;
            // When StartJob returns false the job never runs, and the message below reports that a
            // job is already running.
            bool started = StartJob(() =>
            {
                try
                {
                    job();
                }
                catch (Exception ex)
                {
                    // Any exception of a job ends it here instead of escaping the worker thread.
                    // Invoke waits until the text is shown, so the error is in place before the
                    // finished call below is queued.
                    Invoke(m_DelegateAddString, ex.Message);
                }
                finally
                {
                    // Because this is in finally, the window hears of the end after success, error
                    // or stop alike. BeginInvoke only queues the call, so the worker thread can
                    // end at once.
                    BeginInvoke(m_DelegateThreadFinished);
                }
            });
            if (!started)
                CommonFunctions.ShowMessageBox_Information(Led("JobIsRunning"), GeneralClient.Application);
            // True when the job was started, not when it succeeded. The outcome shows only in the
            // progress text and in the fields the job sets.
            return started;
        }

        private bool Stopped
        {
            // Polls the stop event without waiting: true once it is set, false otherwise.
            get { return m_EventStop.WaitOne(0); }
        }

        /// <summary>Shows an open or save dialog in the folder last used for its kind; null on cancel.</summary>
        private string[] AskFileNames(FileDialog dialog, GeneralClient.SaveFileDialogInitalDirectories directory, string filter)
        {
            dialog.Filter = filter;
            string initialDirectory = GeneralClient.GetSaveFileDialogInitialDirectory(directory);
            if (!string.IsNullOrEmpty(initialDirectory))
                dialog.InitialDirectory = initialDirectory;
            if (dialog.ShowDialog(this) != DialogResult.OK)
                return null;
            // The folder of the first chosen file is stored for the next dialog of the same kind.
            // This happens only after OK, so a cancel leaves the stored folder as it was.
            GeneralClient.SetSaveFileDialogInitialDirectory(directory, Path.GetDirectoryName(dialog.FileName));
            // Returns every chosen name; with Multiselect off there is one.
            return dialog.FileNames;
        }

        private string AskSaveFileName(GeneralClient.SaveFileDialogInitalDirectories directory, string filter)
        {
            string[] fileNames = AskFileNames(new SaveFileDialog(), directory, filter);
            // Gives the single name of a save dialog, or passes on null after a cancel.
            return fileNames == null ? null : fileNames[0];
        }

        private bool CheckLoaded(object result, string key)
        {
            // Shows the message under the key when result is null. Callers chain these checks with
            // ||, so only the first missing item is reported.
            if (result == null)
                CommonFunctions.ShowMessageBox_Information(Led(key), GeneralClient.Application);
            return result != null;
        }

        #region File
        private void mnuOpenLaserFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            // Several files can be chosen; OpenLaserFiles reads them together as one data set.
            dialog.Multiselect = true;
            string[] fileNames = AskFileNames(dialog, GeneralClient.SaveFileDialogInitalDirectories.OpenLaserFilePath, Led("OpenLaserFileFilter"));
            if (fileNames != null)
                OpenLaserFiles(fileNames);
        }

        /// <summary>Reads one laser data file, or several as one, and shows the point count and extent.</summary>
        internal bool OpenLaserFiles(string[] fileNamePaths)
        {
            // Made on the UI thread but filled by the worker; it becomes m_LaserData only after a
            // read that gives points.
            LaserData laserData = new LaserData(m_EventStop, m_EventStopped, this);
            // The readers set the shared scale and offset; a failed or stopped read puts them back.
            double[] kept = { LaserData.LASERDATA_X_SCALE, LaserData.LASERDATA_Y_SCALE, LaserData.LASERDATA_Z_SCALE,
                LaserData.LASERDATA_X_OFFSET, LaserData.LASERDATA_Y_OFFSET, LaserData.LASERDATA_Z_OFFSET };
            return RunJob(() =>
            {
                // One file goes through ReadInFile, several through ReadInFiles.
                if (fileNamePaths.Length == 1)
                {
                    // The name picks the laser file of a RAR archive; none given lets the user choose.
                    WorkingAreas was = null;
                    laserData.ReadInFile(fileNamePaths[0], "", ref was);
                }
                else
                    laserData.ReadInFiles(fileNamePaths, Path.GetFileName(fileNamePaths[0]));
                // Points read as a grid arrive in LaserGRIDPoints instead of LaserPoints. The
                // count uses LaserPoints unless that list is empty and grid points exist. Example:
                // 0 points and 250000 grid points give 250000; 1200 points give 1200.
                int count = laserData.LaserPoints.Count > 0 || laserData.LaserGRIDPoints == null ? laserData.LaserPoints.Count : laserData.LaserGRIDPoints.Length;
                // A stopped or empty read changes nothing but the scale and offset, and those are
                // put back, so m_LaserData keeps the earlier data.
                if (Stopped || count == 0)
                {
                    LaserData.LASERDATA_X_SCALE = kept[0];
                    LaserData.LASERDATA_Y_SCALE = kept[1];
                    LaserData.LASERDATA_Z_SCALE = kept[2];
                    LaserData.LASERDATA_X_OFFSET = kept[3];
                    LaserData.LASERDATA_Y_OFFSET = kept[4];
                    LaserData.LASERDATA_Z_OFFSET = kept[5];
                    return;
                }
                m_LaserData = laserData;
                // The GRID and TIN were made from the earlier data, so they are dropped. SaveTIN
                // writes m_Delaunay with the points of m_LaserData, so the two must come from the
                // same data.
                m_LaserGRID = null;
                m_Delaunay = null;
                Invoke(m_DelegateAddString, string.Format("{0} {1}, X {2:0.00} - {3:0.00}, Y {4:0.00} - {5:0.00}, Z {6:0.00} - {7:0.00}", Led("NumberOfPoints"),
                    count, laserData.XMin, laserData.XMax, laserData.YMin, laserData.YMax, laserData.ZMin, laserData.ZMax));
            });
        }

        private void mnuLaserDataInformation_Click(object sender, EventArgs e)
        {
            if (CheckLoaded(m_LaserData, "NoLaserData"))
                new frmLaserDataFileInformation(m_LaserData).ShowDialog(this);
        }

        private void mnuLaserFileInformation_Click(object sender, EventArgs e)
        {
            string[] fileNames = AskFileNames(new OpenFileDialog(), GeneralClient.SaveFileDialogInitalDirectories.OpenLaserFilePath, Led("LaserFileInformationFilter"));
            if (fileNames == null)
                return;
            try
            {
                // Works on the chosen file directly on the UI thread, not as a job, so a failure
                // is shown in an error box rather than as progress text.
                new frmLaserDataFileInformation(fileNames[0], "").ShowDialog(this);
            }
            catch (Exception ex)
            {
                CommonFunctions.ShowMessageBox_Error(ex.Message, GeneralClient.Application);
            }
        }

        private void mnuSaveLaserFile_Click(object sender, EventArgs e)
        {
            if (!CheckLoaded(m_LaserData, "NoLaserData"))
                return;
            // The point choices come first. A cancel there or in the file dialog ends the command
            // with nothing written.
            SaveLaserFileSettings settings = new SaveLaserFileSettings(m_LaserData);
            settings.ShowSaveLaserFileSettingsForm();
            if (!settings.IsOK)
                return;
            string fileName = AskSaveFileName(GeneralClient.SaveFileDialogInitalDirectories.SaveLaserFilePath, Led("SaveLaserFileFilter"));
            if (fileName != null)
                SaveLaserFile(fileName, settings);
        }

        /// <summary>Writes the points of the loaded data that the settings keep.</summary>
        internal bool SaveLaserFile(string fileName, SaveLaserFileSettings settings)
        {
            // Each job copies the fields into locals at the start, so a later change of a field
            // does not change the data a running job works on.
            LaserData laserData = m_LaserData;
            return RunJob(() => laserData.WriteOutFile(fileName, settings));
        }
        #endregion

        #region GRID and TIN
        /// <summary>Makes a GRID or a TIN of the loaded data, as the active GRID/TIN setting says.</summary>
        internal bool CreateGRIDTIN()
        {
            LaserData laserData = m_LaserData;
            // The settings are read anew at each call, and the first active one is used. If none
            // is active, a message is shown before any job starts.
            LaserGRIDTINSettings settings = LaserGRIDTINSettings.GetLaserGRIDTINSettings().Find(p => p.ActiveSetting);
            if (!CheckLoaded(laserData, "NoLaserData") || !CheckLoaded(settings, "NoActiveSetting"))
                return false;
            return RunJob(() =>
            {
                // Any type but GRID makes a Delaunay TIN from the same data.
                if (settings.Type_GRID_TIN == LaserGRIDTINSettings.GRID_TIN_Type.GRID)
                {
                    LaserGRID laserGRID = new LaserGRID(m_EventStop, m_EventStopped, this, laserData, settings);
                    laserGRID.CreateGRID();
                    if (!Stopped)
                        m_LaserGRID = laserGRID;
                }
                else
                {
                    Delaunay delaunay = new Delaunay(m_EventStop, m_EventStopped, this);
                    delaunay.CreateDelaunayTriangles(laserData, settings);
                    if (!Stopped)
                        m_Delaunay = delaunay;
                }
            });
        }

        private void mnuSaveGRID_Click(object sender, EventArgs e)
        {
            if (!CheckLoaded(m_LaserGRID, "NoGRID"))
                return;
            string fileName = AskSaveFileName(GeneralClient.SaveFileDialogInitalDirectories.Save_jalmevioGRIDFilePath, Led("SaveGRIDFilter"));
            if (fileName != null)
                SaveGRID(fileName);
        }

        /// <summary>Writes the GRID; the extension chooses jalmevio GRID, ESRI grid or text.</summary>
        internal bool SaveGRID(string fileName)
        {
            LaserGRID laserGRID = m_LaserGRID;
            return RunJob(() => laserGRID.WriteGRID(fileName, false));
        }

        private void mnuSaveTIN_Click(object sender, EventArgs e)
        {
            if (!CheckLoaded(m_Delaunay, "NoTIN"))
                return;
            string fileName = AskSaveFileName(GeneralClient.SaveFileDialogInitalDirectories.Save_jalmevioGRIDFilePath, Led("SaveTINFilter"));
            if (fileName != null)
                SaveTIN(fileName);
        }

        internal bool SaveTIN(string fileName)
        {
            LaserData laserData = m_LaserData;
            Delaunay delaunay = m_Delaunay;
            // The TIN file is written from the loaded points together with the triangulation.
            return RunJob(() => new TINfile(m_EventStop, m_EventStopped, this).Write(fileName, laserData.LaserPoints, delaunay));
        }
        #endregion

        #region Contours and cliffs
        private void mnuCreateContours_Click(object sender, EventArgs e)
        {
            // Either a GRID or a TIN is enough; the message key is NoGRID in both cases.
            if (m_LaserGRID == null && m_Delaunay == null)
            {
                CommonFunctions.ShowMessageBox_Information(Led("NoGRID"), GeneralClient.Application);
                return;
            }
            // The settings form is shown on the UI thread before the job starts, so the job works
            // with whatever the form left in settings.
            ElevationCurveSettings settings = new ElevationCurveSettings(this);
            settings.ShowSettingsForm();
            CreateContours(settings);
        }

        /// <summary>Makes contours from the TIN when there is one, else from the GRID.</summary>
        internal bool CreateContours(ElevationCurveSettings settings)
        {
            LaserData laserData = m_LaserData;
            LaserGRID laserGRID = m_LaserGRID;
            // triangles is null when there is no TIN, which leaves the choice of source to
            // CreateContoures.
            List<Triangle> triangles = m_Delaunay == null ? null : m_Delaunay.m_Triangles;
            return RunJob(() =>
            {
                Contour contour = new Contour(m_EventStop, m_EventStopped, this, settings);
                contour.CreateContoures(laserData, laserGRID, triangles);
                if (!Stopped)
                    m_Contour = contour;
            });
        }

        /// <summary>Makes cliffs of the GRID with the active cliff setting.</summary>
        internal bool CreateCliffs()
        {
            // Cliffs need the GRID; a TIN alone is not enough.
            LaserGRID laserGRID = m_LaserGRID;
            CliffSettings settings = CliffSettings.GetCliffSettings().Find(p => p.ActiveSetting);
            if (!CheckLoaded(laserGRID, "NoGRID") || !CheckLoaded(settings, "NoActiveSetting"))
                return false;
            return RunJob(() =>
            {
                Cliff cliff = new Cliff(m_EventStop, m_EventStopped, this, laserGRID, settings);
                cliff.CreateCliffs();
                if (!Stopped)
                    m_Cliff = cliff;
            });
        }

        private void SaveObjects(object contourOrCliff, string noneKey, GeneralClient.SaveFileDialogInitalDirectories directory)
        {
            // contourOrCliff is the field value at click time; null means nothing has been made
            // yet and shows the message under noneKey.
            if (!CheckLoaded(contourOrCliff, noneKey))
                return;
            string fileName = AskSaveFileName(directory, Led("SaveOCADShapeFilter"));
            if (fileName != null)
                SaveObjects(fileName, contourOrCliff);
        }

        /// <summary>
        /// Writes the contours or cliffs as OCAD (into a copy of the OCAD template, with the active OCAD
        /// file setting) or as Shape, by the file's extension.
        /// </summary>
        internal bool SaveObjects(string fileName, object contourOrCliff)
        {
            // For a Contour or a Cliff exactly one of the two casts is non-null, and the write
            // branches below pick by which one it is.
            Contour contour = contourOrCliff as Contour;
            Cliff cliff = contourOrCliff as Cliff;
            string extension = Path.GetExtension(fileName);
            // The comparison is exact and case-sensitive, so ".OCD" or any other extension ends at
            // the error message below and no job is started.
            if (extension == ".ocd")
            {
                // The active OCAD setting is looked up on the UI thread, so a missing one stops
                // the save before any job starts.
                OCADFileSettings settings = OCADFileSettings.GetOCADFileSettings().Find(p => p.ActiveSetting);
                if (!CheckLoaded(settings, "NoActiveSetting"))
                    return false;
                return RunJob(() =>
                {
                    OCADfile ocadFile = new OCADfile(m_EventStop, m_EventStopped, this);
                    ocadFile.Read(GeneralClient.GetOCADDefaultFileNamePath());
                    if (contour != null)
                        ocadFile.WriteCurves678(fileName, contour, settings);
                    else
                        ocadFile.WriteCliffs678(fileName, cliff, settings);
                });
            }
            if (extension == ".shp")
            {
                return RunJob(() =>
                {
                    ShapeFile shapeFile = new ShapeFile(m_EventStop, m_EventStopped, this);
                    if (contour != null)
                        shapeFile.Write(fileName, contour.Isobars);
                    else
                        shapeFile.Write(fileName, cliff);
                });
            }
            // Only .ocd and .shp are written. For any other extension the method returns false, as
            // it does for a refused job.
            CommonFunctions.ShowMessageBox_Error(Led("WrongFileExtension") + extension);
            return false;
        }
        #endregion

        #region Images
        private void mnuImage_Click(CommonEnums.ObjectImageTypes type)
        {
            // The point class image is made from the points and the others from the GRID, so each
            // kind checks its own source.
            if (type == CommonEnums.ObjectImageTypes.PointClassImage ? !CheckLoaded(m_LaserData, "NoLaserData") : !CheckLoaded(m_LaserGRID, "NoGRID"))
                return;
            string fileName = AskSaveFileName(GeneralClient.SaveFileDialogInitalDirectories.SaveImageFilePath, Led("SaveImageFilter"));
            if (fileName != null)
                SaveImage(type, fileName);
        }

        /// <summary>Makes one of the six images with the active setting of its kind and saves it.</summary>
        internal bool SaveImage(CommonEnums.ObjectImageTypes type, string fileName)
        {
            LaserData laserData = m_LaserData;
            LaserGRID laserGRID = m_LaserGRID;
            Func<Bitmap> createImage = null;
            switch (type)
            {
                case CommonEnums.ObjectImageTypes.PointClassImage:
                    // Each setting is looked up here on the UI thread, and createImage only
                    // captures it; the image itself is made on the worker.
                    PointClassImageSettings pointClassSettings = PointClassImageSettings.GetPointClassImageSettings().Find(p => p.ActiveSetting);
                    createImage = () => { PointClassImage image = new PointClassImage(laserData, pointClassSettings); image.CreateImage(); return image.ImageProperty; };
                    break;
                case CommonEnums.ObjectImageTypes.IntensityImage:
                    IntensityImageSettings intensitySettings = IntensityImageSettings.GetIntensityImageSettings().Find(p => p.ActiveSetting);
                    createImage = () => { IntensityImage image = new IntensityImage(laserGRID, null, intensitySettings); image.CreateImage(); return image.ImageProperty; };
                    break;
                case CommonEnums.ObjectImageTypes.SlopeImage:
                    SlopeImageSettings slopeSettings = SlopeImageSettings.GetSlopeImageSettings().Find(p => p.ActiveSetting);
                    createImage = () => { SlopeImage image = new SlopeImage(laserGRID, null, slopeSettings); image.CreateImage(); return image.ImageProperty; };
                    break;
                case CommonEnums.ObjectImageTypes.ReliefImage:
                    ReliefImageSettings reliefSettings = ReliefImageSettings.GetReliefImageSettings().Find(p => p.ActiveSetting);
                    createImage = () => { ReliefImage image = new ReliefImage(laserGRID, null, reliefSettings); image.CreateImage(); return image.ImageProperty; };
                    break;
                case CommonEnums.ObjectImageTypes.ObjectHeightImage:
                    ObjectHeightImageSettings objectHeightSettings = ObjectHeightImageSettings.GetObjectHeightImageSettings().Find(p => p.ActiveSetting);
                    createImage = () => { ObjectHeightImage image = new ObjectHeightImage(laserGRID, null, objectHeightSettings); image.CreateImage(); return image.ImageProperty; };
                    break;
                case CommonEnums.ObjectImageTypes.ObjectDensityImage:
                    ObjectDensityImageSettings objectDensitySettings = ObjectDensityImageSettings.GetObjectDensityImageSettings().Find(p => p.ActiveSetting);
                    // The density image gets a list copied from the points, and the copy is made
                    // inside the job.
                    createImage = () => { ObjectDensityImage image = new ObjectDensityImage(laserData.LaserPoints.ToList(), laserGRID, null, objectDensitySettings); image.CreateImage(); return image.ImageProperty; };
                    break;
            }
            return RunJob(() =>
            {
                // Progress text goes out before and after the save, both through Invoke, so the
                // two lines appear in order.
                Invoke(m_DelegateAddString, Led("CreateImage") + fileName);
                createImage().SaveImage(fileName, true);
                Invoke(m_DelegateAddString, Led("ImageSaved"));
            });
        }
        #endregion
    }
}
