/*
 * Builds contour lines (curves of equal height) from laser points and keeps them in
 * m_ElevationCurves, which the builders and post-processing steps read or rewrite. The triangle
 * path finds where each level crosses each triangle edge, pairs crossings of the same level into
 * short pieces, sorts the pieces by level and joins pieces whose ends coincide into curves; a GRID
 * can feed it by splitting each complete square into two triangles. Other entry points work on
 * grid squares directly, either walking from square to square by entry and exit side, or storing
 * pieces per square and following each piece into its neighbour. After building, curves can be
 * cleaned of repeated points, closed or dropped by gap and length limits, and generalized by
 * perpendicular distance, and then a common bounding box is computed. Long loops poll m_EventStop;
 * on a stop they clear the curves, set m_EventStopped and return, and progress goes to the form
 * through its delegates when a form is present.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace LaserScanning
{    
    /// <summary>
    /// The result of the last run lives in m_ElevationCurves, one dElevationCurve per traced line.
    /// The triangle builder and the square walk clear the list first; the post-processing steps
    /// edit it in place.
    /// </summary>
    public class Contour
    {
        /// <summary>
        /// A point where one contour level crosses an edge: x and y are interpolated along the edge
        /// and z is the level itself, so every point of one curve carries the same z.
        /// </summary>
        public struct dElevationPoint
        {
            public dElevationPoint(double x, double y, double z, int index)
            {
                this.x = x;
                this.y = y;
                this.z = z;
                this.index = index;
            }
            
            public double x;
            public double y;
            public double z;
            /// <summary>
            /// Every point built in this class leaves it at 0, so structural Equals compares only
            /// position and level.
            /// </summary>
            public int index;    // Is used when lines are smoothened

        }

        /// <summary>
        /// One traced contour: its points in order along the line, its level in zValue, a bounding
        /// box filled by calcMaxMinOnCurve, and shape-record fields that the piece-joining builders
        /// fill once a curve is finished.
        /// </summary>
        public struct dElevationCurve
        {
            public System.Drawing.Point[] systemPoints;
            public List<dElevationPoint> points;
            public double zValue;
            public double Xmax;
            public double Xmin;
            public double Ymax;
            public double Ymin;          

            // shp properties 
            public int numberOfPoints;
            /// <summary>
            /// Set to 1 together with shapeParts = {0}, which describes one part that starts at the
            /// first point.
            /// </summary>
            public int numberOfParts;      // 1
            /// <summary>
            /// Start index of each part within shapePoints; the builders always store the single
            /// value 0.
            /// </summary>
            public Collection<int> shapeParts;
            /// <summary>
            /// The x/y of points in the same order, without z.
            /// </summary>
            public Collection<CommonClasses.DoublePoint> shapePoints;
            /// <summary>
            /// 1-based sequence number of the curve within the run that built it.
            /// </summary>
            public int recnumber;

        }

        /// <summary>
        /// A straight piece of one level inside one triangle or one grid square, running between
        /// two crossing points of equal z.
        /// </summary>
        public struct dElevationLinePart
        {
            public dElevationPoint fromPoint;
            public dElevationPoint toPoint;
            /// <summary>
            /// Taken from the static LinePartIndex counter, so pieces of one grid run are numbered
            /// in creation order.
            /// </summary>
            public int index;
            /// <summary>
            /// row and col name the grid square that holds the piece; the triangle path leaves both
            /// at 0.
            /// </summary>
            public int row;
            public int col;
            /// <summary>
            /// Side of the square each end lies on: 0 the col side, 1 the row side, 2 the col+1
            /// side, 3 the row+1 side. buildElevationCurve turns toDirection into the neighbouring
            /// square to search next.
            /// </summary>
            public int fromDirection;
            public int toDirection;
            /// <summary>
            /// Horizontal extent of the piece, set only in the triangle path;
            /// SortElevationLineParts and GetLinePartListSpan order and search by Xmax.
            /// </summary>
            public double Xmax;
            public double Xmin;
        }

        /// <summary>
        /// Static, so it is shared by every instance; it is reset only at the start of the grid
        /// CreateElevationCurves.
        /// </summary>
        private static int LinePartIndex = 0;

        /// <summary>
        /// Polled with WaitOne(0, true), which returns at once. When it is set, the long loops
        /// clear m_ElevationCurves, set m_EventStopped and return early.
        /// </summary>
        private ManualResetEvent m_EventStop;
        /// <summary>
        /// Set by whichever loop has abandoned its work after seeing the stop event.
        /// </summary>
        private ManualResetEvent m_EventStopped;
        /// <summary>
        /// Null in batch mode; every use goes through ?., so progress and finish messages are then
        /// skipped.
        /// </summary>
        private frmMain m_form;
        /// <summary>
        /// Shared result list: builders append to it and cleanCurves, correctCurves and
        /// generalizeCurves edit it through ref parameters.
        /// </summary>
        private List<dElevationCurve> m_ElevationCurves = new List<dElevationCurve>();
        /// <summary>
        /// Combined bounding box of all curves, written by calcMaxMin; when there are no curves it
        /// keeps its earlier values.
        /// </summary>
        private double xMax;
        private double yMax;
        private double xMin;
        private double yMin;
        /// <summary>
        /// Working copy of the triangle pieces, sorted by level and consumed as pieces are joined
        /// into curves; GetLinePartListSpan also searches it.
        /// </summary>
        private List<dElevationLinePart> m_CopyElevationLinePartList;     
        /// <summary>
        /// LaserDataEquidistance is the spacing between levels; the remaining members switch and
        /// tune the post-processing steps.
        /// </summary>
        private ElevationCurveSettings m_ElevationCurveSettings;        
        /// <summary>
        /// Input for the parameterless CreateContoures; these three fields are set only by the
        /// batch constructor.
        /// </summary>
        private LaserData m_LaserData;
        private LaserGRID m_LaserGRID;
        private List<Triangle> m_Triangles;
        

        /// <summary>
        /// Interactive constructor: the caller owns both events and the form, and passes the data
        /// to each build call.
        /// </summary>
        public Contour(ManualResetEvent eventStop, ManualResetEvent eventStopped,
                            frmMain form, ElevationCurveSettings elevationCurveSettings)
        {
            m_EventStop = eventStop;
            m_EventStopped = eventStopped;
            m_form = form;
            m_ElevationCurveSettings = elevationCurveSettings;         
        }

        /// <summary>
        /// Constructor for batch use, without form and thread. The contours come from the triangles
        /// when given (vertex indices into laserData.LaserPoints), else from the GRID.
        /// </summary>
        public Contour(LaserData laserData, LaserGRID laserGRID, List<Triangle> triangles, ContourSettings contourSettings)
        {
            // Both events start unset. Nothing in this class calls Set on m_EventStop and the
            // field is private, so no batch run is cancelled.
            m_EventStop = new ManualResetEvent(false);
            m_EventStopped = new ManualResetEvent(false);
            m_LaserData = laserData;
            m_LaserGRID = laserGRID;
            m_Triangles = triangles;
            m_ElevationCurveSettings = new ElevationCurveSettings(null);
            m_ElevationCurveSettings.LaserDataEquidistance = contourSettings.LaserDataEquidistance;
            m_ElevationCurveSettings.IsClean = contourSettings.IsClean;
            m_ElevationCurveSettings.IsGeneralize = contourSettings.IsGeneralize;
            // A missing Ordinata becomes 0, so generalizeCurves then removes only points whose
            // distance from the chord is exactly 0, that is points lying on it.
            m_ElevationCurveSettings.Ordinata = contourSettings.Ordinata ?? 0f;
            m_ElevationCurveSettings.IsCorrectCurves = contourSettings.IsCorrectCurves;
            // Missing limits become 0; correctCurves runs each of its passes only when the limit
            // is above 0, so a missing value turns that pass off.
            m_ElevationCurveSettings.MinCurveLength = contourSettings.MinCurveLength ?? 0d;
            m_ElevationCurveSettings.MinGlappDist = contourSettings.MinGlappDist ?? 0d;
        }

        #region Isobar classes
        /// <summary>
        /// A point of an isobar, in LaserData scaled integer coordinates.
        /// </summary>
        public class IsobarPoint
        {
            /// <summary>
            /// Coordinates are the scaled integers produced by CommonFunctions.GetScaleInt, not
            /// metres.
            /// </summary>
            public System.Drawing.Point Coordinate;

            public IsobarPoint(int x, int y)
            {
                Coordinate = new System.Drawing.Point(x, y);
            }
        }

        /// <summary>
        /// One contour line: its points in drawing order and its height in millimetres.
        /// </summary>
        public class Isobar
        {
            public List<IsobarPoint> Points = new List<IsobarPoint>();
            /// <summary>
            /// Millimetres, rounded from the curve level in metres.
            /// </summary>
            public int Height;

            /// <summary>
            /// Bounding box of the points (scaled integers); the values are left as they are when
            /// the isobar has no points.
            /// </summary>
            public void GetMaxMin(ref int maxX, ref int minX, ref int maxY, ref int minY)
            {
                // With no points the ref arguments are left untouched, so the caller's starting
                // values come back unchanged.
                if (Points.Count == 0) return;
                // Seeding with the first point, rather than with extreme constants, makes the box
                // exactly the span of the points.
                maxX = minX = Points[0].Coordinate.X;
                maxY = minY = Points[0].Coordinate.Y;
                foreach (IsobarPoint p in Points)
                {
                    if (p.Coordinate.X > maxX) maxX = p.Coordinate.X;
                    if (p.Coordinate.X < minX) minX = p.Coordinate.X;
                    if (p.Coordinate.Y > maxY) maxY = p.Coordinate.Y;
                    if (p.Coordinate.Y < minY) minY = p.Coordinate.Y;
                }
            }
        }

        /// <summary>
        /// One contour line in real world coordinates, height in metres.
        /// </summary>
        public class IsobarRealWorldCoord
        {
            public List<CommonClasses.DoublePoint> Points = new List<CommonClasses.DoublePoint>();
            public double Height;
        }
        #endregion

        /// <summary>
        /// The contours as isobars: points scaled with the LaserData scale and offset, height in
        /// millimetres. Built from the current curves on each call.
        /// </summary>
        public List<Isobar> Isobars
        {
            // Builds fresh objects on every call, so changing the returned isobars does not touch
            // m_ElevationCurves. A level of 12.3456 m gives Height 12346.
            get
            {
                List<Isobar> isobars = new List<Isobar>();
                foreach (dElevationCurve curve in m_ElevationCurves)
                {
                    Isobar isobar = new Isobar();
                    isobar.Height = (int)Math.Round(curve.zValue * 1000);
                    foreach (dElevationPoint pt in curve.points)
                        isobar.Points.Add(new IsobarPoint(CommonFunctions.GetScaleInt(pt.x, LaserData.LASERDATA_X_SCALE, LaserData.LASERDATA_X_OFFSET),
                            CommonFunctions.GetScaleInt(pt.y, LaserData.LASERDATA_Y_SCALE, LaserData.LASERDATA_Y_OFFSET)));
                    isobars.Add(isobar);
                }
                return isobars;
            }
        }

        /// <summary>
        /// Creates the contours with the data given to the batch constructor.
        /// </summary>
        public void CreateContoures()
        {
            // Relies on the fields set by the batch constructor.
            CreateContoures(m_LaserData, m_LaserGRID, m_Triangles);
        }

        /// <summary>
        /// Creates the contours at the equidistance of the settings, from the triangles when given,
        /// else from the GRID (two triangles per square whose four corners have a height), then
        /// cleans, corrects and generalizes them as the settings say.
        /// </summary>
        public void CreateContoures(LaserData laserData, LaserGRID laserGRID, List<Triangle> triangles)
        {
            // Starts from an empty result; createElevationCurves clears the list again itself.
            m_ElevationCurves.Clear();
            if (triangles != null)
                createElevationCurves(laserData.LaserPoints, triangles);
            else
            {
                // The GRID is flattened into one point collection so that it can be triangulated
                // with vertex indices like a point cloud.
                int cols = laserGRID.NumberOfColumns;
                int rows = laserGRID.NumberOfRows;
                // The no-value height is scaled the same way as LaserPoint.Z, so grid heights can
                // be compared with it directly as integers.
                int noValue = CommonFunctions.GetScaleInt(LaserData.Z_NO_VALUE, LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET);
                Collection<LaserPoint> gridPoints = new Collection<LaserPoint>();
                List<Triangle> gridTriangles = new List<Triangle>();
                // Column-major order, giving point [c, r] the index c * rows + r; with rows = 3,
                // point [1, 2] gets index 5.
                for (int c = 0; c < cols; c++)
                    for (int r = 0; r < rows; r++)
                        gridPoints.Add(laserGRID.GRID_LaserPoints[c, r]);     // index c * rows + r
                // The loops stop one short of the last column and row so that the neighbours i10
                // and i11 always exist.
                for (int c = 0; c < cols - 1; c++)
                {
                    for (int r = 0; r < rows - 1; r++)
                    {
                        // i01 is the next row in the same column, i10 the same row in the next
                        // column, and i11 the diagonal corner.
                        int i00 = c * rows + r, i01 = i00 + 1, i10 = i00 + rows, i11 = i10 + 1;
                        // A square with any no-value corner produces no triangles, so the contours
                        // leave a gap there.
                        if (gridPoints[i00].Z == noValue || gridPoints[i01].Z == noValue || gridPoints[i10].Z == noValue || gridPoints[i11].Z == noValue)
                            continue;
                        // Both triangles share the diagonal i00 to i11, so crossings on that
                        // diagonal are computed in both triangles and the pieces can join across
                        // it.
                        gridTriangles.Add(new Triangle(i00, i10, i11));
                        gridTriangles.Add(new Triangle(i00, i11, i01));
                    }
                }
                createElevationCurves(gridPoints, gridTriangles);
            }

            // The post-processing order is clean, then correct, then generalize; each step runs
            // only when its setting is on and no stop has been seen yet.
            if (!m_EventStop.WaitOne(0, true) && m_ElevationCurveSettings.IsClean)
                cleanCurves(ref m_ElevationCurves);
            if (!m_EventStop.WaitOne(0, true) && m_ElevationCurveSettings.IsCorrectCurves)
                correctCurves(ref m_ElevationCurves, m_ElevationCurveSettings.MinCurveLength, m_ElevationCurveSettings.MinGlappDist);
            if (!m_EventStop.WaitOne(0, true) && m_ElevationCurveSettings.IsGeneralize)
                generalizeCurves(ref m_ElevationCurves, m_ElevationCurveSettings.Ordinata);
            // After a stop the bounding box and the finish messages are skipped.
            if (m_EventStop.WaitOne(0, true))
                return;
            // Combines the per-curve boxes that were stored when each curve was built.
            calcMaxMin();

            String displayText = GeneralClient.GetLedText(GeneralClient.Application, "ElevationCurve", "CreateElevationCurves_Ready", GeneralClient.UserLanguage) + m_ElevationCurves.Count;
            m_form?.Invoke(m_form.m_DelegateAddString, (object)displayText);
            m_form?.Invoke(m_form.m_DelegateThreadFinished);
        }

        /// <summary>
        /// Returns the live list, not a copy.
        /// </summary>
        public List<dElevationCurve> ElevationCurves 
        {
            get { return m_ElevationCurves; }
        }


        public double Xmax
        { 
            get {return xMax;}
        }


        public double Xmin
        {
            get { return xMin; }
        }


        public double Ymax
        {
            get { return yMax; }
        }


        public double Ymin
        {
            get { return yMin; }
        }


        /// <summary>
        /// Triangle entry point without clean, correct or generalize; after a stop it reports
        /// nothing.
        /// </summary>
        public void CreateElevationCurves(LaserData laserData, List<Triangle> triangles)
        {
            createElevationCurves(laserData.LaserPoints, triangles);
            if (m_EventStop.WaitOne(0, true)) return;
            String displayText = GeneralClient.GetLedText(GeneralClient.Application, "ElevationCurve", "CreateElevationCurves_Ready", GeneralClient.UserLanguage) + m_ElevationCurves.Count;
            m_form?.Invoke(m_form.m_DelegateAddString, (object)displayText);
            m_form?.Invoke(m_form.m_DelegateThreadFinished);
        }

        /// <summary>
        /// Builds the curves of the triangles, whose vertex indices point into laserPoints, into
        /// m_ElevationCurves (real world coordinates).
        /// </summary>
        private void createElevationCurves(Collection<LaserPoint> laserPoints, List<Triangle> triangles)
        {
            // Phase one turns every triangle into level pieces; phase two joins the pieces into
            // curves.
            List<dElevationLinePart> elevationLinePartList = new List<dElevationLinePart>();
            m_ElevationCurves.Clear();

            int numberOfTriangles = triangles.Count;

            int numberOfCreatedTriangles = 0;
            int percentageReady;
            String addText = GeneralClient.GetLedText(GeneralClient.Application, "ElevationCurve", "CreateElevationCurves_CreateParts", GeneralClient.UserLanguage);
            String customText = GeneralClient.GetLedText(GeneralClient.Application, "ElevationCurve", "CreateElevationCurves_CreateCurves", GeneralClient.UserLanguage);
            String readyText = GeneralClient.GetLedText(GeneralClient.Application, "ElevationCurve", "CreateElevationCurves_Ready", GeneralClient.UserLanguage);
            String displayText;

            foreach (Triangle triangle in triangles)
            { 
                numberOfCreatedTriangles++;
                // Progress is shown every 10000 triangles: 20000 of 250000 gives 8%. Sleep(1)
                // gives the form thread a moment to repaint.
                if (numberOfCreatedTriangles % 10000 == 0)        // update speed ???
                {
                    percentageReady = 100 * numberOfCreatedTriangles / numberOfTriangles;
                    displayText = addText + percentageReady.ToString() + "%";
                    m_form?.Invoke(m_form.m_DelegateAddString, (object)displayText);
                    Thread.Sleep(1);
                }
                createElevationLineParts(laserPoints, triangle, ref elevationLinePartList);

                // Checked after every triangle, so a stop is honoured quickly even on large
                // inputs.
                if (m_EventStop.WaitOne(0, true))
                {
                    m_ElevationCurves.Clear();
                    m_EventStopped.Set();
                    return;
                }
            }
            // The copy is sorted by level, so the pieces of one level sit together with the lowest
            // level first.
            m_CopyElevationLinePartList = new List<dElevationLinePart>(elevationLinePartList);
            sortEqvidElevationLineParts(ref m_CopyElevationLinePartList);

            int numberOfLineParts = m_CopyElevationLinePartList.Count;
            int curvereadyIndex = 0;
            double zValue = 0;
            int index = 0;
            percentageReady = 0;

            // Each outer pass starts a new curve from the first remaining piece, which has the
            // lowest remaining level.
            while (m_CopyElevationLinePartList.Count > 0)
            {
                bool isConnected = false;

                curvereadyIndex++;
                dElevationCurve elevationCurve = new dElevationCurve();
                elevationCurve.points = new List<dElevationPoint>();
                elevationCurve.points.Add(m_CopyElevationLinePartList[0].fromPoint);
                elevationCurve.points.Add(m_CopyElevationLinePartList[0].toPoint);
                elevationCurve.zValue = m_CopyElevationLinePartList[0].fromPoint.z;
                zValue = elevationCurve.zValue;             // for all elevation curvepoints
                m_CopyElevationLinePartList.Remove(m_CopyElevationLinePartList[0]);
                isConnected = false;

                // The curve grows until it closes or no remaining piece attaches to either end.
                while (m_CopyElevationLinePartList.Count > 0 && !isConnected)
                {
                    index++;
                    int i = 0;
                    // Starts as true, meaning "stop growing"; it becomes false only when a piece
                    // was attached and the curve is still open.
                    isConnected = true;

                    // This percentage counts down, since it is the share still left: 1000 of 4000
                    // pieces left gives 25%.
                    if (index % 1000 == 0)        // update speed ???
                    {
                        percentageReady = 100 * m_CopyElevationLinePartList.Count / numberOfLineParts;
                        displayText = customText + percentageReady.ToString() + "%";
                        m_form?.Invoke(m_form.m_DelegateAddString, (object)displayText);
                        Thread.Sleep(1);
                    }

                    // i tracks the position of linePart, so m_CopyElevationLinePartList[i] is the
                    // same element as linePart.
                    foreach (dElevationLinePart linePart in m_CopyElevationLinePartList) // can it happen that there is a line with the same height at another place?
                    {
                        dElevationLinePart linepart = linePart;

                        // The current level's pieces are at the front of the sorted list, so
                        // reaching a piece of another level means none of this level attached; the
                        // break ends the curve with isConnected still true.
                        if (!(elevationCurve.zValue == linepart.fromPoint.z))     // fromPoint and toPoint have the same Z-value
                        { break; }

                        // Four cases attach a piece by either end to either end of the curve, and
                        // the piece's other end is added. Example: curve [A, B] and a piece from C
                        // to A gives [C, A, B] in the second case.
                        if (PointCoincident(m_CopyElevationLinePartList[i].fromPoint, elevationCurve.points[0]))     // Connect fromPoint to start of List            
                        {
                            elevationCurve.points.Insert(0, m_CopyElevationLinePartList[i].toPoint);
                            m_CopyElevationLinePartList.Remove(m_CopyElevationLinePartList[i]);
                            // When the new first and last points coincide the curve is closed,
                            // isConnected stays true and growth stops.
                            if (!PointCoincident(elevationCurve.points[0], elevationCurve.points[elevationCurve.points.Count - 1])) isConnected = false;
                            // The list was just changed, so the enumeration must end here;
                            // continuing a foreach over a changed List throws
                            // InvalidOperationException.
                            break;
                        }
                        else if (PointCoincident(m_CopyElevationLinePartList[i].toPoint, elevationCurve.points[0]))  // Connect toPoint to start of List
                        {
                            elevationCurve.points.Insert(0, m_CopyElevationLinePartList[i].fromPoint);
                            m_CopyElevationLinePartList.Remove(m_CopyElevationLinePartList[i]);
                            if (!PointCoincident(elevationCurve.points[0], elevationCurve.points[elevationCurve.points.Count - 1])) isConnected = false;
                            break;
                        }
                        else if (PointCoincident(m_CopyElevationLinePartList[i].fromPoint, elevationCurve.points[elevationCurve.points.Count - 1]))
                        {
                            elevationCurve.points.Add(m_CopyElevationLinePartList[i].toPoint);
                            m_CopyElevationLinePartList.Remove(m_CopyElevationLinePartList[i]);
                            if (!PointCoincident(elevationCurve.points[0], elevationCurve.points[elevationCurve.points.Count - 1])) isConnected = false;
                            break;
                        }

                        else if (PointCoincident(m_CopyElevationLinePartList[i].toPoint, elevationCurve.points[elevationCurve.points.Count - 1]))
                        {
                            elevationCurve.points.Add(m_CopyElevationLinePartList[i].fromPoint);
                            m_CopyElevationLinePartList.Remove(m_CopyElevationLinePartList[i]);
                            if (!PointCoincident(elevationCurve.points[0], elevationCurve.points[elevationCurve.points.Count - 1])) isConnected = false;
                            break;
                        }
                    i++;
                    }

                    if (m_EventStop.WaitOne(0, true))
                    {
                        m_ElevationCurves.Clear();
                        m_EventStopped.Set();
                        return;
                    }
                }
                // Stores the curve's own box, which calcMaxMin combines later.
                calcMaxMinOnCurve(ref elevationCurve);
                
                // Fills the shape-record fields as a single part starting at point 0.
                Collection<CommonClasses.DoublePoint> shapePoints = new Collection<CommonClasses.DoublePoint>();
                foreach (dElevationPoint pt in elevationCurve.points)
                {
                    CommonClasses.DoublePoint point = new CommonClasses.DoublePoint(pt.x, pt.y);
                    shapePoints.Add(point);
                }

                elevationCurve.shapePoints = shapePoints;
                elevationCurve.recnumber = curvereadyIndex;
                elevationCurve.shapeParts = new Collection<int> { 0 };
                elevationCurve.numberOfParts = 1;
                elevationCurve.numberOfPoints = elevationCurve.points.Count;
                m_ElevationCurves.Add(elevationCurve);

                if (m_EventStop.WaitOne(0, true))
                {
                    m_ElevationCurves.Clear();
                    m_EventStopped.Set();
                    return;
                }
            }
            calcMaxMin();
        }



        /// <summary>
        /// Turns one triangle into pieces by pairing crossings of the same level found on its
        /// edges.
        /// </summary>
        private void createElevationLineParts(Collection<LaserPoint> laserPoints, Triangle triangle,
                                            ref List<dElevationLinePart> elevationLinePartList)
        {
            List<dElevationPoint> elevationPointList = new List<dElevationPoint>();
            // Edges are visited V1-V2, V2-V3, V3-V1, and each edge lists its levels in rising
            // order.
            createElevationPoints(laserPoints, triangle.IndexV1, triangle.IndexV2, ref elevationPointList);
            createElevationPoints(laserPoints, triangle.IndexV2, triangle.IndexV3, ref elevationPointList);
            createElevationPoints(laserPoints, triangle.IndexV3, triangle.IndexV1, ref elevationPointList);

            // Each point is paired with the first later point of the same level. For vertex
            // heights 10, 12 and 15 at step 1, the edges give levels 10 and 11, then 12 to 14,
            // then 10 to 14, so five pieces come out, one per level.
            while (elevationPointList.Count > 0)
            {
                dElevationPoint elevationPoint1 = elevationPointList[0];
                elevationPointList.Remove(elevationPointList[0]);

                foreach (dElevationPoint elevationPoint2 in elevationPointList)
                {
                    try
                    {
                        // Struct Equals compares all field values, so two crossings that came out
                        // identical, such as both edges meeting at a vertex lying exactly on the
                        // level, are not joined into a zero-length piece.
                        if (!elevationPoint1.Equals(elevationPoint2))
                        {
                            if (elevationPoint1.z == elevationPoint2.z)     // z values of two points of triangle are in the same plane
                            {
                                dElevationLinePart elevationLinePart = new dElevationLinePart();
                                elevationLinePart.fromPoint = elevationPoint1;
                                elevationLinePart.toPoint = elevationPoint2;

                                elevationLinePart.Xmax = Math.Max(elevationLinePart.fromPoint.x, elevationLinePart.toPoint.x);
                                elevationLinePart.Xmin = Math.Min(elevationLinePart.fromPoint.x, elevationLinePart.toPoint.x);

                                elevationLinePartList.Add(elevationLinePart);
                                // The partner is removed so that it cannot be paired again, and
                                // the break is required because the list changed during the
                                // foreach.
                                elevationPointList.Remove(elevationPoint2);
                                break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        CommonFunctions.ShowMessageBox_Error(ex.ToString(), GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
                    }
                }
            }
        }


        /// <summary>
        /// Adds to the list one interpolated point for every multiple of LaserDataEquidistance from
        /// the lower end of the edge up to, but not including, the higher end.
        /// </summary>
        private void createElevationPoints(Collection<LaserPoint> laserPoints, int indexFrom, int indexTo,  ref List<dElevationPoint> elevationPointList)
        {
            double zStart = Math.Min(laserPoints[indexFrom].getZ(), laserPoints[indexTo].getZ());
            double zEnd = Math.Max(laserPoints[indexFrom].getZ(), laserPoints[indexTo].getZ());
            
            double z_current;       // start z value to create points 
            // C# % keeps the sign of the left operand. With step 1: zStart 12.3 gives divide 0.3
            // and a first level of 13.0; zStart -2.3 gives divide -0.3 and a first level of -2.0;
            // zStart 12.0 gives 12.0.
            double divide = zStart % m_ElevationCurveSettings.LaserDataEquidistance; 
            if (divide == 0)                                                        
                z_current = zStart;
            else if (divide < 0) 
                z_current = zStart - divide;
            else 
                z_current = zStart + m_ElevationCurveSettings.LaserDataEquidistance - divide;

            // Strict <: a level equal to the higher vertex is left to the edges where that vertex
            // is the lower end. When both ends have the same height the loop never runs, so the
            // division below never sees a zero denominator.
            while (z_current < zEnd)
            {
                dElevationPoint elevationPoint = new dElevationPoint();
                elevationPoint.z = z_current;

                // Linear interpolation measured from the To vertex. From z 10 at x 0 to z 14 at x
                // 4, level 12 gives factor (12 - 14) / (14 - 10) = -0.5 and x = 4 - 0.5 * 4 = 2.
                double factor = (z_current - laserPoints[indexTo].getZ()) / (laserPoints[indexTo].getZ() - laserPoints[indexFrom].getZ());
                elevationPoint.x = laserPoints[indexTo].getX() + factor * (laserPoints[indexTo].getX() - laserPoints[indexFrom].getX());
                elevationPoint.y = laserPoints[indexTo].getY() + factor * (laserPoints[indexTo].getY() - laserPoints[indexFrom].getY());                

                elevationPointList.Add(elevationPoint);
                z_current += m_ElevationCurveSettings.LaserDataEquidistance;
            }
        }



        /// <summary>
        /// Traces curves by walking grid squares level by level: from each unvisited start square
        /// it follows the crossing from square to square through the side where the level leaves,
        /// until it hits the grid border or a square already visited at this level.
        /// </summary>
        public void CreateMatlabCurves(LaserData laserData, LaserGRID laserGRID)
        {
            // Levels run from the first multiple of LaserDataEquidistance at or above the grid
            // minimum up to below the grid maximum.
            double zmin = laserGRID.GRIDHeightMin;
            double zmax = laserGRID.GRIDHeightMax;

            double z_current;       // start z value to create points 
            int cols = laserGRID.NumberOfColumns;
            int rows = laserGRID.NumberOfRows;
            LaserPoint[,] gridPoints = laserGRID.GRID_LaserPoints;

            LaserPoint point1, point2, point3, point4;
            // Marks the squares already visited at the current level, so that no walk runs through
            // a square twice.
            bool[,] done = new bool[cols, rows];
            bool grens;
            int col, row;
            int inDirecton = -1;
            int outDirection = -1;
            List<dElevationPoint> curveList = new List<dElevationPoint>();
            List<dElevationCurve> curves = new List<dElevationCurve>(); 

            String addGridText = GeneralClient.GetLedText(GeneralClient.Application, "ElevationCurve", "CreateElevationCurves_CreateParts", GeneralClient.UserLanguage);
            String customText = GeneralClient.GetLedText(GeneralClient.Application, "ElevationCurve", "CreateElevationCurves_CreateCurves", GeneralClient.UserLanguage);
            String readyText = GeneralClient.GetLedText(GeneralClient.Application, "ElevationCurve", "CreateElevationCurves_Ready", GeneralClient.UserLanguage);
            String cancelText = GeneralClient.GetLedText(GeneralClient.Application, "ElevationCurve", "CreateElevationCurves_Cancel", GeneralClient.UserLanguage);
            String cleanText = GeneralClient.GetLedText(GeneralClient.Application, "ElevationCurve", "CreateElevationCurves_Clean", GeneralClient.UserLanguage);
            String correctText = GeneralClient.GetLedText(GeneralClient.Application, "ElevationCurve", "CreateElevationCurves_Correct", GeneralClient.UserLanguage);
            String smoothenText = GeneralClient.GetLedText(GeneralClient.Application, "ElevationCurve", "CreateElevationCurves_Generalize", GeneralClient.UserLanguage);
            String maxMinText = GeneralClient.GetLedText(GeneralClient.Application, "ElevationCurve", "CreateElevationCurves_MaxMin", GeneralClient.UserLanguage);
            String errorText = GeneralClient.GetLedText(GeneralClient.Application, "ElevationCurve", "CreateElevationCurves_Error", GeneralClient.UserLanguage);
            String displayText = "";

            m_ElevationCurves.Clear();

            // When ReturnNumbers[0] is set the user is asked to confirm; No reports the cancel
            // text, signals the form that the thread finished and returns.
            if (laserGRID.LaserGRIDSettings.ReturnNumbers[0])       // terrain too
            {
                if (MessageBox.Show("Do you really want to create curves over the terrain? (trees, houses ...)" + Environment.NewLine + "Yes - Continue. Can be memory problem." + Environment.NewLine + "No - Return.", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                {
                    displayText = cancelText;
                    m_form?.Invoke(m_form.m_DelegateAddString, (object)displayText);
                    m_form?.Invoke(m_form.m_DelegateThreadFinished);
                    return;
                }
            }
   
            try
            {
                // Same rounding up to a multiple of the spacing as in createElevationPoints.
                double divide = zmin % m_ElevationCurveSettings.LaserDataEquidistance;
                if (divide == 0)
                    z_current = zmin;
                else if (divide < 0)
                    z_current = zmin - divide;
                else
                    z_current = zmin + m_ElevationCurveSettings.LaserDataEquidistance - divide;

                int index = 0;
                while (z_current < zmax)
                {
                    curves.Clear();
                    displayText = customText + " (" + zmin.ToString("#0.0") + "-" + zmax.ToString("#0.0") + "): " + z_current.ToString() + "m";
                    m_form?.Invoke(m_form.m_DelegateAddString, (object)displayText);
                    Thread.Sleep(1);

                    int numberOfSquares = 0;
                    // Each square is tried once as a starting point; the walk itself moves col and
                    // row away from c and r.
                    for (int c = 0; c < cols - 1; c++)       // -1 : controle only from c=0 till new column = last
                    {
                        for (int r = 0; r < rows - 1; r++)   // -1 : controle only from r=0 till new row = last
                        {
                            numberOfSquares++;
                            dElevationCurve curve = new dElevationCurve();
                            curve.points = new List<dElevationPoint>();

                            col = c;
                            row = r;
                            grens = false;
                            // -1 means "not yet entered", which makes
                            // createElevationPointsInSquare find both sides of the first square.
                            inDirecton = -1;                      //  fysical direction to walk through grid
                            outDirection = -1;
                            int id = 0;

                            while (grens == false && done[col, row] == false)
                            {
                                id++;
                                // gridPoints[col, row] and the corners at row+1 and col+1 are
                                // passed in the order that createElevationPointsInSquare expects
                                // for its sides.
                                point1 = gridPoints[col, row];
                                point2 = gridPoints[col, row + 1];
                                point3 = gridPoints[col + 1, row + 1];
                                point4 = gridPoints[col + 1, row];

                                curveList.Clear();
                                // inDirecton and outDirection are updated through ref, and carry
                                // over to the next square of the walk.
                                curveList = createElevationPointsInSquare(point1, point2, point3, point4, z_current, ref inDirecton, ref outDirection);

                                // No crossing here ends this walk; the square is marked so that
                                // later starts skip it.
                                if (curveList.Count == 0) // no points in square => next square
                                {
                                    done[col, row] = true;
                                    break;
                                }
                                else if (curveList.Count == 1) // only one point in square
                                {
                                    curve.points.Add(curveList[0]);
                                    done[col, row] = true;
                                }
                                else if (curveList.Count == 2)
                                {
                                    curve.points.Add(curveList[0]);
                                    curve.points.Add(curveList[1]);
                                    done[col, row] = true;
                                }
                                else if (curveList.Count == 3)
                                {
                                    curve.points.Add(curveList[2]);
                                    done[col, row] = true;

                                    // different lines in this square
                                    dElevationCurve curve_new = new dElevationCurve();
                                    curve_new.points = new List<dElevationPoint>();
                                    curve_new.points.Add(curveList[0]);
                                    curve_new.points.Add(curveList[1]);
                                    curve_new.zValue = z_current;
                                    calcMaxMinOnCurve(ref curve_new);
                                    m_ElevationCurves.Add(curve_new);
                                }
                                else if (curveList.Count == 4)
                                {
                                    curve.points.Add(curveList[0]);
                                    curve.points.Add(curveList[1]);
                                    done[col, row] = true;

                                    // different lines in this square
                                    dElevationCurve curve_new = new dElevationCurve();
                                    curve_new.points = new List<dElevationPoint>();
                                    curve_new.points.Add(curveList[2]);
                                    curve_new.points.Add(curveList[3]);
                                    curve_new.zValue = z_current;
                                    calcMaxMinOnCurve(ref curve_new);
                                    m_ElevationCurves.Add(curve_new);
                                }

                                // Moving through side 0 goes to col-1, side 1 to row+1, side 2 to
                                // col+1 and side 3 to row-1; the new square is entered through the
                                // opposite side, for example moving through side 2 enters through
                                // side 0.
                                if (outDirection == 0)
                                {
                                    col--;
                                    inDirecton = 2;
                                }
                                else if (outDirection == 1)
                                {
                                    row++;
                                    inDirecton = 3;
                                }
                                else if (outDirection == 2)
                                {
                                    col++;
                                    inDirecton = 0;
                                }
                                else if (outDirection == 3)
                                {
                                    row--;
                                    inDirecton = 1;
                                }

                                // The walk stops once it steps onto or past the outer square row
                                // or column in the direction it moved. With cols = 5, moving right
                                // stops when col reaches 4 and moving left stops when col reaches
                                // 0, which also keeps gridPoints[col + 1, ...] inside the array.
                                if (col >= cols - 1 && outDirection == 2)
                                    grens = true;
                                else if (col <= 0 && outDirection == 0)
                                    grens = true;
                                else if (row >= rows - 1 && outDirection == 1)
                                    grens = true;
                                else if (row <= 0 && outDirection == 3)
                                    grens = true;
                            }
                            // Only walks that collected points become curves, numbered in order of
                            // creation.
                            if (curve.points.Count > 0)
                            {
                                index++;
                                curve.recnumber = index;
                                curve.zValue = z_current;
                                calcMaxMinOnCurve(ref curve);
                                m_ElevationCurves.Add(curve);
                            }
                        }
                    }

                    z_current += m_ElevationCurveSettings.LaserDataEquidistance;             // step to next elevation plate
                    // A fresh array clears the visited marks for the next level.
                    done = new bool[cols, rows];            // points used twice are not used => so some holes are created

                    // Checked once per level, after all its squares.
                    if (m_EventStop.WaitOne(0, true))
                    {
                        m_ElevationCurves.Clear();
                        m_EventStopped.Set();
                        return;
                    }
                }

                // The same post-processing order as in CreateContoures, each step announced on the
                // form first.
                if (m_ElevationCurveSettings.IsClean)
                {
                    displayText = cleanText;
                    m_form?.Invoke(m_form.m_DelegateAddString, (object)displayText);
                    Thread.Sleep(100);
                    cleanCurves(ref m_ElevationCurves);
                }

                if (m_ElevationCurveSettings.IsCorrectCurves)
                {
                    displayText = correctText;
                    m_form?.Invoke(m_form.m_DelegateAddString, (object)displayText);
                    Thread.Sleep(100);
                    correctCurves(ref m_ElevationCurves, m_ElevationCurveSettings.MinCurveLength, m_ElevationCurveSettings.MinGlappDist);
                }

                if (m_ElevationCurveSettings.IsGeneralize)
                {
                    displayText = smoothenText;
                    m_form?.Invoke(m_form.m_DelegateAddString, (object)displayText);
                    Thread.Sleep(100);
                    generalizeCurves(ref m_ElevationCurves, m_ElevationCurveSettings.Ordinata);
                }

                displayText = maxMinText;
                m_form?.Invoke(m_form.m_DelegateAddString, (object)displayText);
                Thread.Sleep(1);

                calcMaxMin();

                displayText = readyText + m_ElevationCurves.Count.ToString();
                m_form?.Invoke(m_form.m_DelegateAddString, (object)displayText);
                m_form?.Invoke(m_form.m_DelegateThreadFinished);

            }
            catch (Exception ex)
            {
                CommonFunctions.ShowMessageBox_Error(ex.Message, GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
                displayText = errorText;
                m_form?.Invoke(m_form.m_DelegateAddString, (object)displayText);
                m_form?.Invoke(m_form.m_DelegateThreadFinished);
            }
        }


        /// <summary>
        /// Create four points in square on right heights
        /// </summary>
        /// <param name="point1">topleft point of square</param>
        /// <param name="point2">bottomleft point of square</param>
        /// <param name="point3">bottomright point of square</param>
        /// <param name="point4">topright point of square</param>
        /// <param name="z_current">height of plate</param>
        /// <param name="inDirection">search direction to retun curve to start</param>
        /// <param name="outDirection">search direction to go to next square</param>
        /// <returns></returns>
        private List<dElevationPoint> createElevationPointsInSquare(LaserPoint point1, LaserPoint point2, LaserPoint point3, LaserPoint point4, double z_current, ref int inDirecton, ref int outDirection)
        {
            // Finds the sides of one square that the level crosses, skipping the side it came in
            // by. When several sides match, outDirection ends up as the last match in the order
            // the sides are checked. With inDirecton -1 the first match becomes the entry side and
            // later matches set the exit side.
            List<dElevationPoint> ptList = new List<dElevationPoint>();

            if (inDirecton == 0)      // direction 0 => start direction on left side of square => search for out direction on other 3 directions
            {
                // A corner height of -9999 counts as no value; sides touching such a corner are
                // not used.
                if (point3.Z != -9999 && point4.Z != -9999)     // direction 2 => bottomright - topright
                {
                    // The >= and <= are inclusive, so a corner lying exactly on the level counts
                    // as a crossing for both of its sides.
                    if ((point3.Z >= z_current && point4.Z <= z_current) || (point3.Z <= z_current && point4.Z >= z_current))
                    {
                        ptList.Add(createElevationPoint(point3, point4, z_current));
                        outDirection = 2;
                    }
                }

                if (point4.Z != -9999 && point1.Z != -9999)     // direction 3 => topright - topleft
                {
                    if ((point4.Z >= z_current && point1.Z <= z_current) || point4.Z <= z_current && point1.Z >= z_current)
                    {
                        ptList.Add(createElevationPoint(point4, point1, z_current));
                        outDirection = 3;
                    }
                }

                if (point2.Z != -9999 && point3.Z != -9999)     // direction 1 => bottomleft - bottomright
                {
                    if ((point2.Z >= z_current && point3.Z <= z_current) || point2.Z <= z_current && point3.Z >= z_current)
                    {
                        ptList.Add(createElevationPoint(point2, point3, z_current));
                        outDirection = 1;
                    }
                }
            }
            else if (inDirecton == 1)      // direction 1 => start direction on bottom side of square => search for out direction on other 3 directions
            {
                if (point4.Z != -9999 && point1.Z != -9999)     // direction 3 => topright - topleft
                {
                    if ((point4.Z >= z_current && point1.Z <= z_current) || point4.Z <= z_current && point1.Z >= z_current)
                    {
                        ptList.Add(createElevationPoint(point4, point1, z_current));
                        outDirection = 3;
                    }
                }

                if (point3.Z != -9999 && point4.Z != -9999)     // direction 2 => bottomright - topright
                {
                    if ((point3.Z >= z_current && point4.Z <= z_current) || point3.Z <= z_current && point4.Z >= z_current)
                    {
                        ptList.Add(createElevationPoint(point3, point4, z_current));
                        outDirection = 2;
                    }
                }

                if (point1.Z != -9999 && point2.Z != -9999)     // direction 0 => topleft - bottomleft
                {
                    if ((point1.Z >= z_current && point2.Z <= z_current) || point1.Z <= z_current && point2.Z >= z_current)
                    {
                        ptList.Add(createElevationPoint(point1, point2, z_current));
                        outDirection = 0;
                    }
                }
            }
            else if (inDirecton == 2)
            {
                if (point1.Z != -9999 && point2.Z != -9999)     // direction 0 => topleft - bottomleft
                {
                    if ((point1.Z >= z_current && point2.Z <= z_current) || point1.Z <= z_current && point2.Z >= z_current)
                    {
                        ptList.Add(createElevationPoint(point1, point2, z_current));
                        outDirection = 0;
                    }
                }

                if (point2.Z != -9999 && point3.Z != -9999)     // direction 1 => bottomleft - bottomright
                {
                    if ((point2.Z >= z_current && point3.Z <= z_current) || point2.Z <= z_current && point3.Z >= z_current)
                    {
                        ptList.Add(createElevationPoint(point2, point3, z_current));
                        outDirection = 1;
                    }
                }

                if (point4.Z != -9999 && point1.Z != -9999)     // direction 3 => topright - topleft
                {
                    if ((point4.Z >= z_current && point1.Z <= z_current) || point4.Z <= z_current && point1.Z >= z_current)
                    {
                        ptList.Add(createElevationPoint(point4, point1, z_current));
                        outDirection = 3;
                    }
                }
            }
            else if (inDirecton == 3)      // direction 3 => start direction on top side of square => search for out direction on other 3 directions
            {
                if (point2.Z != -9999 && point3.Z != -9999)     // direction 1 => bottomleft - bottomright
                {
                    if ((point2.Z >= z_current && point3.Z <= z_current) || point2.Z <= z_current && point3.Z >= z_current)
                    {
                        ptList.Add(createElevationPoint(point2, point3, z_current));
                        outDirection = 1;
                    }
                }

                if (point1.Z != -9999 && point2.Z != -9999)     // direction 0 => topleft - bottomleft
                {
                    if ((point1.Z >= z_current && point2.Z <= z_current) || point1.Z <= z_current && point2.Z >= z_current)
                    {
                        ptList.Add(createElevationPoint(point1, point2, z_current));
                        outDirection = 0;
                    }
                }

                if (point3.Z != -9999 && point4.Z != -9999)     // direction 2 => bottomright - topright
                {
                    if ((point3.Z >= z_current && point4.Z <= z_current) || point3.Z <= z_current && point4.Z >= z_current)
                    {
                        ptList.Add(createElevationPoint(point3, point4, z_current));
                        outDirection = 2;
                    }
                }
            }
// start point search
            else if (inDirecton == -1)      // direction -1 => start point of closed curv => search for both out direction on other 3 directions
            {
                if (point1.Z != -9999 && point2.Z != -9999)     // direction 0 => topleft - bottomleft
                {
                    if ((point1.Z >= z_current && point2.Z <= z_current) || point1.Z <= z_current && point2.Z >= z_current)
                    {
                        ptList.Add(createElevationPoint(point1, point2, z_current));
                        inDirecton = 0;
                    }
                }

                if (point3.Z != -9999 && point4.Z != -9999)     // direction 2 => bottomright - topright
                {
                    if ((point3.Z >= z_current && point4.Z <= z_current) || point3.Z <= z_current && point4.Z >= z_current)
                    {
                        ptList.Add(createElevationPoint(point3, point4, z_current));
                        if (inDirecton == -1)
                            inDirecton = 2;
                        else
                            outDirection = 2;
                    }
                }

                if (point4.Z != -9999 && point1.Z != -9999)     // direction 3 => topright - topleft
                {
                    if ((point4.Z >= z_current && point1.Z <= z_current) || point4.Z <= z_current && point1.Z >= z_current)
                    {
                        ptList.Add(createElevationPoint(point4, point1, z_current));
                        if (inDirecton == -1)
                            inDirecton = 3;
                        else
                            outDirection = 3;
                    }
                }

                if (point2.Z != -9999 && point3.Z != -9999)     // direction 1 => bottomleft - bottomright
                {
                    if ((point2.Z >= z_current && point3.Z <= z_current) || point2.Z <= z_current && point3.Z >= z_current)
                    {
                        ptList.Add(createElevationPoint(point2, point3, z_current));
                        if (inDirecton == -1)
                            inDirecton = 1;
                        else
                            outDirection = 1;
                    }
                }
            }

            return ptList;
        }


        /// <summary>
        /// Creates one points at right height
        /// </summary>
        /// <param name="point1"></param>
        /// <param name="point2"></param>
        /// <param name="z_current"></param>
        /// <returns></returns>
        private dElevationPoint createElevationPoint(LaserPoint point1, LaserPoint point2, double z_current)
        {
            // Linear interpolation along one side. Z 10 at X 0 and Z 14 at X 4 with level 11 give
            // factor (11 - 14) / (14 - 10) = -0.75 and x = 4 - 0.75 * 4 = 1.
            dElevationPoint ePoint = new dElevationPoint();
            ePoint.z = z_current;

            // With equal heights there is no slope to interpolate along, so the first corner's
            // position is used.
            if (point2.Z - point1.Z != 0)
            {
                double factor = (z_current - point2.Z) / (point2.Z - point1.Z);
                ePoint.x = point2.X + factor * (point2.X - point1.X);
                ePoint.y = point2.Y + factor * (point2.Y - point1.Y);
            }
            else
            {
                ePoint.x = point1.X;
                ePoint.y = point1.Y;
            }


            return ePoint;
        }




        /// <summary>
        /// Merges curves whose end points coincide into longer curves, using the same
        /// grow-until-closed-or-stuck loop as the piece joiners, but splicing whole point lists
        /// instead of single points.
        /// </summary>
        private List<dElevationCurve> connectCurves(List<dElevationCurve> tempElevationCurveList)
        {
            List<dElevationCurve> connectedCurveList = new List<dElevationCurve>();
            List<dElevationCurve> curveList = new List<dElevationCurve>(tempElevationCurveList);
            int index = 0;
            while (curveList.Count > 0)      // find all connecting curves and put them in new dElevationCurve
            {
                bool isConnected = false;
                dElevationCurve currentCurve = new dElevationCurve();
                // The points are copied, and the working list is a copy too, so the input curves
                // and their lists are not changed.
                currentCurve.points = new List<dElevationPoint>(curveList[0].points);
                curveList.Remove(curveList[0]);
                isConnected = false;

                while (curveList.Count > 0 && !isConnected)
                {
                    index = 0;
                    isConnected = true;
                  
                    foreach (dElevationCurve curve in curveList)
                    {
                        // Each case splices all points of the matching curve onto the matching end
                        // of currentCurve and drops that curve from the working list; the break is
                        // required because curveList changed during the foreach.
                        if (PointCoincident(curve.points[0], currentCurve.points[0]))    // 1 - 1
                        {
                            for (int i = curve.points.Count - 1; i >= 0; i--)
                            {
                                currentCurve.points.Insert(0, curve.points[i]);
                            }
                            curveList.Remove(curve);
                            if (!PointCoincident(currentCurve.points[0], currentCurve.points[currentCurve.points.Count - 1])) isConnected = false;
                            break;
                        }
                        else if (PointCoincident(curve.points[curve.points.Count - 1], currentCurve.points[0]))   // 2 - 1
                        {
                            currentCurve.points.InsertRange(0, curve.points);
                            curveList.Remove(curve);
                            if (!PointCoincident(currentCurve.points[0], currentCurve.points[currentCurve.points.Count - 1])) isConnected = false;
                            break;
                        }
                        else if (PointCoincident(curve.points[0], currentCurve.points[currentCurve.points.Count - 1]))  // 1 - 2
                        {
                            currentCurve.points.AddRange(curve.points);
                            curveList.Remove(curve);
                            if (!PointCoincident(currentCurve.points[0], currentCurve.points[currentCurve.points.Count - 1])) isConnected = false;
                            break;
                        }
                        else if (PointCoincident(curve.points[curve.points.Count - 1], currentCurve.points[currentCurve.points.Count -1]))   // 2 - 2
                        {
                            for (int i = curve.points.Count -1; i >= 0; i--)
                            {
                                currentCurve.points.Add(curve.points[i]);
                            }
                            curveList.Remove(curve);
                            if (!PointCoincident(currentCurve.points[0], currentCurve.points[currentCurve.points.Count - 1])) isConnected = false;
                            break;
                        }
                        index++;
                    }
                }
                connectedCurveList.Add(currentCurve);
            }
            return connectedCurveList;
        }

        /// <summary>
        /// Compares x and y only, with a tolerance of 0.001 on each axis, strictly less. Because
        /// matching does not need exact equality, crossings interpolated from opposite ends of a
        /// shared edge can still join.
        /// </summary>
        private Boolean PointCoincident(dElevationPoint pointA, dElevationPoint pointB)
        {
            double COINCIDE_RANGE = 0.001;
            if (Math.Abs(pointA.x - pointB.x) < COINCIDE_RANGE && Math.Abs(pointA.y - pointB.y) < COINCIDE_RANGE)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Plain x/y distance: (0,0) to (3,4) gives 5.
        /// </summary>
        private double pointDistance(dElevationPoint pointA, dElevationPoint pointB)         // not Z
        {
            double distance = 0;
            
            distance = Math.Sqrt(Math.Pow(pointB.x - pointA.x, 2) + Math.Pow(pointB.y - pointA.y, 2));

            return distance;
        }


        /// <summary>
        /// The curve must have at least one point, since points[0] seeds the box.
        /// </summary>
        private void calcMaxMinOnCurve(ref dElevationCurve curve)
        {
            List<dElevationPoint> elevationPoints = curve.points;
            
            double Xmax = elevationPoints[0].x;
            double Xmin = elevationPoints[0].x;
            double Ymax = elevationPoints[0].y;
            double Ymin = elevationPoints[0].y;

            for (int i = 1; i < elevationPoints.Count; i++)
            {
                if (elevationPoints[i].x > Xmax)
                    Xmax = elevationPoints[i].x;
                if (elevationPoints[i].x < Xmin)
                    Xmin = elevationPoints[i].x;

                if (elevationPoints[i].y > Ymax)
                    Ymax = elevationPoints[i].y;
                if (elevationPoints[i].y < Ymin)
                    Ymin = elevationPoints[i].y;
            }
            curve.Xmax = Xmax;
            curve.Xmin = Xmin;
            curve.Ymax = Ymax;
            curve.Ymin = Ymin;
        }



        /// <summary>
        /// Simplifies each curve in place. A middle point is removed when its perpendicular
        /// distance to the line from the last kept point to the next point is not more than
        /// ordinata. Curves with fewer than two points are left as they are.
        /// </summary>
        private void generalizeCurves(ref List<dElevationCurve> elevationCurves, float ordinata)
        {
            // dElevationCurve is a struct, so the foreach works on copies, but the points field is
            // a reference to the same List, so the removals below change the stored curves.
            dElevationPoint pointFront = new dElevationPoint();
            dElevationPoint pointCentre = new dElevationPoint();
            dElevationPoint pointBack = new dElevationPoint();

            int c = 0;
            int numberOfElevationCurves = elevationCurves.Count;
            int percentageReady = 0;
            String addText="";

            foreach (dElevationCurve elevationCurve in elevationCurves)
            {
                c++;
              
                // Progress is reported every 1000 curves.
                if (c % 1000 == 0)      // update speed ???
                {
                    percentageReady = 100*c / numberOfElevationCurves;
                    addText = GeneralClient.GetLedText(GeneralClient.Application, "ElevationCurve", "CreateElevationCurves_Generalize", GeneralClient.UserLanguage) + percentageReady.ToString() + "%";
                    m_form?.Invoke(m_form.m_DelegateAddString, (object) addText);
                    Thread.Sleep(1); 
                }

                if (elevationCurve.points.Count < 2)
                    continue;

                // pointFront is the last kept point and pointCentre is the candidate for removal.
                // The first point is never a candidate, and the last point is only the candidate
                // after the loop ends, so both ends of a curve are kept.
                pointFront = elevationCurve.points[0];
                pointCentre = elevationCurve.points[1];     // start point and endpoint are set pointCentre == endPoint
                for (int i = 2; i < elevationCurve.points.Count; i++)
                {
                    pointBack = elevationCurve.points[i];

                    // Distance of pointCentre from the line through pointFront and pointBack.
                    // Front (0,0), centre (1,0.05) and back (2,0) give 0.05, so with ordinata 0.1
                    // the centre is removed.
                    if (getOrthogonalDistance(pointCentre, pointBack, pointFront) > ordinata)
                    {
                        pointFront = pointCentre;
                        pointCentre = pointBack;
                    }
                    else
                    {
                        // After the removal, pointBack has moved to index i-1; i-- followed by the
                        // loop's i++ makes the next pointBack the point that comes after it.
                        elevationCurve.points.Remove(pointCentre);
                        pointCentre = pointBack;
                        i--;
                    }
                }
            }
        }


        /// <summary>
        /// Removes repeated points within each curve and drops curves left with fewer than two
        /// points.
        /// </summary>
        private void cleanCurves(ref List<dElevationCurve> elevationCurves)
        {
            List<dElevationCurve> copyElevationCurves = elevationCurves;

            dElevationCurve curve;
            dElevationPoint point;
            dElevationPoint point0 = new dElevationPoint();
            dElevationPoint point1 = new dElevationPoint();
            dElevationPoint point2 = new dElevationPoint();

            int cIterator = elevationCurves.Count;
            int i = 0;
            int percentageReady = 0;
            String addText = "";

            // Curves are walked backwards so that RemoveAt(p) does not shift the curves still to
            // be visited.
            for (int p = elevationCurves.Count - 1; p >= 0; p--)
            {
                i++;

                if (i % 10000 == 0)      // update speed ???
                {
                    percentageReady = 100 * i / cIterator;
                    addText = GeneralClient.GetLedText(GeneralClient.Application, "ElevationCurve", "CreateElevationCurves_Clean", GeneralClient.UserLanguage) + percentageReady.ToString() + "%";
                    m_form?.Invoke(m_form.m_DelegateAddString, (object)addText);
                    Thread.Sleep(1);
                }

                curve = elevationCurves[p];
                int j = 0;
                // Points are walked from the end. point0 is the last point and point1 the most
                // recently kept one; after a removal j is decremented, so the next point is
                // compared with the same references.
                for (int z = curve.points.Count - 1; z >= 0; z--)
                {
                    j++;
                    point = curve.points[z];
                    if (j == 1)
                        point0 = point;
                    if (j == 2)
                    {
                        point1 = point;
                        // Example: [A, B, B, C] walked from C keeps C and then the later B; the
                        // earlier B coincides with point1 and is removed, giving [A, B, C].
                        if (PointCoincident(point0, point1))     // remove 4-4 point
                        {
                            elevationCurves[p].points.RemoveAt(z);
                            j--;
                        }
                    }
                    if (j > 2)
                    {
                        point2 = point;
                        if (PointCoincident(point0, point2))     // remove 4-2-4 point
                        {
                            elevationCurves[p].points.RemoveAt(z);
                            j--;
                        }
                        else if (PointCoincident(point1, point2))// remove 4-3-3-4 point
                        {
                            elevationCurves[p].points.RemoveAt(z);
                            j--;
                        }
                        else                            // next point
                        {
                            point1 = point2;
                        }
                    }
                }
                // A curve reduced to fewer than two points is removed.
                if (elevationCurves[p].points.Count < 2)
                {
                    elevationCurves.RemoveAt(p);
                }

                // A stop is checked after every curve; clearing m_ElevationCurves empties the same
                // list that the callers pass in.
                if (m_EventStop.WaitOne(0, true))
                {
                    m_ElevationCurves.Clear();
                    m_EventStopped.Set();
                    return;
                }
            }
        }


        /// <summary>
        /// First closes curves whose ends lie within minGlappDist, then removes curves not longer
        /// than minCurveLength; a limit of 0 or less skips its pass.
        /// </summary>
        private void correctCurves(ref List<dElevationCurve> elevationCurves, double minCurveLength, double minGlappDist)
        {
            int i = 0;
            int percentageReady = 0;
            String addText = "";
            String customText = GeneralClient.GetLedText(GeneralClient.Application, "ElevationCurve", "CreateElevationCurves_CorrectSnippets", GeneralClient.UserLanguage);
            String customText1 = GeneralClient.GetLedText(GeneralClient.Application, "ElevationCurve", "CreateElevationCurves_CorrectHoles", GeneralClient.UserLanguage);
            int cIterator = elevationCurves.Count;


            if (minGlappDist  > 0)
            {
                // Walked backwards like the removal pass below, although this pass only appends
                // points.
                for (int c = elevationCurves.Count - 1; c >= 0; c--)         // Close holes created by error in grid
                {
                    i++;                                              // update speed ???
                    if (i % 1000 == 0)
                    {
                        percentageReady = 100 * i / cIterator;
                        addText = customText1 +  percentageReady.ToString() + "%";
                        m_form?.Invoke(m_form.m_DelegateAddString, (object)addText);
                        Thread.Sleep(1);
                    }
                    // Ends 0.3 apart with minGlappDist 0.5 get a copy of the first point appended,
                    // which closes the ring. Ends that already coincide have distance 0 and get
                    // the copy as well.
                    if (pointDistance(elevationCurves[c].points[0], elevationCurves[c].points[elevationCurves[c].points.Count - 1]) <= minGlappDist)
                    {
                        // The points must not be empty, since points[0] is read unguarded; the
                        // copy keeps x, y and z and sets index 0.
                        elevationCurves[c].points.Add(new dElevationPoint(elevationCurves[c].points[0].x, elevationCurves[c].points[0].y, elevationCurves[c].points[0].z, 0));
                    }

                    if (m_EventStop.WaitOne(0, true))
                    {
                        m_ElevationCurves.Clear();
                        m_EventStopped.Set();                 
                        return;
                    }
                }
            }

            i = 0;

            if (minCurveLength > 0)
            {
                double curveLength = 0;
                for (int c = elevationCurves.Count - 1; c >= 0; c--)        // Remove small curves
                {
                    i++;                                              // update speed ???
                    if (i % 1000 == 0)
                    {
                        percentageReady = 100 * i / cIterator;
                        addText = customText + percentageReady.ToString() + "%";
                        m_form?.Invoke(m_form.m_DelegateAddString, (object)addText);
                        Thread.Sleep(1);
                    }
                    curveLength = 0;
                    // Length is the sum of the segment lengths: points (0,0), (3,4), (3,10) give 5
                    // + 6 = 11.
                    for (int p = elevationCurves[c].points.Count - 1; p >= 1; p--)
                    {
                        curveLength += pointDistance(elevationCurves[c].points[p], elevationCurves[c].points[p - 1]);
                    }
                    // <= means a curve exactly as long as the limit is removed too.
                    if (curveLength <= minCurveLength)
                    {
                        elevationCurves.RemoveAt(c);
                    }
                }
                // This stop check runs once, after the whole removal pass.
                if (m_EventStop.WaitOne(0, true))
                {
                    m_ElevationCurves.Clear();
                    m_EventStopped.Set();
                    return;
                }
            }

        }

        /// <summary>
        /// Combines the stored per-curve boxes; it does not recompute them from the points, so a
        /// box reflects each curve as it was when calcMaxMinOnCurve last ran on it.
        /// </summary>
        private void calcMaxMin()
        {
            if (m_ElevationCurves.Count > 0)
            {
                dElevationCurve curve, firstCurve = m_ElevationCurves[0];

                double curveXmax = firstCurve.Xmax;
                double curveXmin = firstCurve.Xmin;
                double curveYmax = firstCurve.Ymax;
                double curveYmin = firstCurve.Ymin;

                for (int i = 0; i < m_ElevationCurves.Count; i++)
                {
                    curve = m_ElevationCurves[i];
                    if (curve.Xmax > curveXmax)
                        curveXmax = curve.Xmax;

                    if (curve.Xmin < curveXmin)
                        curveXmin = curve.Xmin;

                    if (curve.Ymax > curveYmax)
                        curveYmax = curve.Ymax;

                    if (curve.Ymin < curveYmin)
                        curveYmin = curve.Ymin;
                }

                xMax = curveXmax;
                xMin = curveXmin;
                yMax = curveYmax;
                yMin = curveYmin;
            }
        }

        /// <summary>
        /// Height of the triangle formed by the three points over the base pointFront to pointBack:
        /// twice the shoelace area divided by the base length. Front (0,0), back (2,0) and search
        /// (1,0.05) give area 0.05, base 2 and height 0.05.
        /// </summary>
        private double getOrthogonalDistance(dElevationPoint pointSearch, dElevationPoint pointFront, dElevationPoint pointBack)
        {
            double ordinataLength = 0;
            double surface = Math.Abs(0.5*(pointFront.x*pointBack.y + pointBack.x*pointSearch.y + pointSearch.x*pointFront.y -
                                           pointBack.x*pointFront.y - pointSearch.x*pointBack.y - pointFront.x*pointSearch.y));
            double chordLength = Math.Sqrt(Math.Pow((pointFront.x - pointBack.x),2)+Math.Pow((pointFront.y - pointBack.y),2));
            
            // A zero base returns 0, so generalizeCurves removes a middle point whenever its two
            // neighbours coincide.
            if (chordLength != 0)           // if 0 dan ordinataLength = 0, pointBack = pointFront
                ordinataLength = (surface / chordLength)*2;
            return ordinataLength;
        }

        /// <summary>
        /// Create four points in square on right heights
        /// </summary>
        /// <param name="point1">topleft point of square</param>
        /// <param name="point2">bottomleft point of square</param>
        /// <param name="point3">bottomright point of square</param>
        /// <param name="point4">topright point of square</param>
        private List<dElevationPoint>[] createElevationPointsInSquare(LaserPoint point1, LaserPoint point2, LaserPoint point3, LaserPoint point4)
        {
            // Returns four lists of level crossings, one per side. At the call in
            // CreateElevationCurves point1 is [c,r], point2 [c+1,r], point3 [c+1,r+1] and point4
            // [c,r+1].
            List<dElevationPoint>[] elevationSquarePoints = new List<dElevationPoint>[4];
            elevationSquarePoints[0] = new List<dElevationPoint>();
            elevationSquarePoints[1] = new List<dElevationPoint>();
            elevationSquarePoints[2] = new List<dElevationPoint>();
            elevationSquarePoints[3] = new List<dElevationPoint>();

            // List k holds the crossings on the side facing neighbour direction k in
            // buildElevationCurve: 0 the col side, 1 the row side, 2 the col+1 side and 3 the
            // row+1 side.
            createElevationPoints(point1, point4, ref elevationSquarePoints[0]);
            createElevationPoints(point1, point2, ref elevationSquarePoints[1]);
            createElevationPoints(point3, point2, ref elevationSquarePoints[2]);
            createElevationPoints(point3, point4, ref elevationSquarePoints[3]);

            return elevationSquarePoints;
        }


        /// <summary>
        /// Same level stepping and interpolation as the index-based overload, reading X, Y and Z
        /// straight from the two points; equal heights never reach the division.
        /// </summary>
        private void createElevationPoints(LaserPoint pointFrom, LaserPoint pointTo, ref List<dElevationPoint> elevationPointList)
        {
            double zStart = Math.Min(pointFrom.Z, pointTo.Z);
            double zEnd = Math.Max(pointFrom.Z, pointTo.Z);

            double z_current;       // start z value to create points 
            double divide = zStart % m_ElevationCurveSettings.LaserDataEquidistance;
            if (divide == 0)
                z_current = zStart;
            else if (divide < 0)
                z_current = zStart - divide;
            else
                z_current = zStart + m_ElevationCurveSettings.LaserDataEquidistance - divide;

            while (z_current < zEnd)
            {
                dElevationPoint elevationPoint = new dElevationPoint();
                elevationPoint.z = z_current;

                double factor = (z_current - pointTo.Z) / (pointTo.Z - pointFrom.Z);
                elevationPoint.x = pointTo.X + factor * (pointTo.X - pointFrom.X);
                elevationPoint.y = pointTo.Y + factor * (pointTo.Y - pointFrom.Y);

                elevationPointList.Add(elevationPoint);
                z_current += m_ElevationCurveSettings.LaserDataEquidistance;
            }
        }

        /// <summary>
        /// Joins same-level crossings from different sides of one square into pieces tagged with
        /// the square and the side numbers.
        /// </summary>
        private List<dElevationLinePart> createElevationLineParts(List<dElevationPoint>[] elevationPointsInSquare, int col, int row)
        {
            List<dElevationLinePart> linesInSquare;
            List<dElevationLinePart> elevationLinePartList = new List<dElevationLinePart>();

            // When every side has crossings, only side 0 is paired with side 1 and side 3 with
            // side 2, instead of all six pairings used below.
            if (elevationPointsInSquare[0].Count > 0 && elevationPointsInSquare[1].Count > 0 && elevationPointsInSquare[2].Count > 0 && elevationPointsInSquare[3].Count > 0)
            {
                linesInSquare = createElevationLineParts(elevationPointsInSquare[0], elevationPointsInSquare[1], col, row, 0, 1);     // create four edges 
                elevationLinePartList.AddRange(linesInSquare);                                                                          // 3 - 3
                linesInSquare = createElevationLineParts(elevationPointsInSquare[3], elevationPointsInSquare[2], col, row, 3, 2);
                elevationLinePartList.AddRange(linesInSquare);
                return elevationLinePartList;
            }
            else
            {
                // All six side pairs. A level crossing sides 0 and 2 gives one piece with
                // fromDirection 0 and toDirection 2.
                linesInSquare = createElevationLineParts(elevationPointsInSquare[0], elevationPointsInSquare[1], col, row, 0, 1);     // create four edges 
                elevationLinePartList.AddRange(linesInSquare);
                linesInSquare = createElevationLineParts(elevationPointsInSquare[0], elevationPointsInSquare[2], col, row, 0, 2);
                elevationLinePartList.AddRange(linesInSquare);
                linesInSquare = createElevationLineParts(elevationPointsInSquare[0], elevationPointsInSquare[3], col, row, 0, 3);
                elevationLinePartList.AddRange(linesInSquare);
                linesInSquare = createElevationLineParts(elevationPointsInSquare[1], elevationPointsInSquare[2], col, row, 1, 2);
                elevationLinePartList.AddRange(linesInSquare);
                linesInSquare = createElevationLineParts(elevationPointsInSquare[1], elevationPointsInSquare[3], col, row, 1, 3);
                elevationLinePartList.AddRange(linesInSquare);
                linesInSquare = createElevationLineParts(elevationPointsInSquare[3], elevationPointsInSquare[2], col, row, 3, 2);
                elevationLinePartList.AddRange(linesInSquare);
                return elevationLinePartList;
            }
        }


        /// <summary>
        /// Pairs every crossing in the first list with every crossing of the same level in the
        /// second, always oriented from the first side to the second.
        /// </summary>
        private List<dElevationLinePart> createElevationLineParts(List<dElevationPoint> elevationPointListFrom, 
                                                                  List<dElevationPoint> elevationPointListTo, int col, int row, int fromDir, int toDir)
        {
            List<dElevationLinePart> elevationLinePartList = new List<dElevationLinePart>();

            foreach (dElevationPoint pointIn in elevationPointListFrom)
            {
                foreach (dElevationPoint pointOut in elevationPointListTo)
                {
                    if (!pointIn.Equals(pointOut))
                    {
                        if (pointIn.z == pointOut.z)     // z values of two points of triangle are in the same plane
                        {
                            dElevationLinePart elevationLinePart = new dElevationLinePart();
                            elevationLinePart.fromPoint = pointIn;
                            elevationLinePart.toPoint = pointOut;
                            elevationLinePart.col = col;                                // to know where the points are
                            elevationLinePart.row = row;
                            elevationLinePart.fromDirection = fromDir;                  // to know from where the points are (test in buildCurve for direction)
                            elevationLinePart.toDirection = toDir;
                            // Post-increment numbers the pieces of a run 0, 1, 2, and so on across
                            // all squares.
                            elevationLinePart.index = LinePartIndex++;
                            elevationLinePartList.Add(elevationLinePart);
                        }
                    }
                }
            }
            return elevationLinePartList;
        }


        /// <summary>
        /// Orders pieces by level only. List.Sort is not stable, so pieces of the same level may
        /// not keep their input order.
        /// </summary>
        private void sortEqvidElevationLineParts(ref List<dElevationLinePart> lineParts)
        {
            lineParts.Sort(delegate(dElevationLinePart l1, dElevationLinePart l2)
            {
                return l1.fromPoint.z.CompareTo(l2.fromPoint.z);
            });

        }
        
        /// <summary>
        /// Orders pieces by their right edge; GetLinePartListSpan's binary search depends on this
        /// order.
        /// </summary>
        private void SortElevationLineParts(ref List<dElevationLinePart> lineParts)
        {
            lineParts.Sort(delegate(dElevationLinePart l1, dElevationLinePart l2)
            {
                return l1.Xmax.CompareTo(l2.Xmax);
            });
        }

        /// <summary>
        /// Grid builder that keeps each square's pieces in its own list, so that a curve can be
        /// followed by looking only into the neighbouring square on the exit side.
        /// </summary>
        public void CreateElevationCurves(LaserData laserData, LaserGRID laserGRID)
        {
            LaserPoint[,] gridPoints = laserGRID.GRID_LaserPoints;
            List<dElevationPoint>[] elevationPointsInSquare = new List<dElevationPoint>[4];
            // One cell per square, so the sizes are columns-1 by rows-1; squares without pieces
            // stay null, which buildElevationCurve checks for.
            List<dElevationLinePart>[,] elevationLinePartsInSquare = new List<dElevationLinePart>[laserGRID.NumberOfColumns - 1, laserGRID.NumberOfRows - 1];
            List<dElevationLinePart> elevationLinePartsInSquareCopy = new List<dElevationLinePart>();
            List<dElevationLinePart> elevationLineParts = new List<dElevationLinePart>();
            List<dElevationCurve> elevationCurveList = new List<dElevationCurve>();
            int numberOfSquares = (laserGRID.NumberOfColumns - 1)*(laserGRID.NumberOfRows - 1);
            int numberOfSquaresElaborated = 0;
            int percentageReady;
            String addGridText = GeneralClient.GetLedText(GeneralClient.Application, "ElevationCurve", "CreateElevationCurves_CreateParts", GeneralClient.UserLanguage);
            String displayText;

            // Restarts piece numbering for this run.
            LinePartIndex = 0;

            for (int c = 0; c < laserGRID.NumberOfColumns - 1; c++)
            {
                for (int r = 0; r < laserGRID.NumberOfRows - 1; r++)
                {
                    // Corner order [c,r], [c+1,r], [c+1,r+1], [c,r+1], which fixes which side each
                    // crossing list belongs to.
                    elevationPointsInSquare = createElevationPointsInSquare(gridPoints[c, r], gridPoints[c+1, r], gridPoints[c+1, r+1], gridPoints[c, r+1]);
                    elevationLinePartsInSquareCopy = createElevationLineParts(elevationPointsInSquare, c, r);
                    if (elevationLinePartsInSquareCopy.Count > 0)
                    {
                        // Each piece goes into the global list, which drives curve starts, and
                        // into its square's list, which is used for the neighbour search.
                        elevationLineParts.AddRange(elevationLinePartsInSquareCopy);                    // all elevationLineParts
                        elevationLinePartsInSquare[c, r] = new List<dElevationLinePart>();
                        elevationLinePartsInSquare[c, r].AddRange(elevationLinePartsInSquareCopy);      // elevationLineParts per square
                    }
                    numberOfSquaresElaborated++;

                    if (numberOfSquaresElaborated % 10000 == 0)        // update speed ???
                    {
                        percentageReady = 100 * numberOfSquaresElaborated / numberOfSquares;
                        displayText = addGridText + percentageReady.ToString() + "%";
                        m_form?.Invoke(m_form.m_DelegateAddString, (object)displayText);
                        Thread.Sleep(1);
                    }
                    if (m_EventStop.WaitOne(0, true))
                    {
                        m_ElevationCurves.Clear();
                        m_EventStopped.Set();
                        return;
                    }
                }
            }
            // Sorted by level, so each new curve starts from the lowest remaining piece.
            sortEqvidElevationLineParts(ref elevationLineParts);
            createElevationCurves(elevationLineParts, elevationLinePartsInSquare, ref elevationCurveList);
        }



        /// <summary>
        /// Grows each curve forward only, from the end of its first piece through neighbouring
        /// squares, and stops at the grid border, when no next piece is found, or when the curve
        /// closes.
        /// </summary>
        private void createElevationCurves(List<dElevationLinePart> elevationLinePartList, List<dElevationLinePart>[,] elevationLineParts,
                                            ref List<dElevationCurve> elevationCurveList)
        {
            
            int numberOfLineParts = elevationLinePartList.Count;
            int index = 0;
            int curvereadyIndex = 0;
            double zValue = 0;     
            
            int percentageReady = 0;
            String customText = GeneralClient.GetLedText(GeneralClient.Application, "ElevationCurve", "CreateElevationCurves_CreateCurves", GeneralClient.UserLanguage);
            String readyText = GeneralClient.GetLedText(GeneralClient.Application, "ElevationCurve", "CreateElevationCurves_Ready", GeneralClient.UserLanguage);
            String displayText;
            bool isFinished = false;
            dElevationLinePart testLinePart = new dElevationLinePart();
            dElevationLinePart currentLinePart = new dElevationLinePart();

            while (elevationLinePartList.Count > 0)
            {
                curvereadyIndex++;
                // The starting piece is removed from the open list before it is followed.
                currentLinePart = elevationLinePartList[0];

                // Make Curve returns when there is a bever with the same coordinates
                dElevationCurve elevationCurve = new dElevationCurve();
                elevationCurve.points = new List<dElevationPoint>();
                elevationCurve.points.Add(currentLinePart.fromPoint); 
                elevationCurve.points.Add(currentLinePart.toPoint);
                elevationCurve.zValue = currentLinePart.fromPoint.z;         // for all elevation curvepoints
                zValue = elevationCurve.zValue;

                elevationLinePartList.Remove(elevationLinePartList[0]);
                isFinished = false;

                while (elevationLinePartList.Count > 0 && !isFinished)
                {
                    index++;

                    if (index % 1000 == 0)      // update speed ???
                    {
                        // Progress as the share of pieces already consumed: 3000 of 4000 gives
                        // 75%.
                        percentageReady = 100 * (numberOfLineParts - elevationLinePartList.Count) / numberOfLineParts;
                        displayText = customText +  percentageReady.ToString() + "%";
                        m_form?.Invoke(m_form.m_DelegateAddString, (object)displayText);
                        Thread.Sleep(1);
                    }

                    // Returns the next piece, or a default piece when none continues the curve.
                    testLinePart = buildElevationCurve(currentLinePart, ref elevationLinePartList, elevationLineParts, ref elevationCurve);
                    // A default piece has col 0, row 0 and toDirection 0, so it satisfies the col
                    // == 0 && toDirection == 0 test and ends the curve as well.
                    if (testLinePart.col == elevationLineParts.GetUpperBound(0) && testLinePart.toDirection == 2) //direction right -> check if done
                        isFinished = true;
                    else if (testLinePart.col == 0 && testLinePart.toDirection == 0)                // direction left -> check if done
                        isFinished = true;
                    else if (testLinePart.row == elevationLineParts.GetUpperBound(1) && testLinePart.toDirection == 3)                // direction up -> check if done
                        isFinished = true;
                    else if (testLinePart.row == 0 && testLinePart.toDirection == 1)                           // direction down -> check if done
                        isFinished = true;

                    if(!isFinished)
                    {
                        // Ends the curve once it has come back to its first point.
                        if (PointCoincident(elevationCurve.points[0], elevationCurve.points[elevationCurve.points.Count - 1]))        // eindigt in eerste punt
                            isFinished = true;
                    }
                    // The piece just appended becomes the one whose exit side is searched next.
                    if(!isFinished)
                        currentLinePart = testLinePart;

                    if (m_EventStop.WaitOne(0, true))
                    {
                        m_ElevationCurves.Clear();
                        m_EventStopped.Set();
                        return;
                    }
                }
                // Shape fields are filled as in the triangle path: a single part with a running
                // record number.
                calcMaxMinOnCurve(ref elevationCurve);
                
                Collection<CommonClasses.DoublePoint> shapePoints = new Collection<CommonClasses.DoublePoint>();
                foreach (dElevationPoint pt in elevationCurve.points)
                {
                    CommonClasses.DoublePoint point = new CommonClasses.DoublePoint(pt.x, pt.y);
                    shapePoints.Add(point);
                }
                elevationCurve.shapePoints = shapePoints;                
                elevationCurve.recnumber = curvereadyIndex;
                elevationCurve.shapeParts = new Collection<int> { 0 };
                elevationCurve.numberOfParts = 1;                                                       // always 1
                elevationCurve.numberOfPoints = elevationCurve.points.Count;
                m_ElevationCurves.Add(elevationCurve);
            }
            calcMaxMin();
            displayText = readyText + curvereadyIndex;
            m_form?.Invoke(m_form.m_DelegateAddString, (object)displayText);
            m_form?.Invoke(m_form.m_DelegateThreadFinished);
        }


        /// <summary>
        /// Looks in the neighbouring square on the side given by toDirection for a piece that
        /// starts where the current one ends. If found, the piece's end is appended and the current
        /// and found pieces are removed from the open list. Otherwise a default piece is returned.
        /// </summary>
        private dElevationLinePart buildElevationCurve(dElevationLinePart fromLinePart, ref List<dElevationLinePart> elevationLineParts,
                                                          List<dElevationLinePart>[,] elevationLinePartsInSquare,
                                                          ref dElevationCurve elevationCurve)
        {
            // Only linePart.fromPoint is compared with the current piece's toPoint, so the first
            // neighbour piece that starts where this one ends is taken. Removing fromLinePart when
            // it is no longer in the list does nothing, because List.Remove then returns false.
            List<dElevationLinePart> linesPartsInSquare=null;
            dElevationLinePart testLinePart = new dElevationLinePart();

            // Direction 0 is col-1, 1 is row-1, 2 is col+1 and 3 is row+1. A neighbour outside
            // the grid is not looked up, and a default piece is returned.
            if (fromLinePart.toDirection == 0 && fromLinePart.col > 0)      
                linesPartsInSquare = elevationLinePartsInSquare[fromLinePart.col - 1, fromLinePart.row];
            else if (fromLinePart.toDirection == 1 && fromLinePart.row > 0) 
                linesPartsInSquare = elevationLinePartsInSquare[fromLinePart.col, fromLinePart.row - 1];
            else if (fromLinePart.toDirection == 2 && fromLinePart.col < elevationLinePartsInSquare.GetUpperBound(0))   // direction right -> check if done
                linesPartsInSquare = elevationLinePartsInSquare[fromLinePart.col + 1, fromLinePart.row];
            else if (fromLinePart.toDirection == 3 && fromLinePart.row < elevationLinePartsInSquare.GetUpperBound(1))
                linesPartsInSquare = elevationLinePartsInSquare[fromLinePart.col, fromLinePart.row + 1];         // direction up -> check if done

            if (linesPartsInSquare != null)
            {
                foreach (dElevationLinePart linePart in linesPartsInSquare)
                {
                    if (PointCoincident(linePart.fromPoint, fromLinePart.toPoint))   // next point found
                    {
                        elevationCurve.points.Add(linePart.toPoint);
                        elevationLineParts.Remove(fromLinePart);
                        elevationLineParts.Remove(linePart);
                        
                        testLinePart = linePart;

                        return testLinePart;
                    }
                }
            }
            return testLinePart;
        }


        /// <summary>
        /// Joins a flat list of pieces, sorted by level, into curves with the same four-case attach
        /// loop as the triangle path, adding to m_ElevationCurves without clearing it.
        /// </summary>
        private void createElevationCurves(List<dElevationLinePart> elevationLinePartList, ref List<dElevationCurve> elevationCurveList)
        {
            int numberOfLineParts = elevationLinePartList.Count;
            int curvereadyIndex = 0;
            double zValue = 0;
            int index = 0;
            int percentageReady = 0;
            String customText = GeneralClient.GetLedText(GeneralClient.Application, "ElevationCurve", "CreateElevationCurves_CreateCurves", GeneralClient.UserLanguage);
            String readyText = GeneralClient.GetLedText(GeneralClient.Application, "ElevationCurve", "CreateElevationCurves_Ready", GeneralClient.UserLanguage);
            String displayText;

            while (elevationLinePartList.Count > 0)
            {
                bool isConnected = false;

                curvereadyIndex++;
                dElevationCurve elevationCurve = new dElevationCurve();
                elevationCurve.points = new List<dElevationPoint>();
                elevationCurve.points.Add(elevationLinePartList[0].fromPoint);
                elevationCurve.points.Add(elevationLinePartList[0].toPoint);
                elevationCurve.zValue = elevationLinePartList[0].fromPoint.z;         // for all elevation curvepoints
                zValue = elevationCurve.zValue;
                
                

                elevationLinePartList.Remove(elevationLinePartList[0]);
                isConnected = false;

                while (elevationLinePartList.Count > 0 && !isConnected)
                {
                    index++;
                    int i = 0;
                    isConnected = true;

                    if (index % 1000 == 0)        // update speed ???
                    {
                        percentageReady = 100 * (numberOfLineParts - elevationLinePartList.Count) / numberOfLineParts;
                        displayText = customText + percentageReady.ToString() + "%";
                        m_form?.Invoke(m_form.m_DelegateAddString, (object)displayText);
                        Thread.Sleep(1);
                    }

                    foreach (dElevationLinePart linePart in elevationLinePartList) // can it happen that there is a line with the same height at another place?
                    {
                        dElevationLinePart linepart = linePart;

                        // The first piece of another level means nothing of this level attached;
                        // setting isConnected ends the curve.
                        if (!(elevationCurve.zValue == linepart.fromPoint.z))     // fromPoint and toPoint have the same Z-value
                        { 
                            isConnected = true; 
                            break; 
                        }

                        // Attach by either end at either end of the curve, adding the piece's
                        // other end; the break is required because the list changed.
                        if (PointCoincident(elevationLinePartList[i].fromPoint, elevationCurve.points[0]))     // Connect fromPoint to start of List            
                        {
                            elevationCurve.points.Insert(0, elevationLinePartList[i].toPoint);
                            elevationLinePartList.Remove(elevationLinePartList[i]);
                            if (!PointCoincident(elevationCurve.points[0], elevationCurve.points[elevationCurve.points.Count - 1])) isConnected = false;
                            break;
                        }
                        else if (PointCoincident(elevationLinePartList[i].toPoint, elevationCurve.points[0]))  // Connect toPoint to start of List
                        {
                            elevationCurve.points.Insert(0, elevationLinePartList[i].fromPoint);
                            elevationLinePartList.Remove(elevationLinePartList[i]);
                            if (!PointCoincident(elevationCurve.points[0], elevationCurve.points[elevationCurve.points.Count - 1])) isConnected = false;
                            break;
                        }
                        else if (PointCoincident(elevationLinePartList[i].fromPoint, elevationCurve.points[elevationCurve.points.Count - 1]))
                        {
                            elevationCurve.points.Add(elevationLinePartList[i].toPoint);
                            elevationLinePartList.Remove(elevationLinePartList[i]);
                            if (!PointCoincident(elevationCurve.points[0], elevationCurve.points[elevationCurve.points.Count - 1])) isConnected = false;
                            break;
                        }

                        else if (PointCoincident(elevationLinePartList[i].toPoint, elevationCurve.points[elevationCurve.points.Count - 1]))
                        {
                            elevationCurve.points.Add(elevationLinePartList[i].fromPoint);
                            elevationLinePartList.Remove(elevationLinePartList[i]);
                            if (!PointCoincident(elevationCurve.points[0], elevationCurve.points[elevationCurve.points.Count - 1])) isConnected = false;
                            break;
                        }
                    i++;
                    }

                    if (m_EventStop.WaitOne(0, true))
                    {
                        m_ElevationCurves.Clear();
                        m_EventStopped.Set();
                        return;
                    }
                }
                calcMaxMinOnCurve(ref elevationCurve);

                Collection<CommonClasses.DoublePoint> shapePoints = new Collection<CommonClasses.DoublePoint>();
                foreach (dElevationPoint pt in elevationCurve.points)
                {
                    CommonClasses.DoublePoint point = new CommonClasses.DoublePoint(pt.x, pt.y);
                    shapePoints.Add(point);
                }

                elevationCurve.shapePoints = shapePoints;
                elevationCurve.recnumber = curvereadyIndex;
                elevationCurve.shapeParts = new Collection<int> { 0 };
                elevationCurve.numberOfParts = 1;
                elevationCurve.numberOfPoints = elevationCurve.points.Count;
                m_ElevationCurves.Add(elevationCurve);
            }
            calcMaxMin();

            displayText = readyText + curvereadyIndex;
            m_form?.Invoke(m_form.m_DelegateAddString, (object)displayText);
            m_form?.Invoke(m_form.m_DelegateThreadFinished);
        }


        /// <summary>
        /// Binary search over m_CopyElevationLinePartList, which must be ordered by Xmax, for the
        /// last piece whose Xmax is below value.
        /// </summary>
        private void GetLinePartListSpan(double value, ref int highIndex)
        {
            int low, high, middle;
            low = 0;
            high = m_CopyElevationLinePartList.Count - 1;
            middle = 0;
            // Example with Xmax values [1, 3, 5, 7] and value 6: middle 1 gives low 2, middle 2
            // gives low 3, middle 3 gives high 2, so the loop ends with high = 2, the piece with
            // Xmax 5.
            while (low <= high)
            {
                middle = ((low + high) / 2);
                if (m_CopyElevationLinePartList[middle].Xmax < value)
                {
                    low = ((middle) + 1);
                }
                else
                {
                    high = ((middle) - 1);
                }
            }

            // When no Xmax is below value, index 0 is returned, so the caller searches from the
            // first piece, as in Delaunay's search.
            if (high == -1)
                highIndex = 0;
            else
                highIndex = high;
        }
    }
}
