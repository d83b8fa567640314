using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("LaserScanning.Tests")]

namespace LaserScanning
{
    static class Program
    {
        /// <summary>
        /// Reads the target folder and the language that the installer writes into LaserScanning.exe.config,
        /// prepares GeneralClient (texts, file names, the settings XML folder and files) and opens the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // A relative target folder (as in the shipped config) is taken from the program's folder.
            GeneralClient.TargetDir = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationManager.AppSettings["targetDirectory"] ?? ""));
            GeneralClient.UserLanguage = ConfigurationManager.AppSettings["userlanguage"] ?? "SWE";
            GeneralClient.TempFolderPath = Path.GetTempPath();

            if (!GeneralClient.CheckTargetDir())
                return;
            GeneralClient.InitLanguage();
            GeneralClient.InitOCADDefaultFileName(GeneralClient.UserLanguage);
            GeneralClient.InitHelpDefaultFileName(GeneralClient.UserLanguage);
            GeneralClient.InitLasZipExeFileName();
            GeneralClient.InitUnRARExeFileName();
            GeneralClient.InitXmlFileNames();
            GeneralClient.CreateXmlFolder();
            foreach (GeneralClient.XmlFileType xmlFileType in Enum.GetValues(typeof(GeneralClient.XmlFileType)))
                GeneralClient.CreateXmlFile(xmlFileType, false);

            Application.Run(new frmMain());
        }
    }
}
