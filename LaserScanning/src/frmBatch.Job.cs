/*
 * Batch processing of one laser data file: DoProcess runs on a BackgroundWorker, reads the file
 * into a LaserData, builds a grid for each checked GRIDTIN, and writes each checked contour, cliff
 * or image produced from that grid to disk as an OCAD, shape or image file. The nested types form
 * a tree: a Jobb holds Process items (one file each), each Process holds HelpProcess items (one
 * grid each), and each HelpProcess holds ObjectImage items (one output each). Every step sets a
 * ProcessStatus on its item and sends a ProcessWorkState through ReportProgress, always with
 * percentage 0, so the UI reads only the state object. Cancellation is checked before the read and
 * before each grid and each output.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
/// <summary>
/// Class to process: read in, contour, cliff, save etc a number of files.
/// </summary>
namespace LaserScanning
{
    public partial class frmBatch : Form
    {
        /// <summary>
        /// Top of the job tree; its own ProcessStatus is not changed by DoProcess, which only
        /// updates the file, grid and output items below it.
        /// </summary>
        private class Jobb
        {
            public string Name;
            public int Id;
            public ProcessStatus ProcessStatus = ProcessStatus.NotStarted;
            /// <summary>
            /// One entry per input file; each Process is run through its own DoProcess call.
            /// </summary>
            public List<Process> Processes = new List<Process>();
        }
        /// <summary>
        /// Handles one input file and every grid and output configured for it; the settings lists
        /// it searches by Id (m_ContourSettingsList and the others) are not fields of this class.
        /// </summary>
        private class Process
        {
            /// <summary>
            /// The localized progress texts are fetched once, when the Process is constructed,
            /// using section "Process", the given key and the current user language; Ledtext3 is
            /// the single failure text used by every error path below.
            /// </summary>
            private string m_lblAllProgressInfo_Ledtext1 = GeneralClient.GetLedText(GeneralClient.Application, "Process", "lblAllProgressInfo1", GeneralClient.UserLanguage);
            private string m_lblAllProgressInfo_Ledtext2 = GeneralClient.GetLedText(GeneralClient.Application, "Process", "lblAllProgressInfo2", GeneralClient.UserLanguage);
            private string m_lblAllProgressInfo_Ledtext3 = GeneralClient.GetLedText(GeneralClient.Application, "Process", "lblAllProgressInfo3", GeneralClient.UserLanguage);
            private string m_lblAllProgressInfo_Ledtext4 = GeneralClient.GetLedText(GeneralClient.Application, "Process", "lblAllProgressInfo4", GeneralClient.UserLanguage);
            private string m_lblAllProgressInfo_Ledtext5 = GeneralClient.GetLedText(GeneralClient.Application, "Process", "lblAllProgressInfo5", GeneralClient.UserLanguage);
            private string m_lblAllProgressInfo_Ledtext6 = GeneralClient.GetLedText(GeneralClient.Application, "Process", "lblAllProgressInfo6", GeneralClient.UserLanguage);
            private string m_lblAllProgressInfo_Ledtext7 = GeneralClient.GetLedText(GeneralClient.Application, "Process", "lblAllProgressInfo7", GeneralClient.UserLanguage);
            /// <summary>
            /// Localized display names for each output type, returned by GetObjectTypeName and
            /// spliced into the progress texts.
            /// </summary>
            private string m_ObjectTypeContour = GeneralClient.GetLedText(GeneralClient.Application, "Process", "ObjectTypeContour", GeneralClient.UserLanguage);
            private string m_ObjectTypeCliff = GeneralClient.GetLedText(GeneralClient.Application, "Process", "ObjectTypeCliff", GeneralClient.UserLanguage);
            private string m_ObjectTypePointClass = GeneralClient.GetLedText(GeneralClient.Application, "Process", "ObjectTypePointClass", GeneralClient.UserLanguage);
            private string m_ObjectTypeIntensity = GeneralClient.GetLedText(GeneralClient.Application, "Process", "ObjectTypeIntensity", GeneralClient.UserLanguage);
            private string m_ObjectTypeSlope = GeneralClient.GetLedText(GeneralClient.Application, "Process", "ObjectTypeSlope", GeneralClient.UserLanguage);
            private string m_ObjectTypeRelief = GeneralClient.GetLedText(GeneralClient.Application, "Process", "ObjectTypeRelief", GeneralClient.UserLanguage);
            private string m_ObjectTypeObjectHeight = GeneralClient.GetLedText(GeneralClient.Application, "Process", "ObjectTypeObjectHeight", GeneralClient.UserLanguage);
            private string m_ObjectTypeObjectDensity = GeneralClient.GetLedText(GeneralClient.Application, "Process", "ObjectTypeObjectDensity", GeneralClient.UserLanguage);
            /// <summary>
            /// Grids to build from this file, each carrying the outputs derived from it; they are
            /// processed in list order.
            /// </summary>
            public List<HelpProcess> HelpProcessItems = new List<HelpProcess>();
            /// <summary>
            /// The input file; its FullPath picks the reader, and its ProcessStatus records only
            /// whether the read succeeded.
            /// </summary>
            public LaserdataFile LaserdataFileItem;
            public int Id;
            /// <summary>
            /// Overwritten at the start of every DoProcess call with the extension of the current
            /// file.
            /// </summary>
            private string extension;

            /// <summary>
            /// Runs on the worker thread and never lets an exception escape: read failures end the
            /// whole file, while grid and output failures are logged one by one and processing
            /// moves on. The final "Ok!" line and Ok log entry are sent only when nothing failed
            /// and nothing was cancelled.
            /// </summary>
            public void DoProcess(BackgroundWorker bgWorker, DoWorkEventArgs e)
            {
                // Name without directory, used in the first output line and the final Ok log
                // entry.
                string fileName = Path.GetFileName(LaserdataFileItem.FullPath);
                LaserData laserData;

                try
                {// To Process 

                    // Output line naming the file; the trailing " ... " leaves room for the "Ok!"
                    // or error text sent later.
                    bgWorker.ReportProgress(0, new ProcessWorkState() { OutputWriteMode = ProcessWorkState.OutputWriteModeEnum.WriteLine, Message = "File: " + fileName + " ... " });
                    bgWorker.ReportProgress(0, new ProcessWorkState() { ReportType = ProcessWorkState.ReportTypEnum.Progress }); // Used to StepIt()
                    if (bgWorker.CancellationPending)
                    {// Need this when we not call ReportProgress... but then CancellationPending will not work (we never get the event!). Сompare this with analize processes (ProcessCommon.cs/StartOCADRead())
                        bgWorker.ReportProgress(0, new ProcessWorkState() { Message = "\nProcess cancelled!" });
                        bgWorker.ReportProgress(0, new ProcessWorkState() { ReportType = ProcessWorkState.ReportTypEnum.Log, LogEntry = ProcessWorkState.LogEntryEnum.Cancel });
                        e.Cancel = true;
                        return;
                    }

                    // Holds the whole file in memory; the same instance is shared by every grid
                    // and by the outputs that need raw points.
                    laserData = new LaserData();
                    try
                    {
                        // Set before the read so the file shows as in progress while the reader
                        // runs.
                        LaserdataFileItem.ProcessStatus = ProcessStatus.Processing;

                        bgWorker.ReportProgress(0, new ProcessWorkState() { ReportType = ProcessWorkState.ReportTypEnum.AllProgressInfo, AllProgressInfo = m_lblAllProgressInfo_Ledtext1 });
                        // Path.GetExtension keeps the leading dot, so the cases below compare
                        // against ".las" and not "las"; a path without an extension gives an empty
                        // string and ends in the default branch.
                        extension = Path.GetExtension(LaserdataFileItem.FullPath);
                        // The comparison ignores case, so ".LAS" is read as ".las". For an unknown
                        // extension the ProcessException thrown in the default branch is caught
                        // just below and marks the file as Finish_Error.
                        switch (extension.ToLowerInvariant())
                        {
                            case ".las":
                                laserData.ReadIn_LasFile(LaserdataFileItem.FullPath);
                                break;
                            case ".laz":
                                laserData.ReadIn_LazFile(LaserdataFileItem.FullPath);
                                break;
                            case ".txt":
                            case ".xyz":
                            case ".esttxt":
                                laserData.ReadIn_TextFile(LaserdataFileItem.FullPath);
                                break;
                            case ".asc":
                            case ".grd":
                                laserData.ReadIn_ESRI_AscII_GRID_File(LaserdataFileItem.FullPath);
                                break;
                            case ".jalmeviogrid":
                                laserData.ReadIn_jalmevio_GRID_File(LaserdataFileItem.FullPath, true);
                                break;
                            case ".rar":
                                laserData.ReadIn_RAR_File(LaserdataFileItem.FullPath, "", false);
                                break;
                            default:
                                throw new ProcessException("Wrong fileformat");
                        }

                        // Finish_OK here means only that the read worked; later grid or output
                        // failures do not change the file's status.
                        LaserdataFileItem.ProcessStatus = ProcessStatus.Finish_OK;
                        bgWorker.ReportProgress(0, new ProcessWorkState() { ReportType = ProcessWorkState.ReportTypEnum.AllProgressInfo, AllProgressInfo = m_lblAllProgressInfo_Ledtext2 });
                    }
                    catch (Exception ex)
                    {
                        // Every read failure, including the "Wrong fileformat" case, ends here.
                        LaserdataFileItem.ProcessStatus = ProcessStatus.Finish_Error;
                        bgWorker.ReportProgress(0, new ProcessWorkState() { ReportType = ProcessWorkState.ReportTypEnum.AllProgressInfo, AllProgressInfo = m_lblAllProgressInfo_Ledtext3 });
                        // Re-throwing as a plain Exception sends every read failure to the general
                        // catch at the end, which shows "Error!" and logs InnerException, the
                        // original exception; the ProcessException branch is therefore not taken
                        // for read failures.
                        throw new Exception(ex.Message, ex);
                    }

                    // Cleared by any grid or output failure; together with e.Cancel it decides
                    // whether the final "Ok!" is sent.
                    bool isOk = true;
                    foreach (HelpProcess helpProcess in HelpProcessItems)
                    {
                        // Checked before each grid; e.Cancel set here also blocks the final "Ok!".
                        if (bgWorker.CancellationPending)
                        {
                            bgWorker.ReportProgress(0, new ProcessWorkState() { Message = "\nProcess cancelled!" });
                            bgWorker.ReportProgress(0, new ProcessWorkState() { ReportType = ProcessWorkState.ReportTypEnum.Log, LogEntry = ProcessWorkState.LogEntryEnum.Cancel });
                            e.Cancel = true;
                            break;
                        }

                        // An unchecked grid is skipped along with all its outputs, whose statuses
                        // stay NotStarted.
                        if (!helpProcess.GRIDTINItem.Checked) continue;
                        LaserGRIDTINSettings laserGRIDTINSettings = helpProcess.GRIDTINItem.Settings;

                        // The constructor call sits outside the try below, so only a failing
                        // CreateGRID is handled per grid; a constructor exception goes to the
                        // general catch of DoProcess and ends the file.
                        LaserGRID laserGRID = new LaserGRID(laserData, laserGRIDTINSettings);
                        try
                        {
                            // Progress text Ledtext4 before the grid is built and Ledtext5 after,
                            // so the UI shows each grid's start and end.
                            helpProcess.GRIDTINItem.ProcessStatus = ProcessStatus.Processing;
                            bgWorker.ReportProgress(0, new ProcessWorkState() { ReportType = ProcessWorkState.ReportTypEnum.AllProgressInfo, AllProgressInfo = m_lblAllProgressInfo_Ledtext4 });
                            laserGRID.CreateGRID();
                            helpProcess.GRIDTINItem.ProcessStatus = ProcessStatus.Finish_OK;
                            bgWorker.ReportProgress(0, new ProcessWorkState() { ReportType = ProcessWorkState.ReportTypEnum.AllProgressInfo, AllProgressInfo = m_lblAllProgressInfo_Ledtext5 });
                        }
                        catch (Exception ex)
                        {
                            // A failed grid is marked, logged with the file name and its
                            // exception, and clears isOk.
                            helpProcess.GRIDTINItem.ProcessStatus = ProcessStatus.Finish_Error;
                            bgWorker.ReportProgress(0, new ProcessWorkState() { ReportType = ProcessWorkState.ReportTypEnum.AllProgressInfo, AllProgressInfo = m_lblAllProgressInfo_Ledtext3 });
                            bgWorker.ReportProgress(0, new ProcessWorkState() { ReportType = ProcessWorkState.ReportTypEnum.Log, LogEntry = ProcessWorkState.LogEntryEnum.Error, FileName = Path.GetFileName(LaserdataFileItem.FullPath), Exception = ex });
                            isOk = false;
                            // Skips this grid's outputs, since they need the grid, and goes on to
                            // the next grid; those outputs keep NotStarted.
                            continue;
                        }

                        // Outputs are produced in list order from the grid just built.
                        List<ObjectImage> objectImageItems = helpProcess.ObjectImageItems;
                        foreach (ObjectImage objectImage in objectImageItems)
                        {
                            // Break leaves only this inner loop; the outer loop then sees
                            // CancellationPending at its next check.
                            if (bgWorker.CancellationPending)
                            {
                                bgWorker.ReportProgress(0, new ProcessWorkState() { Message = "\nProcess cancelled!" });
                                bgWorker.ReportProgress(0, new ProcessWorkState() { ReportType = ProcessWorkState.ReportTypEnum.Log, LogEntry = ProcessWorkState.LogEntryEnum.Cancel });
                                e.Cancel = true;
                                break;
                            }
                            try
                            {
                                // Inside the try, so an unchecked output is skipped without any
                                // status change or report.
                                if (!objectImage.Checked) continue;
                                objectImage.ProcessStatus = ProcessStatus.Processing;
                                // Example: with Ledtext6 as the prefix and the contour display
                                // name, the text is Ledtext6 + name + "!"; an unlisted type adds
                                // an empty name.
                                bgWorker.ReportProgress(0, new ProcessWorkState() { ReportType = ProcessWorkState.ReportTypEnum.AllProgressInfo, AllProgressInfo = m_lblAllProgressInfo_Ledtext6 + GetObjectTypeName(objectImage.Type) + "!" });
                                switch (objectImage.Type)
                                {
                                    case CommonEnums.ObjectImageTypes.Contour:
                                        // Passes null for the triangle list.
                                        ProcessContour(bgWorker, laserData, laserGRID, null, objectImage);
                                        break;
                                    case CommonEnums.ObjectImageTypes.Cliff:
                                        ProcessCliff(bgWorker, laserGRID, objectImage);
                                        break;
                                    case CommonEnums.ObjectImageTypes.PointClassImage:
                                        ProcessPointClassImage(laserData, objectImage);
                                        break;
                                    case CommonEnums.ObjectImageTypes.IntensityImage:
                                        ProcessIntensityImage(laserGRID, objectImage);
                                        break;
                                    case CommonEnums.ObjectImageTypes.SlopeImage:
                                        ProcessSlopeImage(laserGRID, objectImage);
                                        break;
                                    case CommonEnums.ObjectImageTypes.ReliefImage:
                                        ProcessReliefImage(laserGRID, objectImage);
                                        break;
                                    case CommonEnums.ObjectImageTypes.ObjectHeightImage:
                                        ProcessObjectHeightImage(laserGRID, objectImage);
                                        break;
                                    case CommonEnums.ObjectImageTypes.ObjectDensityImage:
                                        ProcessObjectDensityImage(laserData, laserGRID, objectImage);
                                        break;
                                }
                                // Reached only when the handler returned without throwing; the
                                // completion text is the type name followed by Ledtext7.
                                objectImage.ProcessStatus = ProcessStatus.Finish_OK;
                                bgWorker.ReportProgress(0, new ProcessWorkState() { ReportType = ProcessWorkState.ReportTypEnum.AllProgressInfo, AllProgressInfo = GetObjectTypeName(objectImage.Type) + m_lblAllProgressInfo_Ledtext7 });
                            }
                            catch (Exception ex)
                            {
                                // Any output failure, including a ProcessException from
                                // ProcessContour, is marked, logged with the file name and clears
                                // isOk; the loop then continues with the next output.
                                objectImage.ProcessStatus = ProcessStatus.Finish_Error;
                                bgWorker.ReportProgress(0, new ProcessWorkState() { ReportType = ProcessWorkState.ReportTypEnum.AllProgressInfo, AllProgressInfo = m_lblAllProgressInfo_Ledtext3 });
                                bgWorker.ReportProgress(0, new ProcessWorkState() { ReportType = ProcessWorkState.ReportTypEnum.Log, LogEntry = ProcessWorkState.LogEntryEnum.Error, FileName = Path.GetFileName(LaserdataFileItem.FullPath), Exception = ex });
                                isOk = false;
                            }

                        }// end foreach objectImage

                    }//end for each helpProcess

                    // "Ok!" is written only when every checked grid and every checked image
                    // succeeded and the run was not cancelled. Each failure has already produced its
                    // own error log entry.
                    if (isOk && !e.Cancel)
                    {
                        // The Ok log entry carries the file name so the log can tie the success to
                        // this file.
                        bgWorker.ReportProgress(0, new ProcessWorkState() { Message = "Ok!" });
                        bgWorker.ReportProgress(0, new ProcessWorkState() { ReportType = ProcessWorkState.ReportTypEnum.Log, LogEntry = ProcessWorkState.LogEntryEnum.Ok, FileName = fileName });
                    }
                }
                catch (ProcessException ex)
                {// error
                    // Handles a ProcessException that escapes the inner handlers: the full
                    // ex.ToString() goes to the output and the log entry has no file name, unlike
                    // the general case below.
                    bgWorker.ReportProgress(0, new ProcessWorkState() { ReportType = ProcessWorkState.ReportTypEnum.AllProgressInfo, AllProgressInfo = m_lblAllProgressInfo_Ledtext3 });
                    bgWorker.ReportProgress(0, new ProcessWorkState() { ReportType = ProcessWorkState.ReportTypEnum.Output, Message = ex.ToString() });
                    bgWorker.ReportProgress(0, new ProcessWorkState() { ReportType = ProcessWorkState.ReportTypEnum.Log, LogEntry = ProcessWorkState.LogEntryEnum.Error, Exception = ex });
                }
                catch (Exception ex)
                {
                    // Read failures land here after being wrapped, so the output shows only
                    // "Error!" and the details go to the log.
                    bgWorker.ReportProgress(0, new ProcessWorkState() { ReportType = ProcessWorkState.ReportTypEnum.AllProgressInfo, AllProgressInfo = m_lblAllProgressInfo_Ledtext3 });
                    bgWorker.ReportProgress(0, new ProcessWorkState() { ReportType = ProcessWorkState.ReportTypEnum.Output, Message = "Error!" });
                    // InnerException is the original exception only when it was wrapped, as the
                    // read failures are.
                    bgWorker.ReportProgress(0, new ProcessWorkState() { ReportType = ProcessWorkState.ReportTypEnum.Log, LogEntry = ProcessWorkState.LogEntryEnum.Error, FileName = Path.GetFileName(LaserdataFileItem.FullPath), Exception = ex.InnerException });
                }
            }

            /// <summary>
            /// Builds contours from the data and grid with the settings whose Id matches
            /// SettingsId, then saves them in the format the output asks for.
            /// </summary>
            private void ProcessContour(BackgroundWorker bgWorker, LaserData laserData, LaserGRID laserGRID, List<Triangle> triangles, ObjectImage objectImage)
            {
                // List.Find returns the first settings with a matching Id, or null when none
                // match.
                ContourSettings contourSettings = m_ContourSettingsList.Find(p2 => p2.Id == objectImage.SettingsId);
                Contour contour = new Contour(laserData, laserGRID, triangles, contourSettings);
                contour.CreateContoures();

                // The OCAD and shape checks are separate ifs; a format that is neither leaves the
                // contours unsaved without an error.
                if (objectImage.Format == CommonEnums.ObjectImageFileFormats.ocd)
                {
                    OCADFileSettings ocadFileSettings = m_ContourOCADFileSettingsList.Find(p2 => p2.Id == objectImage.OCADFileSettingsId);
                    // The contour settings and the OCAD file settings must agree on
                    // LaserDataEquidistance; by then the contours have already been computed, but
                    // nothing is written when they differ.
                    if(contourSettings.LaserDataEquidistance != ocadFileSettings.LaserDataEquidistance)
                    {
                        // Status and progress text are set here before the throw; the catch in
                        // DoProcess sets them again and adds the error log entry.
                        objectImage.ProcessStatus = ProcessStatus.Finish_Error;
                        bgWorker.ReportProgress(0, new ProcessWorkState() { ReportType = ProcessWorkState.ReportTypEnum.AllProgressInfo, AllProgressInfo = m_lblAllProgressInfo_Ledtext3 });
                        bgWorker.ReportProgress(0, new ProcessWorkState() { ReportType = ProcessWorkState.ReportTypEnum.Output, Message = "Laserdata equidistance missmatch" });
                        throw new ProcessException("Laserdata equidistance missmatch");
                    }
                    // Writes only after the equidistance check has passed.
                    SaveOCADContour(objectImage, contour, ocadFileSettings);
                }
                // Saves contour.Isobars as the shape content.
                if (objectImage.Format == CommonEnums.ObjectImageFileFormats.shp) SaveShapeContour(objectImage, contour);
            }
            /// <summary>
            /// Creates the target directory first, then loads the default OCAD file from
            /// GetOCADDefaultFileNamePath into the object before writing the curves to
            /// DirectoryPath combined with Name.
            /// </summary>
            private void SaveOCADContour(ObjectImage objectImage, Contour contour, OCADFileSettings ocadFileSettings)
            {
                // Directory.CreateDirectory builds every missing level of the path, so nested
                // output folders work.
                if (!Directory.Exists(objectImage.DirectoryPath)) Directory.CreateDirectory(objectImage.DirectoryPath);
                OCADfile oCADfile = new OCADfile();
                oCADfile.Read(GeneralClient.GetOCADDefaultFileNamePath());
                // We want allways to rewrite file!
                oCADfile.WriteCurves678(Path.Combine(objectImage.DirectoryPath, objectImage.Name), contour, ocadFileSettings);
            }
            /// <summary>
            /// Writes the contour's Isobars to DirectoryPath combined with Name, creating the
            /// directory first.
            /// </summary>
            private void SaveShapeContour(ObjectImage objectImage, Contour contour)
            {
                if (!Directory.Exists(objectImage.DirectoryPath)) Directory.CreateDirectory(objectImage.DirectoryPath);
                ShapeFile shapeFile = new ShapeFile();
                shapeFile.Write(Path.Combine(objectImage.DirectoryPath, objectImage.Name), contour.Isobars);
            }

            /// <summary>
            /// Same pattern as ProcessContour, with cliff settings and the cliff OCAD settings
            /// list, but with no equidistance check before the OCAD write.
            /// </summary>
            private void ProcessCliff(BackgroundWorker bgWorker, LaserGRID laserGRID, ObjectImage objectImage)
            {
                // A missing Id gives null from Find.
                CliffSettings cliffSettings = m_CliffSettingsList.Find(p2 => p2.Id == objectImage.SettingsId);
                Cliff cliff = new Cliff(laserGRID, cliffSettings);

                cliff.CreateCliffs();

                // As for contours, a format other than ocd or shp writes nothing.
                if (objectImage.Format == CommonEnums.ObjectImageFileFormats.ocd)
                {
                    OCADFileSettings ocadFileSettings = m_CliffOCADFileSettingsList.Find(p2 => p2.Id == objectImage.OCADFileSettingsId);
                    SaveOCADCliff(objectImage, cliff, ocadFileSettings);
                }
                if (objectImage.Format == CommonEnums.ObjectImageFileFormats.shp) SaveShapeCliff(objectImage, cliff);
            }
            /// <summary>
            /// Loads the default OCAD file the same way SaveOCADContour does, then writes the
            /// cliffs to DirectoryPath combined with Name.
            /// </summary>
            private void SaveOCADCliff(ObjectImage objectImage, Cliff cliff, OCADFileSettings ocadFileSettings)
            {
                if (!Directory.Exists(objectImage.DirectoryPath)) Directory.CreateDirectory(objectImage.DirectoryPath);
                OCADfile oCADfile = new OCADfile();
                oCADfile.Read(GeneralClient.GetOCADDefaultFileNamePath());
                oCADfile.WriteCliffs678(Path.Combine(objectImage.DirectoryPath, objectImage.Name), cliff, ocadFileSettings);
            }
            /// <summary>
            /// Passes the whole Cliff object to the shape writer, while contours pass only their
            /// Isobars.
            /// </summary>
            private void SaveShapeCliff(ObjectImage objectImage, Cliff cliff)
            {
                if (!Directory.Exists(objectImage.DirectoryPath)) Directory.CreateDirectory(objectImage.DirectoryPath);
                ShapeFile shapeFile = new ShapeFile();
                shapeFile.Write(Path.Combine(objectImage.DirectoryPath, objectImage.Name), cliff);
            }


            // Images

            private void ProcessPointClassImage(LaserData laserData, ObjectImage objectImage)
            {
                // Point class images are built from the raw points in laserData, not from the
                // grid.
                PointClassImageSettings pointClassImageSettings = m_PointClassImageSettingsList.Find(p2 => p2.Id == objectImage.SettingsId);
                PointClassImage pointClassImage = new PointClassImage(laserData, pointClassImageSettings);
                pointClassImage.CreateImage();
                SaveImage(pointClassImage.ImageProperty, objectImage);
            }
            private void ProcessIntensityImage(LaserGRID laserGRID, ObjectImage objectImage)
            {
                IntensityImageSettings intensityImageSettings = m_IntensityImageSettingsList.Find(p2 => p2.Id == objectImage.SettingsId);
                // The intensity, slope, relief and object height handlers below all build from the
                // grid with null as the second constructor argument, then save ImageProperty the
                // same way.
                IntensityImage intensityImage = new IntensityImage(laserGRID, null, intensityImageSettings);
                intensityImage.CreateImage();
                SaveImage(intensityImage.ImageProperty, objectImage);
            }
            private void ProcessSlopeImage(LaserGRID laserGRID, ObjectImage objectImage)
            {
                SlopeImageSettings slopeImageSettings = m_SlopeImageSettingsList.Find(p2 => p2.Id == objectImage.SettingsId);
                SlopeImage slopeImage = new SlopeImage(laserGRID, null, slopeImageSettings);
                slopeImage.CreateImage();
                SaveImage(slopeImage.ImageProperty, objectImage);
            }
            private void ProcessReliefImage(LaserGRID laserGRID, ObjectImage objectImage)
            {
                ReliefImageSettings ReliefImageSettings = m_ReliefImageSettingsList.Find(p2 => p2.Id == objectImage.SettingsId);
                ReliefImage ReliefImage = new ReliefImage(laserGRID, null, ReliefImageSettings);
                ReliefImage.CreateImage();
                SaveImage(ReliefImage.ImageProperty, objectImage);
            }
            private void ProcessObjectHeightImage(LaserGRID laserGRID, ObjectImage objectImage)
            {
                ObjectHeightImageSettings ObjectHeightImageSettings = m_ObjectHeightImageSettingsList.Find(p2 => p2.Id == objectImage.SettingsId);
                ObjectHeightImage ObjectHeightImage = new ObjectHeightImage(laserGRID, null, ObjectHeightImageSettings);
                ObjectHeightImage.CreateImage();
                SaveImage(ObjectHeightImage.ImageProperty, objectImage);
            }
            private void ProcessObjectDensityImage(LaserData laserData, LaserGRID laserGRID, ObjectImage objectImage)
            {
                ObjectDensityImageSettings ObjectDensityImageSettings = m_ObjectDensityImageSettingsList.Find(p2 => p2.Id == objectImage.SettingsId);
                // ToList copies the points into a new list on every call, so each density output
                // makes its own copy of the whole point set.
                ObjectDensityImage ObjectDensityImage = new ObjectDensityImage(laserData.LaserPoints.ToList(), laserGRID, null, ObjectDensityImageSettings);
                ObjectDensityImage.CreateImage();
                SaveImage(ObjectDensityImage.ImageProperty, objectImage);
            }

            /// <summary>
            /// Shared saver for all image outputs: it creates the directory when missing and writes
            /// to DirectoryPath combined with Name, passing true as the second argument of
            /// SaveImage.
            /// </summary>
            private void SaveImage(Image image, ObjectImage objectImage)
            {
                if (!Directory.Exists(objectImage.DirectoryPath)) Directory.CreateDirectory(objectImage.DirectoryPath);
                image.SaveImage(Path.Combine(objectImage.DirectoryPath, objectImage.Name), true);
            }
            // Help functions
            private string GetObjectTypeName(CommonEnums.ObjectImageTypes type)
            {
                // Maps each output type to its localized name loaded when the Process was
                // constructed.
                switch(type)
                {
                    case CommonEnums.ObjectImageTypes.Contour:
                        return m_ObjectTypeContour;
                    case CommonEnums.ObjectImageTypes.Cliff:
                        return m_ObjectTypeCliff;
                    case CommonEnums.ObjectImageTypes.PointClassImage:
                        return m_ObjectTypePointClass;
                    case CommonEnums.ObjectImageTypes.IntensityImage:
                        return m_ObjectTypeIntensity;
                    case CommonEnums.ObjectImageTypes.SlopeImage:
                        return m_ObjectTypeSlope;
                    case CommonEnums.ObjectImageTypes.ReliefImage:
                        return m_ObjectTypeRelief;
                    case CommonEnums.ObjectImageTypes.ObjectHeightImage:
                        return m_ObjectTypeObjectHeight;
                    case CommonEnums.ObjectImageTypes.ObjectDensityImage:
                        return m_ObjectTypeObjectDensity;
                }
                // Types not listed above give an empty name, so the progress texts still build.
                return "";
            }
        }
        /// <summary>
        /// One grid to build plus the outputs that are derived from that grid.
        /// </summary>
        private class HelpProcess
        {
            /// <summary>
            /// Its Checked flag decides whether the grid and all its outputs run.
            /// </summary>
            public GRIDTIN GRIDTINItem;
            public int Id;
            /// <summary>
            /// Returns the grid settings' name, so the object reads as that name wherever it is
            /// turned into text; it needs GRIDTINItem and its Settings to be set.
            /// </summary>
            public override string ToString()
            {
                return GRIDTINItem.Settings.Name;
            }
            public List<ObjectImage> ObjectImageItems = new List<ObjectImage>();
        }
        /// <summary>
        /// One input file; the full path is used both for picking the reader and for display
        /// through ToString.
        /// </summary>
        private class LaserdataFile
        {
            public string FullPath;
            public int Id;
            /// <summary>
            /// Not read by DoProcess, which processes the file it is given whatever this flag
            /// holds.
            /// </summary>
            public bool Checked;
            public override string ToString()
            {
                return FullPath;
            }
            public ProcessStatus ProcessStatus = ProcessStatus.NotStarted;
        }
        /// <summary>
        /// Grid configuration; Settings is passed unchanged to the LaserGRID constructor.
        /// </summary>
        private class GRIDTIN
        {
            public LaserGRIDTINSettings Settings;
            public int Id;
            /// <summary>
            /// When false, DoProcess skips this grid and all outputs under it.
            /// </summary>
            public bool Checked;

            public override string ToString()
            {
                return Settings.Name;
            }
            public ProcessStatus ProcessStatus = ProcessStatus.NotStarted;

        }
        /// <summary>
        /// One output to produce from a grid: what to make (Type), how to save it (Format), and
        /// where to save it (DirectoryPath and Name).
        /// </summary>
        private class ObjectImage
        {
            public CommonEnums.ObjectImageTypes Type;
            public CommonEnums.ObjectImageFileFormats Format;
            public bool Checked;
            /// <summary>
            /// Looked up in the settings list that matches Type, so the same number can mean
            /// different settings for different types.
            /// </summary>
            public int SettingsId;
            /// <summary>
            /// Read only for ocd outputs of contours and cliffs, each looking in its own OCAD
            /// settings list.
            /// </summary>
            public int OCADFileSettingsId;
            /// <summary>
            /// File name joined to DirectoryPath with Path.Combine; the writers get it as given.
            /// </summary>
            public string Name;
            public string DirectoryPath;
            public int Id;

            public override string ToString()
            {
                return Type.ToString();
            }
            public ProcessStatus ProcessStatus = ProcessStatus.NotStarted;
        }

        /// <summary>
        /// Carries a single Jobb.
        /// </summary>
        private class ProcessWorkArgument
        {
            private Jobb m_Jobb;
            public Jobb Jobb { get { return m_Jobb; } set { m_Jobb = value; } }
        }

        /// <summary>
        /// One report from the worker to the UI; ReportType decides which of the other fields
        /// matter.
        /// </summary>
        private class ProcessWorkState
        {
            public enum ProgressModeEnum { Init, Step }
            public enum OutputWriteModeEnum { Write, WriteLine }
            public enum ReportTypEnum { Log, Output, AllProgressInfo, Progress, TimeProgress }
            public enum LogEntryEnum { Start, End, Cancel, Error, Ok }
            /// <summary>
            /// With these defaults, a state that sets only Message is an Output line written with
            /// WriteLine, and a Log report that sets no LogEntry counts as Ok.
            /// </summary>
            private ReportTypEnum m_ReportType = ReportTypEnum.Output;
            private LogEntryEnum m_LogEntry = LogEntryEnum.Ok;
            private ProgressModeEnum m_ProgressMode = ProgressModeEnum.Step;
            /// <summary>
            /// DoProcess sets WriteLine explicitly for the file-name line, which is also the
            /// default.
            /// </summary>
            private OutputWriteModeEnum m_OutputWriteMode = OutputWriteModeEnum.WriteLine;
            private TimeSpan m_TimeSpan;
            private int m_FileCount;
            private string m_Message = "";
            private string m_AllProgressInfo = "";
            private string m_FileName = "";
            private Exception m_Exception;

            public ReportTypEnum ReportType
            {
                get { return m_ReportType; }
                set { m_ReportType = value; }
            }
            public LogEntryEnum LogEntry
            {
                get { return m_LogEntry; }
                set { m_LogEntry = value; }
            }
            public ProgressModeEnum ProgressMode
            {
                get { return m_ProgressMode; }
                set { m_ProgressMode = value; }
            }
            public TimeSpan TimeSpan
            {
                get { return m_TimeSpan; }
                set { m_TimeSpan = value; }
            }
            public int FileCount
            {
                get { return m_FileCount; }
                set { m_FileCount = value; }
            }
            public string Message
            {
                get { return m_Message; }
                set { m_Message = value; }
            }
            public string AllProgressInfo
            {
                get { return m_AllProgressInfo; }
                set { m_AllProgressInfo = value; }
            }
            public string FileName
            {
                get { return m_FileName; }
                set { m_FileName = value; }
            }
            public Exception Exception
            {
                get { return m_Exception; }
                set { m_Exception = value; }
            }
            public OutputWriteModeEnum OutputWriteMode
            {
                get { return m_OutputWriteMode; }
                set { m_OutputWriteMode = value; }
            }
        }


        /// <summary>
        /// Used for failures detected in this file: an unknown file extension and an equidistance
        /// mismatch.
        /// </summary>
        public class ProcessException : Exception
        {
            public ProcessException(string message) : base(message) { }
            public ProcessException(string message, Exception inner) : base(message, inner) { }
        }
        /// <summary>
        /// Lifecycle of each file, grid and output item: NotStarted until reached, Processing while
        /// running, then Finish_OK or Finish_Error; skipped or unreached items keep NotStarted.
        /// </summary>
        public enum ProcessStatus { NotStarted, Processing, Finish_OK, Finish_Error }

    }
}
