using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute { }
}

namespace LaserScanning.Tests
{
    internal static class TestAppData
    {
        /// <summary>
        /// Runs when the test assembly loads, before any test touches GeneralClient: under Mono the
        /// application-data folder (where the settings XML files live) is $XDG_CONFIG_HOME, else
        /// ~/.config, so the tests point it to a temp folder of their own.
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void PointAppDataToTemp()
        {
            string home = Path.Combine(Path.GetTempPath(), "ol-laser-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(home);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
        }
    }

    /// <summary>
    /// The settings lists: each kind's loader over its XML file, the OCAD code choice, the colour
    /// intervals, and the Settings menu of the main window opening the ten list forms.
    /// </summary>
    [Collection("LaserData statics")]
    public class SettingsTests
    {
        public SettingsTests()
        {
            GeneralClient.TargetDir = AppDomain.CurrentDomain.BaseDirectory;
            GeneralClient.InitXmlFileNames();
            GeneralClient.CreateXmlFolder();
            GeneralClient.InitLanguage("ENG");
        }

        /// <summary>Each kind of setting: its class, its XML file and its loader.</summary>
        public static IEnumerable<object[]> Kinds()
        {
            yield return new object[] { typeof(LaserGRIDTINSettings), GeneralClient.XmlFileType.GRID_TIN, "GetLaserGRIDTINSettings" };
            yield return new object[] { typeof(ContourSettings), GeneralClient.XmlFileType.Contour, "GetContourSettings" };
            yield return new object[] { typeof(CliffSettings), GeneralClient.XmlFileType.Cliff, "GetCliffSettings" };
            yield return new object[] { typeof(PointClassImageSettings), GeneralClient.XmlFileType.Image_PointClass, "GetPointClassImageSettings" };
            yield return new object[] { typeof(IntensityImageSettings), GeneralClient.XmlFileType.Image_Intensity, "GetIntensityImageSettings" };
            yield return new object[] { typeof(SlopeImageSettings), GeneralClient.XmlFileType.Image_Slope, "GetSlopeImageSettings" };
            yield return new object[] { typeof(ReliefImageSettings), GeneralClient.XmlFileType.Image_Relief, "GetReliefImageSettings" };
            yield return new object[] { typeof(ObjectHeightImageSettings), GeneralClient.XmlFileType.Image_ObjectHeight, "GetObjectHeightImageSettings" };
            yield return new object[] { typeof(ObjectDensityImageSettings), GeneralClient.XmlFileType.Image_ObjectDensity, "GetObjectDensityImageSettings" };
            yield return new object[] { typeof(OCADFileSettings), GeneralClient.XmlFileType.OCADFile, "GetOCADFileSettings" };
        }

        private static object NewSetting(Type type, int id, string name, bool active)
        {
            object s = Activator.CreateInstance(type);
            type.GetMethod("SetDefaultSetting").Invoke(s, null);
            type.GetProperty("Id").SetValue(s, id);
            type.GetProperty("Name").SetValue(s, name);
            type.GetProperty("ActiveSetting").SetValue(s, active);
            return s;
        }

        private static List<object> Load(Type type, string loader)
        {
            return ((IEnumerable)type.GetMethod(loader).Invoke(null, null)).Cast<object>().ToList();
        }

        private static object Get(object s, string property)
        {
            return s.GetType().GetProperty(property).GetValue(s);
        }

        /// <summary>
        /// An empty file gives only the DEFAULT (id 0, active); a saved list comes back sorted by
        /// name, a setting stored with id 0 gets a new id, and the DEFAULT is appended last, active
        /// only while no stored setting is.
        /// </summary>
        [Theory]
        [MemberData(nameof(Kinds))]
        public void Loader_ReadsSavedListAndAppendsDefault(Type type, GeneralClient.XmlFileType fileType, string loader)
        {
            GeneralClient.CreateXmlFile(fileType, true);
            List<object> empty = Load(type, loader);
            Assert.Single(empty);
            Assert.Equal("DEFAULT", Get(empty[0], "Name"));
            Assert.Equal(0, Get(empty[0], "Id"));
            Assert.True((bool)Get(empty[0], "ActiveSetting"));

            IList saved = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(type));
            saved.Add(NewSetting(type, 0, "Beta", false));
            saved.Add(NewSetting(type, 7, "Alfa", false));
            MethodInfo save = typeof(Settings_XmlAccess).GetMethods()
                .Single(m => m.Name == "SaveSettings" && m.GetParameters()[1].ParameterType == typeof(GeneralClient.XmlFileType))
                .MakeGenericMethod(saved.GetType());
            save.Invoke(new Settings_XmlAccess(), new object[] { saved, fileType });

