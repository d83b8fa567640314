/*
 * Loads and saves laser view settings, made up of a list of files, a scale and a latitude and
 * longitude origin. They are kept as a list in the XML settings file of type LaserDataFilesToView.
 * Loading returns an empty list when the file has zero length or reading fails. Saving reads the
 * stored list, replaces its contents with the single object given, and writes it back, so a
 * successful save leaves exactly one entry. Both methods report failures in error message boxes
 * rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Xml;

namespace LaserScanning
{
  /// <summary>
  /// Description av LaserDataFilesToViewSettings.
  /// </summary>
  public class LaserDataFilesToViewSettings
  {
    /// <summary>
    /// Starts as an empty list, so a new instance can be filled without setup; the setter may still
    /// replace it with null.
    /// </summary>
    private List<LaserDataFileToView> m_Files = new List<LaserDataFileToView>();
    private int m_Scale;
    private double m_LatOrigo;
    private double m_LonOrigo;

    /// <summary>
    /// Konstruktor.
    /// </summary>
    public LaserDataFilesToViewSettings()
    {
    }

    #region Properties
    public List<LaserDataFileToView> LaserDataFilesToView
    {
      get
      {
        return m_Files;
      }
      set
      {
        m_Files = value;
      }
    }

    public int Scale
    {
      get
      {
        return m_Scale;
      }
      set
      {
        m_Scale = value;
      }
    }

    public double LatOrigo
    {
      get
      {
        return m_LatOrigo;
      }
      set
      {
        m_LatOrigo = value;
      }
    }

    public double LonOrigo
    {
      get
      {
        return m_LonOrigo;
      }
      set
      {
        m_LonOrigo = value;
      }
    }
    #endregion

		/// <summary>
		/// Gets the LaserDataFilesToViewSettings class.
		/// </summary>
    public static List<LaserDataFilesToViewSettings> GetLaserDataFilesToViewSettings()
    {
      Settings_XmlAccess xmlAccess = new Settings_XmlAccess();
      List<LaserDataFilesToViewSettings> settings = new List<LaserDataFilesToViewSettings>();
 
      try
      {
        // A zero-length file skips parsing and yields the empty list, since an empty document
        // would fail as XML. If the file is missing, Length throws and the general catch below
        // shows "Error reading settings."
        if (new FileInfo(GeneralClient.GetXmlFileNamePath(GeneralClient.XmlFileType.LaserDataFilesToView)).Length != 0)
        {  
          settings = xmlAccess.GetSettings<List<LaserDataFilesToViewSettings>>(GeneralClient.XmlFileType.LaserDataFilesToView);
        }
      }
      catch (XmlException)
      {
        // The XmlException catch has to come before the general Exception catch so that syntax
        // errors get their own message.
        CommonFunctions.ShowMessageBox_Error("Error in Xml syntax.", GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);
      }
      catch (Exception)
      {
        CommonFunctions.ShowMessageBox_Error("Error reading settings.", GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);
      }

      return settings;
    }
    
		/// <summary>
		/// Sparar inställningarna till fil
		/// </summary>
    public LaserDataFilesToViewSettings SaveSettings(LaserDataFilesToViewSettings settings)
    {
      Settings_XmlAccess xmlAccess = new Settings_XmlAccess();

      try
      {
        List<LaserDataFilesToViewSettings> newSettings;
        
        try
        {
          // If this read fails, an empty file counts as having no saved settings. Any other
          // failure aborts before anything is written.
          newSettings = xmlAccess.GetSettings<List<LaserDataFilesToViewSettings>>(GeneralClient.XmlFileType.LaserDataFilesToView);
        }
        catch
        {
          if (new FileInfo(GeneralClient.GetXmlFileNamePath(GeneralClient.XmlFileType.LaserDataFilesToView)).Length == 0)
            newSettings = new List<LaserDataFilesToViewSettings>(); 
          else
          {
            CommonFunctions.ShowMessageBox_Error("Error when saving settings", GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);
            // Returns the argument unchanged without writing. Every path returns the same object,
            // so the result does not show whether the save succeeded.
            return settings;
          }
        }
          
        // Whatever was read is discarded, so the read only confirms that the existing file parses
        // before it is overwritten.
        newSettings.Clear();
        newSettings.Add(settings);

        xmlAccess.SaveSettings<List<LaserDataFilesToViewSettings>>(newSettings, GeneralClient.XmlFileType.LaserDataFilesToView);
        return settings;   
      }
      catch
      {
        CommonFunctions.ShowMessageBox_Error("Error when saving settings", GeneralClient.Application + "-" + MethodBase.GetCurrentMethod().Name);
        return settings;
      }
    }
  }
}
