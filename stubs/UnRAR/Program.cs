// Stand-in for RARLAB's console UnRAR.exe, which OL Laser runs from Etc/Winrar/ (winrar_exe).
// It takes UnRAR's extract command line, "UnRAR x [-switches] archive [files...] [destination\]",
// and extracts with the SharpCompress package. Exit codes follow UnRAR: 0 success, 3 CRC/data
// error, 6 open error, 7 wrong command line, 9 create error.
using System;
using System.Collections.Generic;
using System.IO;
using SharpCompress.Archives;
using SharpCompress.Common;

namespace UnRARStub
{
    /// <summary>
    /// Extracts every file entry of an archive, via SharpCompress, into the folder named by an
    /// UnRAR-style command line and returns UnRAR-like exit codes.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            List<string> plain = new List<string>();
            bool overwrite = false;
            foreach (string arg in args)
            {
                if (arg.StartsWith("-"))
                    overwrite |= arg == "-o+" || arg == "-y";
                else
                    plain.Add(arg);
            }
            if (plain.Count < 2 || !plain[0].Equals("x", StringComparison.OrdinalIgnoreCase))
            {
                Console.Error.WriteLine("Usage: UnRAR x [-o+] <archive> [<destination>" + Path.DirectorySeparatorChar + "]");
                return 7;
            }

            string archivePath = plain[1];
            // UnRAR takes the last argument as the destination when it ends with a path separator.
            string destination = Directory.GetCurrentDirectory();
            string last = plain[plain.Count - 1];
            // Listed file names are ignored here, so every entry is extracted; UnRAR would extract
            // only those files.
            if (plain.Count > 2 && (last.EndsWith("\\") || last.EndsWith("/")))
                destination = last.TrimEnd('\\', '/');

            if (!File.Exists(archivePath))
            {
                Console.Error.WriteLine("Cannot open " + archivePath);
                return 6;
            }
            try
            {
                Directory.CreateDirectory(destination);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("Cannot create " + destination + ": " + ex.Message);
                return 9;
            }

            try
            {
                using (IArchive archive = ArchiveFactory.Open(archivePath))
                {
                    Console.WriteLine("Extracting from " + archivePath);
                    foreach (IArchiveEntry entry in archive.Entries)
                    {
                        if (entry.IsDirectory)
                            continue;
                        string target = Path.Combine(destination, entry.Key.Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar));
                        // Without -o+ or -y an existing file is skipped, unlike UnRAR, which asks
                        // before overwriting it.
                        if (File.Exists(target) && !overwrite)
                        {
                            Console.WriteLine("Skipping " + target);
                            continue;
                        }
                        entry.WriteToDirectory(destination, new ExtractionOptions { ExtractFullPath = true, Overwrite = true });
                        Console.WriteLine("Extracting  " + target + "  OK");
                    }
                }
                Console.WriteLine("All OK");
                return 0;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(archivePath + ": " + ex.Message);
                return 3;
            }
        }
    }
}
