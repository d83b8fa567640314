using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using csmapcontrol;
using Projection;

namespace LaserScanning
{
    /// <summary>
    /// The View menu: the laser-file viewer, a window with the map (MapControl) and the list of the
    /// laser files drawn on it, each as the polygon of its extent converted to latitude/longitude with
    /// the projection of its .prj. The files, the scale (index in MapControl.DiscreteScales) and the
    /// centre are kept in LaserDataFilesToViewSettings and shown again when the viewer opens.
    /// </summary>
    public partial class frmMain
    {
        #region Viewer fields
        internal Form m_ViewerForm;
        internal MapControl m_ViewerMap;
        internal ListBox m_lbViewerFiles;
        private ToolStripStatusLabel m_lblViewerPosition;
        private LaserDataFilesToViewSettings m_ViewSettings;
        /// <summary>Opens the information of a file shown in the viewer.</summary>
        private DelegateProcessLaserFile m_DelegateShowLaserFileInformation;
        #endregion

        partial void InitViewMenu()
        {
            m_DelegateShowLaserFileInformation = new DelegateProcessLaserFile(this.ShowLaserFileInformation);
            mnuView.DropDownItems.Add(MenuItem("mnuLaserFileViewer", (s, e) => ShowLaserFileViewer()));
            this.FormClosing += delegate { SaveViewSettings(); };
        }

        /// <summary>
        /// The extent of a laser file as a polygon in latitude/longitude (degrees): its four corners,
        /// plane coordinates of the coordinate system of its ProjFile, converted with the projection
        /// of that system. The polygon's path is the file's, its name the one the list shows.
        /// </summary>
        internal static LaserDataFilePolygon GetLaserDataFilePolygon(LaserDataFileToView file)
        {
            ProjectedCoordinateSystem projCS = new ProjectedCoordinateSystem(file.ProjFile.ProjectCoordSystemString);
            Project project = new Project();
            double[,] corners = { { file.XMin, file.YMin }, { file.XMax, file.YMin }, { file.XMax, file.YMax }, { file.XMin, file.YMax } };
            List<LatLonPoint> points = new List<LatLonPoint>();

            for (int i = 0; i < 4; i++)
            {
                PLANE_COORD plane = new PLANE_COORD(corners[i, 0], corners[i, 1]);
                GEODETIC_COORD geodetic = new GEODETIC_COORD();
                string projection = projCS._Projection.Name;
                if (projection == "Transverse_Mercator")
                    project.ProjPlaneToGeodetic_TM(plane, projCS, ref geodetic);
                else if (projection.StartsWith("Lambert_Conformal_Conic"))
                    project.ProjPlaneToGeodetic_LambertConformalConic(plane, projCS, ref geodetic);
                else if (projection.StartsWith("Krovak"))
                    project.ProjPlaneToGeodetic_KrovakObliqueConformalConic(plane, projCS, ref geodetic);
                else if (projection.StartsWith("Hotine_Oblique_Mercator"))
                    project.ProjPlaneToGeodetic_HotineObliqueConformalConic(plane, projCS, ref geodetic);
                else if (projection.EndsWith("Stereographic"))
                    project.ProjPlaneToGeodetic_ObliqueAndEquatorialStereographic(plane, projCS, ref geodetic);
                else
                    throw new NotSupportedException(projection);
                // The library gives radians.
                points.Add(new LatLonPoint(geodetic.Latitude * 180 / Math.PI, geodetic.Longitude * 180 / Math.PI));
            }
            return new LaserDataFilePolygon(file.File, file.ToString(), points);
        }

