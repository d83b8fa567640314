using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;

namespace LaserScanning
{
    /// <summary>
    /// Filter settings for saving laser files. The defaults come from the loaded LaserData, and the
    /// dialog edits them.
    /// </summary>
    public class SaveLaserFileSettings
    {
        private int m_XMax;
        private int m_XMin;
        private int m_YMax;
        private int m_YMin;
        private double m_ZMin;
        private double m_ZMax;
        private ushort m_IntensityMin;
        private ushort m_IntensityMax;
        private bool m_IsOK;
        private LaserData m_LaserData;

        //init all false , and default to Creating the return number filter

        private bool[] m_PointClasses = new bool[32];
        private bool[] m_ReturnNumbers = new bool[3];

        public SaveLaserFileSettings(LaserData laserData)
        {
            m_LaserData = laserData;
            // m_LaserData must be set before this call, because the defaults are read from it.
            InitialaizeSettings();
        }

        public int MaxX
        {
            get { return m_XMax; }
            set { m_XMax = value; }
        }
        public int MinX
        {
            get { return m_XMin; }
            set { m_XMin = value; }
        }
        public int MaxY
        {
            get { return m_YMax; }
            set { m_YMax = value; }
        }
        public int MinY
        {
            get { return m_YMin; }
            set { m_YMin = value; }
        }
        public double MaxZ
        {
            get { return m_ZMax; }
            set { m_ZMax = value; }
        }
        public double MinZ
        {
            get { return m_ZMin; }
            set { m_ZMin = value; }
        }
        public ushort MinIntensity
        {
            get { return m_IntensityMin; }
            set { m_IntensityMin = value; }
        }
        public ushort MaxIntensity
        {
            get { return m_IntensityMax; }
            set { m_IntensityMax = value; }
        }

        public bool[] GRID_Classification
        {
            get { return m_PointClasses; }
            set { m_PointClasses = value; }
        }

        public bool[] ReturnNumbers
        {
            get { return m_ReturnNumbers; }
            set { m_ReturnNumbers = value; }
        }

        public bool IsOK
        {
            get { return m_IsOK; }
            set { m_IsOK = value; }
        }

        private void InitialaizeSettings()
        {
            // Only return number index 1 and point class index 2 start selected; every other entry
            // keeps its false default.
            m_ReturnNumbers[1] = true;
            m_PointClasses[2] = true;

            // Max bounds round up and min bounds round down so the integer box still holds every
            // point, e.g. XMin 1234.6 becomes 1234 and XMax 1240.2 becomes 1241.
            m_XMax = (int)Math.Ceiling(m_LaserData.XMax);
            m_XMin = (int)Math.Floor(m_LaserData.XMin);
            m_YMax = (int)Math.Ceiling(m_LaserData.YMax);
            m_YMin = (int)Math.Floor(m_LaserData.YMin);

            m_ZMax = m_LaserData.ZMax;
            m_ZMin = m_LaserData.ZMin;
            m_IntensityMax = m_LaserData.IntensityMax;
            m_IntensityMin = m_LaserData.IntensityMin;
        }

        public void ShowSaveLaserFileSettingsForm()
        {
            frmSaveLaserFileSettings settingsForm = new frmSaveLaserFileSettings(m_LaserData);
            // The form gets the same array instances, not copies, so any in-place edits the form
            // makes are seen here.
            settingsForm.m_PointClasses = m_PointClasses;
            settingsForm.m_ReturnNumbers = m_ReturnNumbers;

            settingsForm.m_XMax = m_XMax;
            settingsForm.m_XMin = m_XMin;
            settingsForm.m_YMax = m_YMax;
            settingsForm.m_YMin = m_YMin;
            settingsForm.m_ZMax = m_ZMax;
            settingsForm.m_ZMin = m_ZMin;
            settingsForm.m_IntensityMax = m_IntensityMax;
            settingsForm.m_IntensityMin = m_IntensityMin;

            // Called after every field is assigned, so the form shows these values.
            settingsForm.SetFormValues();

            if (settingsForm.ShowDialog() == DialogResult.OK)
            {
                m_IsOK = settingsForm.m_IsOK && settingsForm.m_ValidValues;

                m_PointClasses = settingsForm.m_PointClasses;
                m_ReturnNumbers = settingsForm.m_ReturnNumbers;

                // The form's bounds are rounded outward again, the same way as the defaults,
                // before they are stored as integers.
                m_XMax = (int)(Math.Ceiling(settingsForm.m_XMax));
                m_XMin = (int)Math.Floor(settingsForm.m_XMin);
                m_YMax = (int)Math.Ceiling(settingsForm.m_YMax);
                m_YMin = (int)Math.Floor(settingsForm.m_YMin);
                m_ZMax = settingsForm.m_ZMax;
                m_ZMin = settingsForm.m_ZMin;
                m_IntensityMax = settingsForm.m_IntensityMax;
                m_IntensityMin = settingsForm.m_IntensityMin;

            }
            else
                m_IsOK = settingsForm.m_IsOK;
        }
    }

