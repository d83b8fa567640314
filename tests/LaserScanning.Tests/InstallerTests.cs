/*
 * Runs LaserScanning_Installer directly with a hand-built InstallContext and checks the files it
 * leaves. Install with a TARGETDIR edits the config in that folder's bin subfolder, after a timer
 * answers the language window. Uninstall copies the assembly's config to a backup in the temp
 * folder. Install without TARGETDIR throws.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace LaserScanning.Tests
{
    /// <summary>The installer writes the target folder and the chosen language into the program's config.</summary>
    [Collection("LaserData statics")]
    public class InstallerTests : IDisposable
    {
        private readonly string m_Dir = Path.Combine(Path.GetTempPath(), "installertests_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            try { Directory.Delete(m_Dir, true); } catch (IOException) { }
        }

        private static string Setting(XmlDocument config, string key)
        {
            // A key absent from appSettings makes SelectSingleNode return null, and the test fails
            // there.
            return config.SelectSingleNode("configuration/appSettings/add[@key='" + key + "']").Attributes["value"].Value;
        }

        [Fact]
        public void Install_WritesTargetDirectoryAndChosenLanguage()
        {
            string bin = Path.Combine(m_Dir, "bin");
            Directory.CreateDirectory(bin);
            string configFile = Path.Combine(bin, "LaserScanning.exe.config");
            // Install edits the config under TARGETDIR\bin, so a copy of the built config goes
            // there and the original stays untouched.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LaserScanning.exe.config"), configFile);
            LaserScanning_Installer installer = new LaserScanning_Installer();
            installer.Context = new InstallContext(null, new[] { "TARGETDIR=" + m_Dir });

            // The user picks English in the language window and presses OK.
            using (Timer timer = new Timer { Interval = 50 })
            {
                // Install shows the language window modally and blocks. The WinForms timer still
                // ticks on this thread inside that modal loop, chooses English and presses the
                // accept button.
                timer.Tick += (s, e) =>
                {
                    foreach (frmUserLanguage form in Application.OpenForms.OfType<frmUserLanguage>().ToList())
                    {
                        form.Controls.OfType<RadioButton>().Single(r => r.Text == "English").Checked = true;
                        form.AcceptButton.PerformClick();
                    }
                };
                timer.Start();
                installer.Install(new Hashtable());
            }

            XmlDocument config = new XmlDocument();
            config.Load(configFile);
            Assert.Equal(m_Dir, Setting(config, "targetDirectory"));
            Assert.Equal("ENG", Setting(config, "userlanguage"));
        }

        [Fact]
        public void Uninstall_BacksTheConfigUp()
        {
            string backup = Path.Combine(Path.GetTempPath(), "LaserScanning.exe.config.bak");
            // Deleted first so a backup left by an earlier run cannot pass the assert.
            File.Delete(backup);
            LaserScanning_Installer installer = new LaserScanning_Installer();
            installer.Context = new InstallContext(null, new string[0]);

            // Any box Uninstall shows is closed so the call returns.
            using (new MessageBoxCloser())
                installer.Uninstall(new Hashtable());

            Assert.Equal(File.ReadAllText(typeof(LaserScanning_Installer).Assembly.Location + ".config"), File.ReadAllText(backup));
        }

        [Fact]
        public void Install_WithoutTargetDir_IsRefused()
        {
            LaserScanning_Installer installer = new LaserScanning_Installer();
            installer.Context = new InstallContext(null, new string[0]);

            // Assert.Throws requires exactly Exception, not a subclass.
            Exception ex = Assert.Throws<Exception>(() => installer.Install(new Hashtable()));
            Assert.Contains("TARGETDIR", ex.Message);
        }
    }
}
