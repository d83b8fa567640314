using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using static LaserScanning.Contour;
using static LaserScanning.Cliff;
using static LaserScanning.CommonClasses;
using csmapcontrol;

using LaserScanning;




namespace LaserScanning
{
  /// <summary>
  /// Represents a shape file.
  /// </summary>
  public class ShapeFile
  {
    private const int expectedFileCode = 9994;
    private static byte[] intBytes = new byte[4];
    private static byte[] doubleBytes = new byte[8];

    private bool m_UseThread;
    private ShapeFileHeader fileHeader = new ShapeFileHeader();
    private Collection<ShapeFileRecord> records = new Collection<ShapeFileRecord>();
    private string m_Filepath;

    private OMapDetail.OMapDetailType m_OMapDetailType;



    private string m_Filename;
    private List<string> m_ColumnNames = new List<string>();
    private Collection<LaserPoint> m_LaserPoints;
    private bool m_ReadDirectToLaserData;
    private List<string> m_AttributeNames;
    private ManualResetEvent m_EventStop;
    private ManualResetEvent m_EventStopped;
    private frmMain m_form;


    /// <summary>
    /// Constructor not used as a separate thread.
    /// </summary>
    public ShapeFile()
    {
      m_UseThread = false;
    }

    /// <summary>
    /// Constructor when used by Reading-thread.
    /// </summary>
    /// <param name="eventStop"></param>
    /// <param name="eventStopped"></param>
    /// <param name="form"></param>
    public ShapeFile(ManualResetEvent eventStop,ManualResetEvent eventStopped,  frmMain form)
    {
      m_UseThread = true;
      m_EventStop = eventStop;
      m_EventStopped = eventStopped;
      m_form = form;

    }

    /// <summary>
    /// Gets or sets the ShapeFileHeader.
    /// </summary>
    public ShapeFileHeader FileHeader
    {
      get { return fileHeader; }
      set { fileHeader = value; }
    }

    /// <summary>
    /// Gets a collection of ShapeFileRecords.
    /// </summary>
    public Collection<ShapeFileRecord> Records
    {
      get { return records; }
      set { records = value; }
    }

    /// <summary>
    /// Get the column names as an List<string>-object
    /// </summary>
    public List<string> ColumnNames
    {
      get { return m_ColumnNames; }
      set { m_ColumnNames = value; }
    }

    /// <summary>
    /// Gets or sets the file path.
    /// </summary>
    public string FilePath
    {
      get { return m_Filepath; }
      set { m_Filepath = value; }
    }

    /// <summary>
    /// Iterate through the isobars in the collection to create shape-records
    /// </summary>
    /// <param name="isobars"></param>
    /// <returns></returns>
    private Collection<ShapeFileRecord> createShapeFileRecords(List<Isobar> isobars)
    {
      var records = new Collection<ShapeFileRecord>();
      int minX;
      int minY;
      int maxX;
      int maxY;
      Collection<DoublePoint> shapePoints;

      int shapeNo = 0;

      Collection<int> parts;
      int numberOfParts = 1;
      int numberOfPoints;
      foreach (Isobar isobar in isobars)
      {
        // The bounds are zeroed before each call because ref arguments must be definitely
        // assigned. They come back as scaled integers and are unscaled below with the same
        // LASERDATA scale and offset as the points.
        maxX = minX = maxY = minY = 0;
        isobar.GetMaxMin(ref maxX, ref minX, ref maxY, ref minY);
        shapePoints = new Collection<DoublePoint>();
        createShapePoints(isobar, ref shapePoints);
        parts = new Collection<int> { 0 };
        // Record numbers start at 1 and match recNumber in the attribute table.
        shapeNo++;
        numberOfPoints = shapePoints.Count;
        // ContentLength is counted in 16-bit words, as all shapefile lengths are. A single-part
        // polyline holds 48 fixed bytes (type 4, box 32, part count 4, point count 4, one part
        // index 4) plus 16 bytes per point. So 10 points give (48 + 160) / 2 = 104 words. The
        // formula holds only while NumberOfParts stays 1.
        var record = new ShapeFileRecord
        {
          ShapeType = 3,    // re-asosiating the polyLine
          XMin = CommonFunctions.GetUnscaleDouble(minX, LaserData.LASERDATA_X_SCALE, LaserData.LASERDATA_X_OFFSET),
          YMin = CommonFunctions.GetUnscaleDouble(minY, LaserData.LASERDATA_Y_SCALE, LaserData.LASERDATA_Y_OFFSET),
          XMax = CommonFunctions.GetUnscaleDouble(maxX, LaserData.LASERDATA_X_SCALE, LaserData.LASERDATA_X_OFFSET),
          YMax = CommonFunctions.GetUnscaleDouble(maxY, LaserData.LASERDATA_Y_SCALE, LaserData.LASERDATA_Y_OFFSET),
          NumberOfParts = numberOfParts,
          NumberOfPoints = numberOfPoints,
          Parts = parts,
          Points = shapePoints,
          RecordNumber = shapeNo,
          ContentLength = (48 + (shapePoints.Count * 16)) / 2,
        };
        records.Add(record);
      }

      return records;
    }


    /// <summary>
    /// Creates ShapeFileRecords from a List of CliffSlopeArrowParts
    /// </summary>
    /// <param name="cliffs"></param>
    /// <returns></returns>
    private Collection<ShapeFileRecord> createShapeFileRecords(List<CliffSlopeArrowPart> cliffs)
    {
      Collection<ShapeFileRecord> records = new Collection<ShapeFileRecord>();
      Collection<DoublePoint> shapePoints;
      double maxX = 0.0,
             maxY = 0.0,
             minX = 0.0,
             minY = 0.0;
      int recordNo = 0;

      ShapeFileRecord record;
      foreach (CliffSlopeArrowPart cliff in cliffs)
      {
        cliff.GetCliffExtent(ref maxX, ref minX, ref maxY, ref minY);
        shapePoints = new Collection<DoublePoint>(cliff.GetCliffPoints());
        record = new ShapeFileRecord
        {
          ShapeType = 3,    // re-asosiating the polyLine
          XMax = maxX,
          XMin = minX,
          YMax = maxY,
          YMin = minY,
          NumberOfParts = 1,
          NumberOfPoints = shapePoints.Count,
          Parts = new Collection<int> { 0 },
          Points = shapePoints,
          RecordNumber = recordNo + 1,
          ContentLength = (48 + (shapePoints.Count * 16)) / 2
        };
        records.Add(record);
        ++recordNo;
      }
      return records;
    }


    /// <summary>
    /// Create a shape-file-header based on minmax values in the passed collection of ShapeFileRecords.
    /// </summary>
    /// <param name="records"></param>
    /// <returns></returns>
    private ShapeFileHeader createShapeFileHeader(Collection<ShapeFileRecord> records)
    {
      var shapeFileHeader = new ShapeFileHeader();
      calcMaxMinContentLength(records, ref shapeFileHeader);
      // Version 1000 and shape type 3 (PolyLine) apply to the whole file, because both record
      // builders make only PolyLine records.
      shapeFileHeader.FileCode = expectedFileCode;
      shapeFileHeader.Version = 1000;
      shapeFileHeader.ShapeType = 3;
      return shapeFileHeader;
    }


