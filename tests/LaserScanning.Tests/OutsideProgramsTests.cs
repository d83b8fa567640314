/*
 * Runs the laszip and UnRAR wrappers against real files in a per-test temp folder and checks their
 * contract: an empty string on success, error text otherwise. It also reads the bundled OCAD
 * templates. The constructor points GeneralClient at the test assembly folder and initialises the
 * program file names before each test, and tests that need a missing program repoint TargetDir at
 * the empty temp folder. Archives are built in memory by StoredRar, which frames each header
 * through WriteRarHeader and its CRC32. Dispose removes the temp folder and the extraction folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Xunit;

namespace LaserScanning.Tests
{
    /// <summary>
    /// The wrappers of the outside programs (laszip_exe, winrar_exe) as LaserData, LASFile and
    /// frmLaserDataFileInformation use them: "" on success, else the error text. The built
    /// stand-ins lie under Etc/ beside the test assembly, as beside LaserScanning.exe.
    /// GeneralClient's paths are statics, so these tests share the collection of the other tests
    /// that set them.
    /// </summary>
    [Collection("LaserData statics")]
    public class OutsideProgramsTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so each test gets its own temp folder
        /// here.
        /// </summary>
        private readonly string m_Dir;

        public OutsideProgramsTests()
        {
            m_Dir = Path.Combine(Path.GetTempPath(), "OutsideProgramsTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_Dir);
            // Reset on each construction because a test may have repointed this static at its temp
            // folder.
            GeneralClient.TargetDir = AppDomain.CurrentDomain.BaseDirectory;
            GeneralClient.InitLasZipExeFileName();
            GeneralClient.InitUnRARExeFileName();
        }

        public void Dispose()
        {
            // IOException is caught so a missing folder (DirectoryNotFoundException is an
            // IOException) or a locked one does not fail the test; other exceptions still surface.
            try { Directory.Delete(m_Dir, true); } catch (IOException) { }
            try { Directory.Delete(GeneralClient.GetUnRARFilesDir(), true); } catch (IOException) { }
        }

        private string WriteFile(string name, byte[] content)
        {
            string path = Path.Combine(m_Dir, name);
            File.WriteAllBytes(path, content);
            return path;
        }

        #region laszip

        [Fact]
        public void Laszip_LasToLazAndBack_GivesTheSameLasFile()
        {
            byte[] las = Encoding.ASCII.GetBytes("LASF and some points");
            string lasPath = WriteFile("in.las", las);
            string lazPath = Path.Combine(m_Dir, "out.laz");
            string backPath = Path.Combine(m_Dir, "back.las");

            // Compress, then uncompress; both calls must return "" before the round-tripped bytes
            // are compared with the input.
            Assert.Equal("", new laszip_exe().CompressLasfile(lasPath, lazPath));
            Assert.Equal("", new laszip_exe().UncompressLazfile(lazPath, backPath));
            Assert.Equal(las, File.ReadAllBytes(backPath));
        }

        [Fact]
        public void Laszip_MissingProgram_GivesErrorTextAndNoFile()
        {
            // The empty temp folder holds no program, so the wrapper must report it by file name.
            GeneralClient.TargetDir = m_Dir;
            string lasPath = Path.Combine(m_Dir, "out.las");

            string result = new laszip_exe().UncompressLazfile(WriteFile("in.laz", Encoding.ASCII.GetBytes("LASF")), lasPath);

            Assert.Contains("laszip.exe", result);
            // No output file may be left behind when the program never ran.
            Assert.False(File.Exists(lasPath));
        }

        [Fact]
        public void Laszip_FailedRun_GivesTheProgramsErrorText()
        {
            string result = new laszip_exe().UncompressLazfile(WriteFile("in.laz", Encoding.ASCII.GetBytes("not a laz file")), Path.Combine(m_Dir, "out.las"));

            // The input lacks a valid header; finding "signature" shows that the program's message
            // reaches the caller.
            Assert.Contains("signature", result);
        }

        #endregion

        #region UnRAR

        [Fact]
        public void Unrar_ArchiveWithTwoLasFiles_ExtractsThemAndListsTheirPaths()
        {
            string rarPath = WriteFile("two.rar", StoredRar(("a.las", "LASF one"), ("b.las", "LASF two")));
            List<string> files = new List<string>();

            Assert.Equal("", new winrar_exe().Unrar(rarPath, true, ref files));

            // Extracted paths come back in archive order and are compared by file name only.
            Assert.Equal(new[] { "a.las", "b.las" }, files.ConvertAll(Path.GetFileName));
            Assert.Equal("LASF two", File.ReadAllText(files[1]));
            // Extraction goes under GetUnRARFilesDir, which Dispose deletes.
            Assert.StartsWith(GeneralClient.GetUnRARFilesDir(), files[0]);
        }

        [Fact]
        public void Unrar_MissingProgram_GivesErrorTextAndNoFiles()
        {
            GeneralClient.TargetDir = m_Dir;
            List<string> files = new List<string>();

            string result = new winrar_exe().Unrar(WriteFile("two.rar", StoredRar(("a.las", "LASF"))), true, ref files);

            Assert.Contains("UnRAR.exe", result);
            Assert.Empty(files);
        }

        [Fact]
        public void Unrar_FailedRun_GivesErrorTextAndNoFiles()
        {
            List<string> files = new List<string>();

            string result = new winrar_exe().Unrar(WriteFile("bad.rar", Encoding.ASCII.GetBytes("not a rar archive")), true, ref files);

            // Any non-empty text counts as the failure report here.
            Assert.NotEqual("", result);
            Assert.Empty(files);
        }

        /// <summary>
        /// A RAR 4 archive whose files are stored uncompressed (method 0x30): marker block, archive
        /// header, one file header plus data per file, end-of-archive block. Each header begins with
        /// the low 16 bits of the CRC32 of the rest of the header.
        /// </summary>
        private static byte[] StoredRar(params (string Name, string Text)[] entries)
        {
            using (MemoryStream ms = new MemoryStream())
            using (BinaryWriter w = new BinaryWriter(ms))
            {
                // Fixed seven-byte marker block, written without a CRC prefix.
                w.Write(new byte[] { 0x52, 0x61, 0x72, 0x21, 0x1A, 0x07, 0x00 });
                // Archive header of size 13: 2 CRC + 1 type + 2 flags + 2 size bytes, plus the
                // ushort and int written after them.
                WriteRarHeader(w, h => { h.Write((byte)0x73); h.Write((ushort)0); h.Write((ushort)13); h.Write((ushort)0); h.Write(0); });
                foreach (var entry in entries)
                {
                    byte[] name = Encoding.ASCII.GetBytes(entry.Name);
                    byte[] data = Encoding.ASCII.GetBytes(entry.Text);
                    WriteRarHeader(w, h =>
                    {
                        // Size is 32 plus the name length: 7 base bytes, then 4+4+1+4+4+1+1+2+4 =
                        // 25 bytes of fields, then the name. For "a.las" this gives 37.
                        h.Write((byte)0x74); h.Write((ushort)0x8000); h.Write((ushort)(32 + name.Length));
                        // Packed and unpacked sizes are equal because the data is stored as is;
                        // the CRC32 of the data itself follows.
                        h.Write(data.Length); h.Write(data.Length); h.Write((byte)0); h.Write(Crc32(data));
                        h.Write(0x4A210000); h.Write((byte)20); h.Write((byte)0x30); h.Write((ushort)name.Length);
                        h.Write(0x20); h.Write(name);
                    });
                    // The file data follows its header directly and is not covered by the header
                    // CRC.
                    w.Write(data);
                }
                // End-of-archive block made of the 7 base bytes only.
                WriteRarHeader(w, h => { h.Write((byte)0x7B); h.Write((ushort)0x4000); h.Write((ushort)7); });
                w.Flush();
                return ms.ToArray();
            }
        }

        private static void WriteRarHeader(BinaryWriter w, Action<BinaryWriter> body)
        {
            using (MemoryStream ms = new MemoryStream())
            using (BinaryWriter h = new BinaryWriter(ms))
            {
                // The body is buffered first because its CRC has to be written before it.
                body(h);
                h.Flush();
                byte[] bytes = ms.ToArray();
                // Only the low 16 bits go in front; the size fields written by the bodies already
                // count these 2 bytes.
                w.Write((ushort)(Crc32(bytes) & 0xFFFF));
                w.Write(bytes);
            }
        }

        private static uint Crc32(byte[] bytes)
        {
            // Bitwise reflected CRC-32 with polynomial 0xEDB88320, an all-ones start value and a
            // final inversion, the common IEEE form. Its check value for ASCII "123456789" is
            // 0xCBF43926.
            uint crc = 0xFFFFFFFF;
            foreach (byte b in bytes)
            {
                crc ^= b;
                for (int k = 0; k < 8; k++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            return ~crc;
        }

        #endregion

        #region OCAD templates

        [Fact]
        public void OcadTemplates_AreReadAsVersion6WithoutObjectsAndWithASymbolForEachSettingsCode()
        {
            // The codes the OCAD file settings offer (frmRegistreraOCADFileSettings).
            int[] codes = { 1010, 1011, 1012, 1013, 1014, 1015, 1016, 1017, 1018, 1019, 1020, 1021, 2010, 2011, 2019, 2030, 2031, 2039, 2990 };
            foreach (string language in new[] { "SWE", "ENG" })
            {
                // Selects the template for the language, which GetOCADDefaultFileNamePath then
                // returns.
                GeneralClient.InitOCADDefaultFileName(language);
                OCADfile ocad = new OCADfile();

                ocad.Read(GeneralClient.GetOCADDefaultFileNamePath());

                Assert.Equal(6, ocad.FileHeader.Version);
                // WriteCurves678/WriteCliffs678 append their index blocks only to a template without one.
                Assert.Equal(0, ocad.FileHeader.ObjectIndexBlk);
                // GetOCADSymbol678 must find a symbol for each code the settings can offer, in
                // both templates.
                Assert.All(codes, code => Assert.NotNull(ocad.GetOCADSymbol678(code)));
            }
        }

        #endregion
    }
}
