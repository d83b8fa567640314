/*
 * Builds a triangulated irregular network over laser points on a worker thread and finds which
 * triangle holds a given x,y position. One CreateDelaunayTriangles overload wraps triangles
 * supplied as vertex indices. The other computes them itself with incremental Bowyer–Watson
 * insertion, splitting the area into square parts so each part handles fewer points. Both copy the
 * laser points into m_Points, whose positions are the vertex indices triangles use, then compute
 * each triangle's bounding box and a copy sorted by maxX that GetTriangle searches. Progress text
 * and completion reach the form through Invoke, and polling m_EventStop lets a caller cancel,
 * which clears the triangles and sets m_EventStopped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Threading;
using LaserScanning;

namespace LaserScanning
{
    public class Delaunay
    {
        #region fields
        /// <summary>
        /// The part count grows until each part's share of the points falls below this limit.
        /// </summary>
        private int MAX_DELAUNAY_VERTEXES = 10000;  /* default value */
        /// <summary>
        /// Distance each part's box is widened on every side; at 0, neighbouring parts only share
        /// their border line.
        /// </summary>
        private int SPLITT_OVERLAPP_DISTANCE = 0;   /* default value */
        /// <summary>
        /// Unscaled points in laser order; their positions are the vertex indices stored in
        /// triangles, and super triangle vertices are appended here too.
        /// </summary>
        public List<Point> m_Points = new List<Point>();
        public List<Triangle> m_Triangles = new List<Triangle>();
        /// <summary>
        /// Same triangles as m_Triangles ordered by ascending maxX; GetTriangle reads it, so
        /// SortDelaunayTriangles must have run first.
        /// </summary>
        public List<Triangle> m_SortedTriangles;
        public bool IsSquareNet = false;
        public int PointSeparation = 0;
        public int numberHorizont = 0;
        public int numberVertical = 0;
        public double Xmax = 0;
        public double Xmin = 0;
        public double Ymax = 0;
        public double Ymin = 0;
        /// <summary>
        /// Height and intensity domains derived from the settings during triangulation.
        /// </summary>
        public double DelaunayHeightMax = 0;
        public double DelaunayHeightMin = 0;
        public ushort IntensityMax = 0;
        public ushort IntensityMin = 0;
        public List<TINVertice> m_TINVertices;
        public List<TINTriangle> m_TINTriangles;
        /// <summary>
        /// Box of the part currently being triangulated; PointInsideBox tests each point against
        /// it.
        /// </summary>
        public double Xmax_part, Xmin_part, Ymax_part, Ymin_part;
        public int Part;
        public int Parts;
        private int tPoints, vertexCount, triangleCount;
        /// <summary>
        /// Cancellation handshake: the caller sets m_EventStop, and on seeing it the worker clears
        /// m_Triangles and sets m_EventStopped before returning.
        /// </summary>
        private ManualResetEvent m_EventStop;
        private ManualResetEvent m_EventStopped;
        private frmMain m_form;
        #endregion

        #region constructors
        public Delaunay(ManualResetEvent eventStop, ManualResetEvent eventStopped, frmMain form)
        {
            m_EventStop = eventStop;
            m_EventStopped = eventStopped;
            m_form = form;
        }
        #endregion

        /// <summary>
        /// Takes triangles already given as vertex indices into the laser point list, so no
        /// triangulation is done here. Each becomes a Triangle with its bounding box computed from
        /// m_Points, then the list is sorted for GetTriangle. Throws ArgumentException before any
        /// work when fewer than three points exist.
        /// </summary>
        public void CreateDelaunayTriangles(LaserData laserData, Collection<TINTriangle> tinTriangles)
        {

            CreatePoints(laserData.LaserPoints);
            IsSquareNet = false;
            if (m_Points.Count < 3)
                throw new System.ArgumentException("Can not triangulate less than three vertices!");
            //Set Delaunay MaxMin from LaserData.
            SetDelaunayMaxMin(laserData);

            int count = 0;
            int percentage = 0;
            string progressMessage;
            string stringCreate = GeneralClient.GetLedText(GeneralClient.Application, "Delaunay", "CreateDelaunayTriangles_Create", GeneralClient.UserLanguage);
            int max3 = tinTriangles.Count;
            foreach (TINTriangle tt in tinTriangles)
            {
                count++;
                // Share of supplied triangles handled so far, for example 50 of 200 gives 25; an
                // empty collection skips the loop, so max3 is never divided by.
                percentage = (100 * count) / max3;
                progressMessage = stringCreate + percentage.ToString() + "%";
                // Invoke blocks this worker until the form has handled the message on its own
                // thread.
                m_form.Invoke(m_form.m_DelegateAddString, progressMessage);
                Triangle triangle = new Triangle(tt.Vertex1, tt.Vertex2, tt.Vertex3);
                triangle.calcMaxMin(m_Points);
                m_Triangles.Add(triangle);
                // WaitOne with timeout 0 only polls the stop event; on cancel the partial list is
                // discarded and the thread-finished delegate is not called.
                if (m_EventStop.WaitOne(0, true))
                {
                    m_Triangles.Clear();
                    m_EventStopped.Set();
                    return;
                }
            }
            progressMessage = GeneralClient.GetLedText(GeneralClient.Application, "Delaunay", "CreateDelaunayTriangles_Sort", GeneralClient.UserLanguage);
            m_form.Invoke(m_form.m_DelegateAddString, progressMessage);
            SortDelaunayTriangles();
            progressMessage = GeneralClient.GetLedText(GeneralClient.Application, "Delaunay", "CreateDelaunayTriangles_Ready", GeneralClient.UserLanguage) + m_Triangles.Count.ToString();
            m_form.Invoke(m_form.m_DelegateAddString, progressMessage);

            // Tells the form the work is done; reached only when not cancelled.
            m_form.Invoke(m_form.m_DelegateThreadFinished, (object[])null);
        }

        /// <summary>
        /// Triangulates the laser points itself after setting the height and intensity domains from
        /// the settings. The area is split into degrees × degrees parts, each triangulated on its
        /// own with its own super triangle. The results are concatenated into m_Triangles before
        /// bounding boxes are computed and the sorted copy is built.
        /// </summary>
        public void CreateDelaunayTriangles(LaserData laserData, LaserGRIDTINSettings laserGRIDTINSettings)
        {
            CreatePoints(laserData.LaserPoints);
            IsSquareNet = false;
            int count = 0;
            int percentage = 0;
            string progressMessage;
            string stringCreate = GeneralClient.GetLedText(GeneralClient.Application, "Delaunay", "CreateDelaunayTriangles_Create", GeneralClient.UserLanguage);
            string stringMax = GeneralClient.GetLedText(GeneralClient.Application, "Delaunay", "CreateDelaunayTriangles_MaxMin", GeneralClient.UserLanguage);
            string stringPart = GeneralClient.GetLedText(GeneralClient.Application, "Delaunay", "CreateDelaunayTriangles_Part", GeneralClient.UserLanguage);
            string stringParts = GeneralClient.GetLedText(GeneralClient.Application, "Delaunay", "CreateDelaunayTriangles_Parts", GeneralClient.UserLanguage);

            if (IsSquareNet)
            {
                if (m_Points.Count < 3)
                    throw new System.ArgumentException("Can not triangulate less than three vertices!");

                //Set Delaunay MaxMin from LaserData.
                SetDelaunayMaxMin(laserData);

                //Set Delaunay HeightDomain from laserGRIDTINSettings.
                SetDelaunayHeightDomain(laserData, laserGRIDTINSettings);

                //Set Intensity Domain
                CalculateIntensityDomain(laserData, laserGRIDTINSettings);
                int max = (numberHorizont - 1) * (numberVertical - 1);
                for (int j = 0; j < numberHorizont - 1; j++)
                {
                    percentage = 100 * count / max;
                    progressMessage = stringCreate + percentage.ToString() + "%";
                    m_form.Invoke(m_form.m_DelegateAddString, progressMessage);
                    System.Threading.Thread.Sleep(1);
                    for (int i = 0; i < numberVertical - 1; i++)
                    {
                        count++;
                        m_Triangles.Insert(j * 2 * (numberVertical - 1) + i * 2, new Triangle(j * numberVertical + i, (j + 1) * numberVertical + i + 1, (j + 1) * numberVertical + i));
                        m_Triangles.Insert(j * 2 * (numberVertical - 1) + i * 2 + 1, new Triangle(j * numberVertical + i, j * numberVertical + i + 1, (j + 1) * numberVertical + i + 1));
                    }
                    if (m_EventStop.WaitOne(0, true))
                    {
                        m_Triangles.Clear();
                        m_EventStopped.Set();
                        return;
                    }
                }
                count = 0;
                int max2 = m_Triangles.Count;
                foreach (Triangle t in m_Triangles)
                {
                    Triangle triangle = t;
                    triangle.calcMaxMin(m_Points);
                    count++;
                    if (count % 10000 == 0)
                    {
                        percentage = 100 * count / max2;
                        progressMessage = stringMax + percentage.ToString() + "%";
                        m_form.Invoke(m_form.m_DelegateAddString, progressMessage);
                        System.Threading.Thread.Sleep(1);
                    }
                    if (m_EventStop.WaitOne(0, true))
                    {
                        m_Triangles.Clear();
                        m_EventStopped.Set();
                        return;
                    }
                }
            }
            else
            {
                if (m_Points.Count < 3)
                    throw new System.ArgumentException("Can not triangulate less than three vertices!");

                //Set Delaunay MaxMin from LaserData.
                SetDelaunayMaxMin(laserData);

                //Set Delaunay HeightDomain from laserGRIDTINSettings.
                SetDelaunayHeightDomain(laserData, laserGRIDTINSettings);

                //Set Intensity Domain
                CalculateIntensityDomain(laserData, laserGRIDTINSettings);

                // Smallest degrees whose square leaves fewer than MAX_DELAUNAY_VERTEXES points per
                // part, by integer division: 35000 points gives 35000/1, then 35000/4 = 8750, so
                // degrees 2 and 4 parts.
                int degrees = 0;
                int area = 1;
                bool inserted = false;
                while (!inserted)
                {
                    degrees++;
                    area = degrees * degrees;                    
                    if ((m_Points.Count / area) < MAX_DELAUNAY_VERTEXES) inserted = true;
                }

                // Each part spans an equal share of the data's bounding box; x runs in the outer
                // loop and y in the inner one.
                double xSpan = (Xmax - Xmin) / degrees;
                double ySpan = (Ymax - Ymin) / degrees;
                int loop = 0;
                count = 0;
                for (int currentX = 0; currentX < degrees; currentX++)
                {
                    for (int currentY = 0; currentY < degrees; currentY++)
                    {
                        loop++;

                        // Part box widened by SPLITT_OVERLAPP_DISTANCE on each side; with a 0..100
                        // x span and degrees 2, parts cover 0..50 and 50..100, so points at 50
                        // fall into both.
                        Xmin_part = Xmin - SPLITT_OVERLAPP_DISTANCE + currentX * xSpan;
                        Xmax_part = Xmin + SPLITT_OVERLAPP_DISTANCE + (currentX + 1) * xSpan;
                        Ymin_part = Ymin - SPLITT_OVERLAPP_DISTANCE + currentY * ySpan;
                        Ymax_part = Ymin + SPLITT_OVERLAPP_DISTANCE + (currentY + 1) * ySpan;
                        List<Triangle> triangleList = new List<Triangle>();
                        // Each part gets a new super triangle, and SuperTriangle appends its three
                        // vertices to m_Points, so the point list grows by three per part.
                        Triangle superTriangle = SuperTriangle(ref m_Points);
                        triangleList.Add(superTriangle);
                        // Denominator for the progress percentage; count keeps running across all
                        // parts, so the figure covers the whole job.
                        int max = m_Points.Count - 3;                       
                        for (int i = 0; i < m_Points.Count - 2; i++)
                        {
                            // Only points inside this part's box are inserted; points outside are
                            // skipped, but the stop event is still polled for them.
                            if (PointInsideBox(m_Points[i].X, m_Points[i].Y, Xmax_part, Xmin_part, Ymax_part, Ymin_part))
                            {
                                count++;
                                percentage = 100 * count / max;
                                progressMessage = stringCreate + percentage.ToString() + " %. " + stringPart + loop.ToString() + stringParts + area.ToString();                                      
                                m_form.Invoke(m_form.m_DelegateAddString, progressMessage);
                                // Bowyer–Watson step: every triangle whose circumcircle contains
                                // the new point is removed and its three edges collected;
                                // iterating backwards keeps RemoveAt from shifting entries not yet
                                // visited.
                                List<Edge> edgeList = new List<Edge>();
                                for (int j = triangleList.Count - 1; j >= 0; j--)
                                {
                                    Triangle triangle = triangleList[j];
                                    if (triangle.ContainsInCircumcircle(m_Points, m_Points[i]))
                                    {
                                        edgeList.Add(new Edge(triangle.IndexV1, triangle.IndexV2));
                                        edgeList.Add(new Edge(triangle.IndexV2, triangle.IndexV3));
                                        edgeList.Add(new Edge(triangle.IndexV3, triangle.IndexV1));
                                        triangleList.RemoveAt(j);
                                    }
                                }

                                // An edge listed twice was shared by two removed triangles and
                                // lies inside the hole, so both copies are dropped; what remains
                                // is the hole's outline. Matching relies on Edge's == operator.
                                for (int j = edgeList.Count - 2; j >= 0; j--)
                                {
                                    for (int k = edgeList.Count - 1; k >= j + 1; k--)
                                    {
                                        if (edgeList[j] == edgeList[k])
                                        {
                                            edgeList.RemoveAt(k);
                                            edgeList.RemoveAt(j);
                                            k--;
                                        }
                                    }
                                }

                                // Each outline edge is joined to the new point, refilling the hole
                                // with triangles that all share that vertex.
                                for (int j = 0; j < edgeList.Count; j++)
                                {
                                    triangleList.Add(new Triangle(edgeList[j].StartPoint, edgeList[j].EndPoint, m_Points[i].Index));
                                }
                            }                            
                            if (m_EventStop.WaitOne(0, true))
                            {
                                m_Triangles.Clear();
                                m_EventStopped.Set();
                                return;
                            }
                        }
                        // Triangles touching any super triangle vertex are dropped, leaving only
                        // triangles made of real points; backward iteration again keeps removal
                        // indices valid.
                        for (int i = triangleList.Count - 1; i >= 0; i--)
                        {
                            if (triangleList[i].SharesVertexWith(m_Points, superTriangle))
                                triangleList.RemoveAt(i);
                        }
                        // Part results are appended as they are, so triangles along part borders
                        // come from separate triangulations.
                        foreach (Triangle t in triangleList)
                        {
                            m_Triangles.Add(t);
                        }
                    }
                }
                count = 0;

                // Computes each triangle's bounding box, which the maxX sort and
                // isPointInsideTriangle's quick rejection both need; progress is posted every
                // 10000 triangles to keep Invoke calls few.
                int max2 = m_Triangles.Count;
                foreach (Triangle t in m_Triangles)
                {
                    Triangle triangle = t;
                    triangle.calcMaxMin(m_Points);
                    count++;
                    if (count % 10000 == 0)
                    {
                        percentage = 100 * count / max2;
                        progressMessage = stringMax + percentage.ToString() + "%";
                        m_form.Invoke(m_form.m_DelegateAddString, progressMessage);
                        System.Threading.Thread.Sleep(1);
                    }

                    if (m_EventStop.WaitOne(0, true))
                    {
                        m_Triangles.Clear();
                        m_EventStopped.Set();
                        return;
                    }
                }
                progressMessage = GeneralClient.GetLedText(GeneralClient.Application, "Delaunay", "CreateDelaunayTriangles_Sort", GeneralClient.UserLanguage);
                m_form.Invoke(m_form.m_DelegateAddString, progressMessage);
                SortDelaunayTriangles();
            }

            progressMessage = GeneralClient.GetLedText(GeneralClient.Application, "Delaunay", "CreateDelaunayTriangles_Ready", GeneralClient.UserLanguage) + m_Triangles.Count.ToString();
            m_form.Invoke(m_form.m_DelegateAddString, progressMessage);
            m_form.Invoke(m_form.m_DelegateThreadFinished, (object[])null);
        }

        /// <summary>
        /// Returns the triangle containing (x, y), or null when none does. It binary-searches
        /// m_SortedTriangles for where maxX reaches x, then tests every triangle from there to the
        /// end of the list. Triangles further along still have maxX ≥ x, so any of them may contain
        /// the point.
        /// </summary>
        public Triangle GetTriangle(double x, double y)
        {
            Triangle triangle = null;
            if (IsSquareNet)
            {
                if (isPointInsideMaxMin(x, y))
                {
                    int i = (int)((x - Xmin) / PointSeparation);
                    int j = (int)((y - Ymin) / PointSeparation);
                    triangle = m_Triangles[i * 2 * (numberVertical - 1) + j * 2];
                    if (isPointInsideTriangle(m_Points, triangle, x, y))
                        return triangle;
                    triangle = m_Triangles[i * 2 * (numberVertical - 1) + j * 2 + 1];
                    if (isPointInsideTriangle(m_Points, triangle, x, y))
                        return triangle;
                }
            }
            else
            {
                // highIndex stays at the last entry, and getTriangleListSpan overwrites lowIndex
                // through ref; on an empty list the start is clamped to 0 and the loop does not
                // run.
                int lowIndex = m_SortedTriangles.Count - 1;
                int highIndex = m_SortedTriangles.Count - 1;
                Triangle triangle2 = null;
                getTriangleListSpan(x, ref lowIndex);
                if (lowIndex >= 0)
                {
                    for (int i = lowIndex; i <= highIndex; i++)
                    {
                        triangle2 = m_SortedTriangles[i];
                        if (isPointInsideTriangle(m_Points, triangle2, x, y))
                            return triangle2;
                    }
                }
            }
            return triangle;
        }

        /// <summary>
        /// Grid files carry their own intensity range, used as is. Otherwise RELATIVE maps
        /// percentages onto the span above laserData.IntensityMin and ABSOLUT copies fixed values.
        /// Any other domain type leaves the previous values.
        /// </summary>
        private void CalculateIntensityDomain(LaserData laserData, LaserGRIDTINSettings laserGRIDTINSettings)
        {
            if (laserData.LaserFileType == LaserData.FileType.jalmevio_Gridfile
                || laserData.LaserFileType == LaserData.FileType.ESRI_AscII_Gridfile)
            {
                IntensityMax = laserData.IntensityMax;
                IntensityMin = laserData.IntensityMin;
            }

            else
            {

                
                double maxIn = 0;
                double meanIn, stdIn;
                double deltaIn = 0;



                // Outlier removal caps the top of the span at the highest intensity within mean ±
                // 6 standard deviations, so a few extreme returns do not stretch it; the lower end
                // stays at laserData.IntensityMin.
                if (laserGRIDTINSettings.DeleteIntensityOutliers)
                {
                    meanIn = CommonFunctions.GetIntensityMean(laserData.LaserPoints.ToList());
                    stdIn = CommonFunctions.GetIntensityStd(laserData.LaserPoints.ToList(), meanIn);
                    double minGrid = meanIn - 6 * stdIn;
                    double maxGrid = meanIn + 6 * stdIn;
                    maxIn = CommonFunctions.GetMaxIntensity(laserData.LaserPoints.ToList(), minGrid, maxGrid);
                    deltaIn = maxIn - laserData.IntensityMin;
                }
                else
                {
                    deltaIn = laserData.IntensityMax - laserData.IntensityMin;
                }




                                
                // Example: IntensityMin 100, deltaIn 1000, RelativeMaxIntensity 90 and
                // RelativeMinIntensity 10 give 100 + 900 = 1000 and 100 + 100 = 200; the ushort
                // cast drops any fraction.
                if (laserGRIDTINSettings.Type_DOMAIN == LaserGRIDTINSettings.DOMAIN_Type.RELATIVE) IntensityMax = (ushort)(laserData.IntensityMin + deltaIn * laserGRIDTINSettings.RelativeMaxIntensity / 100);
                else if (laserGRIDTINSettings.Type_DOMAIN == LaserGRIDTINSettings.DOMAIN_Type.ABSOLUT) IntensityMax = laserGRIDTINSettings.AbsolutMaxIntensity;
                if (laserGRIDTINSettings.Type_DOMAIN == LaserGRIDTINSettings.DOMAIN_Type.RELATIVE) IntensityMin = (ushort)(laserData.IntensityMin + deltaIn * laserGRIDTINSettings.RelativeMinIntensity / 100);
                else if (laserGRIDTINSettings.Type_DOMAIN == LaserGRIDTINSettings.DOMAIN_Type.ABSOLUT) IntensityMin = laserGRIDTINSettings.AbsolutMinIntensity;
            }
        }

        /// <summary>
        /// Converts stored scaled coordinates to real values with the LaserData scale and offset
        /// constants. The index given to each Point counts from 0, which equals its place in
        /// m_Points only when the list starts empty.
        /// </summary>
        private void CreatePoints(Collection<LaserPoint> laserPoints)
        {
            int count = 0;
            foreach (LaserPoint lp in laserPoints)
            {
                double X = CommonFunctions.GetUnscaleDouble(lp.X, LaserData.LASERDATA_X_SCALE, LaserData.LASERDATA_X_OFFSET);
                double Y = CommonFunctions.GetUnscaleDouble(lp.Y, LaserData.LASERDATA_Y_SCALE, LaserData.LASERDATA_Y_OFFSET);
                double Z = CommonFunctions.GetUnscaleDouble(lp.Z, LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET);
                m_Points.Add(new Point(X, Y, Z, lp.Intensity, count));
                count++;
            }
        }

        private bool isPointInsideMaxMin(double x, double y)
        {
            return (x <= Xmax && x >= Xmin && y <= Ymax && y >= Ymin);
        }

        /// <summary>
        /// Rejects quickly using the triangle's bounding box, with strict comparisons, so a point
        /// exactly on a box edge counts as outside. Each product is the cross product of an edge
        /// vector with the vector to the point. All three with the same sign means inside for
        /// either vertex order, and any zero means the point lies on an edge's line, which is taken
        /// as inside.
        /// </summary>
        private bool isPointInsideTriangle(List<Point> points, Triangle triangle, double x, double y)
        {
            bool isInside = false;
            if (x < triangle.maxX && x > triangle.minX && y < triangle.maxY && y > triangle.minY)
            {
                double firstRet = (y - points[triangle.IndexV1].Y) * (points[triangle.IndexV2].X - points[triangle.IndexV1].X) - (x - points[triangle.IndexV1].X) * (points[triangle.IndexV2].Y - points[triangle.IndexV1].Y);
                double secondRet = (y - points[triangle.IndexV2].Y) * (points[triangle.IndexV3].X - points[triangle.IndexV2].X) - (x - points[triangle.IndexV2].X) * (points[triangle.IndexV3].Y - points[triangle.IndexV2].Y);
                double thirdRet = (y - points[triangle.IndexV3].Y) * (points[triangle.IndexV1].X - points[triangle.IndexV3].X) - (x - points[triangle.IndexV3].X) * (points[triangle.IndexV1].Y - points[triangle.IndexV3].Y);
                if (firstRet == 0 || secondRet == 0 || thirdRet == 0)
                    isInside = true;
                if (firstRet < 0 && secondRet < 0 && thirdRet < 0)
                    isInside = true;
                if (firstRet > 0 && secondRet > 0 && thirdRet > 0)
                    isInside = true;
            }
            return isInside;
        }

        /// <summary>
        /// Binary search for the first triangle whose maxX is not below value; afterwards highIndex
        /// is one before it. Example: maxX 1, 3, 5, 7 and value 4 leave highIndex 1, so scanning
        /// starts one entry early, at the triangle with maxX 3.
        /// </summary>
        private void getTriangleListSpan(double value, ref int highIndex)
        {
            int lowIndex = 0;
            highIndex = m_SortedTriangles.Count - 1;
            int middle = 0;
            while (lowIndex <= highIndex)
            {
                middle = (lowIndex + highIndex) / 2;
                if (m_SortedTriangles[middle].maxX < value)
                {
                    lowIndex = middle + 1;
                }
                else
                {
                    highIndex = middle - 1;
                }
            }

            // When the search ends before the first element, 0 is used, so the caller searches
            // from the first triangle.
            if (highIndex == -1)
                highIndex = 0;
        }

        /// <summary>
        /// Grid files use their own Z range. Otherwise RELATIVE rounds the scaled ZMax up and ZMin
        /// down to whole numbers, and ABSOLUT copies fixed bounds. Example: ZMax 250.3 with
        /// RelativeMaxZ 100 gives 251, and ZMin 100.6 with RelativeMinZ 0 gives 100.
        /// </summary>
        private void SetDelaunayHeightDomain(LaserData laserData, LaserGRIDTINSettings laserGRIDSettings)
        {

            if (laserData.LaserFileType == LaserData.FileType.jalmevio_Gridfile
                || laserData.LaserFileType == LaserData.FileType.ESRI_AscII_Gridfile)
            {
                DelaunayHeightMax = laserData.ZMax;
                DelaunayHeightMin = laserData.ZMin;
            }

            else
            {
                if (laserGRIDSettings.Type_DOMAIN == LaserGRIDTINSettings.DOMAIN_Type.RELATIVE) DelaunayHeightMax = (int)Math.Ceiling(laserData.ZMax * laserGRIDSettings.RelativeMaxZ / 100);
                else if (laserGRIDSettings.Type_DOMAIN == LaserGRIDTINSettings.DOMAIN_Type.ABSOLUT) DelaunayHeightMax = laserGRIDSettings.AbsolutMaxZ;
                if (laserGRIDSettings.Type_DOMAIN == LaserGRIDTINSettings.DOMAIN_Type.RELATIVE) DelaunayHeightMin = (int)Math.Floor(laserData.ZMin + laserData.ZMin * laserGRIDSettings.RelativeMinZ / 100);
                else if (laserGRIDSettings.Type_DOMAIN == LaserGRIDTINSettings.DOMAIN_Type.ABSOLUT) DelaunayHeightMin = laserGRIDSettings.AbsolutMinZ;            
            }
        }

        /// <summary>
        /// The data's bounding box drives the part grid and the super triangle's size.
        /// </summary>
        private void SetDelaunayMaxMin(LaserData laserData)
        {
            Xmax = laserData.XMax;
            Xmin = laserData.XMin;
            Ymax = laserData.YMax;
            Ymin = laserData.YMin;
        }

        private void SetDelaunayMaxMin(LASFile lasFile)
        {
            Xmax = lasFile.FileHeader.MaxX;
            Xmin = lasFile.FileHeader.MinX;
            Ymax = lasFile.FileHeader.MaxY;
            Ymin = lasFile.FileHeader.MinY;
        }

        /// <summary>
        /// Builds a triangle enclosing the data's bounding box, using its larger side as max.
        /// Example: x 0..10 and y 0..4 give max 10, centre (5, 2) and vertices (-15, -8), (25, -8),
        /// (5, 22). Vertices get zero height and intensity, and each one's index is its position in
        /// the list passed by ref.
        /// </summary>
        private Triangle SuperTriangle(ref List<Point> points)
        {
            double max, midX, midY;
            double distX = Xmax - Xmin;
            double distY = Ymax - Ymin;
            if (distX > distY)
                max = distX;
            else
                max = distY;
            midX = (Xmax + Xmin) / 2;
            midY = (Ymax + Ymin) / 2;
            points.Add(new Point(midX - 2 * max, midY - max, 0, 0, points.Count));
            points.Add(new Point(midX + 2 * max, midY - max, 0, 0, points.Count));
            points.Add(new Point(midX, midY + 2 * max, 0, 0, points.Count));
            return new Triangle(points.Count - 3, points.Count - 2, points.Count - 1);
        }

        /// <summary>
        /// Copies m_Triangles so its order is kept, then sorts the copy by ascending maxX for
        /// GetTriangle's binary search; List.Sort is not stable, so triangles with equal maxX may
        /// come in any order.
        /// </summary>
        private void SortDelaunayTriangles()
        {
            m_SortedTriangles = new List<Triangle>(m_Triangles);            
            m_SortedTriangles.Sort(delegate(Triangle t1, Triangle t2)
            {
                return t1.maxX.CompareTo(t2.maxX);
            });
        }

        /// <summary>
        /// Inclusive on all sides, so a point on a shared part border counts in both parts.
        /// </summary>
        private bool PointInsideBox(double pointX, double pointY, double xMax, double xMin, double yMax, double yMin)
        {
            return ((pointX >= xMin) && (pointX <= xMax) && (pointY >= yMin) && (pointY <= yMax));
        }
        private bool isSqureNet(List<Point> points)
        {
            double limit = 0.001;
            if (Math.Abs(points[1].X - points[0].X) < limit || Math.Abs(points[1].Y - points[0].Y) < limit)
                return true;
            else return false;
        }
        private int getPointSeparation(List<Point> points)
        {
            double limit = 0.001;
            if (Math.Abs(points[1].X - points[0].X) > limit)
                return (int)Math.Abs(points[0].X - points[1].X);
            else return (int)Math.Abs(points[0].Y - points[1].Y);
        }

    }
}
