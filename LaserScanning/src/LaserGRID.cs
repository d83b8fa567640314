/*
 * Builds a regular grid of nodes from laser points, or adopts the node array of a loaded grid
 * file, and answers height, intensity, slope, normal and point-density lookups on the result.
 * CreateGRID first derives the cell size, the XY domain, the node counts and the height and
 * intensity limits. It then filters the points, buckets them into squares between nodes and
 * interpolates each node by inverse distance squared, optionally after a base ground pass from
 * class 2 points that feeds the height-over-ground filter and the object-height statistics. Nodes
 * left empty can then be filled from surrounding valid nodes in a second scan. The WorkingArea
 * path repeats these steps with the WorkingAreas scales and offsets. In threaded mode progress and
 * completion reach a form through Invoke and a stop event is polled, while non-threaded runs
 * report failures by throwing.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Threading;

namespace LaserScanning
{
    public class LaserGRID
    {
        /// <summary>
        /// Settings that drive the whole run: cell size, domain type and limits, point class and
        /// return masks, outlier removal, the base ground option and the gap-filling parameters.
        /// They are read again in many private methods, so replacing them between CreateGRID steps
        /// mixes two configurations.
        /// </summary>
        private LaserGRIDTINSettings m_LaserGRIDSettings;
        /// <summary>
        /// Source data: its extent, file type, loaded grid, cell size and the flags that say
        /// whether intensity, class and return values exist. The filters and domain calculations
        /// read these directly.
        /// </summary>
        private LaserData m_LaserData;
        /// <summary>
        /// Point list that the height and intensity statistics run over, and the input of the
        /// working-area gridding. The LINQ Max and Min calls on it throw on an empty list.
        /// </summary>
        private List<LaserPoint> m_LaserPointList;
        /// <summary>
        /// Node array indexed [column, row]. Column c sits at m_GRIDXMin + c * m_GRIDSize and row r
        /// at m_GRIDYMin + r * m_GRIDSize, with coordinates stored as scaled integers. A cancelled
        /// run sets it to null, and every reader after CreateGRID assumes it is not null.
        /// </summary>
        private LaserPoint[,] m_GRID_LaserPoints;

        /// <summary>
        /// Node counts from CalculateNumberOfRowAndCol. There is always one square fewer than nodes
        /// in each direction, which is why the square builders get m_NumberOfColumns - 1 and
        /// m_NumberOfRows - 1.
        /// </summary>
        private int m_NumberOfRows;
        private int m_NumberOfColumns;
        /// <summary>
        /// Cell size in the same units as the XY domain. As an int it keeps every node coordinate
        /// whole, and a value of 0 makes the node-count calculation divide by zero.
        /// </summary>
        private int m_GRIDSize;
        /// <summary>
        /// Domain bounds in real coordinates. CalculateNumberOfRowAndCol pads only its local
        /// copies, so these keep the unpadded maximum even when the node array reaches one cell
        /// further.
        /// </summary>
        private int m_GRIDYMax;
        private int m_GRIDYMin;
        private int m_GRIDXMax;
        private int m_GRIDXMin;
        /// <summary>
        /// Intensity limits used by the point filter. In createMyGRID the minimum also seeds the
        /// intensity carried into the first filled gaps.
        /// </summary>
        private ushort m_GRIDIntensityMax;
        private ushort m_GRIDIntensityMin;
        /// <summary>
        /// Range of valid node heights in real units, set by SetMaxMinGRIDHeight after gridding and
        /// read by callers through the properties.
        /// </summary>
        private double m_GRIDHeightMax;
        private double m_GRIDHeightMin;
        /// <summary>
        /// Range of Z minus BaseGroundZ in real units, set by SetMaxMinObjectHeight. CreateGRID
        /// builds the histogram only when the maximum is greater than the minimum.
        /// </summary>
        private double m_ObjectHeightMax;
        private double m_ObjectHeightMin;
        private double m_LongestDistanceForHeightComplemented;
        /// <summary>
        /// Histogram of object heights in one-metre bins, allocated in CreateGRID. It stays null
        /// when the object height span is not positive.
        /// </summary>
        private int[] m_ObjectHeightNormalFordelning;

        private double m_LaserDataHeightMax;
        private double m_LaserDataHeightMin;
        /// <summary>
        /// Height limits applied by the point filters, in real units. The complement passes also
        /// scale the minimum into the fallback height used before any valid node has been seen.
        /// </summary>
        private double m_SettingsHeightMax;
        private double m_SettingsHeightMin;
        private double m_SortOutBaseHeightMax;
        private double m_SortOutBaseHeightMin;
        private double m_SortOutHeightMax;
        private double m_SortOutHeightMin;

        /// <summary>
        /// m_EventStop is polled with a zero timeout during long loops, and m_EventStopped is set
        /// once the worker gives up. Both are null outside threaded mode and are used only when
        /// m_UseThread is true.
        /// </summary>
        private ManualResetEvent m_EventStop;
        private ManualResetEvent m_EventStopped;
        /// <summary>
        /// Form that receives the status strings through m_DelegateAddString and the end signal
        /// through m_DelegateThreadFinished. Calls go through Invoke because the work runs on a
        /// worker thread.
        /// </summary>
        private frmMain m_form;
        /// <summary>
        /// Chooses between reporting to the form with message boxes and throwing exceptions for
        /// batch callers. Every error path branches on it.
        /// </summary>
        private bool m_UseThread = false;


        #region Properties


        /// <summary>
        /// The node counts are plain fields. Setting them does not resize m_GRID_LaserPoints, and
        /// the loops in this class rely on both agreeing.
        /// </summary>
        public int NumberOfRows
        {
            get { return m_NumberOfRows; }
            set { m_NumberOfRows = value; }
        }

        public int NumberOfColumns
        {
            get { return m_NumberOfColumns; }
            set { m_NumberOfColumns = value; }
        }

        public double ObjectHeightMax
        {
            get { return m_ObjectHeightMax; }
            set { m_ObjectHeightMax = value; }
        }

        public double ObjectHeightMin
        {
            get { return m_ObjectHeightMin; }
            set { m_ObjectHeightMin = value; }
        }

        public int GRIDSize
        {
            get
            {
                return m_GRIDSize;
            }
            set
            {
                m_GRIDSize = value;
            }
        }

        public int GRIDYMax
        {
            get
            {
                return m_GRIDYMax;
            }
            set
            {
                m_GRIDYMax = value;
            }
        }

        public int GRIDYMin
        {
            get
            {
                return m_GRIDYMin;
            }
            set
            {
                m_GRIDYMin = value;
            }
        }

        public int GRIDXMax
        {
            get
            {
                return m_GRIDXMax;
            }
            set
            {
                m_GRIDXMax = value;
            }
        }

        public int GRIDXMin
        {
            get
            {
                return m_GRIDXMin;
            }
            set
            {
                m_GRIDXMin = value;
            }
        }

        public double GRIDHeightMax
        {
            get
            {
                return m_GRIDHeightMax;
            }
            set
            {
                m_GRIDHeightMax = value;
            }
        }

        public double GRIDHeightMin
        {
            get
            {
                return m_GRIDHeightMin;
            }
            set
            {
                m_GRIDHeightMin = value;
            }
        }

        public ushort GRIDIntensityMax
        {
            get
            {
                return m_GRIDIntensityMax;
            }
            set
            {
                m_GRIDIntensityMax = value;
            }
        }

        public ushort GRIDIntensityMin
        {
            get
            {
                return m_GRIDIntensityMin;
            }
            set
            {
                m_GRIDIntensityMin = value;
            }
        }

        /// <summary>
        /// Gives the array itself, so a caller who writes into it changes what later lookups and
        /// writers see.
        /// </summary>
        public LaserPoint[,] GRID_LaserPoints
        {
            get
            {
                return m_GRID_LaserPoints;
            }
            set
            {
                m_GRID_LaserPoints = value;
            }
        }

        /// <summary>
        /// Replacing the settings after CreateGRID has no effect on the grid already built; only
        /// the next create call reads them.
        /// </summary>
        public LaserGRIDTINSettings LaserGRIDSettings
        {
            get
            {
                return m_LaserGRIDSettings;
            }
            set
            {
                m_LaserGRIDSettings = value;
            }
        }

        public double LongestDistanceForHeightComplementet
        {
            get { return m_LongestDistanceForHeightComplemented; }
            set { m_LongestDistanceForHeightComplemented = value; }
        }

        /// <summary>
        /// Null until CreateGRID finds a positive object height span. Index i counts nodes whose
        /// object height floors to i metres.
        /// </summary>
        public int[] ObjectHeightNormalFordelning
        {
            get
            {
                return m_ObjectHeightNormalFordelning;
            }
            set
            {
                m_ObjectHeightNormalFordelning = value;
            }
        }

        #endregion

        #region Constructor


        /// <summary>
        /// Builds a grid over an existing point list without progress reporting; its LaserData
        /// holds no points, so only CreateGRID(WorkingArea) works with this constructor.
        /// </summary>
        public LaserGRID(System.Collections.Generic.List<LaserPoint> laserPointList, LaserGRIDTINSettings laserGRIDTINSettings)
        {
            m_UseThread = false;
            // CreateGRID(WorkingArea) reads only its file type, which is not a grid file type.
            m_LaserData = new LaserData();
            // The list is stored as passed, and both the statistics and the working-area gridding
            // read it. Changes the caller makes before CreateGRID therefore take part in the run.
            m_LaserPointList = laserPointList;
            m_LaserGRIDSettings = laserGRIDTINSettings;
        }



        /// <summary>
        /// Non-threaded use: failures surface as exceptions instead of message boxes, and no form
        /// is notified.
        /// </summary>
        public LaserGRID(LaserData laserData, LaserGRIDTINSettings laserGRIDTINSettings)
        {
            m_UseThread = false;
            m_LaserData = laserData;
            // Copies the points into a list so the height and intensity statistics work on a List
            // rather than the source collection.
            m_LaserPointList = laserData.LaserPoints.ToList<LaserPoint>();
            m_LaserGRIDSettings = laserGRIDTINSettings;
        }

        /// <summary>
        /// Constructor för trådkalla
        /// </summary>
        public LaserGRID(ManualResetEvent eventStop, ManualResetEvent eventStopped, frmMain form, LaserData laserData, LaserGRIDTINSettings laserGRIDTINSettings)
        {
            // Threaded use: progress text and completion go through m_form.Invoke, and m_EventStop
            // is polled to cancel the run.
            m_UseThread = true;
            //Signals
            m_EventStop = eventStop;
            m_EventStopped = eventStopped;
            // Invoke on this form requires its window handle to exist, so it must be created
            // before the worker thread starts.
            m_form = form;

            m_LaserData = laserData;
            m_LaserPointList = laserData.LaserPoints.ToList<LaserPoint>();
            m_LaserGRIDSettings = laserGRIDTINSettings;
        }

        /// <summary>
        /// Only the properties can be set afterwards. m_LaserData and m_LaserGRIDSettings stay
        /// null, and the create methods read both.
        /// </summary>
        public LaserGRID()
        {
            m_UseThread = false;
        }
        #endregion

        #region Write GRID method

        /// <summary>
        /// Picks the writer from the file extension. The comparison is case-sensitive, so ".ASC"
        /// falls through to the "Wrong GRID format" message.
        /// </summary>
        public void WriteGRID(string fileName, bool append)
        {
            // FileInfo.Extension includes the leading dot and keeps the letter case, which is why
            // the comparisons below are written with dots.
            System.IO.FileInfo fi = new System.IO.FileInfo(fileName);
            string fileExtension = fi.Extension;

            try
            {
                if (fileExtension == ".jalmevioGRID")
                {
                    // This writer gets no events or form, so it reports no progress. It reads the
                    // grid through this object's properties.
                    jalmevio_GRIDFile jalmevioGridFile = new jalmevio_GRIDFile();
                    jalmevioGridFile.Write(fileName, this);
                }
                else if (fileExtension == ".grd" || fileExtension == ".asc")
                {
                    // The events and form are passed as they are, so outside threaded mode the
                    // writer receives nulls for them.
                    ESRI_GRIDFile ESRIGridFile = new ESRI_GRIDFile(m_EventStop, m_EventStopped, m_form);
                    ESRIGridFile.Write(fileName, this);
                }
                else if (fileExtension == ".txt" || fileExtension == ".xyz")
                {
                    // The text writer also receives the source data and the append flag, which the
                    // other writers do not take.
                    TextFile textFile = new TextFile(m_EventStop, m_EventStopped, m_form);
                    textFile.WriteGRID(fileName, m_LaserData, this, append);
                }
                else
                {
                    // An unknown extension produces a message box and no exception, even for a
                    // batch caller.
                    CommonFunctions.ShowMessageBox_Error("Wrong GRID format", GeneralClient.Application + "-" + MethodInfo.GetCurrentMethod().Name);
                }
            }
            catch (Exception exc)
            {
                // Write failures are shown and swallowed in both modes, so a batch caller gets no
                // exception from this method.
                CommonFunctions.ShowMessageBox_Error(exc.Message, GeneralClient.Application + "-" + MethodInfo.GetCurrentMethod().Name);
            }
            finally
            {
                // Runs even after an error, so in threaded mode the form always learns that the
                // worker has finished.
                if (m_UseThread)
                    m_form.Invoke(m_form.m_DelegateThreadFinished);
            }
        }

        #endregion

        #region Create GRID methods
        /// <summary>
        /// Sets the node's X and Y as scaled integers, interpolates Z and attributes from the
        /// squares around it, and on failure writes the empty-node marks, the same steps as
        /// interpolateGRID.
        /// </summary>
        private void setValueToGRIDPoint(int col, int row, List<LaserPoint>[,] squaresInGRID)
        {
            m_GRID_LaserPoints[col, row].X = CommonFunctions.GetScaleInt(m_GRIDXMin + col * m_GRIDSize, LaserData.LASERDATA_X_SCALE, LaserData.LASERDATA_X_OFFSET);
            m_GRID_LaserPoints[col, row].Y = CommonFunctions.GetScaleInt(m_GRIDYMin + row * m_GRIDSize, LaserData.LASERDATA_Y_SCALE, LaserData.LASERDATA_Y_OFFSET);
    
            List<LaserPoint> laserPointList = new List<LaserPoint>();
            int countCellDist = 1;
            int numberOfDirections = 0;
            bool calcGRIDPointOK = false;
            // Distance 1 selects the up to four squares that share this node.
            laserPointList = getLaserPointsAroundTheGRIDPoint(col, row, squaresInGRID, countCellDist, ref numberOfDirections);
            calcGRIDPointOK = calcGRIDPoint(col, row, laserPointList);
            if (!calcGRIDPointOK)
            {
                m_GRID_LaserPoints[col, row].Z = CommonFunctions.GetScaleInt(LaserData.Z_NO_VALUE, LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET);
                m_GRID_LaserPoints[col, row].Intensity = LaserData.NO_VALUE;
                m_GRID_LaserPoints[col, row].setDifferentBitNumber(0, 0, 0, 0);
                m_GRID_LaserPoints[col, row].setClassificationBitField(0, 0, 0, 0);
                m_GRID_LaserPoints[col, row].IsHeightComplementedPoint = false;
            }
        }

        /// <summary>
        /// Function that creates the GRID.
        /// </summary>
        public void CreateGRID()
        {
            // Loaded before the size check so that the early return below has a cancel text to
            // post.
            String messageText = GeneralClient.GetLedText(GeneralClient.Application, "LaserGRID", "Canceld", GeneralClient.UserLanguage);
            m_LaserDataHeightMax = m_LaserData.ZMax;
            m_LaserDataHeightMin = m_LaserData.ZMin;
            // The order matters. The cell size comes first because CalculateNumberOfRowAndCol
            // divides by it, and the domain must exist before the node counts. The height and
            // intensity limits run over the whole point list and do not depend on the domain.
            CalculateGRIDSize(m_LaserData, m_LaserGRIDSettings);
            CalculateGRIDXYDomain(m_LaserData, m_LaserGRIDSettings);
            CalculateNumberOfRowAndCol(m_GRIDXMax, m_GRIDXMin, m_GRIDYMax, m_GRIDYMin, m_GRIDSize);
            CalculateSettingsHeightDomain(m_LaserData.LaserFileType, m_LaserGRIDSettings);
            CalculateGRIDIntensityDomain(m_LaserData.LaserFileType, m_LaserGRIDSettings);

            if (m_UseThread)
            {
                // Estimates the node count from the XY extent before any allocation, so the user
                // can back out before a very large array is created.
                if (((m_GRIDXMax - m_GRIDXMin) / m_GRIDSize) * ((m_GRIDYMax - m_GRIDYMin) / m_GRIDSize) > 20000000)
                {
                    if (CommonFunctions.ShowMessageBox_Warning_YesNo("Do you really want to create over 20 million GRID points?" + System.Environment.NewLine +
                        "Yes - Continue. Can be memory problem." + System.Environment.NewLine + "No - Return.", GeneralClient.Application + "-" + MethodInfo.GetCurrentMethod().Name) == System.Windows.Forms.DialogResult.No)
                    {
                        // On "No" the form gets the cancel text and the finished signal, because
                        // the normal completion block below is skipped by the return.
                        m_form.Invoke(m_form.m_DelegateAddString, messageText);
                        m_form.Invoke(m_form.m_DelegateThreadFinished);
                        return;
                    }
                }
            }

            try
            {
                // Grid files already hold a node array, so it is reused as is and no interpolation
                // runs.
                if (m_LaserData.LaserFileType == LaserData.FileType.jalmevio_Gridfile || m_LaserData.LaserFileType == LaserData.FileType.ESRI_AscII_Gridfile)
                {
                    // The loaded array is used as it is, so its dimensions and not the computed
                    // counts decide the size of the grid.
                    m_GRID_LaserPoints = m_LaserData.LaserGRIDPoints;
                }
                else
                {
                    // Allocation leaves every slot unset until PopulateGRID, which
                    // CreateGRID_from_LaserPointCollection calls before any interpolation.
                    m_GRID_LaserPoints = new LaserPoint[m_NumberOfColumns, m_NumberOfRows];
                    CreateGRID_from_LaserPointCollection(m_LaserData, m_LaserGRIDSettings);
                }
                // A cancelled run sets m_GRID_LaserPoints to null, which skips the statistics and
                // reports "Canceld" below.
                if (m_GRID_LaserPoints != null)
                {
                    // Both statistics need a finished grid. Object heights also need BaseGroundZ,
                    // which without a base ground pass keeps whatever PopulateGRID left in it.
                    SetMaxMinGRIDHeight();
                    SetMaxMinObjectHeight();

                    // The histogram needs a positive span. Example: object heights 0.4 to 12.3
                    // give Ceiling(12.3) - Floor(0.4) = 13 one-metre bins.
                    if (m_ObjectHeightMax != m_ObjectHeightMin && m_ObjectHeightMax > m_ObjectHeightMin)
                    {
                        // Example: min 0.4 and max 12.3 give 13 bins, indices 0 to 12, covering 0
                        // to 13 metres.
                        m_ObjectHeightNormalFordelning = new int[Convert.ToInt32(Math.Ceiling(m_ObjectHeightMax) - Math.Floor(m_ObjectHeightMin))];
                        calcObjectHeightNormalFordelning();
                    }
                }
            }
            catch (Exception exc)
            {
                if (m_UseThread)
                {
                    // The error is only shown. Execution continues to the status block below,
                    // which reports either "Ready" with the array size or "Canceld".
                    CommonFunctions.ShowMessageBox_Error(exc.Message);
                }
                else
                {
                    // Batch mode replaces the original exception with a ProcessException, so the
                    // inner message is lost to the caller.
                    throw new frmBatch.ProcessException("Error when creating GRID.");
                }
            }


            //Skriv "Klar" på statusraden och signalera vid avslut.
            if (m_UseThread)
            {
                messageText = "";
                // GetUpperBound plus one gives the length of each dimension. Example: a 4 by 3
                // node array reports "4x3" after the localized ready text.
                if (m_GRID_LaserPoints != null)
                    messageText = GeneralClient.GetLedText(GeneralClient.Application, "LaserGRID", "Ready", GeneralClient.UserLanguage) + (m_GRID_LaserPoints.GetUpperBound(0) + 1).ToString() + "x" + (m_GRID_LaserPoints.GetUpperBound(1) + 1).ToString();
                else
                    messageText = "Canceld";

                // Reached on success, after an error and after cancellation alike, so the form
                // always receives exactly one finished signal from this method once past the size
                // check.
                m_form.Invoke(m_form.m_DelegateAddString, messageText);
                m_form.Invoke(m_form.m_DelegateThreadFinished);
            }

        }

        /// <summary>
        /// Grid for one working area. The domain comes from the area's lower-left corner and
        /// extract size, and coordinates use the WorkingAreas scale and offset instead of the
        /// LaserData ones.
        /// </summary>
        public void CreateGRID(WorkingArea wa)
        {
            try
            {
                // The same order as CreateGRID, with the domain taken from the working area and
                // the height limits from the working-area variant. There is no size check and no
                // progress reporting.
                CalculateGRIDSize(m_LaserData, m_LaserGRIDSettings);
                CalculateWorkingAreaGRIDXYDomain(wa, m_LaserGRIDSettings);
                CalculateNumberOfRowAndCol(m_GRIDXMax, m_GRIDXMin, m_GRIDYMax, m_GRIDYMin, m_GRIDSize);
                CalculateSettingsWorkingAreasHeightDomain(m_LaserData.LaserFileType, m_LaserGRIDSettings);
                CalculateGRIDIntensityDomain(m_LaserData.LaserFileType, m_LaserGRIDSettings);

                // Allocated fresh on each call, so a previous working-area grid in this object is
                // replaced.
                m_GRID_LaserPoints = new LaserPoint[m_NumberOfColumns, m_NumberOfRows];
                CreateGRID_from_WorkingArea(m_LaserPointList, m_LaserGRIDSettings);
            }
            catch (Exception)
            {
                // Every failure becomes a generic exception, so callers cannot tell which step
                // failed.
                throw new Exception("Error when creating GRID.");
            }
        }

        #region Create GRID betyr "Gridda" LaserPointCollection - After sortout
        /// <summary>
        /// Method that creates the GRID data from a laserpoint collection.
        /// </summary>
        private void CreateGRID_from_LaserPointCollection(LaserData laserData, LaserGRIDTINSettings laserGRIDSettings)
        {
            // Reused for both passes: the base ground selection first, then the surface selection.
            Collection<LaserPoint> pointsAfterSortOut = new Collection<LaserPoint>();
            // The base ground grid must be complete before sortOutLaserPoints runs, because its
            // height-over-ground filter reads BaseGroundZ through GetBaseGroundHeightValue.
            if (laserGRIDSettings.CreateBaseGroundGRID)
            {
                // Only XY and class 2 are checked for the ground points; the height, intensity and
                // return filters apply only to the surface pass.
                pointsAfterSortOut = sortOutBaseGroundLaserPoints(laserData.LaserPoints.ToList<LaserPoint>(), 
                                                                  laserData.IsClassificationValuePresent, laserGRIDSettings);
                // Each node gets a fresh LaserPoint before interpolation writes X, Y and heights
                // into it. The surface pass reuses the same nodes, so BaseGroundZ survives into
                // the final grid.
                PopulateGRID();
                // Passed as a non-zero flag that turns on the gap-filling pass; the search radius
                // itself comes from ComplementMaxGRIDCellDistance.
                int complementDistance = 11;
                createBaseGroundGRID(pointsAfterSortOut, complementDistance);
                pointsAfterSortOut.Clear();
                // A cancel in the base ground pass leaves no grid to sort out against.
                if (m_GRID_LaserPoints == null)
                    return;

                // The second filter can use ActivateHeightOverGroundGRID here because BaseGroundZ
                // is now filled in every node.
                pointsAfterSortOut = sortOutLaserPoints(laserData.LaserPoints.ToList<LaserPoint>(),
                                          laserData.IsIntensityValuePresent, laserData.IsClassificationValuePresent, laserData.IsReturnNumberValuePresent, laserGRIDSettings);
                // The same node objects are reused, so X and Y set by the base ground pass are
                // written again with the same values and BaseGroundZ is left alone.
                createMyGRID(pointsAfterSortOut);
                pointsAfterSortOut.Clear();
            }
            else
            {
                // Without a base ground pass the nodes are created here, and BaseGroundZ keeps
                // whatever a new LaserPoint holds. The height-over-ground filter then reads those
                // values.
                PopulateGRID();
                pointsAfterSortOut = sortOutLaserPoints(laserData.LaserPoints.ToList<LaserPoint>(),
                  laserData.IsIntensityValuePresent, laserData.IsClassificationValuePresent, laserData.IsReturnNumberValuePresent, laserGRIDSettings);
                
                // Threaded mode only warns and carries on. createMyGRID then fills every node with
                // the no-value height, or with complemented values if they are enabled.
                if (pointsAfterSortOut.Count == 0)
                {
                    if (m_UseThread)
                        CommonFunctions.ShowMessageBox_Warning("You try to create a GRID from zero Laserpoints", "LaserGRID-CreateGRID");
                    else
                        throw new frmBatch.ProcessException("You try to create a GRID from zero Laserpoints");
                }

                createMyGRID(pointsAfterSortOut);
                pointsAfterSortOut.Clear();
            }
        }


        /// <summary>
        /// Mirrors CreateGRID_from_LaserPointCollection for a working area, without cancel checks
        /// between the passes.
        /// </summary>
        private void CreateGRID_from_WorkingArea(List<LaserPoint> laserPointList, LaserGRIDTINSettings laserGRIDSettings)
        {
            Collection<LaserPoint> pointsAfterSortOut = new Collection<LaserPoint>();
            if (laserGRIDSettings.CreateBaseGroundGRID)
            {
                // Working areas pass true for every "value present" flag, so class and return
                // filters are always applied here.
                pointsAfterSortOut = sortOutWorkingAreasBaseGroundLaserPoints(laserPointList, true, laserGRIDSettings);
                PopulateGRID();
                int complementDistance = 11;
                createWorkingAreasBaseGroundGRID(pointsAfterSortOut, complementDistance);
                pointsAfterSortOut.Clear();

                pointsAfterSortOut = sortOutWorkingAreasLaserPoints(laserPointList,
                                          true, true, true, laserGRIDSettings);
                // Built on the nodes that already hold BaseGroundZ from the pass above.
                createWorkingAreasMyGRID(pointsAfterSortOut);
                pointsAfterSortOut.Clear();
            }
            else
            {
                PopulateGRID();
                pointsAfterSortOut = sortOutWorkingAreasLaserPoints(laserPointList,
                  true, true, true, laserGRIDSettings);
                if (pointsAfterSortOut.Count == 0)
                {
                }
                // With no points left every node goes through the empty-node path and may then be
                // filled by the complement pass.
                createWorkingAreasMyGRID(pointsAfterSortOut);
                pointsAfterSortOut.Clear();
            }
        }
        #endregion


        /// <summary>
        /// Method that creates the squares that the GRID should be calculated from.
        /// </summary>
        public List<LaserPoint>[,] CreateSquareGRID(Collection<LaserPoint> laserPoints, int numberOfColumns, int numberOfRows)
        {
            // Square (i, j) covers the area between nodes i and i + 1 in X and j and j + 1 in Y,
            // so node (c, r) is the lower-left corner of square (c, r).
            List<LaserPoint>[,] squaresInGRID = new List<LaserPoint>[numberOfColumns, numberOfRows];
            int laserPointNumber = 0;
            try
            {
                int col;
                int row;
                int percent = 0;
                string messageText;
                int numberOfLaserpoints = laserPoints.Count;
                for (int i=0; i<numberOfColumns; i++)
                {
                    for (int n=0; n<numberOfRows; n++)
                    {
                        // Every square gets a list, even an empty one, so neighbour lookups can
                        // read Count without null checks.
                        squaresInGRID[i,n] = new List<LaserPoint>();
                    }
                }

                foreach (LaserPoint point in laserPoints)
                {
                    laserPointNumber++;
                    if(m_UseThread)
                    {
                        // Progress is posted every 10000 points so that Invoke to the UI thread
                        // stays cheap.
                        if (laserPointNumber % 10000 == 0)
                        {
                            // Example: point 20000 of 80000 gives 100 * 20000 / 80000 = 25
                            // percent, rounded down by integer division.
                            percent = ((((100 * laserPointNumber) / numberOfLaserpoints)));
                            messageText = GeneralClient.GetLedText(GeneralClient.Application, "LaserGRID", "Create_Collect", GeneralClient.UserLanguage) + percent.ToString() + "%";
                            m_form.Invoke(m_form.m_DelegateAddString, new object[] { messageText });
                            // Yields briefly so the UI thread can handle the posted text.
                            Thread.Sleep(1);
                        }
                    }
                    // Real coordinates are needed because the domain bounds and cell size are in
                    // real units.
                    double x = CommonFunctions.GetUnscaleDouble(point.X, LaserData.LASERDATA_X_SCALE, LaserData.LASERDATA_X_OFFSET);
                    double y = CommonFunctions.GetUnscaleDouble(point.Y, LaserData.LASERDATA_Y_SCALE, LaserData.LASERDATA_Y_OFFSET);
                    // Points must already lie inside the domain, which the sort-out filters
                    // ensure. A negative index, or one more than a single step past the end, is
                    // not corrected and would throw.
                    col = GetColumnFloor(x);
                    row = GetRowFloor(y);

                    // A point exactly on the max edge floors to one past the last square, so it is
                    // moved back into the last square. Example: GRIDYMin 0, size 10, 5 squares: y
                    // = 50 gives row 5, which is clamped to 4.
                    if (row == squaresInGRID.GetUpperBound(1) + 1) row = squaresInGRID.GetUpperBound(1);
                    if (col == squaresInGRID.GetUpperBound(0) + 1) col = squaresInGRID.GetUpperBound(0);
                    
                    // Each point goes into exactly one square, so no point is counted twice in the
                    // sums of one node.
                    squaresInGRID[col, row].Add(point);
                    if (m_UseThread)
                    {
                        // Zero-timeout poll, so cancellation is checked on every point without
                        // blocking.
                        if (m_EventStop.WaitOne(0, true))
                        {
                            // Returns null and signals m_EventStopped. Callers treat a null result
                            // as cancelled.
                            squaresInGRID = null;
                            m_GRID_LaserPoints = null;
                            m_EventStopped.Set();
                            return squaresInGRID;
                        }
                    }
                }
                return squaresInGRID;
            }
            catch (Exception e)
            {
                if (m_UseThread)
                {
                    // The message includes how many points had been taken, which helps find the
                    // offending point.
                    CommonFunctions.ShowMessageBox_Error(e.ToString() + "Laserpoint number: " + laserPointNumber.ToString(), "LaserGRID - CreateSquareGRID");
                    m_form.Invoke(m_form.m_DelegateThreadFinished);
                }
                else
                {
                    throw new frmBatch.ProcessException("Error creting SquaresInGRID");
                }
                // Reached only in threaded mode; the form has already been told the thread
                // finished.
                return squaresInGRID;
            }
        }


        /// <summary>
        /// Same bucketing as CreateSquareGRID, but it unscales with the WorkingAreas X/Y scale and
        /// offset.
        /// </summary>
        public List<LaserPoint>[,] CreateWorkingAreasSquareGRID(Collection<LaserPoint> laserPoints, int numberOfColumns, int numberOfRows)
        {
            List<LaserPoint>[,] squaresInGRID = new List<LaserPoint>[numberOfColumns, numberOfRows];
            int laserPointNumber = 0;
            try
            {
                int col;
                int row;
                int percent = 0;
                string messageText;
                int numberOfLaserpoints = laserPoints.Count;
                for (int i = 0; i < numberOfColumns; i++)
                {
                    for (int n = 0; n < numberOfRows; n++)
                    {
                        squaresInGRID[i, n] = new List<LaserPoint>();
                    }
                }

                foreach (LaserPoint point in laserPoints)
                {
                    laserPointNumber++;
                    if (m_UseThread)
                    {
                        if (laserPointNumber % 10000 == 0)
                        {
                            percent = ((((100 * laserPointNumber) / numberOfLaserpoints)));
                            messageText = GeneralClient.GetLedText(GeneralClient.Application, "LaserGRID", "Create_Collect", GeneralClient.UserLanguage) + percent.ToString() + "%";
                            m_form.Invoke(m_form.m_DelegateAddString, new object[] { messageText });
                            Thread.Sleep(1);
                        }
                    }
                    // Only the unscaling differs from CreateSquareGRID. Points must be stored with
                    // the WorkingAreas X and Y scale and offset.
                    double x = CommonFunctions.GetUnscaleDouble(point.X, WorkingAreas.WORKING_AREAS_X_SCALE, WorkingAreas.WORKING_AREAS_X_OFFSET);
                    double y = CommonFunctions.GetUnscaleDouble(point.Y, WorkingAreas.WORKING_AREAS_Y_SCALE, WorkingAreas.WORKING_AREAS_Y_OFFSET);
                    col = GetColumnFloor(x);
                    row = GetRowFloor(y);

                    if (row == squaresInGRID.GetUpperBound(1) + 1) row = squaresInGRID.GetUpperBound(1);
                    if (col == squaresInGRID.GetUpperBound(0) + 1) col = squaresInGRID.GetUpperBound(0);

                    // Same edge clamping as CreateSquareGRID: a point on the max edge goes into
                    // the last square.
                    squaresInGRID[col, row].Add(point);
                    if (m_UseThread)
                    {
                        if (m_EventStop.WaitOne(0, true))
                        {
                            squaresInGRID = null;
                            m_GRID_LaserPoints = null;
                            m_EventStopped.Set();
                            return squaresInGRID;
                        }
                    }
                }
                return squaresInGRID;
            }
            catch (Exception e)
            {
                if (m_UseThread)
                {
                    CommonFunctions.ShowMessageBox_Error(e.ToString() + "Laserpoint number: " + laserPointNumber.ToString(), "LaserGRID - CreateSquareGRID");
                    m_form.Invoke(m_form.m_DelegateThreadFinished);
                }
                else
                {
                    throw new frmBatch.ProcessException("Error creting SquaresInGRID");
                }
                return squaresInGRID;
            }
        }
        #endregion

        #region Get methods
        /// <summary>
        /// Flattens the grid column by column: all rows of column 0 first, then column 1.
        /// </summary>
        public Collection<LaserPoint> GetLaserPointCollection()
        {
            // The result has m_NumberOfColumns * m_NumberOfRows entries. It reads
            // m_GRID_LaserPoints without a null check, so calling it after a cancelled run throws.
            Collection<LaserPoint> laserPointList = new Collection<LaserPoint>();
            LaserPoint laserPoint;

            for (int col = m_GRID_LaserPoints.GetLowerBound(0); col <= m_GRID_LaserPoints.GetUpperBound(0); col++)
            {
                for (int row = m_GRID_LaserPoints.GetLowerBound(1); row <= m_GRID_LaserPoints.GetUpperBound(1); row++)
                {
                    laserPoint = m_GRID_LaserPoints[col, row];
                    laserPointList.Add(laserPoint);
                }
            }
            return laserPointList;
        }

        /// <summary>
        /// Inclusive bounds, but a value on the max edge maps one past the last node index only if
        /// the extent was not padded by CalculateNumberOfRowAndCol.
        /// </summary>
        public double GetBaseGroundHeightValue(double xValue, double yValue)
        {
            double baseGroundHeightValue = 0;

            // Outside the domain the result is Z_NO_VALUE in metres, not a scaled value.
            if (xValue > m_GRIDXMax || xValue < m_GRIDXMin || yValue > m_GRIDYMax || yValue < m_GRIDYMin)
                baseGroundHeightValue = LaserData.Z_NO_VALUE;
            else
            {
                // Example: xMin 100, size 10, x 117 gives column Floor(1.7) = 1, the node at 110.
                // There is no interpolation between nodes.
                int cell_x = GetColumnFloor(xValue);
                int cell_y = GetRowFloor(yValue);

                // The stored integer is turned back into real height with the LaserData Z scale
                // and offset.
                baseGroundHeightValue = CommonFunctions.GetUnscaleDouble(m_GRID_LaserPoints[cell_x, cell_y].BaseGroundZ, LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET);
            }
            return baseGroundHeightValue;
        }


        /// <summary>
        /// Same lookup as GetBaseGroundHeightValue, but the stored height is unscaled with the
        /// WorkingAreas Z scale and offset. Outside the domain it still returns
        /// LaserData.Z_NO_VALUE.
        /// </summary>
        public double GetWorkingAreasBaseGroundHeightValue(double xValue, double yValue)
        {
            double baseGroundHeightValue = 0;

            if (xValue > m_GRIDXMax || xValue < m_GRIDXMin || yValue > m_GRIDYMax || yValue < m_GRIDYMin)
                baseGroundHeightValue = LaserData.Z_NO_VALUE;
            else
            {
                int cell_x = GetColumnFloor(xValue);
                int cell_y = GetRowFloor(yValue);

                baseGroundHeightValue = CommonFunctions.GetUnscaleDouble(m_GRID_LaserPoints[cell_x, cell_y].BaseGroundZ, WorkingAreas.WORKING_AREAS_Z_SCALE, WorkingAreas.WORKING_AREAS_Z_OFFSET);
            }
            return baseGroundHeightValue;
        }


        /// <summary>
        /// Returns the surface height of the lower-left node of the cell holding the point. It does
        /// not interpolate between the four corners.
        /// </summary>
        public double GetHeightValue(double xValue, double yValue)
        {
            double heightValue = 0;

            if (xValue > m_GRIDXMax || xValue < m_GRIDXMin || yValue > m_GRIDYMax || yValue < m_GRIDYMin)
                heightValue = LaserData.Z_NO_VALUE;
            else
            {
                int cell_x;
                // A truncating cast gives the same result as Floor for points at or above the
                // minimum, which the check above guarantees.
                cell_x = (int)((xValue - m_GRIDXMin) / m_GRIDSize);
                int cell_y;
                cell_y = (int)((yValue - m_GRIDYMin) / m_GRIDSize);
                heightValue = CommonFunctions.GetUnscaleDouble(m_GRID_LaserPoints[cell_x, cell_y].Z, LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET);
            }
            return heightValue;
        }

        /// <summary>
        /// Working-area counterpart of GetHeightValue; only the Z scale and offset differ.
        /// </summary>
        public double GetWorkingAreasHeightValue(double xValue, double yValue)
        {
            double heightValue = 0;

            if (xValue > m_GRIDXMax || xValue < m_GRIDXMin || yValue > m_GRIDYMax || yValue < m_GRIDYMin)
                heightValue = LaserData.Z_NO_VALUE;
            else
            {
                int cell_x;
                cell_x = (int)((xValue - m_GRIDXMin) / m_GRIDSize);
                int cell_y;
                cell_y = (int)((yValue - m_GRIDYMin) / m_GRIDSize);
                heightValue = CommonFunctions.GetUnscaleDouble(m_GRID_LaserPoints[cell_x, cell_y].Z, WorkingAreas.WORKING_AREAS_Z_SCALE, WorkingAreas.WORKING_AREAS_Z_OFFSET);
            }
            return heightValue;
        }

        public void GetBaseGroundAndObjectHeightValue(double xValue, double yValue, ref double basegroundZ, ref double objectZ)
        {
            // Outside the domain the ref arguments keep whatever the caller passed in.
            if (xValue > m_GRIDXMax || xValue < m_GRIDXMin || yValue > m_GRIDYMax || yValue < m_GRIDYMin)
                return;
            else
            {
                int cell_x, cell_y;
                // Convert.ToInt32 on a double rounds to the nearest integer (half to even), so
                // this picks the nearest node, while the other getters pick the lower-left node.
                cell_x = (Convert.ToInt32(((xValue - m_GRIDXMin)) / m_GRIDSize, CultureInfo.InvariantCulture));
                cell_y = (Convert.ToInt32(((yValue - m_GRIDYMin)) / m_GRIDSize, CultureInfo.InvariantCulture));
                // Both values come from the same node, so their difference is that node's object
                // height in real units.
                basegroundZ = CommonFunctions.GetUnscaleDouble(m_GRID_LaserPoints[cell_x, cell_y].BaseGroundZ, LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET);
                objectZ = CommonFunctions.GetUnscaleDouble(m_GRID_LaserPoints[cell_x, cell_y].Z, LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET);
            }

        }

        /// <summary>
        /// Averages intensity over the four nodes at the corners of the cell, skipping nodes marked
        /// NO_VALUE. Example: 100, 120 and two NO_VALUE give 110 with integer division.
        /// </summary>
        public int GetIntensityValue(double xValue, double yValue)
        {
            int intensityValue = 0;

            if (xValue > m_GRIDXMax || xValue < m_GRIDXMin || yValue > m_GRIDYMax || yValue < m_GRIDYMin)
                intensityValue = LaserData.NO_VALUE;
            else
            {
                // Example: xMin 100, size 10, x 117 gives column 1, and the corners read are
                // columns 1 and 2.
                int cell_x = GetColumnFloor(xValue);
                int cell_y = GetRowFloor(yValue);
                // A point on the max edge floors to the last node, so it takes the last cell.
                if (cell_x == m_GRID_LaserPoints.GetUpperBound(0)) cell_x--;
                if (cell_y == m_GRID_LaserPoints.GetUpperBound(1)) cell_y--;
                int height;
                int count = 0;

                height = m_GRID_LaserPoints[cell_x, cell_y].Intensity;
                if (height != LaserData.NO_VALUE)
                {
                    intensityValue += height;
                    count++;
                }
                height = m_GRID_LaserPoints[cell_x, cell_y + 1].Intensity;
                if (height != LaserData.NO_VALUE)
                {
                    intensityValue += height;
                    count++;
                }
                height = m_GRID_LaserPoints[cell_x + 1, cell_y].Intensity;
                if (height != LaserData.NO_VALUE)
                {
                    intensityValue += height;
                    count++;
                }
                height = m_GRID_LaserPoints[cell_x + 1, cell_y + 1].Intensity;
                if (height != LaserData.NO_VALUE)
                {
                    intensityValue += height;
                    count++;
                }
                if (count > 0)
                {
                    // Integer division rounds the mean down. Example: 100 and 121 give 221 / 2 =
                    // 110.
                    return intensityValue / count;
                }
                else
                {
                    return LaserData.NO_VALUE;
                }
            }
            return intensityValue;
        }

        /// <summary>
        /// Slope in radians from the two triangles that split the cell along its diagonal. Flat
        /// ground gives 0 and a vertical face approaches pi/2. Points on or outside the border
        /// return 0.
        /// </summary>
        public double GetSlopeValue(double xValue, double yValue)
        {
            double slopeValue = 0;

            // The strict bounds mean that cell_x + 1 and cell_y + 1 below stay inside the node
            // array for points inside the unpadded domain.
            if (!IsXYInsideGRID(xValue, yValue))
                return slopeValue;
            else
            {
                double slope1, slope2;
                int cell_x = GetColumnFloor(xValue);
                int cell_y = GetRowFloor(yValue);

                // The two triangles share the diagonal from (c, r) to (c + 1, r + 1). Example:
                // nodes 10 apart on a plane that rises 10 per 10 eastward give a horizontal normal
                // part of 100 and a vertical part of 100 for each triangle, so calcNormal returns
                // pi/4 and the slope is pi/4.
                slope1 = calcNormal(calcNormalVector(m_GRID_LaserPoints[cell_x, cell_y], m_GRID_LaserPoints[cell_x, cell_y + 1], m_GRID_LaserPoints[cell_x + 1, cell_y + 1]));
                slope2 = calcNormal(calcNormalVector(m_GRID_LaserPoints[cell_x, cell_y], m_GRID_LaserPoints[cell_x + 1, cell_y + 1], m_GRID_LaserPoints[cell_x + 1, cell_y]));

                // calcNormal gives the elevation of each normal above the horizontal plane.
                // Subtracting their mean from pi/2 turns it into the tilt of the surface.
                slopeValue = (Math.PI / 2) - (slope1 + slope2) / 2;
            }
            return slopeValue;
        }

        /// <summary>
        /// Share of non-ground points (class other than 2) in a square window of FilterSideLength
        /// centred on the point, clamped to the square array. It returns 0 when the window holds no
        /// points.
        /// </summary>
        public double GetObjectDensityValue(List<LaserPoint>[,] squaresInGRID, Filter filter, double xValue, double yValue)
        {
            double ObjectDensityValue = 0;
            if (!IsXYInsideGRID(xValue, yValue))
                return ObjectDensityValue;
            else
            {
                int cell_x = GetColumnFloor(xValue);
                int cell_y = GetRowFloor(yValue);

                // Example: filter side 4 gives a half width of 2. With xMin 100, size 2 and x 103,
                // colMin = Floor(1/2) = 0 and colMax = Ceiling(5/2) = 3.
                double filterRad = filter.FilterSideLength / 2d;
                
                // Floor on the low side and Ceiling on the high side widen the window to whole
                // squares, so it covers at least the filter side.
                int colMin = GetColumnFloor(xValue - (filterRad));
                int rowMin = GetRowFloor(yValue - (filterRad));
                int colMax = GetColumnCeiling(xValue + (filterRad));
                int rowMax = GetRowCeiling(yValue + (filterRad));
                // Clamping keeps the window inside the square array near the edges, so border
                // points average over fewer squares.
                if (rowMin < squaresInGRID.GetLowerBound(1)) rowMin = squaresInGRID.GetLowerBound(1);
                if (colMin < squaresInGRID.GetLowerBound(0)) colMin = squaresInGRID.GetLowerBound(0);
                if (rowMax > squaresInGRID.GetUpperBound(1)) rowMax = squaresInGRID.GetUpperBound(1);
                if (colMax > squaresInGRID.GetUpperBound(0)) colMax = squaresInGRID.GetUpperBound(0);
                int numberOfObjectPoints = 0;
                int numberOfGroundPoints = 0;
                int numberOfPoints = 0;
                List<LaserPoint> points;
                // Both bounds are inclusive, so with the example above four square columns are
                // read.
                for (int col = colMin; col <= colMax; col++)
                {
                    for (int row = rowMin; row <= rowMax; row++)
                    {
                        points = squaresInGRID[col, row];
                        numberOfPoints += points.Count;
                        foreach (LaserPoint point in points)
                        {
                            // Classification 2 is treated as ground; every other class counts as
                            // object.
                            if (!(point.getClassification() == 2))
                            {
                                numberOfObjectPoints++;
                            }
                            if (point.getClassification() == 2)
                            {
                                numberOfGroundPoints++;
                            }
                        }
                    }
                }
                if (numberOfPoints != 0)
                    ObjectDensityValue =(double)numberOfObjectPoints / (double)numberOfPoints;
                return ObjectDensityValue;
            }
        }

        /// <summary>
        /// Mean of the two triangle normals of the cell, unnormalised. Returns a zero vector on or
        /// outside the border.
        /// </summary>
        public double[] GetGRIDNormal(double xValue, double yValue)
        {
            double[] normalArray;
            double[] gridNormal = new double[3];
            // Both names refer to the same array. The early return therefore gives a zero vector
            // of length 3.
            normalArray = gridNormal;

            if (!IsXYInsideGRID(xValue, yValue))
                return normalArray;
            else
            {
                int cell_x = GetColumnFloor(xValue);
                int cell_y = GetRowFloor(yValue);
                
                double[] normal1;
                double[] normal2;
                // Same triangle split as GetSlopeValue, so the normal and the slope describe the
                // same two planes.
                normal1 = calcNormalVector(m_GRID_LaserPoints[cell_x, cell_y], m_GRID_LaserPoints[cell_x, cell_y + 1], m_GRID_LaserPoints[cell_x + 1, cell_y + 1]);
                normal2 = calcNormalVector(m_GRID_LaserPoints[cell_x, cell_y], m_GRID_LaserPoints[cell_x + 1, cell_y + 1], m_GRID_LaserPoints[cell_x + 1, cell_y]);


                // The components are averaged without normalising, so a triangle with a larger
                // cross product pulls the result more.
                normalArray[0] = (normal1[0] + normal2[0]) / 2;
                normalArray[1] = (normal1[1] + normal2[1]) / 2;
                normalArray[2] = (normal1[2] + normal2[2]) / 2;
            }
            return normalArray;
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Filters points in a fixed order: XY domain, height limits, intensity limits, class mask,
        /// return mask, then height over base ground. A point is kept only if it passes every test
        /// that applies.
        /// </summary>
        public Collection<LaserPoint> sortOutLaserPoints(List<LaserPoint> laserPointList, bool isIntensityValuePresent, bool isClassificationValuePresent, bool isReturnNumberValuePresent, LaserGRIDTINSettings laserGRIDSettings)
        {
            String messageText;
            // One status message per call; filtering itself reports no percentage.
            if (m_UseThread)
            {
                messageText = GeneralClient.GetLedText(GeneralClient.Application, "LaserGRID", "SortoutMy", GeneralClient.UserLanguage);
                m_form.Invoke(m_form.m_DelegateAddString, new object[] { messageText });
                Thread.Sleep(1);
            }
            Collection<LaserPoint> sortedOutLaserPoints = new Collection<LaserPoint>();
            double x, y;
            double z;
            double heightOverBaseGround;
            foreach (LaserPoint point in laserPointList)
            {
                // All three coordinates are compared in real units against limits computed in real
                // units.
                x = CommonFunctions.GetUnscaleDouble(point.X, LaserData.LASERDATA_X_SCALE, LaserData.LASERDATA_X_OFFSET);
                y = CommonFunctions.GetUnscaleDouble(point.Y, LaserData.LASERDATA_Y_SCALE, LaserData.LASERDATA_Y_OFFSET);
                z = CommonFunctions.GetUnscaleDouble(point.Z, LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET);
                // Inclusive bounds keep points on the domain edge. CreateSquareGRID then moves
                // points on the max edge into the last square.
                if (x < m_GRIDXMin || x > m_GRIDXMax || y < m_GRIDYMin || y > m_GRIDYMax)
                {
                    continue;
                }
                else if (z < m_SettingsHeightMin || z > m_SettingsHeightMax)
                {
                    continue;
                }
                else if (isIntensityValuePresent && 
                         (point.Intensity < m_GRIDIntensityMin || point.Intensity > m_GRIDIntensityMax))
                {
                    continue;
                }
                else if (isClassificationValuePresent && !laserGRIDSettings.PointClasses[point.getClassification()])
                {
                    continue;
                }
                else if (isReturnNumberValuePresent &&
                    !((point.getReturnNumber() == 1 && laserGRIDSettings.ReturnNumbers[0]) || 
                    (point.getReturnNumber() == point.getNumberOfReturns() && laserGRIDSettings.ReturnNumbers[1]) ||
                        laserGRIDSettings.ReturnNumbers[2]))
                {
                    continue;
                }
                else if(laserGRIDSettings.ActivateHeightOverGroundGRID)
                {
                    // Needs a base ground grid built earlier in the same run. Outside the grid the
                    // lookup gives Z_NO_VALUE, so the difference is measured against that value.
                    heightOverBaseGround = z - GetBaseGroundHeightValue(x, y);
                    if (!(heightOverBaseGround <= laserGRIDSettings.MaxHeightOverGroundGRID && heightOverBaseGround >= laserGRIDSettings.MinHeightOverGroundGRID))
                    {
                        continue;
                    }
                }
                // Points that pass are added in input order; their order has no effect on the
                // interpolation.
                sortedOutLaserPoints.Add(point);
            }
            return sortedOutLaserPoints;
        }

        /// <summary>
        /// Working-area version of sortOutLaserPoints; coordinates use the WorkingAreas scale and
        /// offset.
        /// </summary>
        public Collection<LaserPoint> sortOutWorkingAreasLaserPoints(List<LaserPoint> laserPointList, bool isIntensityValuePresent, bool isClassificationValuePresent, bool isReturnNumberValuePresent, LaserGRIDTINSettings laserGRIDSettings)
        {
            String messageText;
            if (m_UseThread)
            {
                messageText = GeneralClient.GetLedText(GeneralClient.Application, "LaserGRID", "SortoutMy", GeneralClient.UserLanguage);
                m_form.Invoke(m_form.m_DelegateAddString, new object[] { messageText });
                Thread.Sleep(1);
            }
            Collection<LaserPoint> sortedOutLaserPoints = new Collection<LaserPoint>();
            double x, y;
            double z;
            double heightOverBaseGround;
            foreach (LaserPoint point in laserPointList)
            {
                x = CommonFunctions.GetUnscaleDouble(point.X, WorkingAreas.WORKING_AREAS_X_SCALE, WorkingAreas.WORKING_AREAS_X_OFFSET);
                y = CommonFunctions.GetUnscaleDouble(point.Y, WorkingAreas.WORKING_AREAS_Y_SCALE, WorkingAreas.WORKING_AREAS_Y_OFFSET);
                // The height limits come from the point list as stored, so the list and the
                // WorkingAreas Z scale must describe the same units.
                z = CommonFunctions.GetUnscaleDouble(point.Z, WorkingAreas.WORKING_AREAS_Z_SCALE, WorkingAreas.WORKING_AREAS_Z_OFFSET);
                if (x < m_GRIDXMin || x > m_GRIDXMax || y < m_GRIDYMin || y > m_GRIDYMax)
                {
                    continue;
                }
                else if (z < m_SettingsHeightMin || z > m_SettingsHeightMax)
                {
                    continue;
                }
                else if (isIntensityValuePresent &&
                         (point.Intensity < m_GRIDIntensityMin || point.Intensity > m_GRIDIntensityMax))
                {
                    continue;
                }
                else if (isClassificationValuePresent && !laserGRIDSettings.PointClasses[point.getClassification()])
                {
                    continue;
                }
                else if (isReturnNumberValuePresent &&
                    !((point.getReturnNumber() == 1 && laserGRIDSettings.ReturnNumbers[0]) ||
                    (point.getReturnNumber() == point.getNumberOfReturns() && laserGRIDSettings.ReturnNumbers[1]) ||
                        laserGRIDSettings.ReturnNumbers[2]))
                {
                    continue;
                }
                else if (laserGRIDSettings.ActivateHeightOverGroundGRID)
                {
                    // Reads BaseGroundZ through the WorkingAreas Z scale, so it needs the
                    // working-area base ground pass from this same run.
                    heightOverBaseGround = z - GetWorkingAreasBaseGroundHeightValue(x, y);
                    if (!(heightOverBaseGround <= laserGRIDSettings.MaxHeightOverGroundGRID && heightOverBaseGround >= laserGRIDSettings.MinHeightOverGroundGRID))
                    {
                        continue;
                    }
                }
                sortedOutLaserPoints.Add(point);
            }
            return sortedOutLaserPoints;
        }


        /// <summary>
        /// Strict bounds leave the outermost border out. This keeps the +1 neighbour lookups in the
        /// slope and normal getters inside the array.
        /// </summary>
        private bool IsXYInsideGRID(double xValue, double yValue)
        {
            return xValue < m_GRIDXMax && xValue > m_GRIDXMin && yValue < m_GRIDYMax && yValue > m_GRIDYMin;
        }

        /// <summary>
        /// Floor rather than a cast keeps points below the minimum negative. Example: xMin 100,
        /// size 10, x 95 gives -1, where a cast would give 0.
        /// </summary>
        private int GetColumnFloor(double xValue)
        {
            return (int)Math.Floor((xValue - m_GRIDXMin) / m_GRIDSize);
        }
        private int GetRowFloor(double yValue)
        {
            return (int)Math.Floor((yValue - m_GRIDYMin) / m_GRIDSize);
        }
        /// <summary>
        /// Example: xMin 100, size 10, x 121 gives Ceiling(2.1) = 3, while x 120 gives exactly 2.
        /// </summary>
        private int GetColumnCeiling(double xValue)
        {
            return (int)Math.Ceiling((xValue - m_GRIDXMin) / m_GRIDSize);
        }
        private int GetRowCeiling(double yValue)
        {
            return (int)Math.Ceiling((yValue - m_GRIDYMin) / m_GRIDSize);
        }
        #region Calculate methods

        /// <summary>
        /// A loaded grid keeps its own spacing. Otherwise the setting decides, and 0 makes
        /// CalculateNumberOfRowAndCol divide by zero.
        /// </summary>
        private void CalculateGRIDSize(LaserData laserData, LaserGRIDTINSettings laserGRIDSettings)
        {
            if (laserData.LaserFileType == LaserData.FileType.jalmevio_Gridfile || laserData.LaserFileType == LaserData.FileType.ESRI_AscII_Gridfile)
                m_GRIDSize = laserData.CellSize;
            else
                m_GRIDSize = laserGRIDSettings.GRID_Size;
        }


        /// <summary>
        /// Pads each extent up to a whole number of cells and counts nodes, not cells, hence the
        /// +1. Example: xMin 100, xMax 125, size 10: mod 5, xMax becomes 130, columns = 3 + 1 = 4
        /// (100, 110, 120, 130).
        /// </summary>
        private void CalculateNumberOfRowAndCol(int xMax, int xMin, int yMax, int yMin, int GRID_Size)
        {
            // A cell size of zero throws DivideByZeroException here.
            int mod = (xMax - xMin) % GRID_Size;
            if (mod != 0)
                xMax = xMax + GRID_Size - mod;

            // Only the local xMax is padded, so m_GRIDXMax keeps the unpadded value while the node
            // count covers the padded extent.
            m_NumberOfColumns = ((xMax - xMin) / GRID_Size) + 1;

            mod = (yMax - yMin) % GRID_Size;
            if (mod != 0)
                yMax = yMax + GRID_Size - mod;

            // Same padding in Y. Example: yMin 0, yMax 50, size 10 gives mod 0, so no padding and
            // 6 rows.
            m_NumberOfRows = ((yMax - yMin) / GRID_Size) + 1;
        }

        private void CalculateGRIDXYDomain(LaserData laserData, LaserGRIDTINSettings laserGRIDSettings)
        {
            if (laserData.LaserFileType == LaserData.FileType.jalmevio_Gridfile || laserData.LaserFileType == LaserData.FileType.ESRI_AscII_Gridfile)
            {
                // The bounds of a loaded grid are truncated to int, so fractional corners are
                // lost.
                m_GRIDYMax = (int)laserData.YMax;
                m_GRIDYMin = (int)laserData.YMin;
                m_GRIDXMax = (int)laserData.XMax;
                m_GRIDXMin = (int)laserData.XMin;
            }
            else
            {
                // The percentages refer to the full data extent in each direction.
                double LenghtY = laserData.YMax - laserData.YMin;
                double LenghtX = laserData.XMax - laserData.XMin;

                // RELATIVE gives limits as percentages of the data extent, rounded outward.
                // Example: YMin 1000, YMax 1200, RelativeMaxY 50 gives Ceiling(1100) = 1100.
                if (laserGRIDSettings.Type_DOMAIN == LaserGRIDTINSettings.DOMAIN_Type.RELATIVE)
                    m_GRIDYMax = (int)Math.Ceiling((laserData.YMin + LenghtY * (double)laserGRIDSettings.RelativeMaxY / 100));
                else if (laserGRIDSettings.Type_DOMAIN == LaserGRIDTINSettings.DOMAIN_Type.ABSOLUT)
                    m_GRIDYMax = laserGRIDSettings.AbsolutMaxY;

                if (laserGRIDSettings.Type_DOMAIN == LaserGRIDTINSettings.DOMAIN_Type.RELATIVE)
                    m_GRIDYMin = (int)Math.Floor((laserData.YMin + LenghtY * (double)laserGRIDSettings.RelativeMinY / 100));
                else if (laserGRIDSettings.Type_DOMAIN == LaserGRIDTINSettings.DOMAIN_Type.ABSOLUT)
                    m_GRIDYMin = laserGRIDSettings.AbsolutMinY;

                // The X bounds follow the same rules as the Y bounds above.
                if (laserGRIDSettings.Type_DOMAIN == LaserGRIDTINSettings.DOMAIN_Type.RELATIVE)
                    m_GRIDXMax = (int)Math.Ceiling((laserData.XMin + LenghtX * (double)laserGRIDSettings.RelativeMaxX / 100));
                else if (laserGRIDSettings.Type_DOMAIN == LaserGRIDTINSettings.DOMAIN_Type.ABSOLUT)
                    m_GRIDXMax = laserGRIDSettings.AbsolutMaxX;

                if (laserGRIDSettings.Type_DOMAIN == LaserGRIDTINSettings.DOMAIN_Type.RELATIVE)
                    m_GRIDXMin = (int)Math.Floor((laserData.XMin + LenghtX * (double)laserGRIDSettings.RelativeMinX / 100));
                else if (laserGRIDSettings.Type_DOMAIN == LaserGRIDTINSettings.DOMAIN_Type.ABSOLUT)
                    m_GRIDXMin = laserGRIDSettings.AbsolutMinX;
            }
        }

        private void CalculateWorkingAreaGRIDXYDomain(WorkingArea wa, LaserGRIDTINSettings laserGRIDSettings)
        {
                // The domain is a square ExtractValue wide from the lower-left corner.
                m_GRIDYMax = wa.YLL + wa.ExtractValue;
                m_GRIDYMin = wa.YLL;

                m_GRIDXMax = wa.XLL + wa.ExtractValue;
                m_GRIDXMin = wa.XLL;
        }

        /// <summary>
        /// Height that is within the Settingsdomain
        /// </summary>
        private void CalculateSettingsHeightDomain(LaserData.FileType laserDataFileType, LaserGRIDTINSettings laserGRIDSettings)
        {
            if (laserDataFileType == LaserData.FileType.jalmevio_Gridfile || laserDataFileType == LaserData.FileType.ESRI_AscII_Gridfile)
            {
                // A loaded grid is not filtered, so the data's own Z range is used as the limit.
                m_SettingsHeightMax = m_LaserData.ZMax;
                m_SettingsHeightMin = m_LaserData.ZMin;
            }
            else
            {
                double maxHeight = 0;
                double minHeight = 0;
                double meanHeight, stdHeight;
                double bandHeight = 0;
                double limitMinHeight = 0;
                double limitMaxHeight = 0;
                // Outliers are points outside mean ± 6 standard deviations. Max and min are taken
                // from the points inside that band, so single spikes do not stretch the relative
                // range.
                if (m_LaserGRIDSettings.DeleteHeightOutliers)
                {
                    // Example: mean 100 and standard deviation 2 give limits 88 and 112, and max
                    // and min are searched only among points inside them.
                    meanHeight = CommonFunctions.GetHeightMean(m_LaserPointList);
                    stdHeight = CommonFunctions.GetHeightStd(m_LaserPointList, meanHeight);
                    limitMinHeight = meanHeight - (6 * stdHeight);
                    limitMaxHeight = meanHeight + (6 * stdHeight);
                    maxHeight = CommonFunctions.GetMaxHeight(m_LaserPointList, limitMinHeight, limitMaxHeight);
                    minHeight = CommonFunctions.GetMinHeight(m_LaserPointList, limitMinHeight, limitMaxHeight);
                    bandHeight = maxHeight - minHeight;
                    // Example: min 100, max 150, RelativeMaxZ 80 gives Ceiling(100 + 50 * 0.8) =
                    // 140. The cast to int drops decimals from the limit.
                    if (laserGRIDSettings.Type_DOMAIN == LaserGRIDTINSettings.DOMAIN_Type.RELATIVE)
                        m_SettingsHeightMax = (int)Math.Ceiling((minHeight + bandHeight * (double)laserGRIDSettings.RelativeMaxZ / 100));
                    else if (laserGRIDSettings.Type_DOMAIN == LaserGRIDTINSettings.DOMAIN_Type.ABSOLUT)
                        m_SettingsHeightMax = laserGRIDSettings.AbsolutMaxZ;
                    // Example: min 100, band 50, RelativeMinZ 10 gives Floor(105) = 105.
                    if (laserGRIDSettings.Type_DOMAIN == LaserGRIDTINSettings.DOMAIN_Type.RELATIVE)
                        m_SettingsHeightMin = (int)Math.Floor((minHeight + bandHeight * (double)laserGRIDSettings.RelativeMinZ / 100));
                    else if (laserGRIDSettings.Type_DOMAIN == LaserGRIDTINSettings.DOMAIN_Type.ABSOLUT)
                        m_SettingsHeightMin = laserGRIDSettings.AbsolutMinZ;
                }
                else
                {
                    // Real heights, as in the outlier branch: the limits are compared with
                    // unscaled heights in the filter.
                    maxHeight = m_LaserPointList.Max(r => r.getZ());
                    minHeight = m_LaserPointList.Min(r => r.getZ());
                    bandHeight = maxHeight - minHeight;
                    // The statistics above are computed with ABSOLUT too, even though only
                    // RELATIVE uses them.
                    if (laserGRIDSettings.Type_DOMAIN == LaserGRIDTINSettings.DOMAIN_Type.RELATIVE)
                        m_SettingsHeightMax = (int)Math.Ceiling((minHeight + bandHeight * (double)laserGRIDSettings.RelativeMaxZ / 100));
                    else if (laserGRIDSettings.Type_DOMAIN == LaserGRIDTINSettings.DOMAIN_Type.ABSOLUT)
                        m_SettingsHeightMax = laserGRIDSettings.AbsolutMaxZ;
                    if (laserGRIDSettings.Type_DOMAIN == LaserGRIDTINSettings.DOMAIN_Type.RELATIVE)
                        m_SettingsHeightMin = (int)Math.Floor((minHeight + bandHeight * (double)laserGRIDSettings.RelativeMinZ / 100));
                    else if (laserGRIDSettings.Type_DOMAIN == LaserGRIDTINSettings.DOMAIN_Type.ABSOLUT)
                        m_SettingsHeightMin = laserGRIDSettings.AbsolutMinZ;
                }
            }
        }

        /// <summary>
        /// Same calculation as CalculateSettingsHeightDomain over m_LaserPointList; the two differ
        /// only in their caller.
        /// </summary>
        private void CalculateSettingsWorkingAreasHeightDomain(LaserData.FileType laserDataFileType, LaserGRIDTINSettings laserGRIDSettings)
        {
            if (laserDataFileType == LaserData.FileType.jalmevio_Gridfile || laserDataFileType == LaserData.FileType.ESRI_AscII_Gridfile)
            {
                m_SettingsHeightMax = m_LaserData.ZMax;
                m_SettingsHeightMin = m_LaserData.ZMin;
            }
            else
            {
                double maxHeight = 0;
                double minHeight = 0;
                double meanHeight, stdHeight;
                double bandHeight = 0;
                double limitMinHeight = 0;
                double limitMaxHeight = 0;
                if (m_LaserGRIDSettings.DeleteHeightOutliers)
                {
                    // The outlier band is computed over the working area's own point list, so each
                    // area gets its own limits.
                    meanHeight = CommonFunctions.GetHeightMean(m_LaserPointList);
                    stdHeight = CommonFunctions.GetHeightStd(m_LaserPointList, meanHeight);
                    limitMinHeight = meanHeight - (6 * stdHeight);
                    limitMaxHeight = meanHeight + (6 * stdHeight);
                    maxHeight = CommonFunctions.GetMaxHeight(m_LaserPointList, limitMinHeight, limitMaxHeight);
                    minHeight = CommonFunctions.GetMinHeight(m_LaserPointList, limitMinHeight, limitMaxHeight);
                    bandHeight = maxHeight - minHeight;
                    if (laserGRIDSettings.Type_DOMAIN == LaserGRIDTINSettings.DOMAIN_Type.RELATIVE)
                        m_SettingsHeightMax = (int)Math.Ceiling((minHeight + bandHeight * (double)laserGRIDSettings.RelativeMaxZ / 100));
                    else if (laserGRIDSettings.Type_DOMAIN == LaserGRIDTINSettings.DOMAIN_Type.ABSOLUT)
                        m_SettingsHeightMax = laserGRIDSettings.AbsolutMaxZ;
                    if (laserGRIDSettings.Type_DOMAIN == LaserGRIDTINSettings.DOMAIN_Type.RELATIVE)
                        m_SettingsHeightMin = (int)Math.Floor((minHeight + bandHeight * (double)laserGRIDSettings.RelativeMinZ / 100));
                    else if (laserGRIDSettings.Type_DOMAIN == LaserGRIDTINSettings.DOMAIN_Type.ABSOLUT)
                        m_SettingsHeightMin = laserGRIDSettings.AbsolutMinZ;
                }
                else
                {
                    maxHeight = m_LaserPointList.Max(r => r.getZ());
                    minHeight = m_LaserPointList.Min(r => r.getZ());
                    bandHeight = maxHeight - minHeight;
                    if (laserGRIDSettings.Type_DOMAIN == LaserGRIDTINSettings.DOMAIN_Type.RELATIVE)
                        m_SettingsHeightMax = (int)Math.Ceiling((minHeight + bandHeight * (double)laserGRIDSettings.RelativeMaxZ / 100));
                    else if (laserGRIDSettings.Type_DOMAIN == LaserGRIDTINSettings.DOMAIN_Type.ABSOLUT)
                        m_SettingsHeightMax = laserGRIDSettings.AbsolutMaxZ;
                    if (laserGRIDSettings.Type_DOMAIN == LaserGRIDTINSettings.DOMAIN_Type.RELATIVE)
                        m_SettingsHeightMin = (int)Math.Floor((minHeight + bandHeight * (double)laserGRIDSettings.RelativeMinZ / 100));
                    else if (laserGRIDSettings.Type_DOMAIN == LaserGRIDTINSettings.DOMAIN_Type.ABSOLUT)
                        m_SettingsHeightMin = laserGRIDSettings.AbsolutMinZ;
                }
            }
        }

        /// <summary>
        /// Intensity limits for the filter. With grid files the loaded min and max pass everything
        /// through.
        /// </summary>
        private void CalculateGRIDIntensityDomain(LaserData.FileType laserDataFileType, LaserGRIDTINSettings laserGRIDSettings)
        {
            if (laserDataFileType == LaserData.FileType.jalmevio_Gridfile || laserDataFileType == LaserData.FileType.ESRI_AscII_Gridfile)
            {
                // A loaded grid gives its own intensity range, so no node is filtered out on
                // intensity.
                m_GRIDIntensityMax = m_LaserData.IntensityMax;
                m_GRIDIntensityMin = m_LaserData.IntensityMin;
            }
            else
            {
                double maxIntensity = 0;
                double minIntensity = 0;
                double meanIntensity, stdIntensity;
                double bandIntensity = 0;
                double limitMinIntensity = 0;
                double limitMaxIntensity = 0;
                if (m_LaserGRIDSettings.DeleteIntensityOutliers)
                {
                    meanIntensity = CommonFunctions.GetIntensityMean(m_LaserPointList);
                    stdIntensity = CommonFunctions.GetIntensityStd(m_LaserPointList, meanIntensity);
                    // A negative lower limit is possible. The (ushort) casts below require the
                    // computed limits to stay within 0..65535.
                    limitMinIntensity = meanIntensity - (6 * stdIntensity);
                    limitMaxIntensity = meanIntensity + (6 * stdIntensity);
                    maxIntensity = CommonFunctions.GetMaxIntensity(m_LaserPointList, limitMinIntensity, limitMaxIntensity);
                    minIntensity = CommonFunctions.GetMinIntensity(m_LaserPointList, limitMinIntensity, limitMaxIntensity);
                    bandIntensity = maxIntensity - minIntensity;
                    if (laserGRIDSettings.Type_DOMAIN == LaserGRIDTINSettings.DOMAIN_Type.RELATIVE)
                        m_GRIDIntensityMax = (ushort)(minIntensity + bandIntensity * (double)laserGRIDSettings.RelativeMaxIntensity / 100);
                    else if (laserGRIDSettings.Type_DOMAIN == LaserGRIDTINSettings.DOMAIN_Type.ABSOLUT)
                        m_GRIDIntensityMax = laserGRIDSettings.AbsolutMaxIntensity;
                    if (laserGRIDSettings.Type_DOMAIN == LaserGRIDTINSettings.DOMAIN_Type.RELATIVE)
                        m_GRIDIntensityMin = (ushort)(minIntensity + bandIntensity * (double)laserGRIDSettings.RelativeMinIntensity / 100);
                    else if (laserGRIDSettings.Type_DOMAIN == LaserGRIDTINSettings.DOMAIN_Type.ABSOLUT)
                        m_GRIDIntensityMin = laserGRIDSettings.AbsolutMinIntensity;
                }
                else
                {
                    // As with heights, this throws on an empty list. The values are ushort, so the
                    // band cannot be negative.
                    maxIntensity = m_LaserPointList.Max(r => r.Intensity);
                    minIntensity = m_LaserPointList.Min(r => r.Intensity);
                    bandIntensity = maxIntensity - minIntensity;
                    if (laserGRIDSettings.Type_DOMAIN == LaserGRIDTINSettings.DOMAIN_Type.RELATIVE)
                        m_GRIDIntensityMax = (ushort)(minIntensity + bandIntensity * (double)laserGRIDSettings.RelativeMaxIntensity / 100);
                    else if (laserGRIDSettings.Type_DOMAIN == LaserGRIDTINSettings.DOMAIN_Type.ABSOLUT)
                        m_GRIDIntensityMax = laserGRIDSettings.AbsolutMaxIntensity;
                    if (laserGRIDSettings.Type_DOMAIN == LaserGRIDTINSettings.DOMAIN_Type.RELATIVE)
                        m_GRIDIntensityMin = (ushort)(minIntensity + bandIntensity * (double)laserGRIDSettings.RelativeMinIntensity / 100);
                    else if (laserGRIDSettings.Type_DOMAIN == LaserGRIDTINSettings.DOMAIN_Type.ABSOLUT)
                        m_GRIDIntensityMin = laserGRIDSettings.AbsolutMinIntensity;
                }
            }
        }
        #endregion

        #region Private help metods

        /// <summary>
        /// Fills every GRID cell with a new laser point.
        /// </summary>
        private void PopulateGRID()
        {
            // Loops over the computed node counts, so m_GRID_LaserPoints must already be allocated
            // with exactly these dimensions.
            for (int col = 0; col < m_NumberOfColumns; col++)
            {
                for (int row = 0; row < m_NumberOfRows; row++)
                {
                    // Every pass after this writes into these objects, and no later step creates
                    // nodes again, so the base ground and surface values share one node per
                    // position.
                    m_GRID_LaserPoints[col, row] = new LaserPoint();
                }
            }
        }

        /// <summary>
        /// All outliers in the x and y dimentsions should be outside the filter (if the data is indeed sorted on offset).
        /// </summary>
        private Collection<LaserPoint> sortOutBaseGroundLaserPoints(List<LaserPoint> pointList, bool isClassificationValuePresent, LaserGRIDTINSettings laserGRIDSettings)
        {
            String messageText;
            if (m_UseThread)
            {
                messageText = GeneralClient.GetLedText(GeneralClient.Application, "LaserGRID", "SortoutBaseGround", GeneralClient.UserLanguage);
                m_form.Invoke(m_form.m_DelegateAddString, new object[] { messageText });
                Thread.Sleep(1);
            }
            Collection<LaserPoint> sortedOutLaserPoints = new Collection<LaserPoint>();
            double x, y;
            foreach (LaserPoint point in pointList)
            {
                x = CommonFunctions.GetUnscaleDouble(point.X, LaserData.LASERDATA_X_SCALE, LaserData.LASERDATA_X_OFFSET);
                y = CommonFunctions.GetUnscaleDouble(point.Y, LaserData.LASERDATA_Y_SCALE, LaserData.LASERDATA_Y_OFFSET);
                // Only the XY domain is checked here; the height limits are not applied to the
                // ground points.
                if (x < m_GRIDXMin || x > m_GRIDXMax || y < m_GRIDYMin || y > m_GRIDYMax)
                {
                    continue;
                }
                else if (isClassificationValuePresent && !(point.getClassification() == 2))
                {
                    continue;
                }
                else
                {
                    sortedOutLaserPoints.Add(point);
                }
            }
            return sortedOutLaserPoints;
        }

        private Collection<LaserPoint> sortOutWorkingAreasBaseGroundLaserPoints(List<LaserPoint> pointList, bool isClassificationValuePresent, LaserGRIDTINSettings laserGRIDSettings)
        {
            String messageText;
            if (m_UseThread)
            {
                messageText = GeneralClient.GetLedText(GeneralClient.Application, "LaserGRID", "SortoutBaseGround", GeneralClient.UserLanguage);
                m_form.Invoke(m_form.m_DelegateAddString, new object[] { messageText });
                Thread.Sleep(1);
            }
            Collection<LaserPoint> sortedOutLaserPoints = new Collection<LaserPoint>();
            double x, y;
            foreach (LaserPoint point in pointList)
            {
                // The same two tests as sortOutBaseGroundLaserPoints, with the WorkingAreas X and
                // Y scale and offset.
                x = CommonFunctions.GetUnscaleDouble(point.X, WorkingAreas.WORKING_AREAS_X_SCALE, WorkingAreas.WORKING_AREAS_X_OFFSET);
                y = CommonFunctions.GetUnscaleDouble(point.Y, WorkingAreas.WORKING_AREAS_Y_SCALE, WorkingAreas.WORKING_AREAS_Y_OFFSET);
                if (x < m_GRIDXMin || x > m_GRIDXMax || y < m_GRIDYMin || y > m_GRIDYMax)
                {
                    continue;
                }
                else if (isClassificationValuePresent && !(point.getClassification() == 2))
                {
                    continue;
                }
                else
                {
                    sortedOutLaserPoints.Add(point);
                }
            }
            return sortedOutLaserPoints;
        }

        private void createBaseGroundGRID(Collection<LaserPoint> laserPoints, int complementDistance)
        {
            // Squares are one fewer than nodes in each direction; see CreateSquareGRID.
            List<LaserPoint>[,] squaresInGRID = CreateSquareGRID(laserPoints, m_NumberOfColumns - 1, m_NumberOfRows - 1);

            if (squaresInGRID == null)
            {
                // Null only when the threaded run was cancelled; CreateGRID reports "Canceld".
                if(m_UseThread)
                {
                    return;
                }
                else
                {
                    throw new frmBatch.ProcessException("Could not create SquareGRID");
                }
            }

            int j = 0;
            int percent = 0;
            string text;
            // Progress is given in nodes rather than points in this loop. Example: node 30000 of
            // 120000 shows 25 percent.
            int totalNumberOfGridPoints = m_NumberOfColumns * m_NumberOfRows;
            for (int col = 0; col < m_NumberOfColumns; col++)
            {
                for (int row = 0; row < m_NumberOfRows; row++)
                {
                    j++;
                    if (m_UseThread)
                    {
                        if (j % 10000 == 0)
                        {
                            percent = ((((100 * j) / totalNumberOfGridPoints)));
                            text = GeneralClient.GetLedText(GeneralClient.Application, "LaserGRID", "CreateBaseGround_Interpolate", GeneralClient.UserLanguage) + percent.ToString() + "%";
                            m_form.Invoke(m_form.m_DelegateAddString, new object[] { text });
                            Thread.Sleep(1);
                        }
                    }
                    // First pass: inverse-distance interpolation from ground points in the squares
                    // that touch the node. A node with no points gets the no-value height.
                    interpolateBaseGroundGRID(col, row, squaresInGRID);
                    if (m_UseThread)
                    {
                        if (m_EventStop.WaitOne(0, true))
                        {
                            squaresInGRID = null;
                            m_GRID_LaserPoints = null;
                            m_EventStopped.Set();
                            return;
                        }
                    }
                }
            }
            // Releases the square lists before the gap-filling pass, which only reads other nodes.
            squaresInGRID = null;

            // Both callers pass 11, so the gap-filling pass always runs for the base ground.
            if (complementDistance != 0)
            {
                // Fallback height for the first gaps, before any real value has been seen in scan
                // order.
                int latestHeightValue = CommonFunctions.GetScaleInt(m_SettingsHeightMin, LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET);
                int noValueInt = CommonFunctions.GetScaleInt(LaserData.Z_NO_VALUE, LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET);
                j = 0;
                totalNumberOfGridPoints = m_NumberOfColumns * m_NumberOfRows;
                for (int col = 0; col < m_NumberOfColumns; col++)
                {
                    for (int row = 0; row < m_NumberOfRows; row++)
                    {
                        j++;
                        if (m_UseThread)
                        {
                            if (j % 10000 == 0)
                            {
                                percent = ((((100 * j) / totalNumberOfGridPoints)));
                                text = GeneralClient.GetLedText(GeneralClient.Application, "LaserGRID", "CreateBaseGround_Complement", GeneralClient.UserLanguage) + percent.ToString() + "%";
                                m_form.Invoke(m_form.m_DelegateAddString, new object[] { text });
                                Thread.Sleep(1);
                            }
                        }
                        // Nodes filled by complementing are flagged, so later gaps do not build on
                        // them.
                        if (m_GRID_LaserPoints[col, row].BaseGroundZ == noValueInt)
                        {
                            // The carried value is passed in but used only when no ring is
                            // accepted and the maximum distance is 11.
                            complementBaseGroundGRID(col, row, latestHeightValue);
                        }
                        // Checked again after complementing, so a node that has just been filled
                        // also becomes the carried value.
                        if (!(m_GRID_LaserPoints[col, row].BaseGroundZ == noValueInt))
                        {
                            // At the last row the carried value resets to row 0 of the current
                            // column, which is the node next to the start of the following column
                            // in scan order.
                            if (row == m_GRID_LaserPoints.GetUpperBound(1))
                                latestHeightValue = m_GRID_LaserPoints[col, 0].BaseGroundZ;
                            else
                                latestHeightValue = m_GRID_LaserPoints[col, row].BaseGroundZ;
                        }

                        if (m_UseThread)
                        {
                            if (m_EventStop.WaitOne(0, true))
                            {
                                squaresInGRID = null;
                                m_GRID_LaserPoints = null;
                                m_EventStopped.Set();
                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Working-area version of createBaseGroundGRID, with no progress reporting and no
        /// cancellation.
        /// </summary>
        private void createWorkingAreasBaseGroundGRID(Collection<LaserPoint> laserPoints, int complementDistance)
        {
            // The same square layout as createBaseGroundGRID, unscaled with the WorkingAreas X and
            // Y values.
            List<LaserPoint>[,] squaresInGRID = CreateWorkingAreasSquareGRID(laserPoints, m_NumberOfColumns - 1, m_NumberOfRows - 1);

            if (squaresInGRID == null)
            {
                // CreateWorkingAreasSquareGRID returns null only after a cancel in threaded mode;
                // in batch mode it throws instead.
                throw new Exception("Could not create SquareGRID");
            }

            int j = 0;
            int percent = 0;
            string text;
            int totalNumberOfGridPoints = m_NumberOfColumns * m_NumberOfRows;
            for (int col = 0; col < m_NumberOfColumns; col++)
            {
                for (int row = 0; row < m_NumberOfRows; row++)
                {
                    j++;

                    // No cancel check is made in this loop, so a stop request is seen only while
                    // the squares are built.
                    interpolateWorkingAreasBaseGroundGRID(col, row, squaresInGRID);
                }
            }
            squaresInGRID = null;

            if (complementDistance != 0)
            {
                // Scaled with the WorkingAreas Z values so that it compares directly with the
                // nodes written by the working-area interpolation.
                int latestHeightValue = CommonFunctions.GetScaleInt(m_SettingsHeightMin, WorkingAreas.WORKING_AREAS_Z_SCALE, WorkingAreas.WORKING_AREAS_Z_OFFSET);
                int noValueInt = CommonFunctions.GetScaleInt(WorkingAreas.WORKING_AREAS_Z_NO_VALUE, WorkingAreas.WORKING_AREAS_Z_SCALE, WorkingAreas.WORKING_AREAS_Z_OFFSET);
             
                j = 0;
                totalNumberOfGridPoints = m_NumberOfColumns * m_NumberOfRows;
                for (int col = 0; col < m_NumberOfColumns; col++)
                {
                    for (int row = 0; row < m_NumberOfRows; row++)
                    {
                        j++;
                        if (m_GRID_LaserPoints[col, row].BaseGroundZ == noValueInt)
                        {
                            // The same order as createBaseGroundGRID: fill first, then take the
                            // node as the carried value if it now holds a height.
                            complementWorkingAreasBaseGroundGRID(col, row, latestHeightValue);
                        }
                        if (!(m_GRID_LaserPoints[col, row].BaseGroundZ == noValueInt))
                        {
                            if (row == m_GRID_LaserPoints.GetUpperBound(1))
                                latestHeightValue = m_GRID_LaserPoints[col, 0].BaseGroundZ;
                            else
                                latestHeightValue = m_GRID_LaserPoints[col, row].BaseGroundZ;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Surface grid: interpolate Z, intensity, return and class for each node, then fill gaps
        /// when ComplementMaxGRIDCellDistance is non-zero.
        /// </summary>
        private void createMyGRID(Collection<LaserPoint> laserPoints)
        {
            // Builds new squares from the surface points; the base ground squares were released
            // earlier.
            List<LaserPoint>[,] squaresInGRID = CreateSquareGRID(laserPoints, m_NumberOfColumns - 1, m_NumberOfRows - 1);
            // Null when the run was cancelled while the points were collected.
            if (squaresInGRID == null)
                return;

            int j = 0;
            int percent = 0;
            string text;
            int totalNumberOfGridPoints = m_NumberOfColumns * m_NumberOfRows;
            for (int col = 0; col < m_NumberOfColumns; col++)
            {
                for (int row = 0; row < m_NumberOfRows; row++)
                {
                    j++;
                    if (m_UseThread)
                    {
                        if (j % 10000 == 0)
                        {
                            percent = ((((100 * j) / totalNumberOfGridPoints)));
                            text = GeneralClient.GetLedText(GeneralClient.Application, "LaserGRID", "CreateMy_Interpolate", GeneralClient.UserLanguage) + percent.ToString() + "%";
                            m_form.Invoke(m_form.m_DelegateAddString, new object[] { text });
                            Thread.Sleep(1);
                        }
                    }
                    // Writes X and Y again, then Z and the nearest point's attributes, or the
                    // empty-node marks when no point is near.
                    interpolateGRID(col, row, squaresInGRID);
                    if (m_UseThread)
                    {
                        if (m_EventStop.WaitOne(0, true))
                        {
                            squaresInGRID = null;
                            m_GRID_LaserPoints = null;
                            m_EventStopped.Set();
                            return;
                        }
                    }
                }
            }
            squaresInGRID = null;

            // Unlike the base ground pass, this one is skipped when the setting is 0, so empty
            // nodes keep the no-value height.
            if (m_LaserGRIDSettings.ComplementMaxGRIDCellDistance != 0)
            {
                int latestHeightValue = CommonFunctions.GetScaleInt(m_SettingsHeightMin, LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET);
                int noValueInt = CommonFunctions.GetScaleInt(LaserData.Z_NO_VALUE, LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET);
                // Carried along with the height, so a node filled with the previous value gets a
                // matching intensity.
                ushort latestIntensityValue = m_GRIDIntensityMin;
                j = 0;
                totalNumberOfGridPoints = m_NumberOfColumns * m_NumberOfRows;
                for (int col = 0; col < m_NumberOfColumns; col++)
                {
                    for (int row = 0; row < m_NumberOfRows; row++)
                    {
                        j++;
                        if (m_UseThread)
                        {
                            if (j % 10000 == 0)
                            {
                                percent = ((((100 * j) / totalNumberOfGridPoints)));
                                text = GeneralClient.GetLedText(GeneralClient.Application, "LaserGRID", "CreateMy_Complement", GeneralClient.UserLanguage) + percent.ToString() + "%";
                                m_form.Invoke(m_form.m_DelegateAddString, new object[] { text });
                                Thread.Sleep(1);
                            }
                        }
                        // Nodes are visited in column-then-row order, so a node's left and lower
                        // neighbours have already been filled when it is reached.
                        if (m_GRID_LaserPoints[col, row].Z == noValueInt)
                        {
                            complementGRID(col, row, latestHeightValue, latestIntensityValue);
                        }
                        if (!(m_GRID_LaserPoints[col, row].Z == noValueInt))
                        {
                            // The carried value is the last valid node in column-then-row order
                            // and is not reset at column ends.
                            latestHeightValue = m_GRID_LaserPoints[col, row].Z;
                            latestIntensityValue = m_GRID_LaserPoints[col, row].Intensity;
                        }

                        if (m_UseThread)
                        {
                            if (m_EventStop.WaitOne(0, true))
                            {
                                squaresInGRID = null;
                                m_GRID_LaserPoints = null;
                                m_EventStopped.Set();
                                return;
                            }
                        }
                    }
                }
            }
        }

        private void createWorkingAreasMyGRID(Collection<LaserPoint> laserPoints)
        {
            // Working-area surface pass. It reports no progress and checks for no cancel, and the
            // result is not checked for null.
            List<LaserPoint>[,] squaresInGRID = CreateWorkingAreasSquareGRID(laserPoints, m_NumberOfColumns - 1, m_NumberOfRows - 1);

            int j = 0;
            int percent = 0;
            string text;
            int totalNumberOfGridPoints = m_NumberOfColumns * m_NumberOfRows;
            for (int col = 0; col < m_NumberOfColumns; col++)
            {
                for (int row = 0; row < m_NumberOfRows; row++)
                {
                    j++;
                    // Uses the WorkingAreas X and Y scale for node coordinates, matching how the
                    // points were bucketed.
                    interpolateWorkingAreasGRID(col, row, squaresInGRID);
                }
            }
            squaresInGRID = null;

            if (m_LaserGRIDSettings.ComplementMaxGRIDCellDistance != 0)
            {
                int latestHeightValue = CommonFunctions.GetScaleInt(m_SettingsHeightMin, WorkingAreas.WORKING_AREAS_Z_SCALE, WorkingAreas.WORKING_AREAS_Z_OFFSET);
                int noValueInt = CommonFunctions.GetScaleInt(WorkingAreas.WORKING_AREAS_Z_NO_VALUE, WorkingAreas.WORKING_AREAS_Z_SCALE, WorkingAreas.WORKING_AREAS_Z_OFFSET);
                ushort latestIntensityValue = m_GRIDIntensityMin;
                j = 0;
                totalNumberOfGridPoints = m_NumberOfColumns * m_NumberOfRows;
                for (int col = 0; col < m_NumberOfColumns; col++)
                {
                    for (int row = 0; row < m_NumberOfRows; row++)
                    {
                        j++;
                        // Compared with the WorkingAreas no-value height, which
                        // interpolateWorkingAreasGRID writes into empty nodes.
                        if (m_GRID_LaserPoints[col, row].Z == noValueInt)
                        {
                            complementWorkingAreasGRID(col, row, latestHeightValue, latestIntensityValue);
                        }
                        if (!(m_GRID_LaserPoints[col, row].Z == noValueInt))
                        {
                            latestHeightValue = m_GRID_LaserPoints[col, row].Z;
                            latestIntensityValue = m_GRID_LaserPoints[col, row].Intensity;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Counts the sides on which a ring of radius cellDist still lies inside the node range
        /// (0..4). complement* accepts a ring only when every such side has data.
        /// </summary>
        private int numberOfPossibleDirections(int col, int row, int cellDist)
        {
            int returnValue = 0;
            // Example: node (0, 5) in an 8 by 10 grid at distance 1: left fails, the other three
            // pass, so 3.
            if (col - cellDist >= 0) returnValue++;
            // Compares with the node count rather than the last index, so a ring one step past the
            // last node still counts as possible.
            if (row + cellDist <= m_NumberOfRows) returnValue++;
            if (col + cellDist <= m_NumberOfColumns) returnValue++;
            if (row - cellDist >= 0) returnValue++;
            return returnValue;
        }
        /// <summary>
        /// Method that calculate a height for a specific gridpoint (col,row). It is used when the GRID is to be interpolated.
        /// </summary>
        private void interpolateBaseGroundGRID(int col, int row, List<LaserPoint>[,] squaresInGRID)
        {
            // Scaled integers, as the points hold, so the inverse-distance weights are right.
            m_GRID_LaserPoints[col, row].X = CommonFunctions.GetScaleInt(m_GRIDXMin + col * m_GRIDSize, LaserData.LASERDATA_X_SCALE, LaserData.LASERDATA_X_OFFSET);
            m_GRID_LaserPoints[col, row].Y = CommonFunctions.GetScaleInt(m_GRIDYMin + row * m_GRIDSize, LaserData.LASERDATA_Y_SCALE, LaserData.LASERDATA_Y_OFFSET);

            List<LaserPoint> laserPointList = new List<LaserPoint>();
            int countCellDist = 1;
            int numberOfDirections = 0;
            bool calcBaseGroundGRIDPointOK = false;
            // numberOfDirections is filled here but not used by the first pass; any point in the
            // four squares is enough.
            laserPointList = getLaserPointsAroundTheGRIDPoint(col, row, squaresInGRID, countCellDist, ref numberOfDirections);
            // true: the source points are ground points, so their Z is averaged into the node's
            // BaseGroundZ.
            calcBaseGroundGRIDPointOK = calcBaseGroundGRIDPoint(col, row, laserPointList, true);
            if (!calcBaseGroundGRIDPointOK)
            {
                // Marks the node as empty so that the complement pass in createBaseGroundGRID
                // finds it.
                m_GRID_LaserPoints[col, row].BaseGroundZ = CommonFunctions.GetScaleInt(LaserData.Z_NO_VALUE, LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET);
            }
            else
            { }
        }

        private void interpolateWorkingAreasBaseGroundGRID(int col, int row, List<LaserPoint>[,] squaresInGRID)
        {
            m_GRID_LaserPoints[col, row].X = CommonFunctions.GetScaleInt(m_GRIDXMin + col * m_GRIDSize, WorkingAreas.WORKING_AREAS_X_SCALE, WorkingAreas.WORKING_AREAS_X_OFFSET);
            m_GRID_LaserPoints[col, row].Y = CommonFunctions.GetScaleInt(m_GRIDYMin + row * m_GRIDSize, WorkingAreas.WORKING_AREAS_Y_SCALE, WorkingAreas.WORKING_AREAS_Y_OFFSET);

            List<LaserPoint> laserPointList = new List<LaserPoint>();
            int countCellDist = 1;
            int numberOfDirections = 0;
            bool calcBaseGroundGRIDPointOK = false;
            laserPointList = getLaserPointsAroundTheGRIDPoint(col, row, squaresInGRID, countCellDist, ref numberOfDirections);
            // Same weighting as the LaserData variant. Only the coordinate and no-value scales
            // differ.
            calcBaseGroundGRIDPointOK = calcBaseGroundGRIDPoint(col, row, laserPointList, true);
            if (!calcBaseGroundGRIDPointOK)
            {
                m_GRID_LaserPoints[col, row].BaseGroundZ = CommonFunctions.GetScaleInt(WorkingAreas.WORKING_AREAS_Z_NO_VALUE, WorkingAreas.WORKING_AREAS_Z_SCALE, WorkingAreas.WORKING_AREAS_Z_OFFSET);
            }
            else
            { }
        }


        /// <summary>
        /// First-pass interpolation of the surface: Z by inverse distance squared, and the other
        /// attributes from the nearest point.
        /// </summary>
        private void interpolateGRID(int col, int row, List<LaserPoint>[,] squaresInGRID)
        {
            m_GRID_LaserPoints[col, row].X = CommonFunctions.GetScaleInt(m_GRIDXMin + col * m_GRIDSize, LaserData.LASERDATA_X_SCALE, LaserData.LASERDATA_X_OFFSET);
            m_GRID_LaserPoints[col, row].Y = CommonFunctions.GetScaleInt(m_GRIDYMin + row * m_GRIDSize, LaserData.LASERDATA_Y_SCALE, LaserData.LASERDATA_Y_OFFSET);

            List<LaserPoint> laserPointList = new List<LaserPoint>();
            int countCellDist = 1;
            int numberOfDirections = 0;
            bool calcGRIDPointOK = false;
            laserPointList = getLaserPointsAroundTheGRIDPoint(col, row, squaresInGRID, countCellDist, ref numberOfDirections);
            calcGRIDPointOK = calcGRIDPoint(col, row, laserPointList);
            if (!calcGRIDPointOK)
            {
                // Every attribute is reset, so an empty node carries no intensity, return or class
                // from an earlier pass over the same object.
                m_GRID_LaserPoints[col, row].Z = CommonFunctions.GetScaleInt(LaserData.Z_NO_VALUE, LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET);
                m_GRID_LaserPoints[col, row].Intensity = LaserData.NO_VALUE;
                m_GRID_LaserPoints[col, row].setDifferentBitNumber(0, 0, 0, 0);
                m_GRID_LaserPoints[col, row].setClassificationBitField(0, 0, 0, 0);
                // Cleared so that the ring search of the complement pass may use this node once it
                // holds a real value.
                m_GRID_LaserPoints[col, row].IsHeightComplementedPoint = false;
            }
        }

        private void interpolateWorkingAreasGRID(int col, int row, List<LaserPoint>[,] squaresInGRID)
        {
            m_GRID_LaserPoints[col, row].X = CommonFunctions.GetScaleInt(m_GRIDXMin + col * m_GRIDSize, WorkingAreas.WORKING_AREAS_X_SCALE, WorkingAreas.WORKING_AREAS_X_OFFSET);
            m_GRID_LaserPoints[col, row].Y = CommonFunctions.GetScaleInt(m_GRIDYMin + row * m_GRIDSize, WorkingAreas.WORKING_AREAS_Y_SCALE, WorkingAreas.WORKING_AREAS_Y_OFFSET);

            List<LaserPoint> laserPointList = new List<LaserPoint>();
            int countCellDist = 1;
            int numberOfDirections = 0;
            bool calcGRIDPointOK = false;
            laserPointList = getLaserPointsAroundTheGRIDPoint(col, row, squaresInGRID, countCellDist, ref numberOfDirections);
            calcGRIDPointOK = calcGRIDPoint(col, row, laserPointList);
            if (!calcGRIDPointOK)
            {
                // The working-area no-value marks, which complementWorkingAreasGRID later looks
                // for.
                m_GRID_LaserPoints[col, row].Z = CommonFunctions.GetScaleInt(WorkingAreas.WORKING_AREAS_Z_NO_VALUE, WorkingAreas.WORKING_AREAS_Z_SCALE, WorkingAreas.WORKING_AREAS_Z_OFFSET);
                m_GRID_LaserPoints[col, row].Intensity = WorkingAreas.WORKING_AREAS_NO_VALUE;
                m_GRID_LaserPoints[col, row].setDifferentBitNumber(0, 0, 0, 0);
                m_GRID_LaserPoints[col, row].setClassificationBitField(0, 0, 0, 0);
                m_GRID_LaserPoints[col, row].IsHeightComplementedPoint = false;
            }
        }

        /// <summary>
        /// Collects points from the squares col-countCellDist..col+countCellDist-1 and
        /// row-countCellDist..row+countCellDist-1. With distance 1 that is the up to four squares
        /// sharing the node.
        /// </summary>
        private List<LaserPoint> getLaserPointsAroundTheGRIDPoint(int col, int row, List<LaserPoint>[,] squaresInGRID, int countCellDist, ref int numberOfDirections)
        {
            List<LaserPoint> laserPointList = new List<LaserPoint>();
            int maxRow = squaresInGRID.GetUpperBound(1);
            int maxCol = squaresInGRID.GetUpperBound(0);
            bool bottom = false;
            bool right = false;
            bool top = false;
            bool left = false;
            // The upper bounds are exclusive. Example: node (0, 0) at distance 1 reads squares
            // -1..0 in both directions, so only square (0, 0) exists.
            for (int i = col - countCellDist; i < col + countCellDist; i++)
            {
                for (int j = row - countCellDist; j < row + countCellDist; j++)
                {
                    // Out-of-range squares are skipped, so edge nodes use fewer squares rather
                    // than failing.
                    if (i >= 0 && i <= maxCol && j >= 0 && j <= maxRow)
                    {
                        if (squaresInGRID[i, j].Count>0)
                        {
                            laserPointList.AddRange(squaresInGRID[i, j]);
                            // A side counts as covered when its outer square line holds points.
                            // numberOfDirections is increased, not reset, so the caller must start
                            // it at 0.
                            if (i == col - countCellDist) left = true;
                            // The inner repeats of the Count test always hold, because the
                            // surrounding if already requires Count > 0.
                            if (j == row + countCellDist - 1) if (squaresInGRID[i, j].Count > 0) bottom = true;
                            if (i == col + countCellDist - 1) if (squaresInGRID[i, j].Count > 0) right = true;
                            if (j == row - countCellDist) if (squaresInGRID[i, j].Count > 0) top = true;
                        }
                    }
                }
            }
            // At distance 1 each square is both an outer line in X and an outer line in Y, so a
            // single filled square marks two sides.
            if (left) numberOfDirections = numberOfDirections + 1;
            if (bottom) numberOfDirections = numberOfDirections + 1;
            if (right) numberOfDirections = numberOfDirections + 1;
            if (top) numberOfDirections = numberOfDirections + 1;
            return laserPointList;
        }

        /// <summary>
        /// Inverse distance squared weighting. useZnotBaseGroundZ picks the source field: Z for raw
        /// ground points, BaseGroundZ for neighbouring nodes when filling gaps. The result always
        /// goes into BaseGroundZ.
        /// </summary>
        private bool calcBaseGroundGRIDPoint(int col, int row, List<LaserPoint> laserPoints, bool useZnotBaseGroundZ)
        {
            bool returnValue = false;
            // Read from the node, so interpolate* must set X and Y first. In the complement pass
            // they hold the values from the first pass.
            int x_grid = m_GRID_LaserPoints[col, row].X;
            int y_grid = m_GRID_LaserPoints[col, row].Y;
            double distance = 0;
            double smallestDistance = 0;
            int numberCounter = 0;
            int smallestDistanceIndex = 0;
            double weight = 0;
            double sum = 0;
            if (laserPoints.Count > 0)
            {
                foreach (LaserPoint point in laserPoints)
                {
                    // Distances are in the stored X/Y units of the points and the node. The
                    // weighted mean depends only on distance ratios, so a common scale factor does
                    // not change the result.
                    distance = Math.Sqrt(Math.Pow((point.X - x_grid), 2) + Math.Pow((point.Y - y_grid), 2));
                    // The nearest-point tracking is not used by this method; only the weighted
                    // mean is stored.
                    if (numberCounter == 0)
                    {
                        smallestDistance = distance;
                        smallestDistanceIndex = numberCounter;
                    }
                    else if (smallestDistance > distance)
                    {
                        smallestDistance = distance;
                        smallestDistanceIndex = numberCounter;
                    }
                    // An exact hit returns that point's value alone, which also avoids division by
                    // zero.
                    if (distance == 0)
                    {
                        weight = 1;
                        if(useZnotBaseGroundZ)
                            sum = point.Z;
                        else
                            sum = point.BaseGroundZ;
                        break;
                    }
                    // Example: Z 10 at distance 1 and Z 20 at distance 2 give weights 1 and 0.25,
                    // so (10 + 5) / 1.25 = 12.
                    weight = weight + 1 / Math.Pow(distance, 2);
                    if (useZnotBaseGroundZ)
                        sum = sum + point.Z / Math.Pow(distance, 2);
                    else
                        sum = sum + point.BaseGroundZ / Math.Pow(distance, 2);

                    numberCounter++;
                }
                // The int cast truncates toward zero.
                m_GRID_LaserPoints[col, row].BaseGroundZ = (int)(sum / weight);
                returnValue = true;
            }
            else
            {
                returnValue = false;
            }
            return returnValue;
        }

        /// <summary>
        /// Same weighting as calcBaseGroundGRIDPoint, but for surface Z. Intensity, return numbers
        /// and class are taken from the nearest point rather than averaged.
        /// </summary>
        private bool calcGRIDPoint(int col, int row, List<LaserPoint> laserPoints)
        {
            bool returnValue = false;
            // Doubles so that the subtraction below cannot overflow with large scaled coordinates.
            double x_grid = m_GRID_LaserPoints[col, row].X;
            double y_grid = m_GRID_LaserPoints[col, row].Y;
            double distance = 0;
            double smallestDistance = 0;
            int numberCounter = 0;
            int smallestDistanceIndex = 0;
            double weight = 0;
            double sum = 0;
            if (laserPoints.Count > 0)
            {
                foreach (LaserPoint point in laserPoints)
                {
                    // Same Euclidean distance as in calcBaseGroundGRIDPoint, measured in the
                    // stored X and Y units.
                    distance = Math.Sqrt(Math.Pow(point.X - x_grid, 2) + Math.Pow(point.Y - y_grid, 2));
                    if (numberCounter == 0)
                    {
                        smallestDistance = distance;
                        smallestDistanceIndex = numberCounter;
                    }
                    else if (smallestDistance > distance)
                    {
                        smallestDistance = distance;
                        smallestDistanceIndex = numberCounter;
                    }
                    // An exact hit keeps only its own Z; the sums gathered so far are replaced.
                    if (distance == 0)
                    {
                        weight = 1;
                        sum = point.Z;
                        break;
                    }

                    weight = weight + 1 / Math.Pow(distance, 2);
                    sum = sum + point.Z / Math.Pow(distance, 2);
                    numberCounter++;
                }
                // Truncation toward zero, as in the base ground version.
                m_GRID_LaserPoints[col, row].Z = (int)(sum / weight);
                // On an exact hit the loop breaks before numberCounter advances, so the nearest
                // index can lag behind that point. Attributes then come from the last point
                // recorded as nearest.
                m_GRID_LaserPoints[col, row].Intensity = laserPoints[smallestDistanceIndex].Intensity;
                // Return number and number of returns are copied from the nearest point; the other
                // two fields of the bit set are written as 0.
                m_GRID_LaserPoints[col, row].setDifferentBitNumber(laserPoints[smallestDistanceIndex].getReturnNumber(), laserPoints[smallestDistanceIndex].getNumberOfReturns(), 0, 0);
                m_GRID_LaserPoints[col, row].setClassificationBitField(laserPoints[smallestDistanceIndex].getClassification(), 0, 0, 0);
                returnValue = true;
            }
            else
            {
                returnValue = false;
            }
            return returnValue;
        }

        /// <summary>
        /// Widens the ring one cell at a time up to ComplementMaxGRIDCellDistance. A ring is used
        /// only when ComplementMinNumberDirections is 5 and every possible side has valid,
        /// non-complemented base ground.
        /// </summary>
        private void complementBaseGroundGRID(int col, int row, int latestHeightValue)
        {
            List<LaserPoint> laserPointList = new List<LaserPoint>();
            int countCellDist = 1;
            int countNumberOfDirections = 0;
            int numberOfPossibleDirections = 0;
            bool GRIDPointOK = false;
            // Distance 1 is tried first, then larger rings, so the nearest acceptable ring wins.
            // Example: with a maximum of 3 at most three rings are tried.
            while (!GRIDPointOK && countCellDist <= m_LaserGRIDSettings.ComplementMaxGRIDCellDistance)
            {
                laserPointList.Clear();
                countNumberOfDirections = 0;
                numberOfPossibleDirections = 0;
                // The local variable has the same name as the method, so this. is needed to reach
                // the method.
                numberOfPossibleDirections = this.numberOfPossibleDirections(col, row, countCellDist);
                laserPointList = getBaseGroundGRIDPointsAroundTheGRIDPoint(col, row, countCellDist, ref countNumberOfDirections);
                // With any other ComplementMinNumberDirections value no ring is accepted, so the
                // node goes straight to the fallback below.
                if (m_LaserGRIDSettings.ComplementMinNumberDirections == 5 && countNumberOfDirections == numberOfPossibleDirections)
                    GRIDPointOK = calcBaseGroundGRIDPoint(col, row, laserPointList, false);
                countCellDist = countCellDist + 1;
            }
            if (GRIDPointOK)
            {
                // The flag keeps this node out of later ring searches, so filled values never feed
                // other gaps.
                m_GRID_LaserPoints[col, row].IsHeightComplementedPoint = true;
            }
            else
            {
                // With the maximum distance of 11 a node always ends up with a height, the carried
                // value from the scan. Otherwise it stays no-value.
                if (m_LaserGRIDSettings.ComplementMaxGRIDCellDistance == 11)
                {
                    m_GRID_LaserPoints[col, row].BaseGroundZ = latestHeightValue;
                }
                else
                {
                    m_GRID_LaserPoints[col, row].BaseGroundZ = CommonFunctions.GetScaleInt(LaserData.Z_NO_VALUE, LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET);
                }
            }
        }

        /// <summary>
        /// Working-area version of complementBaseGroundGRID; the ring search and the no-value
        /// height use the WorkingAreas Z scale.
        /// </summary>
        private void complementWorkingAreasBaseGroundGRID(int col, int row, int latestHeightValue)
        {
            List<LaserPoint> laserPointList = new List<LaserPoint>();
            int countCellDist = 1;
            int countNumberOfDirections = 0;
            int numberOfPossibleDirections = 0;
            bool GRIDPointOK = false;
            while (!GRIDPointOK && countCellDist <= m_LaserGRIDSettings.ComplementMaxGRIDCellDistance)
            {
                laserPointList.Clear();
                countNumberOfDirections = 0;
                numberOfPossibleDirections = 0;
                numberOfPossibleDirections = this.numberOfPossibleDirections(col, row, countCellDist);
                // Ring nodes are compared with the WorkingAreas no-value height, matching what
                // interpolateWorkingAreasBaseGroundGRID wrote.
                laserPointList = getWorkingAreasBaseGroundGRIDPointsAroundTheGRIDPoint(col, row, countCellDist, ref countNumberOfDirections);
                if (m_LaserGRIDSettings.ComplementMinNumberDirections == 5 && countNumberOfDirections == numberOfPossibleDirections)
                    GRIDPointOK = calcBaseGroundGRIDPoint(col, row, laserPointList, false);
                countCellDist = countCellDist + 1;
            }
            if (GRIDPointOK)
            {
                m_GRID_LaserPoints[col, row].IsHeightComplementedPoint = true;
            }
            else
            {
                if (m_LaserGRIDSettings.ComplementMaxGRIDCellDistance == 11)
                {
                    m_GRID_LaserPoints[col, row].BaseGroundZ = latestHeightValue;
                }
                else
                {
                    m_GRID_LaserPoints[col, row].BaseGroundZ = CommonFunctions.GetScaleInt(WorkingAreas.WORKING_AREAS_Z_NO_VALUE, WorkingAreas.WORKING_AREAS_Z_SCALE, WorkingAreas.WORKING_AREAS_Z_OFFSET);
                }
            }
        }

        /// <summary>
        /// Surface version of complementBaseGroundGRID. calcGRIDPoint also copies intensity and
        /// class from the nearest valid node.
        /// </summary>
        private void complementGRID(int col, int row, int latestHeightValue, ushort latestIntensityValue)
        {
            List<LaserPoint> laserPointList = new List<LaserPoint>();
            int countCellDist = 1;
            int countNumberOfDirections = 0;
            int numberOfPossibleDirections = 0;
            bool GRIDPointOK = false;
            while (!GRIDPointOK && countCellDist <= m_LaserGRIDSettings.ComplementMaxGRIDCellDistance)
            {
                laserPointList.Clear();
                countNumberOfDirections = 0;
                numberOfPossibleDirections = 0;
                numberOfPossibleDirections = this.numberOfPossibleDirections(col, row, countCellDist);
                // Ring nodes carry Z, intensity and attributes, and calcGRIDPoint copies the
                // nearest one's attributes into this node.
                laserPointList = getGRIDPointsAroundTheGRIDPoint(col, row, countCellDist, ref countNumberOfDirections);
                if (m_LaserGRIDSettings.ComplementMinNumberDirections == 5 && countNumberOfDirections == numberOfPossibleDirections)
                    GRIDPointOK = calcGRIDPoint(col, row, laserPointList);
                countCellDist = countCellDist + 1;
            }
            if (GRIDPointOK)
            {
                m_GRID_LaserPoints[col, row].IsHeightComplementedPoint = true;
            }
            else
            {
                if (m_LaserGRIDSettings.ComplementMaxGRIDCellDistance == 11)
                {
                    m_GRID_LaserPoints[col, row].Z = latestHeightValue;
                    // Intensity comes from the same scan position as the carried height, so the
                    // two stay matched.
                    m_GRID_LaserPoints[col, row].Intensity = latestIntensityValue;
                    // Fallback nodes are marked as a single first return of class 2 (ground).
                    m_GRID_LaserPoints[col, row].setDifferentBitNumber(1, 1, 0, 0);
                    m_GRID_LaserPoints[col, row].setClassificationBitField(2, 0, 0, 0);
                }
                else
                {
                    // With a maximum other than 11 an unfilled node is reset to the full empty
                    // state, as interpolateGRID would leave it.
                    m_GRID_LaserPoints[col, row].Z = CommonFunctions.GetScaleInt(LaserData.Z_NO_VALUE, LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET);
                    m_GRID_LaserPoints[col, row].Intensity = LaserData.NO_VALUE;
                    m_GRID_LaserPoints[col, row].setDifferentBitNumber(0, 0, 0, 0);
                    m_GRID_LaserPoints[col, row].setClassificationBitField(0, 0, 0, 0);
                }
            }
        }

        private void complementWorkingAreasGRID(int col, int row, int latestHeightValue, ushort latestIntensityValue)
        {
            List<LaserPoint> laserPointList = new List<LaserPoint>();
            int countCellDist = 1;
            int countNumberOfDirections = 0;
            int numberOfPossibleDirections = 0;
            bool GRIDPointOK = false;
            while (!GRIDPointOK && countCellDist <= m_LaserGRIDSettings.ComplementMaxGRIDCellDistance)
            {
                laserPointList.Clear();
                countNumberOfDirections = 0;
                numberOfPossibleDirections = 0;
                numberOfPossibleDirections = this.numberOfPossibleDirections(col, row, countCellDist);
                // Shares the ring search with complementGRID, whose no-value test uses the
                // LaserData Z scale.
                laserPointList = getGRIDPointsAroundTheGRIDPoint(col, row, countCellDist, ref countNumberOfDirections);
                if (m_LaserGRIDSettings.ComplementMinNumberDirections == 5 && countNumberOfDirections == numberOfPossibleDirections)
                    GRIDPointOK = calcGRIDPoint(col, row, laserPointList);
                countCellDist = countCellDist + 1;
            }
            if (GRIDPointOK)
            {
                m_GRID_LaserPoints[col, row].IsHeightComplementedPoint = true;
            }
            else
            {
                if (m_LaserGRIDSettings.ComplementMaxGRIDCellDistance == 11)
                {
                    // The same fallback marks as complementGRID: carried height and intensity, a
                    // single first return and class 2.
                    m_GRID_LaserPoints[col, row].Z = latestHeightValue;
                    m_GRID_LaserPoints[col, row].Intensity = latestIntensityValue;
                    m_GRID_LaserPoints[col, row].setDifferentBitNumber(1, 1, 0, 0);
                    m_GRID_LaserPoints[col, row].setClassificationBitField(2, 0, 0, 0);
                }
                else
                {
                    m_GRID_LaserPoints[col, row].Z = CommonFunctions.GetScaleInt(WorkingAreas.WORKING_AREAS_Z_NO_VALUE, WorkingAreas.WORKING_AREAS_Z_SCALE, WorkingAreas.WORKING_AREAS_Z_OFFSET);
                    m_GRID_LaserPoints[col, row].Intensity = LaserData.NO_VALUE;
                    m_GRID_LaserPoints[col, row].setDifferentBitNumber(0, 0, 0, 0);
                    m_GRID_LaserPoints[col, row].setClassificationBitField(0, 0, 0, 0);
                }
            }
        }

        /// <summary>
        /// Unlike the square search this ring includes col+countCellDist and row+countCellDist, so
        /// it is symmetric around the node. It skips no-value nodes and nodes that were themselves
        /// complemented.
        /// </summary>
        private List<LaserPoint> getBaseGroundGRIDPointsAroundTheGRIDPoint(int col, int row, int countCellDist, ref int numberOfDirections)
        {
            List<LaserPoint> laserPointList = new List<LaserPoint>();
            int maxRow = m_GRID_LaserPoints.GetUpperBound(1);
            int maxCol = m_GRID_LaserPoints.GetUpperBound(0);
            bool bottom = false;
            bool right = false;
            bool top = false;
            bool left = false;
            int GRIDZnoValue = CommonFunctions.GetScaleInt(LaserData.Z_NO_VALUE, LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET);
            // Example: distance 2 around node (5, 5) covers columns and rows 3 to 7, a 5 by 5
            // block including the node itself.
            for (int i = col - countCellDist; i <= col + countCellDist; i++)
            {
                for (int j = row - countCellDist; j <= row + countCellDist; j++)
                {
                    // The bound test uses < on the upper bound, so the last column and the last
                    // row are never collected.
                    if (i >= 0 && i < maxCol && j >= 0 && j < maxRow)
                    {
                        // Nodes that are empty or were themselves filled are left out, so only
                        // first-pass values feed the result.
                        if (m_GRID_LaserPoints[i, j].BaseGroundZ != GRIDZnoValue)
                        {
                            if (!m_GRID_LaserPoints[i, j].IsHeightComplementedPoint)
                            {
                                laserPointList.Add(m_GRID_LaserPoints[i, j]);
                                // A side counts only when a node lies on the outer line of the
                                // ring on that side.
                                if (i == col - countCellDist) left = true;
                                if (j == row + countCellDist) bottom = true;
                                if (i == col + countCellDist) right = true;
                                if (j == row - countCellDist) top = true;
                            }
                        }
                    }
                }
            }
            if (left) numberOfDirections = numberOfDirections + 1;
            if (bottom) numberOfDirections = numberOfDirections + 1;
            if (right) numberOfDirections = numberOfDirections + 1;
            if (top) numberOfDirections = numberOfDirections + 1;
            return laserPointList;
        }
        private List<LaserPoint> getWorkingAreasBaseGroundGRIDPointsAroundTheGRIDPoint(int col, int row, int countCellDist, ref int numberOfDirections)
        {
            List<LaserPoint> laserPointList = new List<LaserPoint>();
            int maxRow = m_GRID_LaserPoints.GetUpperBound(1);
            int maxCol = m_GRID_LaserPoints.GetUpperBound(0);
            bool bottom = false;
            bool right = false;
            bool top = false;
            bool left = false;
            // The no-value height is scaled with the WorkingAreas Z values, to match the
            // working-area base ground pass.
            int GRIDZnoValue = CommonFunctions.GetScaleInt(WorkingAreas.WORKING_AREAS_Z_NO_VALUE, WorkingAreas.WORKING_AREAS_Z_SCALE, WorkingAreas.WORKING_AREAS_Z_OFFSET);
            for (int i = col - countCellDist; i <= col + countCellDist; i++)
            {
                for (int j = row - countCellDist; j <= row + countCellDist; j++)
                {
                    if (i >= 0 && i < maxCol && j >= 0 && j < maxRow)
                    {
                        if (m_GRID_LaserPoints[i, j].BaseGroundZ != GRIDZnoValue)
                        {
                            if (!m_GRID_LaserPoints[i, j].IsHeightComplementedPoint)
                            {
                                laserPointList.Add(m_GRID_LaserPoints[i, j]);
                                if (i == col - countCellDist) left = true;
                                if (j == row + countCellDist) bottom = true;
                                if (i == col + countCellDist) right = true;
                                if (j == row - countCellDist) top = true;
                            }
                        }
                    }
                }
            }
            if (left) numberOfDirections = numberOfDirections + 1;
            if (bottom) numberOfDirections = numberOfDirections + 1;
            if (right) numberOfDirections = numberOfDirections + 1;
            if (top) numberOfDirections = numberOfDirections + 1;
            return laserPointList;
        }

        private List<LaserPoint> getGRIDPointsAroundTheGRIDPoint(int col, int row, int countCellDist, ref int numberOfDirections)
        {
            List<LaserPoint> laserPointList = new List<LaserPoint>();
            // Reads through the property, which returns the same array as m_GRID_LaserPoints.
            int maxRow = GRID_LaserPoints.GetUpperBound(1);
            int maxCol = GRID_LaserPoints.GetUpperBound(0);
            bool bottom = false;
            bool right = false;
            bool top = false;
            bool left = false;
            int GRIDZnoValue = CommonFunctions.GetScaleInt(LaserData.Z_NO_VALUE, LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET);
            for (int i = col - countCellDist; i <= col + countCellDist; i++)
            {
                for (int j = row - countCellDist; j <= row + countCellDist; j++)
                {
                    if (i >= 0 && i < maxCol && j >= 0 && j < maxRow)
                    {
                        // Tests Z rather than BaseGroundZ, so this ring search serves the surface
                        // pass.
                        if (GRID_LaserPoints[i, j].Z != GRIDZnoValue)
                        {
                            if (!GRID_LaserPoints[i, j].IsHeightComplementedPoint)
                            {
                                laserPointList.Add(GRID_LaserPoints[i, j]);
                                if (i == col - countCellDist) left = true;
                                if (j == row + countCellDist) bottom = true;
                                if (i == col + countCellDist) right = true;
                                if (j == row - countCellDist) top = true;
                            }
                        }
                    }
                }
            }
            if (left) numberOfDirections = numberOfDirections + 1;
            if (bottom) numberOfDirections = numberOfDirections + 1;
            if (right) numberOfDirections = numberOfDirections + 1;
            if (top) numberOfDirections = numberOfDirections + 1;
            return laserPointList;
        }

        /// <summary>
        /// Object height is Z minus BaseGroundZ in scaled units, over nodes where both are valid.
        /// max starts at 0, and min starts at 100 scaled units.
        /// </summary>
        private void SetMaxMinObjectHeight()
        {
            int height = 0;
            int max = 0;
            int min = 100;
            int noValueInt = CommonFunctions.GetScaleInt(LaserData.Z_NO_VALUE, LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET);

            for (int i = 0; i < m_NumberOfColumns; i++)
            {
                for (int j = 0; j < m_NumberOfRows; j++)
                {
                    // Nodes with either height missing are skipped, so empty ground does not give
                    // a large false object height.
                    if (m_GRID_LaserPoints[i, j].Z != noValueInt && m_GRID_LaserPoints[i, j].BaseGroundZ != noValueInt)
                    {
                        // Example: Z 1250 and BaseGroundZ 1000 give 250 scaled units, which are
                        // unscaled below.
                        height = m_GRID_LaserPoints[i, j].Z - m_GRID_LaserPoints[i, j].BaseGroundZ;
                        if (height > max)
                            max = height;
                        if (height < min)
                            min = height;
                    }
                }
            }
            // Unscaling also applies the Z offset, so these values are only true height
            // differences when that offset is zero.
            m_ObjectHeightMax = CommonFunctions.GetUnscaleDouble(max, LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET);
            m_ObjectHeightMin = CommonFunctions.GetUnscaleDouble(min, LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET);
            // A negative minimum, or one never lowered below the starting 100, is reported as 0.
            if (min < 0 || min >= 100)
                m_ObjectHeightMin = 0;
        }

        /// <summary>
        /// Scans valid Z values. Here height tracks the largest value and max tracks the smallest,
        /// and they are stored that way round below.
        /// </summary>
        private void SetMaxMinGRIDHeight()
        {
            int height = 0;
            int max = 100;
            bool first = false;
            int noValueInt = CommonFunctions.GetScaleInt(LaserData.Z_NO_VALUE, LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET);

            for (int i = 0; i < m_NumberOfColumns; i++)
            {
                for (int j = 0; j < m_NumberOfRows; j++)
                {
                    // The first valid node seeds both trackers, so the starting 100 is replaced
                    // before any comparison.
                    if (m_GRID_LaserPoints[i, j].Z != noValueInt && !first)
                    {
                        max = height = m_GRID_LaserPoints[i, j].Z;
                        first = true;
                    }
                    if (!(m_GRID_LaserPoints[i, j].Z == noValueInt) && first)
                    {
                        if (height < m_GRID_LaserPoints[i, j].Z)
                            height = m_GRID_LaserPoints[i, j].Z;
                        if (max > m_GRID_LaserPoints[i, j].Z)
                            max = m_GRID_LaserPoints[i, j].Z;
                    }
                }
            }
            // Without any valid node both trackers keep their start values, 0 and 100, before
            // unscaling.
            m_GRIDHeightMax = CommonFunctions.GetUnscaleDouble(height, LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET);
            m_GRIDHeightMin = CommonFunctions.GetUnscaleDouble(max, LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET);
        }

        /// <summary>
        /// One-metre bins of Floor(Z - BaseGroundZ) in metres. Heights outside the array, including
        /// no-value nodes, are counted in bin 0.
        /// </summary>
        private void calcObjectHeightNormalFordelning()
        {
            double height, base_height;
            for (int i = 0; i < m_NumberOfColumns; i++)
            {
                for (int j = 0; j < m_NumberOfRows; j++)
                {
                    height = CommonFunctions.GetUnscaleDouble(m_GRID_LaserPoints[i, j].Z, LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET);
                    base_height = CommonFunctions.GetUnscaleDouble(m_GRID_LaserPoints[i, j].BaseGroundZ, LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET);
                    // Example: Z 105.7 and base 100.2 give Floor(5.5) = 5, so bin 5 is counted; a
                    // negative difference goes to bin 0.
                    int barHeight = (int)Math.Floor(height - base_height);
                    if (barHeight >= m_ObjectHeightNormalFordelning.GetLowerBound(0) &&
                        barHeight <= m_ObjectHeightNormalFordelning.GetUpperBound(0))
                    {
                        m_ObjectHeightNormalFordelning[barHeight] = m_ObjectHeightNormalFordelning[barHeight] + 1;
                    }
                    else
                    {
                        m_ObjectHeightNormalFordelning[0]++;
                    }
                }
            }
        }

        /// <summary>
        /// Inverse distance squared mean of up to four nodes, skipping no-value ones. With all four
        /// missing, weigth is 0 and the result is NaN.
        /// </summary>
        private double calcBaseGroundHeight(double xValue, double yValue, LaserPoint point1, LaserPoint point2, LaserPoint point3, LaserPoint point4)
        {
            double sum = 0.0;
            double weigth = 0.0;
            double distance;
            int noValueInt = CommonFunctions.GetScaleInt(LaserData.Z_NO_VALUE, LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET);

            if (!(point1.BaseGroundZ == noValueInt))
            {
                distance = Math.Sqrt(Math.Pow(point1.X - xValue, 2) + Math.Pow(point1.Y - yValue, 2));
                // Each valid corner adds 1/d² to the weight and value/d² to the sum, so the result
                // is their ratio.
                weigth = weigth + 1 / Math.Pow(distance, 2);
                sum = sum + point1.BaseGroundZ / Math.Pow(distance, 2);
            }
            if (!(point2.BaseGroundZ == noValueInt))
            {
                distance = Math.Sqrt(Math.Pow(point2.X - xValue, 2) + Math.Pow(point2.Y - yValue, 2));
                weigth = weigth + 1 / Math.Pow(distance, 2);
                sum = sum + point2.BaseGroundZ / Math.Pow(distance, 2);
            }
            if (!(point3.BaseGroundZ == noValueInt))
            {
                distance = Math.Sqrt(Math.Pow(point3.X - xValue, 2) + Math.Pow(point3.Y - yValue, 2));
                weigth = weigth + 1 / Math.Pow(distance, 2);
                sum = sum + point3.BaseGroundZ / Math.Pow(distance, 2);
            }
            if (!(point4.BaseGroundZ == noValueInt))
            {
                distance = Math.Sqrt(Math.Pow(point4.X - xValue, 2) + Math.Pow(point4.Y - yValue, 2));
                weigth = weigth + 1 / Math.Pow(distance, 2);
                sum = sum + point4.BaseGroundZ / Math.Pow(distance, 2);
            }
            return sum / weigth;
        }

        private double calcHeight(double xValue, double yValue, LaserPoint point1, LaserPoint point2, LaserPoint point3, LaserPoint point4)
        {
            double sum = 0.0;
            double weigth = 0.0;
            double distance;
            int noValueInt = CommonFunctions.GetScaleInt(LaserData.Z_NO_VALUE, LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET);
            if (!(point1.Z == noValueInt))
            {
                distance = Math.Sqrt(Math.Pow(point1.X - xValue, 2) + Math.Pow(point1.Y - yValue, 2));
                // Same weighting as calcBaseGroundHeight, applied to surface Z.
                weigth = weigth + 1 / Math.Pow(distance, 2);
                sum = sum + point1.Z / Math.Pow(distance, 2);
            }
            if (!(point2.Z == noValueInt))
            {
                distance = Math.Sqrt(Math.Pow(point2.X - xValue, 2) + Math.Pow(point2.Y - yValue, 2));
                weigth = weigth + 1 / Math.Pow(distance, 2);
                sum = sum + point2.Z / Math.Pow(distance, 2);
            }
            if (!(point3.Z == noValueInt))
            {
                distance = Math.Sqrt(Math.Pow(point3.X - xValue, 2) + Math.Pow(point3.Y - yValue, 2));
                weigth = weigth + 1 / Math.Pow(distance, 2);
                sum = sum + point3.Z / Math.Pow(distance, 2);
            }
            if (!(point4.Z == noValueInt))
            {
                distance = Math.Sqrt(Math.Pow(point4.X - xValue, 2) + Math.Pow(point4.Y - yValue, 2));
                weigth = weigth + 1 / Math.Pow(distance, 2);
                sum = sum + point4.Z / Math.Pow(distance, 2);
            }
            return sum / weigth;
        }

        /// <summary>
        /// Cross product of the triangle edges written as coordinate sums: y (north), x (east) and
        /// z components.
        /// </summary>
        private double[] calcNormalVector(LaserPoint point1, LaserPoint point2, LaserPoint point3)
        {

            double[] returnValues;
            double n, e, o, n2, e2, o2, n3, e3, o3, normalN, normalEast, normalZ;
            double[] values = new double[3];
            returnValues = values;
            // Unscaled to real units so that the vertical and horizontal parts of the normal are
            // in the same units.
            n = CommonFunctions.GetUnscaleDouble(point1.Y, LaserData.LASERDATA_Y_SCALE, LaserData.LASERDATA_Y_OFFSET);
            n2 = CommonFunctions.GetUnscaleDouble(point2.Y, LaserData.LASERDATA_Y_SCALE, LaserData.LASERDATA_Y_OFFSET);
            n3 = CommonFunctions.GetUnscaleDouble(point3.Y, LaserData.LASERDATA_Y_SCALE, LaserData.LASERDATA_Y_OFFSET);

            e = CommonFunctions.GetUnscaleDouble(point1.X, LaserData.LASERDATA_X_SCALE, LaserData.LASERDATA_X_OFFSET);
            e2 = CommonFunctions.GetUnscaleDouble(point2.X, LaserData.LASERDATA_X_SCALE, LaserData.LASERDATA_X_OFFSET);
            e3 = CommonFunctions.GetUnscaleDouble(point3.X, LaserData.LASERDATA_X_SCALE, LaserData.LASERDATA_X_OFFSET);

            o = CommonFunctions.GetUnscaleDouble(point1.Z, LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET);
            o2 = CommonFunctions.GetUnscaleDouble(point2.Z, LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET);
            o3 = CommonFunctions.GetUnscaleDouble(point3.Z, LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET);

            // Each component is twice the signed area of the triangle projected onto a coordinate
            // plane. Example: flat ground gives 0 for the first two components.
            normalN = (n * (o2 - o3) + n2 * (o3 - o) + n3 * (o - o2));
            normalEast = (o * (e2 - e3) + o2 * (e3 - e) + o3 * (e - e2));
            normalZ = (e * (n2 - n3) + e2 * (n3 - n) + e3 * (n - n2));

            returnValues[0] = normalN;
            returnValues[1] = normalEast;
            // Abs makes the vertical component non-negative whichever way round the three points
            // are given.
            returnValues[2] = Math.Abs(normalZ);

            return returnValues;

        }

        private double calcNormal(double[] normalVector)
        {
            double slope = 0;
            // A normal with no horizontal part points straight up, so it returns pi/2, which
            // GetSlopeValue turns into zero slope.
            if (normalVector[0] == 0 && normalVector[1] == 0)
            {
                slope = Math.PI / 2;
            }
            else
            {
                // Atan of the vertical part over the horizontal length gives the normal's
                // elevation. Example: vertical 100 and horizontal 100 give pi/4.
                slope = Math.Atan(normalVector[2] / (Math.Sqrt(normalVector[0] * normalVector[0] + normalVector[1] * normalVector[1])));
            }
            return slope;
        }
        #endregion
        #endregion
    }
}