        #region Viewer window
        /// <summary>
        /// Shows the viewer window, made on first use with the saved files, scale and centre.
        /// </summary>
        internal void ShowLaserFileViewer()
        {
            if (m_ViewerForm != null && !m_ViewerForm.IsDisposed)
            {
                m_ViewerForm.Activate();
                return;
            }

            m_ViewerForm = new Form();
            m_ViewerForm.Text = Led("LaserFileViewer");
            m_ViewerForm.ClientSize = new Size(900, 620);

            m_ViewerMap = new MapControl();
            m_ViewerMap.Dock = DockStyle.Fill;
            m_ViewerMap.HighlightEntities = true;
            m_ViewerMap.PolygonClicked += delegate(LaserDataFilePolygon polygon)
            {
                LaserDataFileToView file = m_ViewSettings.LaserDataFilesToView.Find(f => f.File == polygon.Path);
                if (file != null)
                    m_DelegateShowLaserFileInformation(file);
            };
            m_ViewerMap.MouseMoveLatLon += delegate(double lon, double lat)
            {
                m_lblViewerPosition.Text = string.Format(CultureInfo.InvariantCulture, "{0:F6}  {1:F6}", lat, lon);
            };
            m_ViewerMap.MouseWheel += (s, e) => ZoomViewer(e.Delta > 0 ? -1 : 1);

            m_lbViewerFiles = new ListBox();
            m_lbViewerFiles.Dock = DockStyle.Fill;
            m_lbViewerFiles.IntegralHeight = false;
            m_lbViewerFiles.DoubleClick += delegate
            {
                if (m_lbViewerFiles.SelectedItem != null)
                    CentreViewer((LaserDataFileToView)m_lbViewerFiles.SelectedItem);
            };

            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            buttons.AutoSize = true;
            buttons.Controls.Add(ViewerButton("btnAddLaserFile", (s, e) => AddViewerFiles()));
            buttons.Controls.Add(ViewerButton("btnRemoveLaserFile", (s, e) => RemoveViewerFile()));
            buttons.Controls.Add(ViewerButton("btnZoomIn", (s, e) => ZoomViewer(-1)));
            buttons.Controls.Add(ViewerButton("btnZoomOut", (s, e) => ZoomViewer(1)));

            Panel side = new Panel();
            side.Dock = DockStyle.Right;
            side.Width = 230;
            side.Controls.Add(m_lbViewerFiles);
            side.Controls.Add(buttons);

            StatusStrip status = new StatusStrip();
            m_lblViewerPosition = new ToolStripStatusLabel();
            status.Items.Add(m_lblViewerPosition);

            m_ViewerForm.Controls.Add(m_ViewerMap);
            m_ViewerForm.Controls.Add(side);
            m_ViewerForm.Controls.Add(status);
            m_ViewerForm.FormClosing += delegate { SaveViewSettings(); };

            List<LaserDataFilesToViewSettings> saved = LaserDataFilesToViewSettings.GetLaserDataFilesToViewSettings();
            if (saved.Count > 0)
            {
                m_ViewSettings = saved[0];
                m_ViewerMap.Latitude = m_ViewSettings.LatOrigo;
                m_ViewerMap.Longitude = m_ViewSettings.LonOrigo;
                m_ViewerMap.LonScale = MapControl.DiscreteScales[m_ViewSettings.Scale];
            }
            else
            {
                m_ViewSettings = new LaserDataFilesToViewSettings();
                m_ViewSettings.Scale = Array.IndexOf(MapControl.DiscreteScales, m_ViewerMap.LonScale);
            }
            RefreshViewer();

            m_ViewerForm.Show(this);
        }

        private Button ViewerButton(string key, EventHandler click)
        {
            Button button = new Button();
            button.Name = key;
            button.Text = Led(key);
            button.AutoSize = true;
            button.Click += click;
            return button;
        }

        /// <summary>Draws the polygons of the listed files and fills the list.</summary>
        private void RefreshViewer()
        {
            m_ViewerMap.LaserDataFilePolygons.Clear();
            m_lbViewerFiles.Items.Clear();
            foreach (LaserDataFileToView file in m_ViewSettings.LaserDataFilesToView)
            {
                try
                {
                    m_ViewerMap.LaserDataFilePolygons.Add(GetLaserDataFilePolygon(file));
                }
                catch (NotSupportedException ex)
                {
                    CommonFunctions.ShowMessageBox_Error(Led("ProjectionNotSupported") + " " + ex.Message, GeneralClient.Application);
                }
                m_lbViewerFiles.Items.Add(file);
            }
            m_ViewerMap.Invalidate();
        }

        /// <summary>Keeps the files, the scale and the centre of the open viewer.</summary>
        private void SaveViewSettings()
        {
            if (m_ViewerForm == null || m_ViewerForm.IsDisposed)
                return;
            m_ViewSettings.LatOrigo = m_ViewerMap.Latitude;
            m_ViewSettings.LonOrigo = m_ViewerMap.Longitude;
            m_ViewSettings.SaveSettings(m_ViewSettings);
        }
        #endregion

        #region Viewer commands
        /// <summary>
        /// Adds laser files: the extent from the file header, the coordinate system from the .prj
        /// beside the file, or else one the user chooses.
        /// </summary>
        private void AddViewerFiles()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Multiselect = true;
            string[] fileNames = AskFileNames(dialog, GeneralClient.SaveFileDialogInitalDirectories.OpenLaserFileViewerPath, "LAS/LAZ|*.las;*.laz");
            if (fileNames == null)
                return;

            LaserDataFileToView added = null;
            foreach (string fileName in fileNames)
            {
                LaserDataFileToView file = ReadLaserDataFileToView(fileName);
                if (file == null)
                    continue;
                try
                {
                    GetLaserDataFilePolygon(file);
                }
                catch (NotSupportedException ex)
                {
                    CommonFunctions.ShowMessageBox_Error(Led("ProjectionNotSupported") + " " + ex.Message, GeneralClient.Application);
                    continue;
                }
                m_ViewSettings.LaserDataFilesToView.Add(file);
                added = file;
            }
            if (added == null)
                return;
            RefreshViewer();
            CentreViewer(added);
            SaveViewSettings();
        }