            List<object> loaded = Load(type, loader);
            Assert.Equal(new object[] { "Alfa", "Beta", "DEFAULT" }, loaded.Select(s => Get(s, "Name")).ToArray());
            Assert.Equal(new object[] { 7, 8, 0 }, loaded.Select(s => Get(s, "Id")).ToArray());
            Assert.True((bool)Get(loaded[2], "ActiveSetting"));

            type.GetProperty("ActiveSetting").SetValue(saved[1], true);
            save.Invoke(new Settings_XmlAccess(), new object[] { saved, fileType });
            loaded = Load(type, loader);
            Assert.False((bool)Get(loaded[2], "ActiveSetting"));
        }

        /// <summary>
        /// Default OCAD setting: contours every 0.5 m, main every 5 m (101.0), index every 25 m
        /// (102.0), help contours 101.1 to 101.9 by their step above the main contour below.
        /// </summary>
        [Theory]
        [InlineData(125f, true, 1020)]      // index
        [InlineData(125f, false, 1010)]     // index not used: main
        [InlineData(105f, true, 1010)]      // main
        [InlineData(100.5f, true, 1011)]    // first help step
        [InlineData(102.5f, true, 1015)]    // fifth help step
        [InlineData(-0.5f, true, 1019)]     // below zero: ninth step above -5
        public void OCADContourCode_ByHeight(float height, bool useIndex, int code)
        {
            OCADFileSettings settings = new OCADFileSettings();
            settings.SetDefaultSetting();
            settings.UseIndexContour = useIndex;
            Assert.Equal(code, settings.GetOCADContourCode(height));
        }

        [Fact]
        public void OCADCliffCode_BigFromHeightLimit()
        {
            OCADFileSettings settings = new OCADFileSettings();
            settings.SetDefaultSetting();
            settings.HeightLimitBetweenBigSmalCliff = 2.0f;
            Assert.Equal(settings.OCADCodeBigCliff, settings.GetOCADCliffCode(2.0f));
            Assert.Equal(settings.OCADCodeSmalCliff, settings.GetOCADCliffCode(1.9f));
        }

        [Fact]
        public void OCADCurveCodes_MissingHelpCodeOrUnevenEquidistance_Refused()
        {
            OCADFileSettings settings = new OCADFileSettings();
            settings.SetDefaultSetting();
            Assert.True(settings.CheckIfCurvesHasCode());
            settings.HelpCurveCodes[8] = 0;
            Assert.False(settings.CheckIfCurvesHasCode());
            settings.SetDefaultSetting();
            settings.NumberOfHelpCurveCodes = -1;
            Assert.False(settings.CheckIfCurvesHasCode());
        }

        /// <summary>
        /// A new interval replaces the old colours in its range; deleting is adding the range
        /// without colour, which then gives Color.Empty.
        /// </summary>
        [Fact]
        public void ColorInterval_AddedOverOldOne_SplitsIt()
        {
            ObjectHeightImageSettings settings = new ObjectHeightImageSettings();
            settings.SetNewSetting();
            settings.AbsolutRelativType = CommonEnums.Absolut_Relativ_Type.ABSOLUT;
            settings.GetColorIntervalList.AddInterval(new ColorIntervalObjectHeight(0, 10, Color.Red.ToArgb()));
            settings.GetColorIntervalList.AddInterval(new ColorIntervalObjectHeight(3, 5, Color.Empty.ToArgb()));

            Assert.Equal(new[] { 0, 3, 5 }, settings.GetColorIntervalList.ColorIntervals.Select(c => c.Bottom).ToArray());
            Assert.Equal(new[] { 3, 5, 10 }, settings.GetColorIntervalList.ColorIntervals.Select(c => c.Top).ToArray());
            Assert.Equal(Color.Red.ToArgb(), settings.GetAbsolutColor(8).ToArgb());
            Assert.True(settings.GetAbsolutColor(4).IsEmpty);
        }

