/*
 * Holds one laser data file entry for a view: a path in File, a display name in FileName, a
 * ProjFile, and a bounding box given as minimum and maximum X and Y. The properties only store and
 * return their fields, with no checks. ToString gives the file-name part of FileName, adding " *"
 * when nothing exists at the File path, so a list can mark missing files.
 */
using System.IO;
using Projection;

namespace LaserScanning
{
  /// <summary>
  /// Description av LaserDataFileToView.
  /// </summary>
  public class LaserDataFileToView
  {
    private string m_File;
    private string m_FileName;
    private ProjFile m_ProjFile;
    /// <summary>
    /// The bounds are stored as given, so nothing keeps XMin at or below XMax, or YMin at or below
    /// YMax.
    /// </summary>
    private double m_XMin;
    private double m_YMin;
    private double m_XMax;
    private double m_YMax;

    public override string ToString()
    {
      // The check uses File, while the text shown comes from FileName. A null or empty File makes
      // the FileInfo constructor throw.
      if (new FileInfo(m_File).Exists)
        return Path.GetFileName(m_FileName);
      else
        return Path.GetFileName(m_FileName) + " *";
    }

    /// <summary>
    /// Konstruktor.
    /// </summary>
    public LaserDataFileToView()
    {
    }

    #region Properties
    public string File
    {
      get
      {
        return m_File;
      }
      set
      {
        m_File = value;
      }
    }

    public string FileName
    {
      get
      {
        return m_FileName;
      }
      set
      {
        m_FileName = value;
      }
    }

    public ProjFile ProjFile
    {
      get
      {
        return m_ProjFile;
      }
      set
      {
        m_ProjFile = value;
      }
    }

    public double XMin
    {
      get
      {
        return m_XMin;
      }
      set
      {
        m_XMin = value;
      }
    }

    public double YMin
    {
      get
      {
        return m_YMin;
      }
      set
      {
        m_YMin = value;
      }
    }

    public double XMax
    {
      get
      {
        return m_XMax;
      }
      set
      {
        m_XMax = value;
      }
    }

    public double YMax
    {
      get
      {
        return m_YMax;
      }
      set
      {
        m_YMax = value;
      }
    }
    #endregion
  }
}