        /// <summary>
        /// The file's extent and coordinate system; null when the header or the .prj cannot be read
        /// (the readers show why).
        /// </summary>
        internal LaserDataFileToView ReadLaserDataFileToView(string fileName)
        {
            LaserData laserData = new LaserData();
            try
            {
                laserData.ReadInFileHeader(fileName, Path.GetFileName(fileName));
            }
            catch (Exception ex)
            {
                CommonFunctions.ShowMessageBox_Error(ex.Message, GeneralClient.Application);
                return null;
            }

            string prjFileName = Path.ChangeExtension(fileName, ".prj");
            if (!File.Exists(prjFileName))
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Title = Led("ChoosePrjFile") + " " + Path.GetFileName(fileName);
                dialog.Filter = "PRJ|*.prj";
                dialog.InitialDirectory = Path.Combine(GeneralClient.TargetDir, GeneralClient.Proj_Dir_Folder);
                if (dialog.ShowDialog(m_ViewerForm) == DialogResult.OK)
                    prjFileName = dialog.FileName;
            }
            // A missing or unreadable .prj is reported by ProjFile itself, which then has no string.
            ProjFile projFile = new ProjFile(prjFileName);
            if (projFile.ProjectCoordSystemString == null)
                return null;

            LaserDataFileToView file = new LaserDataFileToView();
            file.File = fileName;
            file.FileName = Path.GetFileName(fileName);
            file.ProjFile = projFile;
            file.XMin = laserData.XMin;
            file.YMin = laserData.YMin;
            file.XMax = laserData.XMax;
            file.YMax = laserData.YMax;
            return file;
        }

        private void RemoveViewerFile()
        {
            if (m_lbViewerFiles.SelectedItem == null)
                return;
            m_ViewSettings.LaserDataFilesToView.Remove((LaserDataFileToView)m_lbViewerFiles.SelectedItem);
            RefreshViewer();
            SaveViewSettings();
        }

        /// <summary>One step finer (-1) or coarser (+1) in MapControl.DiscreteScales.</summary>
        private void ZoomViewer(int step)
        {
            m_ViewSettings.Scale = Math.Max(0, Math.Min(MapControl.DiscreteScales.Length - 1, m_ViewSettings.Scale + step));
            m_ViewerMap.LonScale = MapControl.DiscreteScales[m_ViewSettings.Scale];
        }

        /// <summary>Centres the map on a file's polygon at the finest scale that shows it whole.</summary>
        private void CentreViewer(LaserDataFileToView file)
        {
            LaserDataFilePolygon polygon = m_ViewerMap.LaserDataFilePolygons.Find(p => p.Path == file.File);
            if (polygon == null)
                return;
            double minLat = double.MaxValue, maxLat = double.MinValue, minLon = double.MaxValue, maxLon = double.MinValue;
            foreach (LatLonPoint point in polygon.LaserDataFilePoints)
            {
                minLat = Math.Min(minLat, point.Lat);
                maxLat = Math.Max(maxLat, point.Lat);
                minLon = Math.Min(minLon, point.Lon);
                maxLon = Math.Max(maxLon, point.Lon);
            }
            double lat = (minLat + maxLat) / 2;
            // Degrees of longitude per pixel that fit the polygon in 80 % of the map; a degree of
            // latitude takes 1 / cos(lat) times the pixels of a degree of longitude.
            double scale = Math.Max((maxLon - minLon) / (0.8 * m_ViewerMap.Width),
                (maxLat - minLat) / (Math.Cos(lat * Math.PI / 180) * 0.8 * m_ViewerMap.Height));
            int index = 0;
            while (index < MapControl.DiscreteScales.Length - 1 && MapControl.DiscreteScales[index] < scale)
                index++;

            m_ViewSettings.Scale = index;
            m_ViewerMap.LonScale = MapControl.DiscreteScales[index];
            m_ViewerMap.Latitude = lat;
            m_ViewerMap.Longitude = (minLon + maxLon) / 2;
        }

        private void ShowLaserFileInformation(LaserDataFileToView file)
        {
            try
            {
                using (frmLaserDataFileInformation form = new frmLaserDataFileInformation(file.File, file.FileName))
                {
                    form.ShowDialog(m_ViewerForm);
                }
            }
            catch (Exception ex)
            {
                CommonFunctions.ShowMessageBox_Error(ex.Message, GeneralClient.Application);
            }
        }
        #endregion
    }
}
