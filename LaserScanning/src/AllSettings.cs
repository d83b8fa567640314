/*
 * Holds three separate lists of settings objects (grid/TIN, contour and cliff) behind plain
 * get/set properties, and can fill all three with sample entries. The lists stay null after
 * construction until a setter or TestSaveAllSettings assigns them.
 */
using System.Collections.Generic;

namespace LaserScanning
{
    public class AllSettings
    {

        #region Private fields 
        /// <summary>
        /// These fields start null. Each getter returns the stored list itself, so changes a caller
        /// makes to it show up here.
        /// </summary>
        private List<LaserGRIDTINSettings> m_LaserGRIDTINSettings;
        private List<ContourSettings> m_ContourSettings;
        private List<CliffSettings> m_CliffSettings;
        #endregion

        /// <summary>
        /// constructor
        /// </summary>
        public AllSettings()
        {
            
        }

        /// <summary>
        /// May return null if nothing has been assigned yet.
        /// </summary>
        public List<LaserGRIDTINSettings> LaserGRIDTINSettings
        {
            get { return m_LaserGRIDTINSettings; }
            set { m_LaserGRIDTINSettings = value; }
        }

        public List<ContourSettings> ContourSettings
        {
            get { return m_ContourSettings; }
            set { m_ContourSettings = value; }
        }

        public List<CliffSettings> CliffSettings
        {
            get { return m_CliffSettings; }
            set { m_CliffSettings = value; }
        }

        /// <summary>
        /// Replaces any existing lists with new ones, discarding their earlier contents. Each list
        /// then holds two default-initialized entries with Ids 1 and 2 and fixed names.
        /// </summary>
        public void TestSaveAllSettings()
        {
            m_LaserGRIDTINSettings = new List<LaserGRIDTINSettings>();
            m_ContourSettings = new List<ContourSettings>();
            m_CliffSettings = new List<CliffSettings>();

            LaserGRIDTINSettings settings = new LaserGRIDTINSettings();
            // Id and Name are set after the defaults are applied, so they keep their assigned
            // values even if the defaults touch those members.
            settings.SetDefaultSetting();
            settings.Id = 1;
            settings.Name = "JB1";

            LaserGRIDTINSettings settings1 = new LaserGRIDTINSettings();
            settings1.SetDefaultSetting();
            settings1.Id = 2;
            settings1.Name = "JB2";

            // Entries are added in Id order, so index 0 holds Id 1 and index 1 holds Id 2.
            m_LaserGRIDTINSettings.Add(settings);
            m_LaserGRIDTINSettings.Add(settings1);


            ContourSettings setting2 = new ContourSettings();
            setting2.SetDefaultSetting();
            setting2.Id = 1;
            setting2.Name = "JB1";

            ContourSettings setting3 = new ContourSettings();
            setting3.SetDefaultSetting();
            setting3.Id = 2;
            setting3.Name = "JB2";

            m_ContourSettings.Add(setting2);
            m_ContourSettings.Add(setting3);


            CliffSettings setting4 = new CliffSettings();
            setting4.SetDefaultSetting();
            setting4.Id = 1;
            setting4.Name = "JB1";
            CliffSettings setting5 = new CliffSettings();
            setting5.SetDefaultSetting();
            setting5.Id = 2;
            setting5.Name = "JB2";

            m_CliffSettings.Add(setting4);
            m_CliffSettings.Add(setting5);

        }

    }
}
