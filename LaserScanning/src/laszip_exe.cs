using System;
using System.Diagnostics;
using System.IO;

namespace LaserScanning
{
    /// <summary>
    /// Runs LAStools' laszip program (GeneralClient.GetLasZipExeFileNamePath()) to unpack a .laz
    /// file to .las or to pack a .las file to .laz. Each call returns "" on success, otherwise the
    /// error text.
    /// </summary>
    public class laszip_exe
    {
        #region Public methods

        /// <summary>
        /// Unpacks lazFile to lasFile with "laszip -i lazFile -o lasFile".
        /// </summary>
        public string UncompressLazfile(string lazFile, string lasFile)
        {
            return RunLaszip(lazFile, lasFile);
        }

        /// <summary>
        /// Packs lasFile to lazFile with "laszip -i lasFile -o lazFile".
        /// </summary>
        public string CompressLasfile(string lasFile, string lazFile)
        {
            return RunLaszip(lasFile, lazFile);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Runs laszip and waits for it. A missing program, a program that cannot start and a
        /// non-zero exit code give the error text; on a non-zero exit that is what laszip wrote.
        /// </summary>
        private string RunLaszip(string inFile, string outFile)
        {
            string exe = GeneralClient.GetLasZipExeFileNamePath();
            if (!File.Exists(exe))
                return "Missing program: [" + exe + "]";

            string arguments = "-i \"" + inFile + "\" -o \"" + outFile + "\"";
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
                using (Process process = Process.Start(startInfo))
                {
                    // Both streams are read to the end at once, so a full pipe cannot block laszip.
                    System.Threading.Tasks.Task<string> error = process.StandardError.ReadToEndAsync();
                    string output = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                    if (process.ExitCode == 0)
                        return "";
                    string text = (error.Result + output).Trim();
                    return text != "" ? text : "laszip failed with exit code " + process.ExitCode;
                }
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        #endregion
    }
}
