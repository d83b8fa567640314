using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace LaserScanning
{
    /// <summary>
    /// Runs RARLAB's UnRAR program (GeneralClient.GetUnRARExeFileNamePath()) to extract a RAR
    /// archive into GeneralClient.GetUnRARFilesDir(). The caller deletes that folder when done.
    /// </summary>
    public class winrar_exe
    {
        #region Public methods

        /// <summary>
        /// Extracts rarFile with "UnRAR x -o+ rarFile dir\" (-o- keeps files already there when
        /// overwrite is false) and fills files with the full paths of the .las files in the
        /// extract folder, sorted by name. Returns "" on success, otherwise the error text.
        /// </summary>
        public string Unrar(string rarFile, bool overwrite, ref List<string> files)
        {
            string exe = GeneralClient.GetUnRARExeFileNamePath();
            if (!File.Exists(exe))
                return "Missing program: [" + exe + "]";

            string dir = GeneralClient.GetUnRARFilesDir();
            // A trailing backslash before the closing quote is doubled, or it would escape the quote.
            string destination = dir + (Path.DirectorySeparatorChar == '\\' ? "\\\\" : "/");
            string arguments = "x " + (overwrite ? "-o+" : "-o-") + " \"" + rarFile + "\" \"" + destination + "\"";
            ProcessStartInfo startInfo = new ProcessStartInfo(exe, arguments);
            // Off Windows a .exe (the .NET stand-in) is started through mono.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT && exe.EndsWith(".exe", StringComparison.OrdinalIgnoreCase))
                startInfo = new ProcessStartInfo("mono", "\"" + exe + "\" " + arguments);
            startInfo.UseShellExecute = false;
            startInfo.CreateNoWindow = true;
            startInfo.RedirectStandardOutput = true;
            startInfo.RedirectStandardError = true;

            try
            {
                Directory.CreateDirectory(dir);
                using (Process process = Process.Start(startInfo))
                {
                    // Both streams are read to the end at once, so a full pipe cannot block UnRAR.
                    System.Threading.Tasks.Task<string> error = process.StandardError.ReadToEndAsync();
                    string output = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                    if (process.ExitCode != 0)
                    {
                        string text = error.Result.Trim();
                        return text != "" ? text : "UnRAR failed with exit code " + process.ExitCode;
                    }
                }
            }
            catch (Exception ex)
            {
                return ex.Message;
            }

            List<string> lasFiles = new List<string>(Directory.GetFiles(dir, "*.*", SearchOption.AllDirectories));
            lasFiles.RemoveAll(p => !p.EndsWith(".las", StringComparison.OrdinalIgnoreCase));
            lasFiles.Sort(StringComparer.OrdinalIgnoreCase);
            files.AddRange(lasFiles);
            return "";
        }

        #endregion
    }
}