    /// <summary>
    /// Reads and writes any type as XML through XmlSerializer, either to a given path or to the
    /// file for a GeneralClient.XmlFileType.
    /// </summary>
    public class Settings_XmlAccess
    {
        public Settings_XmlAccess()
        {

        }

        // Reads the settings from the XML file of the given type.
        public T GetSettings<T>(GeneralClient.XmlFileType xmlFileType)
        {

            // Assign the path where the settings file is found.
            string xmlFilePathName = GeneralClient.GetXmlFileNamePath(xmlFileType);

            // Create an instance of the XmlSerializer class
            XmlSerializer reader = new XmlSerializer(typeof(T));
            // Unlike ImportSettings, a missing file or bad XML throws to the caller here.
            using (TextReader file = new StreamReader(xmlFilePathName))
            {
                // Returns the object by deserializing it
                return (T)reader.Deserialize(file);
            }
        }

        // Reads the settings from the given file.
        public T GetSettings<T>(string path)
        {
            // Create an instance of the XmlSerializer class
            XmlSerializer reader = new XmlSerializer(typeof(T));
            using (TextReader file = new StreamReader(path))
            {
                // Returns the object by deserializing it
                return (T)reader.Deserialize(file);
            }
        }

        // Saves the settings to the XML file of the given type.
        public void SaveSettings<T>(T settings, GeneralClient.XmlFileType xmlFileType)
        {
            // Create an instance of the XmlSerializer class
            XmlSerializer writer = new XmlSerializer(typeof(T));
            // StreamWriter replaces any existing file, and the using block closes it even if
            // Serialize throws.
            using (TextWriter file = new StreamWriter(GeneralClient.GetXmlFileNamePath(xmlFileType)))
            {
                // Writes the loaded objects serialized to the file
                writer.Serialize(file, settings);
            }
        }

        // Saves the settings to the given file.
        public void SaveSettings<T>(T settings, string path)
        {
            // Create an instance of the XmlSerializer class
            XmlSerializer writer = new XmlSerializer(typeof(T));
            using (TextWriter file = new StreamWriter(path))
            {
                // Writes the loaded objects serialized to the file
                writer.Serialize(file, settings);
            }
        }

        //Exports List of Settings
        public void ExportSettings<T>(List<T> settings, string exportFileNamePath)
        {
            // Create an instance of the XmlSerializer class
            XmlSerializer writer = new XmlSerializer(typeof(List<T>));
            // The file holds a List<T>, so read it back with ImportSettings<List<T>>.
            using (TextWriter file = new StreamWriter(exportFileNamePath))
            {
                // Writes the loaded objects serialized to the file
                writer.Serialize(file, settings);
            }
        }

        //Imports List of Settings
        public T ImportSettings<T>(string importFileNamePath)
        {
            try
            {
                // Create an instance of the XmlSerializer class
                XmlSerializer reader = new XmlSerializer(typeof(T));
                using (TextReader file = new StreamReader(importFileNamePath))
                {
                    // Returns the object by deserializing it
                    return (T)reader.Deserialize(file);
                }
            }
            catch
            {
                // Any failure, such as a missing file or bad XML, gives default(T), which is null
                // for reference types. Callers must check for it.
                return default(T);
            }
        }
    }

}
