/*
 * Finds cliffs in a laser-scanned elevation grid and builds them into chains of downhill arrows.
 * CreateCliffs visits every grid cell and, where the steepest drop to a neighbouring cell is at
 * least MinCliffAngle, records a one-arrow SlopeArrowPart. The parts are sorted into square tiles
 * by position, and each tile is processed on its own. Within a tile, parts that continue one
 * another are joined into slope lines, lines lower than MinCliffHeight are removed, and nearby
 * lines with a similar heading are grouped into CliffSlopeArrowPart objects. Groups shorter than
 * MinCliffLength are then removed, and the survivors are appended to the results. In threaded
 * mode, progress goes to the form through Invoke, and a stop event is polled between steps.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using static LaserScanning.CommonClasses;
using System.Reflection;

namespace LaserScanning
{
    /// <summary>
    /// Builds and holds the cliff results for one grid. SlopeArrowPartList and
    /// CliffSlopeArrowPartList keep the output, and XMax/XMin/YMax/YMin give the extent of all
    /// stored slope arrows.
    /// </summary>
    public class Cliff
    {
        #region Declarations
        /// <summary>
        /// Stop request from the caller. It is polled with WaitOne(0, ...) so the loops never block
        /// on it, and it is only set in the threaded constructor.
        /// </summary>
        private ManualResetEvent m_EventStop;
        /// <summary>
        /// Set by CreateCliffs when it returns early after a stop request. The finished delegate is
        /// not invoked on that path.
        /// </summary>
        private ManualResetEvent m_EventStopped;
        /// <summary>
        /// Used twice: as the largest number of parts a tile may hold, which decides the tile
        /// count, and as the step for progress messages in the merge loops.
        /// </summary>
        private const int MAX_NUMBER_SLOPELINES_BEFORE_SPLIT = 100;
        private const int OVERLAP_DISTANCE = 0;

        /// <summary>
        /// Target of progress and finish messages. Only the threaded constructor sets it, and it is
        /// used only while m_UseThread is true.
        /// </summary>
        private frmMain m_form = null;
        /// <summary>
        /// Selects threaded behaviour: progress messages, stop polling, the warning dialog, and
        /// reporting errors instead of rethrowing them.
        /// </summary>
        private bool m_UseThread = false;
        private LaserGRID m_LaserGRID = null;
        private CliffSettings m_CliffSettings = null;
        /// <summary>
        /// Height-filtered slope lines from every tile. CreateCliffs appends to this list and never
        /// clears it, so a second call on the same instance adds to earlier results.
        /// </summary>
        private List<SlopeArrowPart> m_SlopeArrowPartList = new List<SlopeArrowPart>();
        /// <summary>
        /// Cliffs that passed the length check, collected from all tiles. Like the slope line list,
        /// it is appended to and never cleared.
        /// </summary>
        private List<CliffSlopeArrowPart> m_CliffSlopeArrowPartList = new List<CliffSlopeArrowPart>();

        /// <summary>
        /// Extent of all arrows in m_SlopeArrowPartList. calcMaxMin fills these at the end of a run
        /// that finishes without a stop request or error.
        /// </summary>
        private double m_Xmax = 0;
        private double m_Xmin = 0;
        private double m_Ymax = 0;
        private double m_Ymin = 0;
        #endregion

        #region SlopeArrow Class
        /// <summary>
        /// Class holding a slope arrow.
        /// </summary>
        public class SlopeArrow
        {
            #region Declarations
            private Double3DPoint m_FromPoint = null;
            private Double3DPoint m_ToPoint = null;
            #endregion

            #region Constructors
            public SlopeArrow()
            {

            }
            /// <summary>
            /// Keeps the given point references as they are; no copy is made here.
            /// </summary>
            public SlopeArrow(Double3DPoint fromPoint, Double3DPoint toPoint)
            {
                m_FromPoint = fromPoint;
                m_ToPoint = toPoint;
            }
            /// <summary>
            /// Builds the arrow between two grid cells in real-world units. X and Y are unscaled
            /// from the cells' stored coordinates. Z is unscaled either from BaseGroundZ or from Z,
            /// using the same choice as GetCliffSlopeAngle, so the arrow's height agrees with the
            /// slope test that created it.
            /// </summary>
            public SlopeArrow(int colFrom, int rowFrom, int colTo, int rowTo, LaserGRID laserGRID)
            {
                double fromX = CommonFunctions.GetUnscaleDouble(laserGRID.GRID_LaserPoints[colFrom, rowFrom].X, LaserData.LASERDATA_X_SCALE, LaserData.LASERDATA_X_OFFSET);
                double fromY = CommonFunctions.GetUnscaleDouble(laserGRID.GRID_LaserPoints[colFrom, rowFrom].Y, LaserData.LASERDATA_Y_SCALE, LaserData.LASERDATA_Y_OFFSET);
                double toX = CommonFunctions.GetUnscaleDouble(laserGRID.GRID_LaserPoints[colTo, rowTo].X, LaserData.LASERDATA_X_SCALE, LaserData.LASERDATA_X_OFFSET);
                double toY = CommonFunctions.GetUnscaleDouble(laserGRID.GRID_LaserPoints[colTo, rowTo].Y, LaserData.LASERDATA_Y_SCALE, LaserData.LASERDATA_Y_OFFSET);
                double toZ = 0;
                double fromZ = 0;

                // A missing LaserGRIDSettings falls back to the plain Z values.
                if (laserGRID.LaserGRIDSettings != null && laserGRID.LaserGRIDSettings.CreateBaseGroundGRID)
                {
                    toZ = CommonFunctions.GetUnscaleDouble(laserGRID.GRID_LaserPoints[colTo, rowTo].BaseGroundZ, LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET);
                    fromZ = CommonFunctions.GetUnscaleDouble(laserGRID.GRID_LaserPoints[colFrom, rowFrom].BaseGroundZ, LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET);

                    m_FromPoint = new Double3DPoint(fromX, fromY, fromZ);
                    m_ToPoint = new Double3DPoint(toX, toY, toZ);
                }
                else
                {
                    toZ = CommonFunctions.GetUnscaleDouble(laserGRID.GRID_LaserPoints[colTo, rowTo].Z, LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET);
                    fromZ = CommonFunctions.GetUnscaleDouble(laserGRID.GRID_LaserPoints[colFrom, rowFrom].Z, LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET);

                    m_FromPoint = new Double3DPoint(fromX, fromY, fromZ);
                    m_ToPoint = new Double3DPoint(toX, toY, toZ);
                }
            }
            #endregion

            #region Public Access Methods
            /// <summary>
            /// Positive when the arrow runs downhill. Arrows built by CreateCliffs always start at
            /// the higher cell, because GetCliffSlopeAngle rejects cases where the start is not
            /// higher.
            /// </summary>
            public double GetHeight()
            {
                return m_FromPoint.Z - m_ToPoint.Z;
            }
            /// <summary>
            /// Heading in the XY plane, taken from CommonFunctions.Angle and truncated to int, so
            /// any fractional part is dropped.
            /// </summary>
            public int GetAngle()
            {
                return (int)CommonFunctions.Angle(m_FromPoint.X, m_FromPoint.Y, m_ToPoint.X, m_ToPoint.Y);
            }
            #endregion

            #region Public Properties
            public Double3DPoint FromPoint
            {
                get
                {
                    return m_FromPoint;
                }
            }
            public Double3DPoint ToPoint
            {
                get
                {
                    return m_ToPoint;
                }
            }
            #endregion
        }
        #endregion

        #region SlopeArrowPart Class
        /// <summary>
        /// Class holding a part of a slope.
        /// </summary>
        public class SlopeArrowPart
        {
            #region Declarations
            /// <summary>
            /// Arrows in path order. Once BuildParts has joined parts, each arrow's ToPoint equals
            /// the next arrow's FromPoint.
            /// </summary>
            private List<SlopeArrow> m_SlopeArrowList = new List<SlopeArrow>();
            #endregion

            #region Constructor
            public SlopeArrowPart()
            {

            }
            #endregion

            #region Public Access Methods
            /// <summary>
            /// Appends the other part's arrows after this part's arrows. The other part is left
            /// unchanged, so the caller must remove it from its list to avoid counting the arrows
            /// twice.
            /// </summary>
            public void AddArrowPart(SlopeArrowPart arrowPart)
            {
                m_SlopeArrowList.AddRange(arrowPart.ArrowList);
            }
            public void AddArrow(SlopeArrow arrow)
            {
                m_SlopeArrowList.Add(arrow);
            }
            /// <summary>
            /// Both end accessors throw ArgumentOutOfRangeException on an empty part. Parts created
            /// by CreateCliffs always hold at least one arrow.
            /// </summary>
            public SlopeArrow GetLastArrow()
            {
                return m_SlopeArrowList[m_SlopeArrowList.Count - 1];
            }
            public SlopeArrow GetFirstArrow()
            {
                return m_SlopeArrowList[0];
            }
            /// <summary>
            /// Total drop along the whole line: the first arrow's start Z minus the last arrow's
            /// end Z. For example, a chain starting at Z 105 and ending at Z 98 gives 7.
            /// Intermediate heights are not considered. An empty part triggers the catch, which
            /// shows an error box and returns 0.
            /// </summary>
            public double GetHeight()
            {
                try
                {
                    double heightFirst = 0;
                    double heightLast = 0;
                    SlopeArrow arrowFirst = GetFirstArrow();
                    SlopeArrow arrowLast = GetLastArrow();

                    heightFirst = arrowFirst.FromPoint.Z;
                    heightLast = arrowLast.ToPoint.Z;

                    return heightFirst - heightLast;
                }
                catch (Exception ex)
                {
                    CommonFunctions.ShowMessageBox_Error(ex.Message, GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);
                    return 0;
                }
                finally
                {

                }
            }
            /// <summary>
            /// The extent of this slope.
            /// </summary>
            public void GetExtent(ref double XMax, ref double XMin, ref double YMax, ref double YMin)
            {
                // Both ends of every arrow are included, so the extent covers the line's final end
                // point as well as its start points. The bounds are filled by
                // CommonFunctions.GetMaxMin through the ref arguments.
                List<DoublePoint> arrowPartPoints = new List<DoublePoint>();
                DoublePoint fromPoint = null;
                DoublePoint toPoint = null;

                foreach (SlopeArrow arrow in m_SlopeArrowList)
                {
                    fromPoint = new DoublePoint(arrow.FromPoint.X, arrow.FromPoint.Y);
                    toPoint = new DoublePoint(arrow.ToPoint.X, arrow.ToPoint.Y);
                    arrowPartPoints.Add(fromPoint);
                    arrowPartPoints.Add(toPoint);
                }

                CommonFunctions.GetMaxMin(arrowPartPoints, ref XMax, ref XMin, ref YMax, ref YMin);
            }
            /// <summary>
            /// Turns the chained arrows into a polyline. The first arrow adds both of its ends, and
            /// each later arrow adds only its end point, because its start repeats the previous
            /// end. Three arrows therefore give four points.
            /// </summary>
            public List<DoublePoint> GetSlopeLinePoints()
            {
                List<DoublePoint> slopeLinePointList = new List<DoublePoint>();
                DoublePoint point = null;
                int arrowCounter = 0;

                foreach (SlopeArrow arrow in m_SlopeArrowList)
                {
                    if (arrowCounter == 0)
                    {
                        point = new DoublePoint(arrow.FromPoint.X, arrow.FromPoint.Y);
                        slopeLinePointList.Add(point);
                        point = new DoublePoint(arrow.ToPoint.X, arrow.ToPoint.Y);
                        slopeLinePointList.Add(point);
                    }
                    else
                    {
                        point = new DoublePoint(arrow.ToPoint.X, arrow.ToPoint.Y);
                        slopeLinePointList.Add(point);
                    }
                    arrowCounter++;
                }

                return slopeLinePointList;
            }
            #endregion

            #region Public Properties
            public List<SlopeArrow> ArrowList
            {
                get
                {
                    return m_SlopeArrowList;
                }
            }
            #endregion
        }
        #endregion

        #region CliffSlopeArrowPart Class
        /// <summary>
        /// A class holding a complete cliff. It is in fact a bunch of SlopeArrowParts.
        /// </summary>
        public class CliffSlopeArrowPart
        {
            #region Declarations
            /// <summary>
            /// Slope lines belonging to one cliff, in the order they were joined. BuildCliffParts
            /// appends whole cliffs to the end of this list.
            /// </summary>
            private List<SlopeArrowPart> m_SlopeArrowPartList = new List<SlopeArrowPart>();
            #endregion

            #region Constructor
            public CliffSlopeArrowPart()
            {

            }
            #endregion

            #region Public Access Methods
            /// <summary>
            /// Adds a new arrow part.
            /// </summary>
            public void AddArrowPart(SlopeArrowPart arrowPart)
            {
                m_SlopeArrowPartList.Add(arrowPart);
            }
            /// <summary>
            /// Adds a bunch of arrow parts so that the 2 cliff parts becomes one.
            /// </summary>
            public void AddArrowParts(CliffSlopeArrowPart cliffArrowPart)
            {
                // Appends the other cliff's parts by reference. BuildCliffParts removes the other
                // cliff from its list right after this call.
                m_SlopeArrowPartList.AddRange(cliffArrowPart.SlopeArrowPartList);
            }
            /// <summary>
            /// Throws on an empty cliff. CreateCliffs always seeds each cliff with one part.
            /// </summary>
            public SlopeArrowPart GetFirstArrowPart()
            {
                return m_SlopeArrowPartList[0];
            }
            public SlopeArrowPart GetLastArrowPart()
            {
                return m_SlopeArrowPartList[m_SlopeArrowPartList.Count - 1];
            }
            #endregion

            #region Public Properties
            /// <summary>
            /// The list of cliff arrow parts that makes up a complete slope.
            /// </summary>
            public List<SlopeArrowPart> SlopeArrowPartList
            {
                get
                {
                    return m_SlopeArrowPartList;
                }
            }
            /// <summary>
            /// The length of the cliff. From start to end.
            /// </summary>
            public double GetCliffLength()
            {
                double sum = 0.0;
                double distanceDiff = 0.0;

                try
                {
                    // The length is measured between the start points of consecutive parts' first
                    // arrows, not along the arrows themselves. A cliff with one part therefore has
                    // length 0, and any MinCliffLength above zero removes it. Distances are added
                    // only when PointDistance reports success. An empty list reaches the catch,
                    // which shows an error box and returns 0.
                    SlopeArrow fromArrow = m_SlopeArrowPartList[0].GetFirstArrow();
                    SlopeArrow toArrow = null;
                    
                    // Example: three parts whose first arrows start at (0,0), (3,4) and (3,10)
                    // give 5 + 6 = 11.
                    for (int i = 1; i < m_SlopeArrowPartList.Count; i++)
                    {
                        toArrow = m_SlopeArrowPartList[i].GetFirstArrow();
                        if(CommonFunctions.PointDistance(fromArrow.FromPoint.X, fromArrow.FromPoint.Y, toArrow.FromPoint.X, toArrow.FromPoint.Y, ref distanceDiff))
                            sum = sum + distanceDiff;
                        fromArrow = toArrow;
                    }

                    return sum;
                }
                catch (Exception ex)
                {
                    CommonFunctions.ShowMessageBox_Error(ex.Message, GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);
                    return 0;
                }
                finally
                {

                }
            }
            /// <summary>
            /// The maximum slopeheight. (the maximum height in the entire cliff).
            /// </summary>
            public double GetCliffMaxHeight()
            {
                // Seeding from the first part makes the result correct for negative heights too.
                // An empty list throws here, and there is no catch.
                double maxHeight =  m_SlopeArrowPartList[0].GetHeight();
                double height = 0;

                foreach (SlopeArrowPart slopeArrowPart in m_SlopeArrowPartList)
                {
                    height = slopeArrowPart.GetHeight();
                    if (height > maxHeight)
                        maxHeight = height;
                }

                return maxHeight;
            }
            /// <summary>
            /// The minimum slopeheight. (the minimum height in the entire cliff).
            /// </summary>
            public double GetCliffMinHeight()
            {
                // Mirrors GetCliffMaxHeight, with the same seeding and the same throw on an empty
                // list.
                double minHeight =  m_SlopeArrowPartList[0].GetHeight();
                double height = 0;

                foreach (SlopeArrowPart slopeArrowPart in m_SlopeArrowPartList)
                {
                    height = slopeArrowPart.GetHeight();
                    if (height < minHeight)
                        minHeight = height;
                }

                return minHeight;
            }
            /// <summary>
            /// The extent of the complete cliff.
            /// </summary>
            public void GetCliffExtent(ref double XMax, ref double XMin, ref double YMax, ref double YMin)
            {
                List<DoublePoint> arrowPartPoints = GetCliffPoints();
                CommonFunctions.GetMaxMin(arrowPartPoints, ref XMax, ref XMin, ref YMax, ref YMin);
            }
            /// <summary>
            /// Get the points (Upper left point of the GRID) that makes up this cliff.
            /// </summary>
            public List<DoublePoint> GetCliffPoints()
            {
                // Yields one point per slope line, taken from the start of its first arrow.
                // GetCliffExtent and the tiling both work from these start points.
                List<DoublePoint> doublePointList = new List<DoublePoint>();
                SlopeArrow arrow = null;
                DoublePoint point = null;

                foreach (SlopeArrowPart SlopeArrowPart in m_SlopeArrowPartList)
                {
                    arrow = SlopeArrowPart.GetFirstArrow();
                    point = new DoublePoint(arrow.FromPoint.X, arrow.FromPoint.Y);
                    doublePointList.Add(point);
                }

                return doublePointList;
            }
            #endregion
        }
        #endregion

        #region Constructors
        /// <summary>
        ///  Use this when you want a threaded process. It will write progress to the form.
        /// </summary>
        public Cliff(ManualResetEvent eventStop, ManualResetEvent eventStopped, frmMain form, LaserGRID laserGRID, CliffSettings cliffSettings)
        {
            // Grid and settings are kept by reference, and CreateCliffs reads them without
            // copying.
            m_UseThread = true;
            m_EventStop = eventStop;
            m_EventStopped = eventStopped;
            m_form = form;
            m_LaserGRID = laserGRID;
            m_CliffSettings = cliffSettings;
        }
        /// <summary>
        /// Use this where you need one static cliff.
        /// </summary>
        public Cliff(LaserGRID laserGRID, CliffSettings cliffSettings)
        {
            // Non-threaded use: CreateCliffs runs with no progress or stop checks, and wraps and
            // rethrows any error instead of showing it.
            m_UseThread = false;
            m_LaserGRID = laserGRID;
            m_CliffSettings = cliffSettings;
        }
        /// <summary>
        /// Grid and settings stay null, and CreateCliffs needs both. On this instance only the list
        /// properties are usable.
        /// </summary>
        public Cliff()
        {
            m_UseThread = false;
        }
        #endregion

        /// <summary>
        /// Create cliffs.
        /// </summary>
        public void CreateCliffs()
        {
            #region Variable
            // All status texts are loaded up front. Progress messages are these texts followed by
            // counters.
            string ledText_Cliff_CreateCliffs_Cancel = GeneralClient.GetLedText(GeneralClient.Application, "Cliff", "CreateCliffs_Cancel", GeneralClient.UserLanguage);
            List<SlopeArrowPart> arrowPartList = null;
            List<List<SlopeArrowPart>> allArrowPartList = null;
            List<CliffSlopeArrowPart> cliffArrowPartList = null;

            string ledCliff = GeneralClient.GetLedText(GeneralClient.Application, "Cliff", "CreateCliff_BuildingSlopeLine", GeneralClient.UserLanguage);
            string ledMerge = GeneralClient.GetLedText(GeneralClient.Application, "Cliff", "CreateCliff_MergeSlopeLine", GeneralClient.UserLanguage);
            string ledBuildCliffPart = GeneralClient.GetLedText(GeneralClient.Application, "Cliff", "CreateCliff_BuildingCliffPart", GeneralClient.UserLanguage);
            string ledBuildCliff = GeneralClient.GetLedText(GeneralClient.Application, "Cliff", "CreateCliff_BuildingCliff", GeneralClient.UserLanguage);
            string ledReady = GeneralClient.GetLedText(GeneralClient.Application, "Cliff", "CreateCliff_Ready", GeneralClient.UserLanguage);
            string ledError = GeneralClient.GetLedText(GeneralClient.Application, "Cliff", "CreateCliff_Error", GeneralClient.UserLanguage);
            string tempStringToShowStatus = "";
            int counter = 0;
            int currentDirectionColumn = 0;
            int currentDirectionRow = 0;
            #endregion

            #region Check Ground Point Percentage - Warning
            // The dialog appears only in threaded mode, and only when the first ReturnNumbers
            // entry is set. Its text warns about creating cliffs over the terrain.
            if (m_UseThread)
            {
                if (m_LaserGRID.LaserGRIDSettings != null && m_LaserGRID.LaserGRIDSettings.ReturnNumbers[0])
                {
                    if (MessageBox.Show("Do you really want to create cliffs over the terrain? (trees, houses ...)" + Environment.NewLine + "Yes - Continue. Can be memory problem." + Environment.NewLine + "No - Return.", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        //Show user a warning (only in a thread process).
                        m_form.Invoke(m_form.m_DelegateAddString, new object[] { ledText_Cliff_CreateCliffs_Cancel });
                        // Declining the dialog reports the cancel text and invokes the finished
                        // delegate, then returns. m_EventStopped is not set on this path.
                        m_form.Invoke(m_form.m_DelegateThreadFinished);
                        return;
                    }
                }
            }
            #endregion

            try
            {
                #region Create ArrowPartList
                arrowPartList = new List<SlopeArrowPart>();
                allArrowPartList = new List<List<SlopeArrowPart>>();
                cliffArrowPartList = new List<CliffSlopeArrowPart>();

                // Columns form the outer loop and rows the inner loop, so the parts are created in
                // column-major order.
                for (int currentColumn = 0; currentColumn < m_LaserGRID.NumberOfColumns; currentColumn++)
                {
                    for (int currentRow = 0; currentRow < m_LaserGRID.NumberOfRows; currentRow++)
                    {
                        if (m_UseThread)
                        {
                            counter++;
                            // Progress is reported every 10,000 cells. Thread.Sleep(1) gives the
                            // UI thread a chance to run.
                            if (counter % 10000 == 0)
                            {
                                tempStringToShowStatus = ledCliff + arrowPartList.Count.ToString();
                                m_form.Invoke(m_form.m_DelegateAddString, new object[] { tempStringToShowStatus });
                                Thread.Sleep(1);
                            }
                        }

                        // A cell whose steepest downhill neighbour reaches MinCliffAngle becomes a
                        // one-arrow part pointing to that neighbour. Each cell yields at most one
                        // arrow.
                        if (GetCliffSlopeDirection(currentColumn, currentRow, ref currentDirectionColumn, ref currentDirectionRow))
                        {
                            SlopeArrow arrow = new SlopeArrow(currentColumn, currentRow, currentDirectionColumn, currentDirectionRow, m_LaserGRID);
                            SlopeArrowPart arrowPart = new SlopeArrowPart();
                            arrowPart.AddArrow(arrow);
                            arrowPartList.Add(arrowPart);
                        }

                        if (m_UseThread)
                        {
                            // A stop request is checked after every cell. The grid reference is
                            // dropped, m_EventStopped is set, and the method returns without
                            // calling the finished delegate.
                            if (m_EventStop.WaitOne(0, true))
                            {
                                m_LaserGRID = null;
                                m_EventStopped.Set();
                                return;
                            }
                        }
                    }
                } 
                #endregion

                // Splits the parts into tiles by their start position. Parts in different tiles
                // are never joined by the steps below, which keeps the pairwise searches small.
                allArrowPartList = GetAllSplittedArrowPartList(arrowPartList);
                arrowPartList.Clear();

                #region Create Complete CliffArrowPartList from ArrowPartList
                int counter2 = 0;

                // Each tile goes through the same stages: join the lines, filter by height, group
                // into cliffs, filter by length, and store the result.
                foreach (List<SlopeArrowPart> arrowPartListTemp in allArrowPartList)
                {
                    if (m_UseThread)
                    {
                        counter2++;
                        tempStringToShowStatus = ledMerge + counter2.ToString() + "/" + allArrowPartList.Count.ToString();
                        m_form.Invoke(m_form.m_DelegateAddString, new object[] { tempStringToShowStatus });
                        Thread.Sleep(1);
                    }

                    //Create a list of all the crows flying arrows.
                    bool isStillBuildingArrowParts = true;
                    counter = 0;
                    arrowPartList = arrowPartListTemp;
                    // Each BuildParts call makes at most one join and clears the flag when no join
                    // is possible. The loop therefore repeats until the tile has no more joinable
                    // pairs.
                    while (isStillBuildingArrowParts)
                    {
                        if (m_UseThread)
                        {
                            counter++;
                            if (counter % MAX_NUMBER_SLOPELINES_BEFORE_SPLIT == 0)
                            {
                                tempStringToShowStatus = ledMerge + counter2.ToString() + "/" + allArrowPartList.Count.ToString() + " " + m_SlopeArrowPartList.Count.ToString();
                                m_form.Invoke(m_form.m_DelegateAddString, new object[] { tempStringToShowStatus });
                                Thread.Sleep(1);
                            }
                        }

                        // Passed by reference, arrowPartList is the tile's own list from
                        // allArrowPartList, so the joins shrink that list in place.
                        BuildParts(ref arrowPartList, ref isStillBuildingArrowParts);

                        if (m_UseThread)
                        {
                            if (m_EventStop.WaitOne(0, true))
                            {
                                arrowPartList = null;
                                m_EventStopped.Set();
                                return;
                            }
                        }
                    }

                    //Remove all the cliffs that doesn't fullfill the setting.
                    CheckHeight(ref arrowPartList);

                    #region Create the cliffs.
                    //Calculate square distance.
                    int distanceLimit = m_CliffSettings.MaxGRIDCellDistanceToBindTogether * m_LaserGRID.GRIDSize;
                    // Before this, CheckHeight has removed lines whose total drop is below
                    // MinCliffHeight. distanceLimit is the allowed cell gap in ground units: for
                    // example, 3 cells with a GRIDSize of 2 gives 6. It is passed through
                    // CommonFunctions.SquareDistance, and the result becomes the distance limit
                    // given to BuildCliffParts.
                    double squareDistance = 0;
                    CommonFunctions.SquareDistance(distanceLimit, distanceLimit, ref squareDistance);
                    // 46 degrees lets joined lines differ by one 45-degree step between
                    // neighbouring cell directions, but not by 90 degrees.
                    int angleLimit = 46;
                    counter = 0;
                    // This list is reused for every tile, so it is cleared before the current
                    // tile's lines are seeded into it.
                    cliffArrowPartList.Clear();

                    //Start building cliffs. Every arrowPart is at the start a cliff (cliffArrowPart).
                    foreach (SlopeArrowPart arrowPart in arrowPartList)
                    {
                        // Every remaining line starts as a one-part cliff. BuildCliffParts then
                        // merges these cliffs pairwise.
                        SlopeArrowPart arrowPartTemp = arrowPart;
                        CliffSlopeArrowPart cliffArrowPartTemp = new CliffSlopeArrowPart();
                        cliffArrowPartTemp.AddArrowPart(arrowPartTemp);
                        cliffArrowPartList.Add(cliffArrowPartTemp);
                    }
                    // The filtered lines are stored before grouping. The cliffs share the same
                    // part objects, since grouping moves references rather than copies.
                    m_SlopeArrowPartList.AddRange(arrowPartList);
                    bool isStillBuildingCliffParts = true;
                    counter = 0;
                    // Unlike the BuildParts loop, this loop does not poll the stop event. Stopping
                    // is checked once the tile is finished.
                    while (isStillBuildingCliffParts)
                    {
                        if (m_UseThread)
                        {
                            counter++;
                            if (counter % MAX_NUMBER_SLOPELINES_BEFORE_SPLIT == 0)
                            {
                                tempStringToShowStatus = ledBuildCliff + counter2.ToString() + "/" + allArrowPartList.Count.ToString() + " " + m_CliffSlopeArrowPartList.Count.ToString();
                                m_form.Invoke(m_form.m_DelegateAddString, new object[] { tempStringToShowStatus });
                                Thread.Sleep(1);
                            }
                        }

                        BuildCliffParts(ref cliffArrowPartList, ref isStillBuildingCliffParts, squareDistance, angleLimit);
                    }
                    // Removes cliffs below MinCliffLength, measured by GetCliffLength, before they
                    // are added to the results.
                    CheckLength(ref cliffArrowPartList);
                    m_CliffSlopeArrowPartList.AddRange(cliffArrowPartList);
                    #endregion

                    #region Check if user wants to abort
                    // A stop request is checked once per tile, after that tile's cliffs are
                    // stored. Earlier tiles keep their results.
                    if (m_UseThread)
                    {
                        if (m_EventStop.WaitOne(0, true))
                        {
                            arrowPartList = null;
                            cliffArrowPartList = null;
                            m_EventStopped.Set();
                            return;
                        }
                    }
                    #endregion
                }
                #endregion

                #region Calculate maxmining
                // Runs only when every tile finished without a stop request, so the extent covers
                // all stored slope lines.
                calcMaxMin();
                #endregion

                #region Create thread finish
                if (m_UseThread)
                {
                    tempStringToShowStatus = ledReady + m_CliffSlopeArrowPartList.Count.ToString();
                    m_form.Invoke(m_form.m_DelegateAddString, new object[] { tempStringToShowStatus });
                    m_form.Invoke(m_form.m_DelegateThreadFinished);
                }
                #endregion



            }
            catch (Exception errorException)
            {
                // In threaded mode the error is shown and reported, and the finished delegate is
                // invoked, so the form is not left waiting.
                if (m_UseThread)
                {
                    CommonFunctions.ShowMessageBox_Error("You have probebly tried to make cliffs out of a terrain GRID model");

                    tempStringToShowStatus = ledError;
                    m_form.Invoke(m_form.m_DelegateAddString, new object[] { tempStringToShowStatus });
                    m_form.Invoke(m_form.m_DelegateThreadFinished);
                    CommonFunctions.ShowMessageBox_Error(errorException.Message, GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);
                }
                else
                {
                    // Rethrows as a plain Exception whose message is the original's full ToString
                    // text, so the original exception type is not kept.
                    throw new Exception(errorException.ToString());
                }
            }
            finally
            {
            }
        }
        /// <summary>
        /// Picks the smallest n with Count / n² below 100, using integer division. Then it cuts the
        /// bounding box of the start points into n × n equal tiles and sorts each part into a tile
        /// by its first arrow's start point. For example, 950 parts give 950, 237, 105 and then 59
        /// for n = 1 to 4, so n = 4 and there are 16 tiles. Fewer than 100 parts give a single
        /// tile.
        /// </summary>
        private List<List<SlopeArrowPart>> GetAllSplittedArrowPartList(List<SlopeArrowPart> arrowPartList)
        {
            List<List<SlopeArrowPart>> returnList = new List<List<SlopeArrowPart>>();
            List<SlopeArrowPart> arrowPardListTemp;

            int counter = 0;
            int gridsplit = 1;
            bool finished = false;
            while (!finished)
            {
                counter = counter + 1;
                gridsplit = counter * counter;
                if (arrowPartList.Count / gridsplit < MAX_NUMBER_SLOPELINES_BEFORE_SPLIT)
                    finished = true;
            }
            //splitt the list.
            double maxX = 0;
            double minX = 0;
            double maxY = 0;
            double minY = 0;
            // The bounds use the start of every arrow, not only the first ones. The first arrows'
            // starts are therefore always inside the box.
            List<DoublePoint> doublePointList = new List<DoublePoint>();

            foreach (SlopeArrowPart SlopeArrowPart in arrowPartList)
            {
                foreach (SlopeArrow arrow in SlopeArrowPart.ArrowList)
                {
                    DoublePoint point = new DoublePoint(arrow.FromPoint.X, arrow.FromPoint.Y);
                    doublePointList.Add(point);
                }
            }

            CommonFunctions.GetMaxMin(doublePointList, ref maxX, ref minX, ref maxY, ref minY);

            // With a zero-width box, all tiles have zero width and only the last column or row
            // accepts points.
            double distanceX = (maxX - minX) / counter;
            double distanceY = (maxY - minY) / counter;

            for (int i = 0; i < counter; i++)
            {
                for (int j = 0; j < counter; j++)
                {
                    // As named, maxXTemp and maxYTemp are the lower tile edges, and minXTemp and
                    // minYTemp are the upper tile edges. The edges are computed as minX +
                    // k·distanceX, so neighbouring tiles share exactly the same boundary value.
                    double maxXTemp = minX + 0 + ((i) * distanceX);
                    double minXTemp = minX - 0 + ((i + 1) * distanceX);
                    double maxYTemp = minY - 0 + ((j) * distanceY);
                    double minYTemp = minY + 0 + ((j + 1) * distanceY);
                    arrowPardListTemp = new List<SlopeArrowPart>();

                    foreach (SlopeArrowPart arrowPart in arrowPartList)
                    {
                        SlopeArrowPart arrowPartTemp = arrowPart;
                        SlopeArrow arrow = arrowPartTemp.GetFirstArrow();
                        // Lower edges are inclusive and upper edges exclusive, except in the last
                        // column and row, which also take points on maxX or maxY. Each part
                        // therefore goes into exactly one tile.
                        if (arrow.FromPoint.X >= maxXTemp && (arrow.FromPoint.X < minXTemp || i == counter - 1))
                            if (arrow.FromPoint.Y >= maxYTemp && (arrow.FromPoint.Y < minYTemp || j == counter - 1))
                                arrowPardListTemp.Add(arrowPartTemp);
                    }
                    // Empty tiles are added too. CreateCliffs processes them without finding any
                    // lines.
                    returnList.Add(arrowPardListTemp);
                }
            }

            return returnList;
        }
        /// <summary>
        /// Works through a copy so it can remove from the real list while iterating. Because every
        /// earlier removal shifts later items left by one, index - removed is the current position
        /// of the item being checked. For example, dropping original items 1 and 3 removes at 1 and
        /// then at 3 - 1 = 2.
        /// </summary>
        private void CheckLength(ref List<CliffSlopeArrowPart> cliffArrowPartList)
        {
            List<CliffSlopeArrowPart> cliffArrowPartListTemp = new List<CliffSlopeArrowPart>(cliffArrowPartList);
            int index = 0;
            int removed = 0;
            double length = 0;

            foreach (CliffSlopeArrowPart cliffArrowPartTemp in cliffArrowPartListTemp)
            {
                length = cliffArrowPartTemp.GetCliffLength();

                if (length < m_CliffSettings.MinCliffLength)
                {
                    cliffArrowPartList.RemoveAt(index - removed);
                    removed++;
                }
                index++;
            }
        }
        /// <summary>
        /// Uses the same copy and index - removed scheme as CheckLength, but tests
        /// SlopeArrowPart.GetHeight against MinCliffHeight. A line dropping exactly the minimum is
        /// kept.
        /// </summary>
        private void CheckHeight(ref List<SlopeArrowPart> arrowPartList)
        {
            List<SlopeArrowPart> arrowPartListTemp = new List<SlopeArrowPart>(arrowPartList);
            int index = 0;
            int removed = 0;

            foreach (SlopeArrowPart SlopeArrowPart in arrowPartListTemp)
            {
                if (SlopeArrowPart.GetHeight() < m_CliffSettings.MinCliffHeight)
                {
                    arrowPartList.RemoveAt(index - removed);
                    removed++;
                }
                index++;
            }
        }
        /// <summary>
        /// Joins one pair of cliffs that lie close together in the same direction. Tells whether a join was made.
        /// </summary>
        private void BuildCliffParts(ref List<CliffSlopeArrowPart> cliffArrowPartList, ref bool isStillBuildingCliffParts, double distanceLimit, int angleLimit)
        {
            // For each cliff A, its last part's first arrow is compared with the first part's
            // first arrow of every other cliff B. B is joined onto A when the start points are
            // within the distance limit, the headings differ by at most angleLimit, and
            // PointLeftOrRightOfLine returns -1. At most one join is made per call.
            int counter = 0;
            int countingFirst = 0;
            isStillBuildingCliffParts = false;
            double intersectionAngle = 0;
            bool buildCliff = false;
            double distance = 0;

            // The outer loop enumerates the real list. It is safe only because the loop breaks
            // right after the one removal.
            foreach (CliffSlopeArrowPart cliffArrowPart1 in cliffArrowPartList)
            {
                countingFirst++;
                counter = 0;
                // The inner loop walks a fresh copy taken before any change, so counter is also
                // B's index in the real list when RemoveAt runs.
                List<CliffSlopeArrowPart> cliffArrowPartListTemp = new List<CliffSlopeArrowPart>(cliffArrowPartList);
                CliffSlopeArrowPart cliffArrowPart1Temp = cliffArrowPart1;

                SlopeArrowPart arrowPartTemp = cliffArrowPart1Temp.GetLastArrowPart();
                SlopeArrow arrowTemp = arrowPartTemp.GetFirstArrow();
                foreach (CliffSlopeArrowPart cliffArrowPart2 in cliffArrowPartListTemp)
                {
                    // Skips comparing a cliff with itself. countingFirst - 1 is A's position in
                    // the list.
                    if (countingFirst - 1 == counter)
                    {
                        counter++;
                        continue;
                    }

                    CliffSlopeArrowPart cliffArrowPart2Temp = cliffArrowPart2;
                    SlopeArrowPart arrowPartSizeTemp = cliffArrowPart2Temp.GetFirstArrowPart();
                    SlopeArrow arrowSizeTemp = arrowPartSizeTemp.GetFirstArrow();

                    //Ensure that they are near each other first.
                    if (CommonFunctions.PointDistance(arrowTemp.FromPoint.X, arrowTemp.FromPoint.Y, arrowSizeTemp.FromPoint.X, arrowSizeTemp.FromPoint.Y, ref distance))
                    {
                        // Only the start points are compared with the limit. Heading is checked
                        // afterwards.
                        if (distance <= distanceLimit)
                        {
                            double[] arrow1Array = { arrowTemp.ToPoint.X - arrowTemp.FromPoint.X, arrowTemp.ToPoint.Y - arrowTemp.FromPoint.Y, 0 };
                            double[] arrow2Array = { arrowSizeTemp.ToPoint.X - arrowSizeTemp.FromPoint.X, arrowSizeTemp.ToPoint.Y - arrowSizeTemp.FromPoint.Y, 0 };
                            //Test if the angle is small enought.

                            if (CommonFunctions.Angle(arrow1Array, arrow2Array, ref intersectionAngle))
                            {
                                // The angle returned by CommonFunctions.Angle is converted from
                                // radians to degrees before comparing it with the limit. The
                                // vectors are flattened to XY, with Z set to 0.
                                if (intersectionAngle * 180 / Math.PI <= angleLimit)
                                {

                                    //Ensure they are in the same heading.
                                    int leftOrRight = 0;
                                    // Tests B's start point against the line from A's start point
                                    // to A's end point. Only a -1 result allows the join. Any
                                    // other successful result moves on to the next cliff.
                                    if (CommonFunctions.PointLeftOrRightOfLine(arrowTemp.FromPoint, arrowSizeTemp.FromPoint, arrowTemp.ToPoint, ref leftOrRight))
                                    {
                                        if (leftOrRight == -1)
                                        {
                                            buildCliff = true;
                                            break;
                                        }
                                        counter++;
                                        continue;
                                    }
                                }
                            }
                        }
                    }
                    counter++;
                }

                if (buildCliff)
                {
                    //Found two cliff parts that needs to be binded together.
                    cliffArrowPart1.AddArrowParts(cliffArrowPartList[counter]);
                    // B's parts now live in A, so B is removed. Breaking out of the outer foreach
                    // immediately keeps it from continuing over the changed list.
                    cliffArrowPartList.RemoveAt(counter);
                    isStillBuildingCliffParts = true;
                    break;
                }
            }
        }
        /// <summary>
        /// Joins one pair of arrow parts where one ends where the other starts. Tells whether a join was made.
        /// </summary>
        private void BuildParts(ref List<SlopeArrowPart> arrowPartList, ref bool isStillBuildingParts)
        {
            // For each line, searches for another line whose first arrow starts exactly where this
            // line's last arrow ends. Exact double comparison works because both values come from
            // the same grid cell, unscaled in the same way. The first such pair with a turn of 46
            // degrees or less is joined, and the method returns.
            int counter = 0;
            int angleLimit = 46;
            isStillBuildingParts = false;

            // Enumerates the real list. The return right after RemoveAt is what keeps this loop
            // from continuing over the changed list.
            foreach (SlopeArrowPart arrowPart1 in arrowPartList)
            {
                counter = 0;
                // A copy is taken before any change, so counter matches positions in
                // arrowPartList.
                List<SlopeArrowPart> arrowPartListTemp = new List<SlopeArrowPart>(arrowPartList);
                SlopeArrowPart arrowPart1Temp = arrowPart1;

                //Join Arrowparts
                SlopeArrow arrow1 = arrowPart1Temp.GetLastArrow();
                foreach (SlopeArrowPart arrowPart2 in arrowPartListTemp)
                {
                    SlopeArrow arrow2 = arrowPart2.GetFirstArrow();
                    // A line can only be extended at its end. It picks up a line starting where it
                    // stops, never one ending where it starts.
                    if (arrow1.ToPoint.X == arrow2.FromPoint.X && arrow1.ToPoint.Y == arrow2.FromPoint.Y)
                    {
                        double[] arrow2Array = { arrow2.ToPoint.X - arrow2.FromPoint.X, arrow2.ToPoint.Y - arrow2.FromPoint.Y, 0 };
                        double[] arrow1Array = { arrow1.ToPoint.X - arrow1.FromPoint.X, arrow1.ToPoint.Y - arrow1.FromPoint.Y, 0 };

                        double anl = 0;
                        if (CommonFunctions.Angle(arrow2Array, arrow1Array, ref anl))
                        {
                            // The turn between consecutive arrows is limited to one 45-degree step
                            // between neighbouring directions.
                            if (anl * 180 / Math.PI <= angleLimit)
                            {
                                arrowPart1.AddArrowPart(arrowPart2);
                                // The appended line's arrows are now part of arrowPart1, so its
                                // own entry is removed.
                                arrowPartList.RemoveAt(counter);
                                isStillBuildingParts = true;
                                return;
                            }
                        }
                    }
                    counter++;
                }
            }
        }
        /// <summary>
        /// Checks all eight neighbours and keeps the steepest downhill one. The centre cell also
        /// appears in the loop, but GetCliffSlopeAngle rejects it because its Z is not lower than
        /// itself. The ref outputs are written only when a steeper neighbour is found, so otherwise
        /// they keep the caller's values.
        /// </summary>
        private bool GetCliffSlopeDirection(int col, int row, ref int col_direction, ref int row_direction)
        {
            double maxSlopeAngle = 0;
            double slopeAngle = 0;

            for (int j = col - 1; j <= col + 1; j++)
            {
                for (int k = row - 1; k <= row + 1; k++)
                {
                    // Neighbours outside the grid are skipped, so edge and corner cells test fewer
                    // neighbours.
                    if (j < 0 || j >= m_LaserGRID.NumberOfColumns)
                        continue;
                    if (k < 0 || k >= m_LaserGRID.NumberOfRows)
                        continue;

                    if (GetCliffSlopeAngle(col, row, j, k, ref slopeAngle))
                    {
                        // The comparison is strict, so on a tie the first neighbour found in
                        // column-then-row order is kept.
                        if (slopeAngle > maxSlopeAngle)
                        {
                            maxSlopeAngle = slopeAngle;
                            col_direction = j;
                            row_direction = k;
                        }
                    }
                }
            }

            // The steepest angle is in radians and is converted to degrees here, so MinCliffAngle
            // is in degrees. A cell with no lower neighbour has an angle of 0.
            if (maxSlopeAngle * 180 / Math.PI >= m_CliffSettings.MinCliffAngle)
            {
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Returns the downhill slope angle in radians from one cell to a neighbour. It returns
        /// false when the target is not lower, or when GRIDSize is 0.
        /// </summary>
        private bool GetCliffSlopeAngle(int col_from, int row_from, int col_to, int row_to, ref double angle)
        {
            double distanceOver = 0;
            double fromZ = 0;
            double toZ = 0;

            // Uses the same Z source as the SlopeArrow grid constructor, so arrow heights match
            // this test.
            if(m_LaserGRID.LaserGRIDSettings != null && m_LaserGRID.LaserGRIDSettings.CreateBaseGroundGRID)
            {
                fromZ =  CommonFunctions.GetUnscaleDouble(m_LaserGRID.GRID_LaserPoints[col_from, row_from].BaseGroundZ, LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET);
                toZ = CommonFunctions.GetUnscaleDouble(m_LaserGRID.GRID_LaserPoints[col_to, row_to].BaseGroundZ, LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET);
            }
            else
            {
                fromZ = CommonFunctions.GetUnscaleDouble(m_LaserGRID.GRID_LaserPoints[col_from, row_from].Z, LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET);
                toZ = CommonFunctions.GetUnscaleDouble(m_LaserGRID.GRID_LaserPoints[col_to, row_to].Z, LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET);
            }
            if (fromZ <= toZ)
            {
                return false;
            }

            // Diagonal neighbours are √2 · GRIDSize apart. With a GRIDSize of 1 and a drop of 1,
            // an orthogonal step gives atan(1) = 45°, while a diagonal step gives atan(1/1.414) ≈
            // 35.3°.
            if (col_from == col_to || row_from == row_to)
                distanceOver = m_LaserGRID.GRIDSize;
            else
                distanceOver = Math.Sqrt(2 * Math.Pow((double)m_LaserGRID.GRIDSize, 2));

            if (distanceOver != 0)
            {
                angle = Math.Atan((fromZ - toZ) / distanceOver);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Collects both ends of every arrow in the stored slope lines and passes them to
        /// CommonFunctions.GetMaxMin, which writes the extent fields through the ref arguments.
        /// </summary>
        private void calcMaxMin()
        {
            List<DoublePoint> arrowPartPoints = new List<DoublePoint>();
            DoublePoint fromPoint = null;
            DoublePoint toPoint = null;

            foreach (SlopeArrowPart arrowPart in m_SlopeArrowPartList)
            {
                foreach (SlopeArrow arrow in arrowPart.ArrowList)
                {
                    fromPoint = new DoublePoint(arrow.FromPoint.X, arrow.FromPoint.Y);
                    toPoint = new DoublePoint(arrow.ToPoint.X, arrow.ToPoint.Y);
                    arrowPartPoints.Add(fromPoint);
                    arrowPartPoints.Add(toPoint);
                }
            }
            CommonFunctions.GetMaxMin(arrowPartPoints, ref m_Xmax, ref m_Xmin, ref m_Ymax, ref m_Ymin);
        }

        #region Public Properties
        /// <summary>
        /// The getter returns the live list, not a copy. Assigning a new list replaces the stored
        /// results but does not update the extent fields.
        /// </summary>
        public List<SlopeArrowPart> SlopeArrowPartList
        {
            get
            {
                return m_SlopeArrowPartList;
            }
            set
            {
                m_SlopeArrowPartList = value;
            }
        }
        /// <summary>
        /// Returns the live list of cliffs. Setting it replaces the cliffs without touching the
        /// slope lines or the extent.
        /// </summary>
        public List<CliffSlopeArrowPart> CliffSlopeArrowPartList
        {
            get
            {
                return m_CliffSlopeArrowPartList;
            }
            set
            {
                m_CliffSlopeArrowPartList = value;
            }
        }
        /// <summary>
        /// Xmax of current "Cliff"
        /// </summary>
        public double XMax
        {
            get
            {
                return m_Xmax;
            }
        }
        /// <summary>
        /// Xmin of current "Cliff"
        /// </summary>
        public double XMin
        {
            get
            {
                return m_Xmin;
            }
        }
        /// <summary>
        /// Ymax of current "Cliff"
        /// </summary>
        public double YMax
        {
            get
            {
                return m_Ymax;
            }
        }
        /// <summary>
        /// YMin of current "Cliff"
        /// </summary>
        public double YMin
        {
            get
            {
                return m_Ymin;
            }
        }
        #endregion
    }
}