    /// <summary>
    /// Calculate maximal and minimal values on a ShapeFileRecord collection, and calculate filesize, which is necessary for header-creation.
    /// </summary>
    /// <param name="records"></param>
    /// <param name="shapeFileHeader"></param>
    private void calcMaxMinContentLength(Collection<ShapeFileRecord> records, ref ShapeFileHeader shapeFileHeader)
    {
      // records must hold at least one record, since bounds start from records[0]. An empty
      // collection throws here, so writing needs at least one curve or cliff.
      double maxX = records[0].XMax;
      double minX = records[0].XMin;
      double maxY = records[0].YMax;
      double minY = records[0].YMin;

      // Each record adds its 8-byte record header, 4 words, to its content length. Two records of
      // 104 words each give a FileLength of 50 + 2 * (4 + 104) = 266 words, or 532 bytes. The 50
      // is the 100-byte file header.
      int contentLength = 4 + records[0].ContentLength; //the length without X and Y values, extra values

      //Loop records
      for (int i = 1; i < records.Count; i++)
      {
        if (records[i].XMax > maxX) { maxX = records[i].XMax; }
        if (records[i].XMin < minX) { minX = records[i].XMin; }
        if (records[i].YMax > maxY) { maxY = records[i].YMax; }
        if (records[i].YMin < minY) { minY = records[i].YMin; }

        contentLength += 4 + records[i].ContentLength;
      }
      shapeFileHeader.XMax = maxX;
      shapeFileHeader.XMin = minX;
      shapeFileHeader.YMax = maxY;
      shapeFileHeader.YMin = minY;
      shapeFileHeader.FileLength = 50 + contentLength;
    }

    /// <summary>
    /// Calculate maximal and minimal values on an elevation curve.
    /// </summary>
    /// <param name="curve"></param>
    private void calcMaxMinOnCurve(ref Contour.dElevationCurve curve)
    {
      //Setting the bounds for the elevationCurve-shapes:
      List<dElevationPoint> points = curve.points;
      // curve must hold at least one point, since the bounds start from the first.
      double Xmax = points[0].x;
      double Xmin = points[0].x;
      double Ymax = points[0].y;
      double Ymin = points[0].y;

      //Loop points
      for (int i = 1; i < points.Count; i++)
      {
        if (points[i].x > Xmax) { Xmax = points[i].x; }
        if (points[i].x < Xmin) { Xmin = points[i].x; }
        if (points[i].y > Ymax) { Ymax = points[i].y; }
        if (points[i].y < Ymin) { Ymin = points[i].y; }
      }

      curve.Xmax = Xmax;
      curve.Xmin = Xmin;
      curve.Ymax = Ymax;
      curve.Ymin = Ymin;
    }

    /// <summary>
    /// Speciel method only relevant for the shape-file-format standard.
    /// </summary>
    /// <param name="isobar"></param>
    /// <param name="shapePoints"></param>
    private void createShapePoints(Isobar isobar, ref Collection<DoublePoint> shapePoints)
    {
      double x;
      double y;
      foreach (IsobarPoint pnt in isobar.Points)
      {
        x = CommonFunctions.GetUnscaleDouble(pnt.Coordinate.X, LaserData.LASERDATA_X_SCALE, LaserData.LASERDATA_X_OFFSET);
        y = CommonFunctions.GetUnscaleDouble(pnt.Coordinate.Y, LaserData.LASERDATA_Y_SCALE, LaserData.LASERDATA_Y_OFFSET);
        var doublePoint = new DoublePoint(x, y);
        shapePoints.Add(doublePoint);
      }
    }

    /// <summary>
    /// setting the record number to be written in the file
    /// </summary>
    /// <param name="curve"></param>
    /// <param name="number"></param>
    private void setRecNumber(ref Contour.dElevationCurve curve, int number)
    {
      curve.recnumber = number;
    }

    /// <summary>
    /// setting the parts for written in the shapefile  parts are starting points for a curve (there may be more curves in one record).
    /// setting the number of total points to be written
    /// </summary>
    /// <param name="curve"></param>
    /// <param name="parts"></param>
    /// <param name="numberOfParts"></param>
    /// <param name="numberOfPoints"></param>
    private void setPartsAndPoints(ref Contour.dElevationCurve curve, Collection<int> parts, int numberOfParts, int numberOfPoints)
    {
      curve.shapeParts = parts;
      curve.numberOfParts = numberOfParts;
      curve.numberOfPoints = numberOfPoints;
    }

    /// <summary>
    /// Write a collection of isobars to a shape and attribute file.
    /// </summary>
    public void Write(string fileName, List<Isobar> curves)
    {
      m_OMapDetailType = OMapDetail.OMapDetailType.Contour;
      fileName = CheckAndAdjustFileName(fileName);
      Write(fileName, curves, null);
    }

    /// <summary>
    /// Write a collection of cliffs to a shape and attribute file.
    /// </summary>
    /// <param name="fileName"></param>
    /// <param name="cliff"></param>
    public void Write(string fileName, Cliff cliff)
    {
      m_OMapDetailType = OMapDetail.OMapDetailType.Cliff;
      fileName = CheckAndAdjustFileName(fileName);
      Write(fileName, null, cliff.CliffSlopeArrowPartList);
    }

    private string CheckAndAdjustFileName(string fileName)
    {
      string GISName = Path.GetFileNameWithoutExtension(fileName);
      // Jet dBase tables need base names of at most 8 characters. A longer name first loses its
      // spaces, if that still leaves more than 6 characters, and is then cut to 6 characters plus
      // "_1". For example, "contour lines.shp" becomes "contou_1.shp" in the same directory, and
      // the .shx and .dbf take the same base name.
      if (GISName.Length > 8)
      {
        if (GISName.Contains(" "))
        {
          string tmp = GISName.Replace(" ", "");
          if (tmp.Length > 6) GISName = tmp;
        }
        GISName = GISName.Substring(0, 6) + "_1";
        return Path.Combine(Path.GetDirectoryName(fileName), GISName + ".shp");
      }
      return fileName;
    }