        /// <summary>The object height and density edit forms load their button images from the program.</summary>
        [Fact]
        public void ObjectImageEditForms_Open()
        {
            using (Form height = new Maintenance.frmRegistreraObjectHeightImageSettings(-1))
            using (Form density = new Maintenance.frmRegistreraObjectDensityImageSettings(-1))
            {
                Assert.NotNull(height);
                Assert.NotNull(density);
            }
        }

        /// <summary>Saves setting id 5 in its kind's file, then opens it in its edit form and saves it there.</summary>
        private static void SaveInItsForm<T>(T setting, GeneralClient.XmlFileType fileType, Func<int, Form> editForm)
        {
            new Settings_XmlAccess().SaveSettings(new List<T> { setting }, fileType);
            using (Form form = editForm(5))
                form.GetType().GetMethod("SaveForm", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
        }

        /// <summary>A GRID/TIN setting opened in its form and saved keeps its relative extent.</summary>
        [Fact]
        public void GRIDTINSetting_OpenedAndSaved_KeepsRelativeExtent()
        {
            LaserGRIDTINSettings setting = (LaserGRIDTINSettings)NewSetting(typeof(LaserGRIDTINSettings), 5, "Rel", false);
            setting.Type_DOMAIN = LaserGRIDTINSettings.DOMAIN_Type.RELATIVE;
            setting.RelativeMinX = 10;
            setting.RelativeMaxX = 90;

            SaveInItsForm(setting, GeneralClient.XmlFileType.GRID_TIN, id => new Maintenance.frmRegistreraLaserGRIDTINSettings(id));

            LaserGRIDTINSettings saved = LaserGRIDTINSettings.GetLaserGRIDTINSettings().Single(s => s.Id == 5);
            Assert.Equal(new[] { 10, 90 }, new[] { saved.RelativeMinX, saved.RelativeMaxX });
        }

        /// <summary>An object height setting with colour steps, opened in its form and saved, keeps its ground tolerance.</summary>
        [Fact]
        public void ObjectHeightSetting_OpenedAndSaved_KeepsGroundTolerance()
        {
            ObjectHeightImageSettings setting = (ObjectHeightImageSettings)NewSetting(typeof(ObjectHeightImageSettings), 5, "Tol", false);
            setting.LinearSteppType = CommonEnums.Linear_Stepp_Type.STEPP;
            setting.GroundTolerance = 0.5f;

            SaveInItsForm(setting, GeneralClient.XmlFileType.Image_ObjectHeight, id => new Maintenance.frmRegistreraObjectHeightImageSettings(id));

            Assert.Equal(0.5f, ObjectHeightImageSettings.GetObjectHeightImageSettings().Single(s => s.Id == 5).GroundTolerance);
        }

        /// <summary>
        /// The main window's Settings menu has the ten items, and each opens its list form with no
        /// error shown (the closer closes every modal form: only the list form may be among them).
        /// </summary>
        [Fact]
        public void SettingsMenu_OpensEachListForm()
        {
            foreach (GeneralClient.XmlFileType t in Enum.GetValues(typeof(GeneralClient.XmlFileType)))
                GeneralClient.CreateXmlFile(t, true);

            using (frmMain main = new frmMain())
            {
                ToolStripMenuItem mnuSettings = (ToolStripMenuItem)typeof(frmMain)
                    .GetField("mnuSettings", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
                Assert.Equal(10, mnuSettings.DropDownItems.Count);
                foreach (ToolStripItem item in mnuSettings.DropDownItems)
                {
                    using (MessageBoxCloser closer = new MessageBoxCloser())
                    {
                        item.PerformClick();
                        Assert.Single(closer.Texts);
                    }
                }
            }
        }

        /// <summary>Each list form shows its whole grid above its bottom row of buttons.</summary>
        [Fact]
        public void ListForms_GridLiesAboveTheButtons()
        {
            foreach (Type type in typeof(Maintenance.frmRegistreraCliffSettingsLista).Assembly.GetTypes().Where(t => t.Name.EndsWith("SettingsLista")))
                using (Form list = (Form)Activator.CreateInstance(type, 800, 600))
                {
                    list.PerformLayout();
                    Assert.True(list.Controls["dgw"].Bottom <= list.Controls["pnlButtons"].Top, type.Name);
                }
        }

        /// <summary>
        /// A new setting saved over a settings file that can't be read: the edit form passes the
        /// failure on, so Save and OK keep it open, and the file is left alone.
        /// </summary>
        [Theory]
        [InlineData(typeof(Maintenance.frmRegistreraIntensityImageSettings), GeneralClient.XmlFileType.Image_Intensity)]
        [InlineData(typeof(Maintenance.frmRegistreraCliffSettings), GeneralClient.XmlFileType.Cliff)]
        public void EditForm_SaveOverUnreadableFile_FailureIsPassedOn(Type formType, GeneralClient.XmlFileType fileType)
        {
            string stored = GeneralClient.GetXmlFileNamePath(fileType);
            File.WriteAllText(stored, "<broken");
            using (MessageBoxCloser closer = new MessageBoxCloser())
            using (Form form = (Form)Activator.CreateInstance(formType, -1))
            {
                form.Controls.Find("txbName", true)[0].Text = "New";
                foreach (string name in new[] { "cmbPixelSize", "cmbMinHeight" })
                    foreach (ComboBox box in form.Controls.Find(name, true))
                        box.SelectedIndex = 0;
                Assert.Throws<TargetInvocationException>(() => formType.GetMethod("SaveForm", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null));
            }
            Assert.Equal("<broken", File.ReadAllText(stored));
            GeneralClient.CreateXmlFile(fileType, true);
        }

        /// <summary>
        /// Import in a list form: into the empty settings file of a first start the set is added;
        /// over a stored file that can't be read, nothing is written.
        /// </summary>
        [Fact]
        public void CliffList_Import_AddsToEmptyFile_AndLeavesAnUnreadableOneAlone()
        {
            string stored = GeneralClient.GetXmlFileNamePath(GeneralClient.XmlFileType.Cliff);
            string exported = Path.Combine(Path.GetTempPath(), "SettingsTests_" + Guid.NewGuid().ToString("N") + ".xml");
            CliffSettings imported = (CliffSettings)NewSetting(typeof(CliffSettings), 3, "Imported", false);
            using (StreamWriter w = new StreamWriter(exported))
                new System.Xml.Serialization.XmlSerializer(typeof(List<CliffSettings>)).Serialize(w, new List<CliffSettings> { imported });

            GeneralClient.CreateXmlFile(GeneralClient.XmlFileType.Cliff, true);
            ImportInCliffList(exported);
            Assert.Contains("Imported", CliffSettings.GetCliffSettings().Select(s => s.Name));

            File.WriteAllText(stored, "<ArrayOfCliffSettings><broken");
            ImportInCliffList(exported);
            Assert.Equal("<ArrayOfCliffSettings><broken", File.ReadAllText(stored));
            GeneralClient.CreateXmlFile(GeneralClient.XmlFileType.Cliff, true);
            File.Delete(exported);
        }

        /// <summary>Runs Import, answering Mono's file dialog with the path and closing each other box.</summary>
        private static void ImportInCliffList(string path)
        {
            Func<Control, IEnumerable<Control>> descendants = null;
            descendants = c => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(descendants(x)));
            int tries = 0;
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        ComboBox name = descendants(f).Where(c => c.GetType() == typeof(ComboBox)).Cast<ComboBox>().LastOrDefault();
                        Button open = descendants(f).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Open");
                        if (name != null && open != null && tries++ < 3)
                        {
                            name.Text = path;
                            open.PerformClick();
                        }
                        else
                            f.Close();
                    }
                };
                timer.Start();
                using (Form list = new Maintenance.frmRegistreraCliffSettingsLista(800, 600))
                    typeof(Maintenance.frmRegistreraCliffSettingsLista).GetMethod("btnImport_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { null, EventArgs.Empty });
            }
        }
    }
}
