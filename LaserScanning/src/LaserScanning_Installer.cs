/*
 * A custom setup installer for the application. Install reads TARGETDIR, requires its bin folder,
 * and writes the folder into the targetDirectory app setting of LaserScanning.exe.config. It then
 * asks for a user language in a dialog and, on OK, writes that to the userlanguage setting.
 * Uninstall copies the config file to a fixed backup name in the temp folder before calling the
 * base uninstall. Each config edit rewrites the file only when a matching appSettings "add" entry
 * exists.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Collections;
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

#endregion


namespace LaserScanning
{
    /// <summary>
    /// RunInstallerAttribute(true) is what lets the .NET install tools find and run this class.
    /// </summary>
    [RunInstallerAttribute(true)]
    public class LaserScanning_Installer : Installer
    {
        private System.ComponentModel.IContainer components = null;
        
        // Constructor
        public LaserScanning_Installer()
        {
            InitializeComponent();
        }


        // Custom installer methods

        // Uninstall
        public override void Uninstall(IDictionary savedState)
        {
            Assembly myAssembly = Assembly.GetExecutingAssembly();
            // The config path is the running assembly's file path with ".config" added, which is
            // its application config file.
            string configFilePath = myAssembly.Location + ".config";

            if (System.IO.File.Exists(configFilePath)) 
            {
                String TempPath = Path.GetTempPath();
                // The backup has a fixed name and is overwritten, so only the most recent
                // uninstall's copy is kept.
                string backupFilePath = Path.Combine(Path.GetTempPath(), "LaserScanning.exe.config.bak");
                System.IO.File.Copy(configFilePath, backupFilePath, true);

                // Write to console
                string txt = "Uninstall\nThe application configuration file has been backed upp to file:\n" + backupFilePath; 
                Context.LogMessage(txt);
                
                // Write to event log
                EventLog.WriteEntry("ELLANOR_Client_Installer", txt, System.Diagnostics.EventLogEntryType.Information);                          
            }

            // The backup runs before base.Uninstall.
            base.Uninstall(savedState);
        }

        /// <summary>
        /// Sets the target directory value in the specified configuration file
        /// </summary>
        private void SetTargetDirectoryInConfigFile(string configFilePath)
        {
            // No null check here; Install checks TARGETDIR before it calls this method.
            String TARGETDIR = Context.Parameters["TARGETDIR"];
            
            if (!System.IO.File.Exists(configFilePath))
                throw new Exception("Can't find config file: " + configFilePath);

            XmlDocument xmldoc = new XmlDocument();
            // With no resolver, loading does not fetch external DTDs or entities referenced by the
            // file.
            xmldoc.XmlResolver = null;
            xmldoc.Load(configFilePath);

            // Set value
            bool changed = false;            
            XmlNode nodeAppSettings = xmldoc.SelectSingleNode("configuration/appSettings");            
            if (nodeAppSettings != null)
            {
                foreach (System.Xml.XmlNode node in nodeAppSettings.ChildNodes)
                {
                    // Only the first "add" child whose key is exactly targetDirectory
                    // (case-sensitive) is changed.
                    if (node.Name == "add" && node.Attributes["key"] != null && node.Attributes["key"].Value == "targetDirectory") 
                    {
                        node.Attributes["value"].Value = TARGETDIR;
                        changed = true;
                        break;
                    }
                }
            }
            
            // When no matching key exists, the file is not saved and stays as it was.
            if (changed)
                xmldoc.Save(configFilePath);
        }


        /// <summary>
        /// Sets the user language to the value selected in the language form and saves the setting to the specified configuration file 
        /// </summary>
        private void SetUserLanguageInConfigFile(string configFilePath)
        {
            
            if (!System.IO.File.Exists(configFilePath))
                throw new Exception("Can't find config file: " + configFilePath);

            XmlDocument xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            xmldoc.Load(configFilePath);

            // Set value
            bool changed = false;
            XmlNode nodeAppSettings = xmldoc.SelectSingleNode("configuration/appSettings");
            if (nodeAppSettings != null)
            {
                foreach (System.Xml.XmlNode node in nodeAppSettings.ChildNodes)
                {
                    if (node.Name == "add" && node.Attributes["key"] != null && node.Attributes["key"].Value == "userlanguage")
                    {
                        // Takes the value from the static GeneralClient.UserLanguage, so that
                        // value must be set before this call, as Install does.
                        node.Attributes["value"].Value = GeneralClient.UserLanguage;
                        changed = true;
                        break;
                    }
                }
            }
            
            if (changed)
                xmldoc.Save(configFilePath);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// The order is check TARGETDIR, check the bin folder, write the target directory, ask for
        /// the language, then run the base install. Any thrown exception stops the install before
        /// base.Install runs.
        /// </summary>
        public override void Install(System.Collections.IDictionary stateSaver)
        {
            // Get target directory
            String TARGETDIR = Context.Parameters["TARGETDIR"];
            // A missing or empty parameter stops installation before any file is touched.
            if (TARGETDIR == null || TARGETDIR.Length == 0)
                throw new Exception("Parameter \"TARGETDIR\" can't be null!");

            // Check bin directory
            String BINDIR = Path.Combine(TARGETDIR, "bin");
            if (!Directory.Exists(BINDIR))
                throw new Exception("The directory [" + BINDIR + "] does not exists!");

            // Adapt config file
            string configFilePath = Path.Combine(BINDIR, "LaserScanning.exe.config");
            // Throws if the config file is not in bin, which ends the install.
            SetTargetDirectoryInConfigFile(configFilePath);

            // Check Backup of older LaserScanning.exe.config
            String TempPath = Path.GetTempPath();
            string oldConfigFilePath = Path.Combine(Path.GetTempPath(), "LaserScanning.exe.config.bak");
            if (!System.IO.File.Exists(oldConfigFilePath))
                oldConfigFilePath = null;           
            
            // Select language
            frmUserLanguage fmrframeUserLanguage = new frmUserLanguage();
            // ShowDialog blocks until the language form is closed.
            fmrframeUserLanguage.ShowDialog();
            fmrframeUserLanguage.TopMost = true;

            // Only OK writes the chosen language to the config file. Otherwise the static is set
            // to "SWE" but the file keeps whatever userlanguage it already had.
            if (fmrframeUserLanguage.DialogResult == DialogResult.OK)
            {
                GeneralClient.UserLanguage = fmrframeUserLanguage.UserLanguage;
                SetUserLanguageInConfigFile(configFilePath);
            }
            else
                GeneralClient.UserLanguage = "SWE";

            fmrframeUserLanguage.Dispose();
            fmrframeUserLanguage = null;

            // Installation
            base.Install(stateSaver);
        }
        #endregion

    }
}