    /// <summary>
    /// Write om-detilas to a shape and attribute file.
    /// It is passed along with either a contour collection or a cliff collection, when writing those regulations.
    /// </summary>
    /// <param name="fileName"></param>
    /// <param name="curves"></param>
    /// <param name="cliffs"></param>
    private void Write(string fileName, List<Isobar> curves, List<CliffSlopeArrowPart> cliffs)
    {
      if (string.IsNullOrEmpty(fileName)) throw new ArgumentNullException("fileName");

      // Every UI call is guarded by m_UseThread because only the threaded constructor sets m_form
      // and the stop events.
      if (m_UseThread)
      {
        string text = GeneralClient.GetLedText(GeneralClient.Application, "ShapeFile", "Write_Save", GeneralClient.UserLanguage);
        m_form.Invoke(m_form.m_DelegateAddString, text);
      }
      records.Clear();

      // The public Write overloads set m_OMapDetailType before this call, and it selects which
      // list is used. The list passed for the other type is null.
      switch (m_OMapDetailType)
      {
        case OMapDetail.OMapDetailType.Contour:
          records = createShapeFileRecords(curves);
          break;
        case OMapDetail.OMapDetailType.Cliff:
          records = createShapeFileRecords(cliffs);
          break;
        default:
          if (m_UseThread)
          {
            string msg = String.Format(CultureInfo.InvariantCulture, "OMapDetailType {0} is not supported.", m_OMapDetailType.ToString());
            CommonFunctions.ShowMessageBox_Error(msg, GeneralClient.Application + "-" + MethodInfo.GetCurrentMethod().Name);
          }
          break;
      }

      if (m_UseThread)
      {
        string text = GeneralClient.GetLedText(GeneralClient.Application, "ShapeFile", "Write_Filehead", GeneralClient.UserLanguage);
        m_form.Invoke(m_form.m_DelegateAddString, text);
      }

      fileHeader = createShapeFileHeader(records);
      if (m_UseThread)
      {
        string text = GeneralClient.GetLedText(GeneralClient.Application, "ShapeFile", "Write_Shp", GeneralClient.UserLanguage);
        m_form.Invoke(m_form.m_DelegateAddString, text);
      }

      // The .shp, .shx and .dbf are written from the same records in the same order. Record i,
      // index entry i and attribute row i therefore describe the same shape.
      this.WriteShapes(fileName, fileHeader, records);

      if (m_UseThread)
      {
        string text = GeneralClient.GetLedText(GeneralClient.Application, "ShapeFile", "Write_Index", GeneralClient.UserLanguage);
        m_form.Invoke(m_form.m_DelegateAddString, text);
      }

      this.WriteIndex(fileName, fileHeader, records);

      if (m_UseThread)
      {
        string text = GeneralClient.GetLedText(GeneralClient.Application, "ShapeFile", "Write_Dbf", GeneralClient.UserLanguage);
        m_form.Invoke(m_form.m_DelegateAddString, text);
      }
      switch (m_OMapDetailType)
      {
        case OMapDetail.OMapDetailType.Contour:
          this.WriteAttributes(fileName, records, curves);
          break;
        case OMapDetail.OMapDetailType.Cliff:
          this.WriteAttributes(fileName, records, cliffs);
          break;
        case OMapDetail.OMapDetailType.SlopeLine:
          break;

        default:
          if (m_UseThread)
          {
            string msg = String.Format(CultureInfo.InvariantCulture, "OMapDetailType {0} is not supported.", m_OMapDetailType.ToString());
            CommonFunctions.ShowMessageBox_Error(msg, GeneralClient.Application + "-" + MethodInfo.GetCurrentMethod().Name);
          }
          break;
      }
      if (m_UseThread)
      {
        string text = GeneralClient.GetLedText(GeneralClient.Application, "ShapeFile", "Write_Ready", GeneralClient.UserLanguage) + records.Count.ToString();
        m_form.Invoke(m_form.m_DelegateAddString, text);
        m_form.Invoke(m_form.m_DelegateThreadFinished, null);
      }
    }

