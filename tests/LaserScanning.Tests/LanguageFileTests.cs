using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace LaserScanning.Tests
{
    /// <summary>
    /// The embedded language file LaserScanning.OL_LaserLanguage.xml: it holds a Swedish and an English
    /// text for every (source, key) the program asks GeneralClient.GetLedText for, and
    /// GeneralClient reads the text of the language chosen with InitLanguage.
    /// </summary>
    public class LanguageFileTests
    {
        private static readonly Regex ClassDecl = new Regex(@"^[ \t]*(?:(?:public|internal|private|partial|static|sealed|abstract)\s+)*class\s+(\w+)", RegexOptions.Multiline);
        private static readonly Regex FormName = new Regex(@"this\.Name\s*=\s*""([^""]*)""");
        private static readonly string NameArg = @"(this\.Name|Name|""[^""]*""|(?:this\.)?\w+\.Name(?:\s*\+\s*""[^""]*"")?)";
        private static readonly Regex Call = new Regex(@"GetLedText\(\s*[\w.]+,\s*" + NameArg + @"\s*,\s*" + NameArg + @"\s*,");
        private static readonly Regex Led = new Regex(@"\bLed\(""([^""]*)""\)");
        private static readonly Regex CheckLoaded = new Regex(@"\bCheckLoaded\(([^()]*)\)");

        /// <summary>
        /// The source folder LaserScanning/src: found by walking up from the test assembly to the
        /// folder holding LaserScanning.sln (or from this file, when the build output lies elsewhere).
        /// </summary>
        private static string SourceFolder([CallerFilePath] string thisFile = "")
        {
            foreach (string start in new[] { Path.GetDirectoryName(typeof(LanguageFileTests).Assembly.Location), Path.GetDirectoryName(thisFile) })
                for (DirectoryInfo dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
                    if (File.Exists(Path.Combine(dir.FullName, "LaserScanning.sln")))
                        return Path.Combine(dir.FullName, "LaserScanning", "src");
            throw new DirectoryNotFoundException("LaserScanning.sln not found above the test assembly");
        }

        /// <summary>
        /// Every (source, key) of a GetLedText call under src, and of frmMain's Led("key") and
        /// CheckLoaded(result, "key"); this.Name and Name stand for the form's designer Name (the
        /// class name when the form sets none), and a control's Name for the control's field name.
        /// </summary>
        private static SortedSet<string> RequestedPairs()
        {
            Dictionary<string, string> files = Directory.GetFiles(SourceFolder(), "*.cs", SearchOption.AllDirectories).ToDictionary(f => f, File.ReadAllText);
            Func<string, int, string> classAt = (text, index) => ClassDecl.Matches(text.Substring(0, index)).Cast<Match>().Select(m => m.Groups[1].Value).LastOrDefault();
            Dictionary<string, string> formNames = new Dictionary<string, string>();
            foreach (KeyValuePair<string, string> file in files)
                foreach (Match m in FormName.Matches(file.Value))
                    formNames[classAt(file.Value, m.Index)] = m.Groups[1].Value;

            SortedSet<string> pairs = new SortedSet<string>(StringComparer.Ordinal);
            foreach (KeyValuePair<string, string> file in files)
            {
                Func<string, int, string> resolve = (arg, index) =>
                {
                    if (arg == "this.Name" || arg == "Name")
                    {
                        string cls = classAt(file.Value, index);
                        return formNames.TryGetValue(cls, out string name) ? name : cls;
                    }
                    if (arg.StartsWith("\"")) return arg.Trim('"');
                    string[] parts = Regex.Split(arg.Replace("this.", ""), @"\.Name\s*\+\s*""|\.Name");
                    return parts[0] + parts[1].TrimEnd('"');
                };
                foreach (Match m in Call.Matches(file.Value))
                    pairs.Add(resolve(m.Groups[1].Value, m.Index) + " | " + resolve(m.Groups[2].Value, m.Index));
                if (Path.GetFileName(file.Key).StartsWith("frmMain"))
                {
                    foreach (Match m in Led.Matches(file.Value))
                        pairs.Add(resolve("this.Name", m.Index) + " | " + m.Groups[1].Value);
                    // CheckLoaded(result, key) passes its key on to Led(key).
                    foreach (Match m in CheckLoaded.Matches(file.Value))
                        foreach (Match key in Regex.Matches(m.Groups[1].Value, @"""(\w+)"""))
                            pairs.Add(resolve("this.Name", m.Index) + " | " + key.Groups[1].Value);
                }
            }
            return pairs;
        }

        [Fact]
        public void EmbeddedFileHasBothLanguagesForEveryRequestedText()
        {
            DataSet data = new DataSet();
            using (Stream stream = typeof(GeneralClient).Assembly.GetManifestResourceStream("LaserScanning.OL_LaserLanguage.xml"))
            {
                Assert.NotNull(stream);
                data.ReadXml(stream);
            }
            // GetLedText reads the text by column index 1 of the Language table.
            Assert.Equal("text", data.Tables["Language"].Columns[1].ColumnName);

            HashSet<string> present = new HashSet<string>(
                from DataRow language in data.Tables["Language"].Rows
                let index = language.GetParentRow(data.Relations["SourceIndex_Language"])
                let source = index.GetParentRow(data.Relations["Source_SourceIndex"])
                where language["text"].ToString() != ""
                select source["name"] + " | " + index["name"] + " | " + language["name"]);

            SortedSet<string> requested = RequestedPairs();
            Assert.Contains("GeneralClient | LanguageSupportMissingForSource", requested);
            Assert.Contains("frmMain | mnuFile", requested);
            Assert.Contains("frmBatch | lblTimeLeft", requested);
            List<string> missing = (from pair in requested
                                    from language in new[] { "SWE", "ENG" }
                                    where !present.Contains(pair + " | " + language)
                                    select pair + " | " + language).ToList();
            Assert.True(missing.Count == 0, "Missing in OL_LaserLanguage.xml:\n" + string.Join("\n", missing));
        }

        [Fact]
        public void InitLanguageChoosesTheTextOfThatLanguage()
        {
            // A file that fails to load is reported in a message box: close it instead of hanging.
            using (new MessageBoxCloser())
                GeneralClient.InitLanguage("SWE");
            Assert.Equal("Avbryt", GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnCancel", "SWE"));

            using (new MessageBoxCloser())
                GeneralClient.InitLanguage("ENG");
            Assert.Equal("Cancel", GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnCancel", "ENG"));
            // A key the file lacks gets the file's own notice with the key appended.
            Assert.StartsWith("Language support is missing for: NoSuchKey",
                GeneralClient.GetLedText(GeneralClient.Application, "Common", "NoSuchKey", "ENG"));
        }

        /// <summary>The main window's menu items name their keys at run time, which the scan cannot see.</summary>
        [Fact]
        public void MainWindowMenuItemsHaveTheirTexts()
        {
            using (new MessageBoxCloser())
                GeneralClient.InitLanguage("ENG");
            using (frmMain form = new frmMain())
            {
                List<ToolStripMenuItem> items = new List<ToolStripMenuItem>();
                for (int i = 0; i < form.MainMenuStrip.Items.Count; i++)
                {
                    ToolStripMenuItem menu = (ToolStripMenuItem)form.MainMenuStrip.Items[i];
                    items.Add(menu);
                    items.AddRange(menu.DropDownItems.OfType<ToolStripMenuItem>());
                }
                Assert.All(items, item => Assert.True(item.Text != "" && !item.Text.Contains("missing"), item.Name + ": " + item.Text));
            }
        }
    }
}
