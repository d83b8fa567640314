using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace LaserScanning.Tests
{
    /// <summary>
    /// The batch wizard (frmBatch) driven as a user does, through its Next/Back buttons and
    /// controls: the file and folder names it gives, and a small job run with Go.
    /// </summary>
    [Collection("LaserData statics")]
    public class BatchTests : IDisposable
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        private readonly string m_Dir;
        private readonly frmBatch m_Form;

        public BatchTests()
        {
            m_Dir = Path.Combine(Path.GetTempPath(), "BatchTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_Dir);
            GeneralClient.TargetDir = m_Dir;
            GeneralClient.TempFolderPath = m_Dir;
            GeneralClient.InitLanguage("ENG");
            GeneralClient.InitXmlFileNames();
            GeneralClient.CreateXmlFolder();
            foreach (GeneralClient.XmlFileType type in Enum.GetValues(typeof(GeneralClient.XmlFileType)))
                GeneralClient.CreateXmlFile(type, true);   // empty: each list holds its DEFAULT only

            m_Form = new frmBatch();
            m_Form.Show();
        }

        public void Dispose()
        {
            m_Form.Dispose();
            try { Directory.Delete(m_Dir, true); } catch (IOException) { }
        }

        private T Get<T>(string field) { return (T)typeof(frmBatch).GetField(field, Private).GetValue(m_Form); }
        private void Call(string method, params object[] args) { typeof(frmBatch).GetMethod(method, Private).Invoke(m_Form, args); }
        private void Next() { Call("btnNext_Click", null, EventArgs.Empty); }
        private void Previous() { Call("btnPrevious_Click", null, EventArgs.Empty); }
        private void Check(string control) { Get<CheckBox>(control).Checked = true; }
        private void Choose(string radio) { Get<RadioButton>(radio).Checked = true; }

        /// <summary>Laser files dropped on the list, one DEFAULT GRID/TIN checked; ends on the objects step.</summary>
        private void ChooseFilesAndGRIDTIN(params string[] paths)
        {
            Next();
            IDataObject data = new DataObject(DataFormats.FileDrop, paths);
            Call("lbLaserdataFiles_DragDrop", null, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            Next();
            Get<CheckedListBox>("clbGRIDTIN").SetItemChecked(0, true);
            Next();
        }

        /// <summary>Cells of the summing-up grid: one row per file and GRID/TIN, column 2 on per object type.</summary>
        private string Cell(int row, int column)
        {
            return (string)Get<DataGridView>("dgw").Rows[row].Cells[column].Value;
        }

        /// <summary>
        /// The counter runs on over files and objects; an empty own name leaves its underscore;
        /// the folder follows the chosen rule, and going back to change it renames on the way forward.
        /// </summary>
        [Fact]
        public void Summing_NamesByCounterAndFoldersByRule()
        {
            string out_ = Path.Combine(m_Dir, "out");
            ChooseFilesAndGRIDTIN(Path.Combine(m_Dir, "a.las"), Path.Combine(m_Dir, "sub", "b.txt"));
            Check("ckbContour");
            Check("ckbCliff");
            Next();
            Choose("rbPrefix_Counter");
            Choose("rbMain_GRIDTINName");
            Choose("rbSuffix_OwnName");
            Choose("rbSubfolderObjectImageType");
            Get<TextBox>("txtSaveFilesToFolder").Text = out_;
            Next();

            Assert.Equal(Path.Combine(out_, "Contour", "1_DEFAULT_.ocd"), Cell(0, 2));
            Assert.Equal(Path.Combine(out_, "Cliff", "2_DEFAULT_.ocd"), Cell(0, 3));
            Assert.Equal(Path.Combine(out_, "Contour", "3_DEFAULT_.ocd"), Cell(1, 2));
            Assert.Equal("", Cell(1, 4));

            Previous();
            Choose("rbSaveToLaserfileFolder");
            Next();
            Assert.Equal(Path.Combine(m_Dir, "sub", "4_DEFAULT_.ocd"), Cell(1, 3));

            // A short date with slashes (the invariant culture's) makes no folders.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                Previous();
                Choose("rbPrefix_Date");
                Next();
                Assert.Equal(Path.Combine(m_Dir, "sub"), Path.GetDirectoryName(Cell(1, 3)));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        /// <summary>
        /// Go runs the job: the missing first file is logged as an error and the next file still
        /// gets its image, in folder/laser file/GRID under prefix_main_suffix.
        /// </summary>
        [Fact]
        public void Go_MissingFileIsLoggedAndNextFileIsSaved()
        {
            StringBuilder text = new StringBuilder();
            for (int x = 0; x <= 20; x++)
                for (int y = 0; y <= 20; y++)
                    text.AppendLine(x + " " + y + " " + (100 + x * 0.5) + " " + (50 + 10 * x) + " 1 1 2");
            string laserFile = Path.Combine(m_Dir, "hill.txt");
            File.WriteAllText(laserFile, text.ToString());
            string out_ = Path.Combine(m_Dir, "out");

            ChooseFilesAndGRIDTIN(Path.Combine(m_Dir, "missing.txt"), laserFile);
            Check("ckbIntensityImage");
            Get<ComboBox>("cmbIntensityImageFileFormat").SelectedValue = (int)CommonEnums.ObjectImageFileFormats.png;
            Next();
            Choose("rbPrefix_OwnName");
            Get<TextBox>("txbPrefix_OwnName").Text = "P";
            Choose("rbMain_LaserfileName");
            Choose("rbSuffix_ObjectImageType");
            Choose("rbSubSubfolderLaserfileNameAndGRIDTINName");
            Get<TextBox>("txtSaveFilesToFolder").Text = out_;
            Next();
            Next();

            SynchronizationContext oldContext = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            try
            {
                using (new MessageBoxCloser())
                {
                    Call("btnGo_Click", null, EventArgs.Empty);
                    DateTime end = DateTime.Now.AddSeconds(60);
                    while (typeof(frmBatch).GetField("m_ProcessBgW", Private).GetValue(m_Form) != null && DateTime.Now < end)
                    {
                        Application.DoEvents();
                        Thread.Sleep(10);
                    }
                }
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(oldContext);
            }

            string log = Get<TextBox>("txtLog").Text;
            Assert.Contains("File: missing.txt" + Environment.NewLine + "Error:", log);
            Assert.Contains("File: hill.txt" + Environment.NewLine + "Ok", log);
            Assert.True(File.Exists(Path.Combine(out_, "hill", "DEFAULT", "P_hill_IntensityImage.png")));
        }
    }
}
