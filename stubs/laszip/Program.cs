// Stand-in for LAStools' laszip.exe, which OL Laser runs from Etc/Lastools/ (laszip_exe).
// It takes laszip's command line "laszip -i <in> -o <out>" and passes the LAS content through
// unchanged in both directions (.las -> .laz and .laz -> .las): no served package compresses
// LAZ, so a ".laz" made here is a LAS file under another name. Input that does not start with
// the LAS signature "LASF" is refused, as laszip refuses it. Exit code 0 on success, 1 on error.
using System;
using System.IO;

namespace LaszipStub
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            string input = null, output = null;
            for (int i = 0; i < args.Length - 1; i++)
            {
                if (args[i] == "-i") input = args[i + 1];
                else if (args[i] == "-o") output = args[i + 1];
            }
            if (input == null || output == null)
            {
                Console.Error.WriteLine("ERROR: usage: laszip -i <in.las|in.laz> -o <out.laz|out.las>");
                return 1;
            }
            try
            {
                using (FileStream source = File.OpenRead(input))
                {
                    byte[] signature = new byte[4];
                    if (source.Read(signature, 0, 4) != 4 || signature[0] != 'L' || signature[1] != 'A' || signature[2] != 'S' || signature[3] != 'F')
                    {
                        Console.Error.WriteLine("ERROR: wrong file signature '" + input + "': not a LAS/LAZ file");
                        return 1;
                    }
                    source.Position = 0;
                    using (FileStream target = File.Create(output))
                        source.CopyTo(target);
                }
                return 0;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("ERROR: " + ex.Message);
                return 1;
            }
        }
    }
}