    /// <summary>
    /// Write a collection of ShapeFileRecords to a shape and attribute file.
    /// </summary>
    /// <param name="fileName"></param>
    /// <param name="fileHeader"></param>
    /// <param name="records"></param>
    public void WriteShapes(string fileName, ShapeFileHeader fileHeader, Collection<ShapeFileRecord> records)
    {
      using (var fileStream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
      {
        WriteShapes(fileStream, fileHeader, records);
      }
    }

    /// <summary>
    /// Write a collection of ShapeFileRecords to a stream of bytes.
    /// </summary>
    /// <param name="stream"></param>
    /// <param name="fileHeader"></param>
    /// <param name="records"></param>
    public void WriteShapes(Stream stream, ShapeFileHeader fileHeader, Collection<ShapeFileRecord> records)
    {
      try
      {
        this.WriteShapeFileHeader(stream, fileHeader);
      }
      catch (IOException)
      {
        throw;
      }

      try
      {
          WriteShapeFileRecord(stream, records);
      }
      catch (IOException)
      {
        throw;
      }
    }

    /// <summary>
    /// Write a ShapeFileHeader to a stream of bytes.
    /// </summary>
    /// <param name="stream"></param>
    /// <param name="fileHeader"></param>
    public void WriteShapeFileHeader(Stream stream, ShapeFileHeader fileHeader)
    {
      
      // The header totals 100 bytes: nine integers (36) and then eight doubles (64). This matches
      // the 50 words counted into FileLength and the record offsets.
      CommonFunctions.WriteInt32_BE(stream, fileHeader.FileCode);   // File Code: 9994 (Integer Big Endian)
      CommonFunctions.WriteInt32_BE(stream, 0);         // Unused
      CommonFunctions.WriteInt32_BE(stream, 0);         // Unused
      CommonFunctions.WriteInt32_BE(stream, 0);         // Unused
      CommonFunctions.WriteInt32_BE(stream, 0);         // Unused
      CommonFunctions.WriteInt32_BE(stream, 0);         // Unused
      CommonFunctions.WriteInt32_BE(stream, fileHeader.FileLength);       // File Length (Integer Big Endian)
      CommonFunctions.WriteInt32_LE(stream, fileHeader.Version);          // Version (Integer Little Endian)

      CommonFunctions.WriteInt32_LE(stream, fileHeader.ShapeType);          // Shape Type (Integer Little Endian)
      CommonFunctions.WriteDouble64_LE(stream, fileHeader.XMin);          // Min X (Double Little Endian)
      CommonFunctions.WriteDouble64_LE(stream, fileHeader.YMin);          // Min Y (Double Little Endian)
      CommonFunctions.WriteDouble64_LE(stream, fileHeader.XMax);          // Max X (Double Little Endian)
      CommonFunctions.WriteDouble64_LE(stream, fileHeader.YMax);          // Max Y (Double Little Endian)
      CommonFunctions.WriteDouble64_LE(stream, 0.0);        // Unused
      CommonFunctions.WriteDouble64_LE(stream, 0.0);        // Unused
      CommonFunctions.WriteDouble64_LE(stream, 0.0);        // Unused
      CommonFunctions.WriteDouble64_LE(stream, 0.0);        // Unused
    }

    /// <summary>
    /// Write a ShapeFileRecord to a stream of bytes.
    /// </summary>
    /// <param name="stream"></param>
    /// <param name="records"></param>
    public void WriteShapeFileRecord(Stream stream, Collection<ShapeFileRecord> records)
    {
      string text;
     
      int iteration = 0;
      int percent = 0;
      int totalNo = records.Count;
      string msg;
      foreach (ShapeFileRecord record in records)
      {
        iteration++;
          if (m_UseThread)
          {
            // Progress is reported every 1000 records, so record 2000 of 8000 shows 25%.
            // Thread.Sleep(1) gives up the rest of the time slice.
            if (iteration % 1000 == 0)
            {
              percent = 100 * iteration / totalNo;
              text = GeneralClient.GetLedText(GeneralClient.Application, "ShapeFile", "Write_Shp", GeneralClient.UserLanguage) + percent.ToString() + "%";
              m_form.Invoke(m_form.m_DelegateAddString, text);
              Thread.Sleep(1);
            }
          }
     
        CommonFunctions.WriteInt32_BE(stream, record.RecordNumber);               // Record Number (Integer, Big Endian)
        CommonFunctions.WriteInt32_BE(stream, record.ContentLength);              // Content Length (Integer, Big Endian)
        CommonFunctions.WriteInt32_LE(stream, record.ShapeType);                  // Shape Type (Integer, Little Endian)
        switch (record.ShapeType)
        {
          case 0:  // NullShape
            break;

          case 1:  // Point (Integer, Little Endian)
            WritePoint(stream, record);
            break;

          // PolyLine and Polygon share one layout (box, part and point counts, part indices,
          // points), so both go through WritePolygon.
          case 3:  // PolyLine (Integer, Little Endian)
            WritePolygon(stream, record);
            break;

          case 5:  // Polygon (Integer, Little Endian)
            WritePolygon(stream, record);
            break;

          case 8:  // MultiPoint
            WriteMultipoint(stream, record);
            break;

          default:  // unsupported shape type
            msg = String.Format(CultureInfo.InvariantCulture, "ShapeType {0} is not supported.", record.ShapeType);
            throw new FileLoadException(msg);
        }

        if (m_UseThread)
        {
          // WaitOne(0, true) checks the stop event without blocking. On stop, m_EventStopped is
          // set and writing ends after the records written so far.
          if (m_EventStop.WaitOne(0, true))
          {
            m_EventStopped.Set();
            return;
          }
        }
      }
    }

    /// <summary>
    /// Write a collection of ShapeFileRecords to a shape index file.
    /// </summary>
    /// <param name="fileName"></param>
    /// <param name="fileHeader"></param>
    /// <param name="records"></param>
    public void WriteIndex(string fileName, ShapeFileHeader fileHeader, Collection<ShapeFileRecord> records)
    {
      var indexFileName = Path.ChangeExtension(fileName, ".shx");

      using (var fileStream = new FileStream(indexFileName, FileMode.Create, FileAccess.Write))
      {
        WriteIndex(fileStream, fileHeader, records);
      }
    }


    public void WriteIndex(Stream stream, ShapeFileHeader fileHeader, Collection<ShapeFileRecord> records)
    {
      try
      {
        this.WriteIndexFileHeader(stream, fileHeader, records);
      }
      catch (IOException)
      {
        throw;
      }

      try
      {
        this.WriteIndexFileRecord(stream, records);
      }
      catch (IOException)
      {
        throw;
      }
    }


    public void WriteIndexFileHeader(Stream stream, ShapeFileHeader fileHeader, Collection<ShapeFileRecord> records)
    {
      // Every index entry is 8 bytes, 4 words, after the 50-word header, so 3 records give 50 + 12
      // = 62 words.
      int shxLength = 50 + (records.Count * 8 / 2);

      CommonFunctions.WriteInt32_BE(stream, fileHeader.FileCode);   // File Code: 9994 (Integer Big Endian)
      CommonFunctions.WriteInt32_BE(stream, 0);         // Unused
      CommonFunctions.WriteInt32_BE(stream, 0);         // Unused
      CommonFunctions.WriteInt32_BE(stream, 0);         // Unused
      CommonFunctions.WriteInt32_BE(stream, 0);         // Unused
      CommonFunctions.WriteInt32_BE(stream, 0);         // Unused
      CommonFunctions.WriteInt32_BE(stream, shxLength);       // File Length (Integer Big Endian)
      CommonFunctions.WriteInt32_LE(stream, fileHeader.Version);          // Version (Integer Little Endian)

      CommonFunctions.WriteInt32_LE(stream, fileHeader.ShapeType);          // Shape Type (Integer Little Endian)
      CommonFunctions.WriteDouble64_LE(stream, fileHeader.XMin);          // Min X (Double Little Endian)
      CommonFunctions.WriteDouble64_LE(stream, fileHeader.YMin);          // Min Y (Double Little Endian)
      CommonFunctions.WriteDouble64_LE(stream, fileHeader.XMax);          // Max X (Double Little Endian)
      CommonFunctions.WriteDouble64_LE(stream, fileHeader.YMax);          // Max Y (Double Little Endian)
      CommonFunctions.WriteDouble64_LE(stream, 0.0);        // Unused
      CommonFunctions.WriteDouble64_LE(stream, 0.0);        // Unused
      CommonFunctions.WriteDouble64_LE(stream, 0.0);        // Unused
      CommonFunctions.WriteDouble64_LE(stream, 0.0);        // Unused
    }


    public void WriteIndexFileRecord(Stream stream, Collection<ShapeFileRecord> records)
    {
      // Offsets are in words from the start of the file. The first record follows the 50-word
      // header, and each next one lies its content plus the 4-word record header further on. This
      // must agree with the lengths summed in calcMaxMinContentLength and with the bytes
      // WriteShapeFileRecord emits.
      int offset = 50;
      foreach (ShapeFileRecord record in records)
      {
        CommonFunctions.WriteInt32_BE(stream, offset);            // Offset (Integer, Big Endian)
        CommonFunctions.WriteInt32_BE(stream, record.ContentLength);              // Content Length (Integer, Big Endian)
        offset += record.ContentLength + 4;
      }
    }

    /// <summary>
    /// Writing a dbase file
    /// </summary>
    /// <param name="fileName"></param>
    /// <param name="records"></param>
    /// <param name="cliffs"></param>
    public void WriteAttributes(string fileName, Collection<ShapeFileRecord> records, List<CliffSlopeArrowPart> cliffs)
    {
      WriteAttributes(fileName, this.records, null, cliffs);
    }

    /// <summary>
    /// Writing a dbase file
    /// </summary>
    /// <param name="fileName"></param>
    /// <param name="records"></param>
    /// <param name="curves"></param>
    public void WriteAttributes(string fileName, Collection<ShapeFileRecord> records, List<Isobar> curves)
    {
      WriteAttributes(fileName, this.records, curves, null);
    }

    private void WriteAttributes(string fileName, Collection<ShapeFileRecord> records, List<Isobar> curves, List<CliffSlopeArrowPart> cliffs)
    {
      var mslDirectory = Path.GetDirectoryName(fileName);
      var mslTable = Path.GetFileNameWithoutExtension(fileName);
      DataSet dsExport = new DataSet();

      switch (m_OMapDetailType)
      {
        case OMapDetail.OMapDetailType.Contour:
          CreateContourAttributeDataSet(ref dsExport, curves);
          break;
        case OMapDetail.OMapDetailType.Cliff:
          CreateCliffAttributeDataSet(ref dsExport, cliffs);
          break;
        case OMapDetail.OMapDetailType.SlopeLine:
          break;

        default:
          string msg = String.Format(CultureInfo.InvariantCulture, "OMapDetailType {0} is not supported.", m_OMapDetailType.ToString());
          break;
      }

      #region Creating templateString to creat table-structure in  ms-access
      // CREATE TABLE needs at least one column. An attribute set without columns, as for SlopeLine
      // or an unknown type, stops here with an exception.
      if (dsExport.Tables[0].Columns.Count == 0)
      {
        throw new Exception();
      }
      /** Add table structure*/
      string mySQL = "Create Table [" + mslTable + "] ( ";
      for (int i = 0; i < dsExport.Tables[0].Columns.Count; i++)
      {
        mySQL = mySQL + dsExport.Tables[0].Columns[i].ColumnName.ToString();
        // Every column but the last is declared integer, and the last is declared double. This
        // matches both attribute builders, which add recNumber (int) and then a single double. It
        // must be changed if a column is added or reordered.
        if (i == dsExport.Tables[0].Columns.Count - 1)
          mySQL = mySQL + " double )";
        else
          mySQL = mySQL + " integer, ";
      }
      #endregion

      #region OLEDBA-4.0 - code for creating and filling data in dbf file

      DataSet ds = new DataSet();
      // With dBASE 5.0 the Data Source is the directory, and each table is a .dbf file in it.
      // CREATE TABLE with mslTable therefore makes mslTable.dbf beside the .shp.
      string connection = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + mslDirectory + "; Extended Properties=dBASE 5.0";
      var insertMyQuery = "Insert Into [" + mslTable + "] Values ( ";
      string query;

      OleDbCommand c = new OleDbCommand();
      OleDbConnection con = new OleDbConnection(connection);

      string text;
      try
      {
        con.Open();

        //add table
        DataSet dBase_dataset = new DataSet();
        OleDbDataAdapter objDataAdapter = new OleDbDataAdapter(mySQL, con);
        objDataAdapter.Fill(dBase_dataset);
        DataTable newdt1 = new DataTable();
        ds.Tables.Add(newdt1);
        int iteration = 0;
        int percent = 0;
        int totalNo = dsExport.Tables[0].Rows.Count;
        // Each row is inserted with its own command, which the adapter's Fill executes. Progress
        // is reported every 1000 rows, so row 3000 of 12000 shows 25%.
        for (int row = 0; row < dsExport.Tables[0].Rows.Count; row++)
        {
          iteration++;
            if (m_UseThread)
            {
              if (iteration % 1000 == 0)
              {
                percent = 100 * iteration / totalNo;
                text = GeneralClient.GetLedText(GeneralClient.Application, "ShapeFile", "Write_Dbf", GeneralClient.UserLanguage) + percent.ToString() + "%";
                m_form.Invoke(m_form.m_DelegateAddString, text);
                Thread.Sleep(1);
              }
            }

          query = insertMyQuery;
          OleDbCommand insertCommand = new OleDbCommand();
          DataRow drow = ds.Tables[0].NewRow();
          ds.Tables[0].Rows.Add(drow);

          for (int innerLoop = 0; innerLoop < dsExport.Tables[0].Columns.Count; innerLoop++)
          {
            if (row == 0)
            {
              DataColumn dc = new DataColumn();
              ds.Tables[0].Columns.Add(dc);

            }
            dsExport.Tables[0].Rows[row][innerLoop].ToString().Replace("LF", "");

            ds.Tables[0].Rows[row][innerLoop] = dsExport.Tables[0].Rows[row][innerLoop].ToString().Trim();

            // OLE DB binds parameters by position, not by name. The order of the "?" placeholders
            // and of Parameters.AddWithValue must therefore stay the same; the "p" names are only
            // labels.
            if (innerLoop == dsExport.Tables[0].Columns.Count - 1) /* To get final query string*/
              query = query + "? ) ;";
            else
              query = query + "? , ";
            insertCommand.Parameters.AddWithValue("p" + innerLoop, dsExport.Tables[0].Rows[row][innerLoop]);
          }

          insertCommand.CommandText = query;
          insertCommand.Connection = con;
          objDataAdapter = new OleDbDataAdapter(insertCommand);
          objDataAdapter.Fill(dBase_dataset);

            // Cancellation is checked after each insert, and rows already inserted stay in the
            // .dbf.
            if (m_UseThread)
            {
              if (m_EventStop.WaitOne(0, true))
              {
                con.Close();
                objDataAdapter.Dispose();
                m_EventStopped.Set();
                return;
              }
            }
        }
        con.Close();
      }
      catch (OleDbException e)
      {
        // Threaded runs show the error and tell the form the thread has finished. Without a
        // thread, the failure reaches the batch caller as ProcessException.
        if (m_UseThread)
        {
          CommonFunctions.ShowMessageBox_Error(e.Message, GeneralClient.Application + "-" + MethodInfo.GetCurrentMethod().Name);
          m_form.Invoke(m_form.m_DelegateThreadFinished, null);
        }
        else
          throw new frmBatch.ProcessException("Error in shape-filename");
      }
      catch (InvalidOperationException e)
      {
        // OleDbConnection.Open raises InvalidOperationException when the Jet provider is not
        // registered. Jet 4.0 has only a 32-bit provider, so this also happens in a 64-bit
        // process.
        if (m_UseThread)
        {
          CommonFunctions.ShowMessageBox_Error(e.Message, GeneralClient.Application + "-" + MethodInfo.GetCurrentMethod().Name);
        }
        else
          throw new frmBatch.ProcessException("Error missing OLEDBA 4.0 provider");
      }
      finally
      {
        con.Dispose();
      }
      #endregion
    }

    private void CreateContourAttributeDataSet(ref DataSet dsExport, List<Isobar> curves)
    {
      int recNumber = 0;
      DataTable dataTable = dsExport.Tables.Add();
      dataTable.Columns.Add("recNumber", typeof(int));
      dataTable.Columns.Add("zValue", typeof(double));
      foreach (Isobar isobar in curves)
      {
        recNumber++;
        object[] array = new object[2];
        array[0] = recNumber;
        // Height is unscaled with a fixed 0.001 factor and no offset, not with the LASERDATA Z
        // scale.
        array[1] = CommonFunctions.GetUnscaleDouble(isobar.Height, 0.001, 0.0);

        DataRow row = dataTable.NewRow();
        row.ItemArray = array;
        dataTable.Rows.Add(row);
      }
    }

    private void CreateCliffAttributeDataSet(ref DataSet dsExport, List<CliffSlopeArrowPart> cliffs)
    {
      DataTable dataTable = dsExport.Tables.Add();
      dataTable.Columns.Add("recNumber", typeof(int));
      dataTable.Columns.Add("maxHeight", typeof(double));
      object[] array;
      int recNumber = 0;
      foreach (CliffSlopeArrowPart cliff in cliffs)
      {
        array = new object[2];
        // recNumber is 1-based so that it matches RecordNumber in the .shp.
        array[0] = recNumber + 1;
        array[1] = cliff.GetCliffMaxHeight();

        DataRow row = dataTable.NewRow();
        row.ItemArray = array;
        dataTable.Rows.Add(row);

        recNumber++;
      }
    }

    #region Read
    /// <summary>
    /// Reading om-layers and convert them to laserdata (as pixels)
    /// </summary>
    /// <param name="filename"></param>
    /// <param name="laserpoints"></param>
    /// <param name="attributeNames"></param>
    public void ReadInFileToLaserData(string filename, ref Collection<LaserPoint>  laserpoints, List<string> attributeNames)
    {
      m_LaserPoints = laserpoints;
      m_ReadDirectToLaserData = true;
      m_AttributeNames = attributeNames;
      /** Read the content of the Shapefile */

      ReadFileHeader(filename);

      // The header is read first because the offset comes from its XMin and YMin. Scale and offset
      // are static LaserData settings, so they change for all later LaserData use. They must be
      // set before Read, which converts points with them.
      double defaultScale = 0.01;
      LaserData.LASERDATA_Z_SCALE = defaultScale;
      LaserData.LASERDATA_Y_SCALE = defaultScale;
      LaserData.LASERDATA_X_SCALE = defaultScale;
      LaserData.setLaserDataOffsetFromMin(FileHeader.XMin, FileHeader.YMin, 0.0);

          Read(filename);
    }

    /// <summary>
    /// Read a shape and attribute file.
    /// </summary>
    public void Read(string fileName)
    {
      // Read and ReadShapes use m_form and m_EventStop without checking m_UseThread. The instance
      // must therefore come from the constructor that takes the events and the form.
      if (string.IsNullOrEmpty(fileName)) throw new ArgumentNullException("fileName");

     
        string text = GeneralClient.GetLedText(GeneralClient.Application, "ShapeFile", "Read_Shp", GeneralClient.UserLanguage);
       
          m_form.Invoke(m_form.m_DelegateAddString, text);
      
      
       
        this.ReadShapes(fileName);
      
      var dbaseFile = fileName.Replace(".shp", ".dbf");
      dbaseFile = dbaseFile.Replace(".SHP", ".DBF");

        text = GeneralClient.GetLedText(GeneralClient.Application, "ShapeFile", "Read_Dbf", GeneralClient.UserLanguage);
      
          m_form.Invoke(m_form.m_DelegateAddString, text);
      
 
        Thread.Sleep(1);
        this.ReadAttributes(dbaseFile);

      if (m_ReadDirectToLaserData)
      {
        text = GeneralClient.GetLedText(GeneralClient.Application, "ShapeFile", "Read_Ready", GeneralClient.UserLanguage) + m_LaserPoints.Count;
       
          m_form.Invoke(m_form.m_DelegateAddString, text);
      
        
      }
      else
      {
        text = GeneralClient.GetLedText(GeneralClient.Application, "ShapeFile", "Read_Ready", GeneralClient.UserLanguage) + records.Count;
       
          m_form.Invoke(m_form.m_DelegateAddString, text);
      
        
      }
    }

    /// <summary>
    /// It only reads the FileHeader.
    /// </summary>
    /// <param name="fileName"></param>
    public void ReadFileHeader(string fileName)
    {
      using (var fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
      {
        ReadShapeFileHeader(fileStream);
      }
    }

    /// <summary>
    /// Read all the ShapeFileRecords from a filen and fill o a collction.
    /// </summary>
    /// <param name="fileName"></param>
    public void ReadShapes(string fileName)
    {
      using (var fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
      {
        ReadShapes(fileStream);
      }
    }

    /// <summary>
    /// Read a stream of bytes.
    /// </summary>
    /// <param name="stream"></param>
    public void ReadShapes(Stream stream)
    {
      ReadShapeFileHeader(stream);
      int noOfShapeFileRecords = 0;
      int percent=0;
      string text;
      int totalnumberOfShapeFileRecords = fileHeader.FileLength - 50;
      records.Clear();
      // The loop has no record count. Apart from cancellation, it ends only when reading a record
      // throws IOException. A FileLoadException for an unknown shape type passes out of the
      // method.
      while (true)
      {
        try
        {
          ShapeFileRecord record = ReadShapeFileRecord(stream);
          // Only Point records are kept. Other shape types are still read so that the stream stays
          // aligned, and then they are dropped.
          if (record.ShapeType == 1)
          {
            // In direct mode the point is converted with the global LaserData scale and offset, so
            // these must be set before this runs.
            if (m_ReadDirectToLaserData)  //it must ensure there isn't null-pointers -> bufferOutOfRange.
              m_LaserPoints.Add(new LaserPoint(CommonFunctions.GetScaleInt(record.Points[0].X, LaserData.LASERDATA_X_SCALE, LaserData.LASERDATA_X_OFFSET),
                                         CommonFunctions.GetScaleInt(record.Points[0].Y, LaserData.LASERDATA_Y_SCALE, LaserData.LASERDATA_Y_OFFSET)));
            else
              records.Add(record);
          }
          ++noOfShapeFileRecords;
          if (noOfShapeFileRecords % 10000 == 0)
          {
            // FileLength is in words, and a Point record takes 14 words (4 header, 10 content).
            // The record count times 14 therefore approximates the words consumed. For example,
            // 10000 records in a file with 280000 content words report 100 * 10000 * 14 / 280000 =
            // 50%.
            percent = 100 * noOfShapeFileRecords * 14 / totalnumberOfShapeFileRecords;
          
          text = GeneralClient.GetLedText(GeneralClient.Application, "ShapeFile", "Read_Shp", GeneralClient.UserLanguage) + percent.ToString() + "%";
          
            m_form.Invoke(m_form.m_DelegateAddString, new Object[] { text });

          Thread.Sleep(1);
        }
        // Cancellation is polled without blocking after every record. Partial results are cleared
        // before m_EventStopped is signalled.
        if (m_EventStop.WaitOne(0, true))
        {
          if (m_LaserPoints != null) m_LaserPoints.Clear();
          records.Clear();
          m_EventStopped.Set();
     
          return;
        }
       
        }
        catch (IOException)
        {
          break;
        }
      }
    }

    /// <summary>
    /// Read a ShapeFileHeader from a stream of bytes.
    /// </summary>
    /// <param name="stream"></param>
    public void ReadShapeFileHeader(Stream stream)
    {
      fileHeader.FileCode = CommonFunctions.ReadInt32_BE(stream);                      // File Code: 9994 (Integer Big Endian)
      if (fileHeader.FileCode != expectedFileCode)
      {
        string msg = String.Format(CultureInfo.InvariantCulture, "Invalid FileCode encountered. Expecting {0}.", expectedFileCode);
        throw new FileLoadException(msg);
      }

      CommonFunctions.ReadInt32_BE(stream);       // Unused
      CommonFunctions.ReadInt32_BE(stream);       // Unused
      CommonFunctions.ReadInt32_BE(stream);       // Unused
      CommonFunctions.ReadInt32_BE(stream);       // Unused
      CommonFunctions.ReadInt32_BE(stream);       // Unused
      fileHeader.FileLength = CommonFunctions.ReadInt32_BE(stream);           // File Length (Integer Big Endian)
      fileHeader.Version = CommonFunctions.ReadInt32_LE(stream);              // Version (Integer Little Endian)
      fileHeader.ShapeType = CommonFunctions.ReadInt32_LE(stream);            // Shape Type (Integer Little Endian)

      fileHeader.XMin = CommonFunctions.ReadDouble64_LE(stream);              // Min X (Double Little Endian)
      fileHeader.YMin = CommonFunctions.ReadDouble64_LE(stream);              // Min Y (Double Little Endian)
      fileHeader.XMax = CommonFunctions.ReadDouble64_LE(stream);              // Max X (Double Little Endian)
      fileHeader.YMax = CommonFunctions.ReadDouble64_LE(stream);              // Max Y (Double Little Endian)
      // A span under one unit, as with a single point or points on one line, is widened by 5 on
      // each side so the extent is never degenerate. ReadInFileToLaserData then takes the offset
      // from this widened XMin and YMin.
      if (Math.Abs(fileHeader.XMax - fileHeader.XMin) < 1)
      {
        fileHeader.XMin -= 5;
        fileHeader.XMax += 5;
      }
      if (Math.Abs(fileHeader.YMax - fileHeader.YMin) < 1)
      {
        fileHeader.YMin -= 5;
        fileHeader.YMax += 5;
      }

      // The header is 100 bytes: nine integers (36) and eight doubles (64). The last four doubles
      // are not read, so the seek moves past them to the first record. The stream must support
      // seeking.
      stream.Seek(100, SeekOrigin.Begin);                                     // setup for reading records
    }

    /// <summary>
    /// Read a ShapeFileRecord from a stream of bytes.
    /// </summary>
    /// <param name="stream"></param>
    /// <returns></returns>
    public ShapeFileRecord ReadShapeFileRecord(Stream stream)
    {
      var record = new ShapeFileRecord();

      record.RecordNumber = CommonFunctions.ReadInt32_BE(stream);             // Record Number (Integer, Big Endian)
      record.ContentLength = CommonFunctions.ReadInt32_BE(stream);            // Content Length (Integer, Big Endian)
      record.ShapeType = CommonFunctions.ReadInt32_LE(stream);                // Shape Type (Integer, Little Endian)

      switch (record.ShapeType)
      {
        case 0:  // NullShape
          break;

        case 1:  // Point
          ReadPoint(stream, record);
          break;

        // PolyLine and Polygon share one record layout, so both are read by ReadPolygon.
        case 3:  // PolyLine
          ReadPolygon(stream, record);
          break;

        case 5:  // Polygon
          ReadPolygon(stream, record);
          break;

        case 8:  // MultiPoint
          ReadMultipoint(stream, record);
          break;

        default:  // unsupported shape type
          string msg = String.Format(CultureInfo.InvariantCulture, "ShapeType {0} is not supported.", record.ShapeType);
          throw new FileLoadException(msg);
      }
      return record;
    }

    /// <summary>
    /// Read all the column names from the dataTable placed in the dbfFile.
    /// </summary>
    /// <param name="dbaseFile"></param>
    /// <returns></returns>
    public List<string> GetAttributeColumnNames(string dbaseFile)
    {
      List<string> columnNames = new List<string>();
      if (string.IsNullOrEmpty(dbaseFile)) throw new ArgumentNullException("dbaseFile");
      // A missing file returns null, not an empty list.
      if (!File.Exists(dbaseFile)) return null;

      var dbaseFileInfo = new FileInfo(dbaseFile);
      var dbaseDirectory = dbaseFileInfo.DirectoryName;
      var dbaseTable = dbaseFileInfo.Name.ToUpper(CultureInfo.InvariantCulture);

      if (dbaseTable.EndsWith(".DBF")) dbaseTable = dbaseTable.Substring(0, dbaseTable.Length - 4);
      // Jet opens the table by its short name, so a longer base name is mapped to the first short
      // alias form. Spaces are removed if more than 8 characters remain, then the name is cut to 6
      // characters plus "~1". For example, "LASER POINTS ALL.DBF" is opened as "LASERP~1".
      if (dbaseTable.Length > 8)
      {
        if (dbaseTable.Contains(" "))
        {
          string tmp = dbaseTable.Replace(" ", "");
          if (tmp.Length > 8) dbaseTable = tmp;
        }
        dbaseTable = dbaseTable.Substring(0, 6) + "~1";
      }

      var connectionString = "PROVIDER=Microsoft.Jet.OLEDB.4.0;Data Source=" + dbaseDirectory + ";Extended Properties=dBASE 5.0";
      // The bracketed table name uses "#" in place of the dot before the extension.
      var sql = "SELECT * FROM [" + dbaseTable + "#DBF];";
      var connection = new OleDbConnection(connectionString);
      var cmd = new OleDbCommand(sql, connection);
      try
      {
        connection.Open();
        OleDbDataAdapter adapter = new OleDbDataAdapter();
        adapter.SelectCommand = cmd;
        DataSet table = new DataSet();
        table.Locale = System.Globalization.CultureInfo.InvariantCulture;
        adapter.Fill(table);
        if (table.Tables.Count > 0)
        {
          DataColumnCollection columns = table.Tables[0].Columns;
          foreach (DataColumn column in columns)
          {
            columnNames.Add(column.ColumnName);
          }
        }
        return columnNames;
      }
      catch (OleDbException)
      {
        throw;
      }
      finally
      {
        connection.Dispose();
      }
    }

    /// <summary>
    /// Read the attribute file for all column names, only to be used when saving bech-files
    /// </summary>
    /// <param name="dbaseFile"></param>
    public void ReadAttributeColumnNames(string dbaseFile)
    {
      if (string.IsNullOrEmpty(dbaseFile)) throw new ArgumentNullException("dbaseFile");
      if (!File.Exists(dbaseFile)) return;

      var dbaseFileInfo = new FileInfo(dbaseFile);
      var dbaseDirectory = dbaseFileInfo.DirectoryName;
      var dbaseTable = dbaseFileInfo.Name.ToUpper(CultureInfo.InvariantCulture);

      if (dbaseTable.EndsWith(".DBF")) dbaseTable = dbaseTable.Substring(0, dbaseTable.Length - 4);
      if (dbaseTable.Length > 8)
      {
        if (dbaseTable.Contains(" "))
        {
          string tmp = dbaseTable.Replace(" ", "");
          if (tmp.Length > 8) dbaseTable = tmp;
        }
        dbaseTable = dbaseTable.Substring(0, 6) + "~1";
      }

      var connectionString = "PROVIDER=Microsoft.Jet.OLEDB.4.0;Data Source=" + dbaseDirectory + ";Extended Properties=dBASE 5.0";
      var sql = "SELECT * FROM [" + dbaseTable + "#DBF];";
      var connection = new OleDbConnection(connectionString);
      var cmd = new OleDbCommand(sql, connection);
      try
      {
        connection.Open();

        var adapter = new OleDbDataAdapter();
        adapter.SelectCommand = cmd;

        var table = new DataSet();
        table.Locale = System.Globalization.CultureInfo.InvariantCulture;
        adapter.Fill(table);
        if (table.Tables.Count > 0) CollectColumnNames(table.Tables[0]);
      }
      catch (OleDbException)
      {
        throw;
      }
      finally
      {
        connection.Dispose();
      }
    }

    /// <summary>
    /// Read an attribute file.
    /// </summary>
    /// <param name="dbaseFile"></param>
    public void ReadAttributes(string dbaseFile)
    {
      if (string.IsNullOrEmpty(dbaseFile)) throw new ArgumentNullException("dbaseFile");
      if (!File.Exists(dbaseFile)) return;

      var dbaseFileInfo = new FileInfo(dbaseFile);
      var dbaseDirectory = dbaseFileInfo.DirectoryName;
      var dbaseTable = dbaseFileInfo.Name.ToUpper(CultureInfo.InvariantCulture);

      if (dbaseTable.EndsWith(".DBF")) dbaseTable = dbaseTable.Substring(0, dbaseTable.Length - 4);
      if (dbaseTable.Length > 8)
      {
        if (dbaseTable.Contains(" "))
        {
          string tmp = dbaseTable.Replace(" ", "");
          if (tmp.Length > 8) dbaseTable = tmp;
        }
        dbaseTable = dbaseTable.Substring(0, 6) + "~1";
      }

      var connectionString = "PROVIDER=Microsoft.Jet.OLEDB.4.0;Data Source=" + dbaseDirectory + ";Extended Properties=dBASE 5.0";
      var sql = "SELECT * FROM [" + dbaseTable + "#DBF];";
      var connection = new OleDbConnection(connectionString);
      var cmd = new OleDbCommand(sql, connection);
      try
      {
        connection.Open();

        var adapter = new OleDbDataAdapter();
        adapter.SelectCommand = cmd;

        var table = new DataSet();
        table.Locale = System.Globalization.CultureInfo.InvariantCulture;
        adapter.Fill(table);

        // Merging runs before column names are collected. CollectColumnNames appends to
        // m_ColumnNames, so repeated reads on the same instance add the names again.
        if (table.Tables.Count > 0) MergeAttributes(table.Tables[0]);
        if (table.Tables.Count > 0) CollectColumnNames(table.Tables[0]);
      }
      catch (OleDbException)
      {
        throw;
      }
      finally
      {
        connection.Dispose();
      }
    }

    #endregion

    public override string ToString()
    {
      return "ShapeFile: " + this.fileHeader.ToString();
    }

    private static void WritePoint(Stream stream, ShapeFileRecord record)
    {
      CommonFunctions.WriteDouble64_LE(stream, record.Points[0].X);       // X (Double, Little Endian)
      CommonFunctions.WriteDouble64_LE(stream, record.Points[0].Y);       // Y (Double, Little Endian)

      CommonFunctions.WriteDouble64_LE(stream, record.Points[0].X);       // X (Double, Little Endian)
      CommonFunctions.WriteDouble64_LE(stream, record.Points[0].Y);       // Y (Double, Little Endian)

      CommonFunctions.WriteDouble64_LE(stream, record.Points[0].X);       // X (Double, Little Endian)
      CommonFunctions.WriteDouble64_LE(stream, record.Points[0].Y);       // Y (Double, Little Endian)
    }

    private static void WriteMultipoint(Stream stream, ShapeFileRecord record)
    {
      CommonFunctions.WriteDouble64_LE(stream, record.XMin);      // Double, Little Endian)
      CommonFunctions.WriteDouble64_LE(stream, record.YMin);      // Double, Little Endian)
      CommonFunctions.WriteDouble64_LE(stream, record.XMax);      // Double, Little Endian)
      CommonFunctions.WriteDouble64_LE(stream, record.YMax);      // Double, Little Endian)

      CommonFunctions.WriteInt32_LE(stream, record.Points.Count);     // Points (Integer, Little Endian)

      for (int i = 0; i < record.Points.Count; i++)
      {
        CommonFunctions.WriteDouble64_LE(stream, record.Points[i].X);     // X (Double, Little Endian)
        CommonFunctions.WriteDouble64_LE(stream, record.Points[i].Y);     // Y (Double, Little Endian)
      }
    }

    private static void WritePolygon(Stream stream, ShapeFileRecord record)
    {
      CommonFunctions.WriteDouble64_LE(stream, record.XMin);      // Double, Little Endian)
      CommonFunctions.WriteDouble64_LE(stream, record.YMin);      // Double, Little Endian)
      CommonFunctions.WriteDouble64_LE(stream, record.XMax);      // Double, Little Endian)
      CommonFunctions.WriteDouble64_LE(stream, record.YMax);      // Double, Little Endian)

      CommonFunctions.WriteInt32_LE(stream, record.NumberOfParts);    // NumParts (Integer, Little Endian)
      CommonFunctions.WriteInt32_LE(stream, record.NumberOfPoints);   // NumPoints (Integer, Little Endian)

      // Each part is the index into Points where that part starts. One part starting at 0 covers
      // the whole line.
      for (int i = 0; i < record.NumberOfParts; i++)
      {
        CommonFunctions.WriteInt32_LE(stream, record.Parts[i]);             // Parts (Integers, Little Endian)
      }

      for (int i = 0; i < record.NumberOfPoints; i++)
      {
        CommonFunctions.WriteDouble64_LE(stream, record.Points[i].X);     // X (Double, Little Endian)
        CommonFunctions.WriteDouble64_LE(stream, record.Points[i].Y);     // Y (Double, Little Endian)
      }
    }

    private static void ReadPoint(Stream stream, ShapeFileRecord record)
    {
      var point = new DoublePoint();
      point.X = CommonFunctions.ReadDouble64_LE(stream);
      point.Y = CommonFunctions.ReadDouble64_LE(stream);

      // Point records carry no bounding box in the file, so the extent is taken from the point
      // itself. This keeps XMin to YMax usable for every shape type.
      record.Points.Add(point);

      // set the extents for the point, because it's not handled otherwise
      record.XMin = point.X;
      record.YMin = point.Y;
      record.XMax = record.XMin;
      record.YMax = record.YMin;
    }

    private static void ReadMultipoint(Stream stream, ShapeFileRecord record)
    {
      record.XMin = CommonFunctions.ReadDouble64_LE(stream);
      record.YMin = CommonFunctions.ReadDouble64_LE(stream);
      record.XMax = CommonFunctions.ReadDouble64_LE(stream);
      record.YMax = CommonFunctions.ReadDouble64_LE(stream);

      int noOfPoints = CommonFunctions.ReadInt32_LE(stream);
      for (int i = 0; i < noOfPoints; i++)
      {
        var point = new DoublePoint();
        point.X = CommonFunctions.ReadDouble64_LE(stream);
        point.Y = CommonFunctions.ReadDouble64_LE(stream);
        record.Points.Add(point);
      }
    }

    private static void ReadPolygon(Stream stream, ShapeFileRecord record)
    {
      record.XMin = CommonFunctions.ReadDouble64_LE(stream);
      record.YMin = CommonFunctions.ReadDouble64_LE(stream);
      record.XMax = CommonFunctions.ReadDouble64_LE(stream);
      record.YMax = CommonFunctions.ReadDouble64_LE(stream);

      int noOfParts = CommonFunctions.ReadInt32_LE(stream);
      int noOfPoints = CommonFunctions.ReadInt32_LE(stream);

      for (int i = 0; i < noOfParts; i++)
      {
        record.Parts.Add(CommonFunctions.ReadInt32_LE(stream));
      }

      for (int i = 0; i < noOfPoints; i++)
      {
        var point = new DoublePoint();
        point.X = CommonFunctions.ReadDouble64_LE(stream);
        point.Y = CommonFunctions.ReadDouble64_LE(stream);
        record.Points.Add(point);
      }
    }

    /// <summary>
    /// Setting the attributes: collects the values from the dataTable and insert them into the ShapeRecord-objects.
    /// Loop local records, is pressupposing that the amount of records is running directly onto the amount of rows in the databasetable.
    /// </summary>
    /// <param name="table"></param>
    private void MergeAttributes(DataTable table)
    {
      DataColumnCollection columns = table.Columns;
      int recordIndex = 0;

      foreach (DataRow row in table.Rows)
      {
        if (m_ReadDirectToLaserData)
        {
          // Rows are matched to points by position. Extra rows are ignored, and points beyond the
          // last row are left unchanged.
          if (recordIndex >= m_LaserPoints.Count)
          {
            break;
          }
          // m_AttributeNames must hold at least five names: Z, intensity, the two values for
          // setDifferentBitNumber, and classification. The intensity is converted; the other
          // unboxing casts need the column to hold exactly double or int. Any other stored type,
          // or DBNull, throws InvalidCastException.
          if (columns.Contains(m_AttributeNames[0]))
            m_LaserPoints[recordIndex].Z = CommonFunctions.GetScaleInt((double)row[m_AttributeNames[0]], LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET);
          if (columns.Contains(m_AttributeNames[1]))
            m_LaserPoints[recordIndex].Intensity = Convert.ToUInt16(row[m_AttributeNames[1]]);
          if (columns.Contains(m_AttributeNames[2]) && columns.Contains(m_AttributeNames[3]))
            m_LaserPoints[recordIndex].setDifferentBitNumber((int)row[m_AttributeNames[2]], (int)row[m_AttributeNames[3]], 0, 0);
          if (columns.Contains(m_AttributeNames[4]))
            m_LaserPoints[recordIndex].setClassificationBitField((int)row[m_AttributeNames[4]], 0, 0, 0);
          m_LaserPoints[recordIndex].IsHeightComplementedPoint = false;
          recordIndex++;
        }
        else
        {
          // Rows are paired with records by position.
          if (recordIndex >= records.Count)
          {
            break;
          }
          records[recordIndex].Attributes = row;
          recordIndex++;
        }
      }
    }

    private void CollectColumnNames(DataTable table)
    {
      DataColumnCollection columns = table.Columns;
      foreach (DataColumn column in columns)
      {
        m_ColumnNames.Add(column.ColumnName);
      }
    }

    // general checks
    private bool isShapeFileNameCorrect(string fileName)
    {
      // A valid name starts with a letter or digit and has only letters, digits, "_" and "-". It
      // has at most 8 characters before the extension.
      bool returnValue = true;
      FileInfo info = new FileInfo(fileName);

      string name = info.Name;
      string firstChar = name.Substring(0, 1);

      if (!CommonFunctions.IsAlphaNumeric(firstChar))
      {
        returnValue = false;
        return returnValue;
      }

      string sansExtName = name.Replace(info.Extension, "");
      if (!IsShapeNameChar(sansExtName))
      {
        returnValue = false;
        return returnValue;
      }
      else if (sansExtName.Length > 8)
      {
        returnValue = false;
        return returnValue;
      }
      return returnValue;
    }

    private bool IsShapeNameChar(string strToCheck)
    {
      Regex objAlphaPattern = new Regex("[^a-zA-Z0-9_-]");
      // where minus (-) is allowed? f.x (L32-34.shp)

      return !objAlphaPattern.IsMatch(strToCheck);
    }

  }
}
