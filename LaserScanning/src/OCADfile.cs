/*
 * Reads OCAD map files of versions 6 to 10 into memory and appends generated line objects, namely
 * contours, cliffs and slope lines, to such files. Read opens the file, records its length and
 * calls ReadOCADFile. That method reads the header and then, by version, the symbol chain, the
 * parameter strings or the setup, and finally the object index chain and the objects it points to.
 * The writers either copy a template to the target or write into m_FileName, build objects and
 * 256-entry index blocks in memory, and append them at the original file length, linking the
 * file's last index block to the first new one. They depend on the header, setup, scale parameter,
 * symbols and length kept from an earlier Read, and in thread mode they report progress and some
 * errors to a form instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Drawing;
using WinForms = System.Windows.Forms;
using System.Threading;

namespace LaserScanning
{

    /// <summary>
    /// Holds the parsed content of one OCAD file together with the values the writers reuse: the
    /// header, the setup or scale parameter, the symbols and the file length at read time. The
    /// constructor picks the mode: thread mode reports to a form, and plain mode is for batch use.
    /// </summary>
    public class OCADfile
    {
        /// <summary>
        /// Path of the file being read or written. Read and the template-copying writers set it,
        /// and WriteLaserElevationCurves910 writes into whatever it holds.
        /// </summary>
        private string m_FileName = "";
        /// <summary>
        /// True only when the form-taking constructor ran. It selects between reporting to the form
        /// with message boxes and throwing exceptions.
        /// </summary>
        private bool m_UseThread = false;
        private ManualResetEvent m_EventStop = null;
        private ManualResetEvent m_EventStopped = null;
        /// <summary>
        /// Receives progress strings through m_DelegateAddString and the end signal through
        /// m_DelegateThreadFinished. The calls go through Invoke so they run on the form's thread.
        /// </summary>
        private frmMain m_form = null;
        /// <summary>
        /// Byte length of the file when Read ran. The writers place the first new object index
        /// block exactly at this offset and link the file's existing chain to it, so it has to
        /// match the file on disk when a write starts.
        /// </summary>
        private long m_OrgFileLength;

        /// <summary>
        /// Filled by ReadOCADFileHeader. Version picks every format branch, and SetupPos,
        /// ObjectIndexBlk and the other offsets drive the seeks when reading and writing.
        /// </summary>
        private OCADFileHeader m_FileHeader = new OCADFileHeader();
        /// <summary>
        /// Symbols of version 9 and 10 files; m_Symbols678 holds those of versions 6 to 8. A read
        /// of one file fills only the collection for its version.
        /// </summary>
        private Collection<OCADSymbol> m_Symbols = new Collection<OCADSymbol>();
        private Collection<OCADSymbol678> m_Symbols678 = new Collection<OCADSymbol678>();
        private Collection<OCADParameter> m_Parameters = new Collection<OCADParameter>();
        /// <summary>
        /// Built from the type 1039 parameter string after the parameters are read. Its x, y and m
        /// strings give the offsets and scale used for every coordinate of version 9 and 10 files.
        /// </summary>
        private OCADScaleParameter m_ScaleParameter;
        private OCADColorParameter m_ColorParameter;
        /// <summary>
        /// Setup record of version 6 to 8 files. Its RealWorldOfsX, RealWorldOfsY and MapScale
        /// convert the coordinates of those versions.
        /// </summary>
        private OCADSetup m_Setup = new OCADSetup();
        /// <summary>
        /// Objects of version 9 and 10 files. m_Objects67 collects those of versions 6 to 8 and has
        /// no public property.
        /// </summary>
        private Collection<OCADObject> m_Objects = new Collection<OCADObject>();
        private Collection<OCADObject67> m_Objects67 = new Collection<OCADObject67>();

        private byte[] m_InFile;

        /// <summary>
        /// Plain mode: no form is attached, so failures are thrown, or in some writer checks simply
        /// end the call, and no progress is reported.
        /// </summary>
        public OCADfile()
        {
            m_UseThread = false;
        }
        /// <summary>
        /// Thread mode: progress and completion are reported to form, and several errors show a
        /// message box instead of throwing.
        /// </summary>
        public OCADfile(
            ManualResetEvent eventStop  // for interrupting main thread
            , ManualResetEvent eventStopped
            , frmMain form)
            : base()
        {
            m_UseThread = true;
            m_EventStop = eventStop;
            m_EventStopped = eventStopped;
            m_form = form;
        }
        /// <summary>
        /// The setter replaces the header as a whole. The writers read Version, SetupPos and
        /// ObjectIndexBlk from whatever object is set here.
        /// </summary>
        public OCADFileHeader FileHeader
        {
            get
            {
                return m_FileHeader;
            }
            set
            {
                m_FileHeader = value;
            }
        }

        /// <summary>
        /// Reading fills this only for version 9/10 files; a version 6 to 8 file leaves it
        /// untouched.
        /// </summary>
        public Collection<OCADObject> Objects
        {
            get
            {
                return m_Objects;
            }
            set
            {
                m_Objects = value;
            }
        }

        public Collection<OCADSymbol> Symbols
        {
            get
            {
                return m_Symbols;
            }
            set
            {
                m_Symbols = value;
            }
        }
        /// <summary>
        /// Filled by reading only for version 6 to 8 files.
        /// </summary>
        public Collection<OCADSymbol678> Symbols678
        {
            get
            {
                return m_Symbols678;
            }
            set
            {
                m_Symbols678 = value;
            }
        }

        /// <summary>
        /// Setting it points WriteLaserElevationCurves910 at another file. The other writers
        /// overwrite it with their target name after copying the template.
        /// </summary>
        public string FileName
        {
            get
            {
                return m_FileName;
            }
            set
            {
                m_FileName = value;
            }
        }
        /// <summary>
        /// Exposed with a setter so a caller can change the offset where the writers append new
        /// index blocks.
        /// </summary>
        public long OrgFileLength
        {
            get
            {
                return m_OrgFileLength;
            }
            set
            {
                m_OrgFileLength = value;
            }
        }

        /// <summary>
        /// Reads the whole file into this instance. The length taken here becomes the append offset
        /// for later writes. An exception from parsing skips the ready message and the finished
        /// call and reaches the caller.
        /// </summary>
        public void Read(string fileName)
        {
            // An empty name is rejected the same way as a null one.
            if (string.IsNullOrEmpty(fileName))
                throw new ArgumentNullException("fileName");

            m_FileName = fileName;
            string txt;

            // FileInfo.Length throws FileNotFoundException for a missing file, so that case ends
            // the call before anything is reported or opened.
            System.IO.FileInfo fi = new System.IO.FileInfo(m_FileName);
            m_OrgFileLength = fi.Length;

            if (m_UseThread)
            {
                txt = GeneralClient.GetLedText(GeneralClient.Application, "OCADfile", "Read_Read", GeneralClient.UserLanguage);
                // Invoke runs the form's delegate on its UI thread and waits for it, since this
                // method may run on a worker thread.
                m_form.Invoke(m_form.m_DelegateAddString, new Object[] { txt });
            }

            try
            {
                // The file is opened read-only, and the using block disposes the stream whether
                // parsing ends normally or fails.
                using (FileStream imageStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    ReadOCADFile(imageStream);
                }
            }
            catch { throw; }
            finally { }

            if (m_UseThread)
            {
                txt = GeneralClient.GetLedText(GeneralClient.Application, "OCADfile", "Read_Ready", GeneralClient.UserLanguage);
                m_form.Invoke(m_form.m_DelegateAddString, new Object[] { txt });
                // Signals the form that the worker is done. It is sent only after parsing
                // succeeded.
                m_form.Invoke(m_form.m_DelegateThreadFinished);
            }
        }

        /// <summary>
        /// Parses a complete OCAD stream, which must be seekable because each step seeks to
        /// absolute offsets taken from the header. For versions outside 6 to 10 only the header is
        /// read.
        /// </summary>
        public void ReadOCADFile(Stream stream)
        {


            ReadOCADFileHeader(stream);
            // For versions 9 and 10 a course setting project is reported with a message box, but
            // reading still goes on below; versions 6 to 8 pass through unchanged.
            switch (m_FileHeader.Version)
            {
                case (6):
                    break;
                case (7):
                    break;
                case (8):
                    break;
                case (9):
                    if (m_FileHeader.IsCourseSettingProject())
                        CommonFunctions.ShowMessageBox_Error("OCAD track file is not supported", GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
                    break;
                case (10):
                    if (m_FileHeader.IsCourseSettingProject())
                        CommonFunctions.ShowMessageBox_Error("OCAD track file is not supported", GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
                    break;
            }
            // The order matters: objects of these versions convert their coordinates with
            // m_ScaleParameter, which exists only once the parameter strings are read and the type
            // 1039 record is picked.
            if (m_FileHeader.Version == 9 || m_FileHeader.Version == 10)
            {
                ReadOCADSymbols(stream);
                ReadOCADParameter(stream);
                m_ScaleParameter = GetScaleParameter();
                ReadOCADObjects(stream);
            }
            // For versions 6 to 8 the setup must be read before the objects, because their
            // coordinates use its offsets and map scale.
            if (m_FileHeader.Version == 6 || m_FileHeader.Version == 7 || m_FileHeader.Version == 8)
            {
                ReadOCADSymbols(stream);
                ReadOCADSetup(stream);
                ReadOCADObjects(stream);
            }


        }

        /// <summary>
        /// Reads the fixed header from the stream's current position, which for ReadOCADFile is the
        /// start. The field order gives these byte offsets: mark 0, file type 2, status 3, version
        /// 4, subversions 6 and 7, first symbol block 8, object index block 12, setup position 16,
        /// setup size 20, info 24 and 28, string index block 32, file name 36 and 40, license 44.
        /// The writers rely on offset 12 when they create the first object index.
        /// </summary>
        public void ReadOCADFileHeader(Stream stream)
        {

            m_FileHeader.OCADMark = CommonFunctions.ReadInt16_LE(stream);
            // Any other leading 16-bit value stops the read with a FileLoadException before the
            // other fields are read.
            if (m_FileHeader.OCADMark != 3245)
            {
                String msg = String.Format(CultureInfo.InvariantCulture,
                    "Invalid FileCode encountered. Expecting {0}.", (short)3245);
                throw new FileLoadException(msg);
            }
            m_FileHeader.FileType = CommonFunctions.ReadByte(stream);
            m_FileHeader.FileStatus = CommonFunctions.ReadByte(stream);
            m_FileHeader.Version = CommonFunctions.ReadInt16_LE(stream);
            m_FileHeader.Subversion = CommonFunctions.ReadByte(stream);
            m_FileHeader.SubSubversion = CommonFunctions.ReadByte(stream);
            m_FileHeader.FirstSymbolIndexBlk = CommonFunctions.ReadInt32_LE(stream);
            m_FileHeader.ObjectIndexBlk = CommonFunctions.ReadInt32_LE(stream);
            m_FileHeader.SetupPos = CommonFunctions.ReadInt32_LE(stream);
            m_FileHeader.SetupSize = CommonFunctions.ReadInt32_LE(stream);
            m_FileHeader.InfoPos = CommonFunctions.ReadInt32_LE(stream);
            m_FileHeader.InfoSize = CommonFunctions.ReadInt32_LE(stream);
            m_FileHeader.StringIndexBlk = CommonFunctions.ReadInt32_LE(stream);
            m_FileHeader.FileNamePos = CommonFunctions.ReadInt32_LE(stream);
            m_FileHeader.FileNameSize = CommonFunctions.ReadInt32_LE(stream);
            m_FileHeader.FileLicenseNumber = CommonFunctions.ReadInt32_LE(stream);

        }

        /// <summary>
        /// Seeks to SetupPos and reads the setup record. The field sizes put MapScale at SetupPos +
        /// 24, RealWorldOfsX at + 32 and RealWorldOfsY at + 40, because 8 raw offset bytes, an
        /// 8-byte grid distance and four 2-byte modes come first (8 + 8 + 4 × 2 = 24). The version
        /// 6/7 writers overwrite exactly these three doubles.
        /// </summary>
        public void ReadOCADSetup(Stream stream)
        {
            stream.Seek(m_FileHeader.SetupPos, SeekOrigin.Begin);
            m_Setup.Offset = CommonFunctions.ReadBytes(stream, 8);
            m_Setup.rGridDist = CommonFunctions.ReadDouble64_LE(stream);
            m_Setup.WorkMode = CommonFunctions.ReadInt16_LE(stream);
            m_Setup.LineMode = CommonFunctions.ReadInt16_LE(stream);
            m_Setup.EditMode = CommonFunctions.ReadInt16_LE(stream);
            m_Setup.ActSym = CommonFunctions.ReadInt16_LE(stream);
            m_Setup.MapScale = CommonFunctions.ReadDouble64_LE(stream);
            m_Setup.RealWorldOfsX = CommonFunctions.ReadDouble64_LE(stream);
            m_Setup.RealWorldOfsY = CommonFunctions.ReadDouble64_LE(stream);

            m_Setup.RealWorldAngle = CommonFunctions.ReadDouble64_LE(stream);
            m_Setup.RealWorldGrid = CommonFunctions.ReadDouble64_LE(stream);
        }
        /// <summary>
        /// Walks the chain of symbol index blocks. Each block starts with the position of the next
        /// block, where zero ends the chain, followed by an array of symbol positions. Within a
        /// block, reading stops at the first zero position or after 256 entries. A header value of
        /// zero leaves NextSymBlock at its OCADSymbolBlock default.
        /// </summary>
        public void ReadOCADSymbols(Stream stream)
        {
            OCADSymbolBlock ocadSymbolBlock = new OCADSymbolBlock();

            if (m_FileHeader.FirstSymbolIndexBlk != 0)
            {
                ocadSymbolBlock.NextSymBlock = m_FileHeader.FirstSymbolIndexBlk;
            }

            // Records every block offset seen, so a chain that points back to an earlier block
            // raises a FileLoadException instead of looping forever.
            HashSet<int> visitedBlocks = new HashSet<int>();
            while (ocadSymbolBlock.NextSymBlock != 0)
            {
                checkBlockOffset(visitedBlocks, ocadSymbolBlock.NextSymBlock);
                // Block and symbol positions are absolute file offsets.
                stream.Seek(ocadSymbolBlock.NextSymBlock, SeekOrigin.Begin);
                // The same OCADSymbolBlock is reused: its next pointer and FilePos array are
                // replaced for each block, so only the current block's positions are kept.
                ocadSymbolBlock.NextSymBlock = CommonFunctions.ReadInt32_LE(stream);
                ocadSymbolBlock.FilePos = CommonFunctions.ReadIntArray(stream, ocadSymbolBlock.FilePos.Length);
                // i advances only inside the version branches below. Each entry seeks to its own
                // position, so symbol records need not follow each other in the file.
                for (int i = 0; i < 256 && ocadSymbolBlock.FilePos[i] != 0; )
                {
                    if (m_FileHeader.Version == 10 || m_FileHeader.Version == 9)
                    {
                        stream.Seek(ocadSymbolBlock.FilePos[i], SeekOrigin.Begin);
                        OCADSymbol ocadSymbol = new OCADSymbol();
                        readSymbol(stream, ref ocadSymbol);
                        m_Symbols.Add(ocadSymbol);
                        i++;
                    }
                    if (m_FileHeader.Version == 6 || m_FileHeader.Version == 7 || m_FileHeader.Version == 8)
                    {
                        stream.Seek(ocadSymbolBlock.FilePos[i], SeekOrigin.Begin);
                        OCADSymbol678 ocadSymbol678 = new OCADSymbol678();
                        readSymbol(stream, ref ocadSymbol678);
                        m_Symbols678.Add(ocadSymbol678);
                        i++;
                    }
                }
            }
        }
        /// <summary>
        /// Reads the fixed leading fields of a version 9/10 symbol: two 4-byte ints, eight single
        /// bytes, Extent and FilePos as ints, and Group and nColors as shorts. The remaining symbol
        /// bytes are not read, because the next symbol is reached by a fresh seek.
        /// </summary>
        private void readSymbol(Stream stream, ref OCADSymbol symbol)
        {

            symbol.Size = CommonFunctions.ReadInt32_LE(stream);
            symbol.SymNum = CommonFunctions.ReadInt32_LE(stream);
            symbol.Otp = CommonFunctions.ReadByte(stream);
            symbol.Flags = CommonFunctions.ReadByte(stream);
            symbol.Selected = CommonFunctions.ReadByte(stream);
            symbol.Status = CommonFunctions.ReadByte(stream);
            symbol.DrawingTool = CommonFunctions.ReadByte(stream);
            symbol.CsMode = CommonFunctions.ReadByte(stream);
            symbol.CsObjType = CommonFunctions.ReadByte(stream);
            symbol.CsCdFlags = CommonFunctions.ReadByte(stream);
            symbol.Extent = CommonFunctions.ReadInt32_LE(stream);
            symbol.FilePos = CommonFunctions.ReadInt32_LE(stream);
            symbol.Group = CommonFunctions.ReadInt16_LE(stream);
            symbol.nColors = CommonFunctions.ReadInt16_LE(stream);

            // Fills as many shorts as the Colors array holds, whatever nColors says.
            // GetOCADSymbolColor returns the first of them.
            for (int color = 0; color < symbol.Colors.Length; color++)
            {
                symbol.Colors[color] = CommonFunctions.ReadInt16_LE(stream);
            }
        }
        /// <summary>
        /// Version 6 to 8 symbols use 2-byte size, number, Otp and Extent fields and are read only
        /// up to Extent.
        /// </summary>
        private void readSymbol(Stream stream, ref OCADSymbol678 symbol)
        {

            symbol.Size = CommonFunctions.ReadInt16_LE(stream);
            symbol.SymNum = CommonFunctions.ReadInt16_LE(stream);
            symbol.Otp = CommonFunctions.ReadInt16_LE(stream);
            symbol.SymTp = CommonFunctions.ReadByte(stream);
            symbol.Flagg = CommonFunctions.ReadByte(stream);
            symbol.Extent = CommonFunctions.ReadInt16_LE(stream);
        }

        /// <summary>
        /// Searches the symbols in order by number and returns null when no version 9/10 symbol
        /// matches.
        /// </summary>
        public OCADSymbol GetOCADSymbol(int symbolnumber)
        {

            if (m_Symbols != null)
            {
                foreach (OCADSymbol symbol in m_Symbols)
                {
                    if (symbol.SymNum == symbolnumber)
                        return symbol;
                }
            }
            return null;
        }
        /// <summary>
        /// Searches the version 6 to 8 symbols by number and returns null when none matches.
        /// </summary>
        public OCADSymbol678 GetOCADSymbol678(int symbolnumber)
        {

            if (m_Symbols != null)
            {
                foreach (OCADSymbol678 symbol in m_Symbols678)
                {
                    if (symbol.SymNum == symbolnumber)
                        return symbol;
                }
            }
            return null;
        }

        /// <summary>
        /// Looks up a symbol's extent so the writers can widen an object's bounding box by it. The
        /// collection searched follows the file version. An unknown symbol number or a version
        /// outside 6 to 10 gives 0, and the box is then just the range of the points.
        /// </summary>
        public int GetOCADSymbolExtent(int symbolnumber)
        {
            int extent = 0;
            if (m_FileHeader.Version == 10 || m_FileHeader.Version == 9)
            {


                if (m_Symbols != null)
                {
                    foreach (OCADSymbol symbol in m_Symbols)
                    {
                        if (symbol.SymNum == symbolnumber)
                            return symbol.Extent;
                    }
                }
            }
            if (m_FileHeader.Version == 6 || m_FileHeader.Version == 7 || m_FileHeader.Version == 8)
            {
                if (m_Symbols678 != null)
                {
                    foreach (OCADSymbol678 symbol in m_Symbols678)
                    {
                        if (symbol.SymNum == symbolnumber)
                            return symbol.Extent;
                    }
                }
            }
            return extent;
        }

        /// <summary>
        /// Returns the first colour entry of a version 9/10 symbol, or 0 when the number is not
        /// found. For versions 6 to 8 a message box is shown and 0 is returned.
        /// </summary>
        public short GetOCADSymbolColor(int symbolnumber)
        {
            if (m_FileHeader.Version == 10 || m_FileHeader.Version == 9)
            {

                if (m_Symbols != null)
                {
                    foreach (OCADSymbol symbol in m_Symbols)
                    {
                        if (symbol.SymNum == symbolnumber)
                            return symbol.Colors[0];
                    }
                }
            }
            if (m_FileHeader.Version == 6 || m_FileHeader.Version == 7 || m_FileHeader.Version == 8)
            {
                CommonFunctions.ShowMessageBox_Error("Version 6,7,8 not supported", GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            return 0;
        }

        /// <summary>
        /// Reads every parameter string in two passes. The first pass follows the chain of
        /// parameter index blocks from StringIndexBlk. For each block it reads the next-block
        /// pointer and then 16 bytes for each entry the block already holds: Pos, Len, RecType and
        /// ObjIndex. The second pass seeks to each used entry and reads its text, so the jumps to
        /// string data never disturb the position inside an index block.
        /// </summary>
        public void ReadOCADParameter(Stream stream)
        {

            List<OCADParameterStringBlock> parameterStringBlockList = new List<OCADParameterStringBlock>();

            int nextParameterIndexBlock = m_FileHeader.StringIndexBlk;

            // The same loop guard as for symbols: revisiting a block offset raises a
            // FileLoadException.
            HashSet<int> visitedBlocks = new HashSet<int>();
            while (nextParameterIndexBlock != 0)
            {
                checkBlockOffset(visitedBlocks, nextParameterIndexBlock);
                OCADParameterStringBlock ocadParameterStringBlock = new OCADParameterStringBlock();
                stream.Seek(nextParameterIndexBlock, SeekOrigin.Begin);
                ocadParameterStringBlock.NextParameterIndexBlock = CommonFunctions.ReadInt32_LE(stream);
                nextParameterIndexBlock = ocadParameterStringBlock.NextParameterIndexBlock;
                // The entry count comes from the list that OCADParameterStringBlock builds, so it
                // fixes how many 16-byte entries each block is taken to contain.
                for (int index = 0; index < ocadParameterStringBlock.ParameterIndexBlockList.Count; index++)
                {
                    OCADParameterIndex ocadParameterIndex = ocadParameterStringBlock.ParameterIndexBlockList[index];
                    ocadParameterIndex.Pos = CommonFunctions.ReadInt32_LE(stream);
                    ocadParameterIndex.Len = CommonFunctions.ReadInt32_LE(stream);
                    ocadParameterIndex.RecType = CommonFunctions.ReadInt32_LE(stream);
                    ocadParameterIndex.ObjIndex = CommonFunctions.ReadInt32_LE(stream);
                }
                parameterStringBlockList.Add(ocadParameterStringBlock);
            }

            foreach (OCADParameterStringBlock ocadParameterStringBlock in parameterStringBlockList)
            {
                foreach (OCADParameterIndex ocadParameterIndex in ocadParameterStringBlock.ParameterIndexBlockList)
                {
                    // Entries with Pos zero are unused slots and produce no parameter.
                    if (ocadParameterIndex.Pos != 0)
                    {
                        stream.Seek(ocadParameterIndex.Pos, SeekOrigin.Begin);
                        OCADParameter ocadParameter = new OCADParameter();
                        readParameter(stream, ocadParameterIndex, ref ocadParameter);
                        m_Parameters.Add(ocadParameter);
                    }
                }
            }
        }
        /// <summary>
        /// Copies the record type and decodes Len bytes at the current position as ASCII.
        /// ASCIIEncoding turns bytes above 127 into '?'.
        /// </summary>
        private void readParameter(Stream stream, OCADParameterIndex parameterIndex, ref OCADParameter parameter)
        {


            parameter.RecType = parameterIndex.RecType;
            ASCIIEncoding encod = new ASCIIEncoding();
            // Rejects a negative Len, or one longer than what is left in the stream, before the
            // buffer is allocated. For example, Len 500 with 200 bytes remaining raises a
            // FileLoadException.
            checkAvailable(stream, parameterIndex.Len, 1);
            parameter.ParameterString = encod.GetString(CommonFunctions.ReadBytes(stream, parameterIndex.Len));

        }
        /// <summary>
        /// Returns the first parameter with the given record type, or null. Later records of the
        /// same type are reached only through GetParameterList.
        /// </summary>
        public OCADParameter GetParameter(int recType)
        {

            if (m_Parameters != null)
            {
                foreach (OCADParameter parameter in m_Parameters)
                {
                    if (parameter.RecType == recType)
                        return parameter;
                }
            }
            return null;
        }
        /// <summary>
        /// Returns all parameters with the record type in file order. The list is empty when none
        /// match, and the result is null only if m_Parameters itself is null.
        /// </summary>
        public List<OCADParameter> GetParameterList(int recType)
        {
            List<OCADParameter> parameterList = new List<OCADParameter>();
            if (m_Parameters != null)
            {
                foreach (OCADParameter parameter in m_Parameters)
                {
                    if (parameter.RecType == recType)
                        parameterList.Add(parameter);
                }
                return parameterList;
            }
            else return null;
        }

        /// <summary>
        /// Wraps the first type 1039 parameter, or returns null when the file has none.
        /// ReadOCADFile stores the result, and version 9/10 object reading dereferences it.
        /// </summary>
        public OCADScaleParameter GetScaleParameter()
        {
            OCADParameter ocadParameter = GetParameter(1039);

            if (ocadParameter != null)
                return new OCADScaleParameter(ocadParameter);
            else 
                return null;
 
        }

        /// <summary>
        /// Searches the type 9 parameters for the colour with the given number. Each record is
        /// wrapped as an OCADColorParameter, and its n string is compared after its first character
        /// is dropped, so number 12 matches an n whose remaining text is "12". Returns null when
        /// nothing matches.
        /// </summary>
        public OCADColorParameter GetColorParameter(short number)
        {
            List<OCADParameter> list = GetParameterList(9);
            if (list != null)
            {
                OCADColorParameter p;
                foreach (OCADParameter ocadParameter in list)
                {
                    p = new OCADColorParameter(ocadParameter);
                    if (p.n.Substring(1) == number.ToString())
                        return p;
                }
                return null;
            }
            else return null;
        }

        /// <summary>
        /// Reads the object index chain from ObjectIndexBlk and then each object it points to. As
        /// with parameters, all index blocks are collected first and the objects are read
        /// afterwards. The two versions are handled in separate branches because entry size, field
        /// widths and coordinate conversion differ.
        /// </summary>
        public void ReadOCADObjects(Stream stream)
        {
            if (m_FileHeader.Version == 10 || m_FileHeader.Version == 9)
            {
                List<OCADObjectIndexBlock> ocadObjectIndexBlockList = new List<OCADObjectIndexBlock>();

                // A zero ObjectIndexBlk means the file has no object index, and both passes do
                // nothing.
                int nextObjectIndexBlock = m_FileHeader.ObjectIndexBlk;
                // Guards against index chains that revisit a block, which would otherwise never
                // reach a zero pointer.
                HashSet<int> visitedBlocks = new HashSet<int>();
                while (nextObjectIndexBlock != 0)
                {
                    checkBlockOffset(visitedBlocks, nextObjectIndexBlock);
                    OCADObjectIndexBlock ocadObjectIndexBlock = new OCADObjectIndexBlock();
                    stream.Seek(nextObjectIndexBlock, SeekOrigin.Begin);
                    ocadObjectIndexBlock.NextObjectIndexBlock = CommonFunctions.ReadInt32_LE(stream);
                    nextObjectIndexBlock = ocadObjectIndexBlock.NextObjectIndexBlock;
                    // Each 9/10 block holds MAXIMUM_NUMBER_INDEX entries of 40 bytes, and every
                    // entry is read even when it is unused.
                    for (int index = 0; index < OCADObjectIndexBlock.MAXIMUM_NUMBER_INDEX; index++)
                    {
                        OCADObjectIndex ocadObjectIndex = new OCADObjectIndex();

                        // Each corner arrives as two 4-byte raw values and is converted with the
                        // scale parameter's x, y and m strings. A decimal comma is turned into a
                        // dot and the text goes through GetNumberFromStr before an
                        // invariant-culture parse, so the result does not depend on the machine's
                        // locale.
                        byte[] ba = CommonFunctions.ReadBytes(stream, 4);
                        byte[] bb = CommonFunctions.ReadBytes(stream, 4);
                        ocadObjectIndex.LowerLeft = new OCADCoord(ba, bb, double.Parse(CommonFunctions.GetNumberFromStr(m_ScaleParameter.x.Replace(",", ".")), CultureInfo.InvariantCulture),
                            double.Parse(CommonFunctions.GetNumberFromStr(m_ScaleParameter.y.Replace(",", ".")), CultureInfo.InvariantCulture),
                            double.Parse(CommonFunctions.GetNumberFromStr(m_ScaleParameter.m.Replace(",", ".")), CultureInfo.InvariantCulture));
                        ba = CommonFunctions.ReadBytes(stream, 4);
                        bb = CommonFunctions.ReadBytes(stream, 4);
                        ocadObjectIndex.UpperRight = new OCADCoord(ba, bb, double.Parse(CommonFunctions.GetNumberFromStr(m_ScaleParameter.x.Replace(",", ".")), CultureInfo.InvariantCulture),
                            double.Parse(CommonFunctions.GetNumberFromStr(m_ScaleParameter.y.Replace(",", ".")), CultureInfo.InvariantCulture),
                            double.Parse(CommonFunctions.GetNumberFromStr(m_ScaleParameter.m.Replace(",", ".")), CultureInfo.InvariantCulture));
                        ocadObjectIndex.Pos = CommonFunctions.ReadInt32_LE(stream);
                        ocadObjectIndex.Len = CommonFunctions.ReadInt32_LE(stream);
                        ocadObjectIndex.Sym = CommonFunctions.ReadInt32_LE(stream);
                        ocadObjectIndex.ObjType = CommonFunctions.ReadByte(stream);
                        ocadObjectIndex.EncryptedMode = CommonFunctions.ReadByte(stream);
                        ocadObjectIndex.Status = CommonFunctions.ReadByte(stream);
                        ocadObjectIndex.ViewType = CommonFunctions.ReadByte(stream);
                        ocadObjectIndex.Color = CommonFunctions.ReadInt16_LE(stream);
                        ocadObjectIndex.Res1 = CommonFunctions.ReadInt16_LE(stream);
                        ocadObjectIndex.ImpLayer = CommonFunctions.ReadInt16_LE(stream);
                        ocadObjectIndex.Res2 = CommonFunctions.ReadInt16_LE(stream);
                        // Unused entries are kept as well, so the in-memory block mirrors the one
                        // in the file.
                        ocadObjectIndexBlock.ObjectIndexList.Add(ocadObjectIndex);
                    }
                    ocadObjectIndexBlockList.Add(ocadObjectIndexBlock);
                }

                foreach (OCADObjectIndexBlock ocadObjectIndexBlock in ocadObjectIndexBlockList)
                {
                    foreach (OCADObjectIndex ocadObjectIndex in ocadObjectIndexBlock.ObjectIndexList)
                    {
                        // A zero Pos marks an unused slot. Every other entry is reached by a
                        // direct seek.
                        if (ocadObjectIndex.Pos != 0)
                        {
                            stream.Seek(ocadObjectIndex.Pos, SeekOrigin.Begin);
                            OCADObject ocadObject = new OCADObject();
                            readObject(stream, ref ocadObject);
                            m_Objects.Add(ocadObject);
                        }
                    }
                }
            }
            if (m_FileHeader.Version == 6 || m_FileHeader.Version == 7 || m_FileHeader.Version == 8)
            {
                List<OCADObjectIndexBlock678> ocadObjectIndexBlockList = new List<OCADObjectIndexBlock678>();

                int nextObjectIndexBlock = m_FileHeader.ObjectIndexBlk;
                HashSet<int> visitedBlocks = new HashSet<int>();
                while (nextObjectIndexBlock != 0)
                {
                    checkBlockOffset(visitedBlocks, nextObjectIndexBlock);
                    OCADObjectIndexBlock678 ocadObjectIndexBlock = new OCADObjectIndexBlock678();
                    stream.Seek(nextObjectIndexBlock, SeekOrigin.Begin);
                    ocadObjectIndexBlock.NextObjectIndexBlock = CommonFunctions.ReadInt32_LE(stream);
                    nextObjectIndexBlock = ocadObjectIndexBlock.NextObjectIndexBlock;
                    // Version 6 to 8 blocks have 256 entries of 24 bytes each, with a 2-byte
                    // unsigned Len and a 2-byte Sym.
                    for (int index = 0; index < 256; index++)
                    {
                        OCADObjectIndex678 ocadObjectIndex678 = new OCADObjectIndex678();

                        byte[] ba = CommonFunctions.ReadBytes(stream, 4);
                        byte[] bb = CommonFunctions.ReadBytes(stream, 4);
                        // Coordinates of these versions use the setup's real-world offsets and map
                        // scale instead of the scale parameter.
                        ocadObjectIndex678.LowerLeft = new OCADCoord(ba, bb, m_Setup.RealWorldOfsX, m_Setup.RealWorldOfsY, m_Setup.MapScale);
                        ba = CommonFunctions.ReadBytes(stream, 4);
                        bb = CommonFunctions.ReadBytes(stream, 4);
                        ocadObjectIndex678.UpperRight = new OCADCoord(ba, bb, m_Setup.RealWorldOfsX, m_Setup.RealWorldOfsY, m_Setup.MapScale);
                        ocadObjectIndex678.Pos = CommonFunctions.ReadInt32_LE(stream);
                        // Len is an unsigned 16-bit value, so a version 6 to 8 object record can
                        // span at most 65535 bytes.
                        ocadObjectIndex678.Len = CommonFunctions.ReadUInt16_LE(stream);
                        ocadObjectIndex678.Sym = CommonFunctions.ReadInt16_LE(stream);
                        ocadObjectIndexBlock.ObjectIndexList.Add(ocadObjectIndex678);
                    }
                    ocadObjectIndexBlockList.Add(ocadObjectIndexBlock);
                }

                foreach (OCADObjectIndexBlock678 ocadObjectIndexBlock in ocadObjectIndexBlockList)
                {
                    foreach (OCADObjectIndex678 ocadObjectIndex678 in ocadObjectIndexBlock.ObjectIndexList)
                    {
                        if (ocadObjectIndex678.Pos != 0)
                        {
                            stream.Seek(ocadObjectIndex678.Pos, SeekOrigin.Begin);
                            OCADObject67 ocadObject67 = new OCADObject67();
                            readObject67(stream, ref ocadObject67);
                            m_Objects67.Add(ocadObject67);
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Reads a version 6/7 object: a 32-byte head (2+1+1+2+2+2+2+4 bytes of fields plus 16
        /// bytes of ReasId) followed by nItem points of 8 bytes each. This is why the writers give
        /// such objects an index Len of 32 + nItem × 8.
        /// </summary>
        private void readObject67(Stream stream, ref OCADObject67 mObject)
        {


            mObject.Sym = CommonFunctions.ReadInt16_LE(stream);
            mObject.Otp = CommonFunctions.ReadByte(stream);
            mObject.UniCode = CommonFunctions.ReadByte(stream);
            mObject.nItem = CommonFunctions.ReadInt16_LE(stream);
            mObject.nText = CommonFunctions.ReadInt16_LE(stream);
            mObject.Ang = CommonFunctions.ReadInt16_LE(stream);
            mObject.Res1 = CommonFunctions.ReadInt16_LE(stream);
            mObject.ResHeight = CommonFunctions.ReadInt32_LE(stream);
            // ReasId is read as 16 one-byte characters.
            mObject.ReasId = CommonFunctions.ReadChar(stream, 16);
            // Before Poly is allocated, checks that nItem is not negative and that nItem × 8 bytes
            // remain. For example, nItem 100 needs 800 bytes left in the stream, or a
            // FileLoadException is raised.
            checkAvailable(stream, mObject.nItem, 8);
            mObject.Poly = new OCADCoord[mObject.nItem];
            for (int i2 = 0; i2 < mObject.nItem; i2++)
            {
                byte[] ba = CommonFunctions.ReadBytes(stream, 4);
                byte[] bb = CommonFunctions.ReadBytes(stream, 4);
                OCADCoord poly = new OCADCoord(ba, bb, m_Setup.RealWorldOfsX, m_Setup.RealWorldOfsY, m_Setup.MapScale);
                mObject.Poly[i2] = poly;
            }
        }
        /// <summary>
        /// Reads a version 9/10 object: a 40-byte head (4+1+1+2+4+2+2+4+2+2+8+1+1+2+4 bytes)
        /// followed by nItem points of 8 bytes. This matches the index Len of 40 + nItem × 8 used
        /// by WriteLaserElevationCurves910.
        /// </summary>
        private void readObject(Stream stream, ref OCADObject mObject)
        {


            mObject.Sym = CommonFunctions.ReadInt32_LE(stream);
            mObject.Otp = CommonFunctions.ReadByte(stream);
            mObject.Res0 = CommonFunctions.ReadByte(stream);
            mObject.Ang = CommonFunctions.ReadInt16_LE(stream);
            mObject.nItem = CommonFunctions.ReadInt32_LE(stream);
            mObject.nText = CommonFunctions.ReadInt16_LE(stream);
            mObject.Res1 = CommonFunctions.ReadInt16_LE(stream);
            mObject.Col = CommonFunctions.ReadInt32_LE(stream);
            mObject.LineWidth = CommonFunctions.ReadInt16_LE(stream);
            mObject.DiamFlags = CommonFunctions.ReadInt16_LE(stream);
            mObject.Res2 = CommonFunctions.ReadDouble64_LE(stream);
            mObject.Mark = CommonFunctions.ReadByte(stream);
            mObject.Res3 = CommonFunctions.ReadByte(stream);
            mObject.Res4 = CommonFunctions.ReadInt16_LE(stream);
            mObject.Height = CommonFunctions.ReadInt32_LE(stream);
            // nItem is a 4-byte count here, so the same remaining-bytes check stops a huge or
            // negative value before the array is created.
            checkAvailable(stream, mObject.nItem, 8);
            mObject.Poly = new OCADCoord[mObject.nItem];
            for (int i2 = 0; i2 < mObject.nItem; i2++)
            {
                byte[] ba = CommonFunctions.ReadBytes(stream, 4);
                byte[] bb = CommonFunctions.ReadBytes(stream, 4);
                // Uses m_ScaleParameter, which ReadOCADFile sets before it reads objects.
                OCADCoord poly = new OCADCoord(ba, bb, double.Parse(CommonFunctions.GetNumberFromStr(m_ScaleParameter.x.Replace(",", ".")), CultureInfo.InvariantCulture),
                    double.Parse(CommonFunctions.GetNumberFromStr(m_ScaleParameter.y.Replace(",", ".")), CultureInfo.InvariantCulture),
                    double.Parse(CommonFunctions.GetNumberFromStr(m_ScaleParameter.m.Replace(",", ".")), CultureInfo.InvariantCulture));
                mObject.Poly[i2] = poly;
            }


        }


        /// <summary>
        /// The index blocks are written first so that the stream ends up positioned at the start of
        /// the object area. I/O errors in either step are passed on to the caller.
        /// </summary>
        public void Write(Stream stream
            , List<OCADObject67> ocadObjectList
            , List<OCADObjectIndexBlock678> ocadObjectIndexBlockList)
        {
            try
            {
                // The builders compute each entry's Pos as OrgFileLength plus the size of all new
                // index blocks plus the lengths of earlier objects, which is exactly where the
                // sequential object writes land.
                WriteOCADObjectIndexBlock(stream, ocadObjectIndexBlockList);
            }
            catch (IOException) { throw; }

            try
            {
                WriteOCADObject(stream, ocadObjectList);
            }
            catch (IOException) { throw; }

        }
        /// <summary>
        /// Order matters: writing the index leaves the stream where the objects begin. IOExceptions
        /// are passed on to the caller.
        /// </summary>
        public void Write(Stream stream
           , List<OCADObject> ocadObjectList
           , List<OCADObjectIndexBlock> ocadObjectIndexBlockList)
        {
            try
            {
                WriteOCADObjectIndexBlock(stream, ocadObjectIndexBlockList);
            }
            catch (IOException) { throw; }

            try
            {
                WriteOCADObject(stream, ocadObjectList);
            }
            catch (IOException) { throw; }

        }
        /// <summary>
        /// Links the new version 6 to 8 index blocks into the file and writes them. If the header
        /// already points to an index, the chain is walked to its last block, and that block's zero
        /// next pointer is overwritten with OrgFileLength. Otherwise OrgFileLength becomes the
        /// header's first index position. The blocks are then written one after another from
        /// OrgFileLength, with the NextObjectIndexBlock values the builders have already set.
        /// </summary>
        public void WriteOCADObjectIndexBlock(Stream stream, List<OCADObjectIndexBlock678> ocadObjectIndexBlockList)
        {
            if (FileHeader.ObjectIndexBlk != 0)
            {
                stream.Seek(FileHeader.ObjectIndexBlk, SeekOrigin.Begin);
                Int32 pr = CommonFunctions.ReadInt32_LE(stream);
                while ((pr != 0) && (pr <= m_OrgFileLength))
                {
                    // Each version 6–8 index block takes 6148 bytes: a 4-byte next-block pointer
                    // plus 256 entries of 24 bytes (four 4-byte corner values, 4-byte Pos, 2-byte
                    // Len, 2-byte Sym). The walk follows the next-block pointers. It stops at a
                    // zero pointer or at a pointer past the original file length.
                    stream.Seek(pr, SeekOrigin.Begin);  // 6148= 4 bytes next index pointer + 6144 bytes index 
                    pr = CommonFunctions.ReadInt32_LE(stream);
                }
                // After the loop the stream sits just past the last pointer read, so stepping back
                // 4 bytes places it on the pointer to overwrite.
                stream.Seek(-4, SeekOrigin.Current);
                // A pointer beyond the original length means the chain was not followed to a zero
                // pointer. In thread mode only a message box is shown and the new blocks are still
                // written; in plain mode a ProcessException ends the write.
                if (pr <= OrgFileLength)
                    CommonFunctions.WriteInt32_LE(stream, (int)OrgFileLength);  // Add next Index block
                else
                {
                    if (m_UseThread)
                        CommonFunctions.ShowMessageBox_Error("Corrupt OCAD file (or insufficient programming ;-)).", GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
                    else
                        throw new frmBatch.ProcessException("Corrupt OCAD file (or insufficient programming ;-)).");
                }
            }
            else
            {
                // Offset 12 is where ReadOCADFileHeader reads ObjectIndexBlk, so this makes the
                // file's header point at the first new block. The in-memory header is updated to
                // match.
                FileHeader.ObjectIndexBlk = (int)OrgFileLength;
                stream.Seek(12, SeekOrigin.Begin);
                CommonFunctions.WriteInt32_LE(stream, (int)OrgFileLength);  // Add next Index block
            }

            // Seeks to the original end. Writing past the current length extends the file.
            stream.Seek(OrgFileLength, SeekOrigin.Begin);
            foreach (OCADObjectIndexBlock678 ocadObjectIndexBlock in ocadObjectIndexBlockList)
            {
                WriteOCADObjectIndex(stream, ocadObjectIndexBlock);
            }


        }
        /// <summary>
        /// Links and writes version 9/10 index blocks the same way as the 6 to 8 overload: walk to
        /// the last block, patch its pointer (or header offset 12), then write the blocks from
        /// OrgFileLength.
        /// </summary>
        public void WriteOCADObjectIndexBlock(Stream stream, List<OCADObjectIndexBlock> ocadObjectIndexBlockList)
        {
            if (FileHeader.ObjectIndexBlk != 0)
            {
                stream.Seek(FileHeader.ObjectIndexBlk, SeekOrigin.Begin);
                Int32 pr = CommonFunctions.ReadInt32_LE(stream);
                while ((pr != 0) && (pr <= m_OrgFileLength))
                {
                    // Each version 9/10 index block takes 10244 bytes: a 4-byte pointer plus 256
                    // entries of 40 bytes (16 bytes of corners, Pos, Len and Sym at 4 bytes each,
                    // four single bytes and four shorts). As in the 6–8 variant, the walk follows
                    // the next-block pointers.
                    stream.Seek(pr, SeekOrigin.Begin);  // 10244= 4 bytes next index pointer + 10240 bytes index 
                    pr = CommonFunctions.ReadInt32_LE(stream);
                }
                stream.Seek(-4, SeekOrigin.Current);
                if (pr <= OrgFileLength)
                    CommonFunctions.WriteInt32_LE(stream, (int)OrgFileLength);  // Add next Index block
                else
                    if (m_UseThread)
                        CommonFunctions.ShowMessageBox_Error("Corrupt OCAD file (or insufficient programming ;-)).", GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
                    else
                        throw new frmBatch.ProcessException("Corrupt OCAD file (or insufficient programming ;-)).");
            }
            else
            {
                FileHeader.ObjectIndexBlk = (int)OrgFileLength;
                stream.Seek(12, SeekOrigin.Begin);
                CommonFunctions.WriteInt32_LE(stream, (int)OrgFileLength);  // Add next Index block
            }

            stream.Seek(OrgFileLength, SeekOrigin.Begin);
            foreach (OCADObjectIndexBlock ocadObjectIndexBlock in ocadObjectIndexBlockList)
            {
                WriteOCADObjectIndex(stream, ocadObjectIndexBlock);
            }


        }
        /// <summary>
        /// Writes one version 6 to 8 index block in file layout: the next-block pointer, then for
        /// each entry the raw corner bytes, Pos as 4 bytes, Len as 2 unsigned bytes and Sym as 2
        /// bytes. The block takes 6148 bytes only if ObjectIndexList holds 256 entries and each
        /// coordinate array holds the 4 bytes the reader expects. The builders in this class fill
        /// 256 entries.
        /// </summary>
        public void WriteOCADObjectIndex(Stream stream, OCADObjectIndexBlock678 ocadObjectIndexBlock)
        {
            CommonFunctions.WriteInt32_LE(stream, ocadObjectIndexBlock.NextObjectIndexBlock);
            foreach (OCADObjectIndex678 oi in ocadObjectIndexBlock.ObjectIndexList)
            {
                CommonFunctions.WriteBytes(stream, oi.LowerLeft.x);
                CommonFunctions.WriteBytes(stream, oi.LowerLeft.y);
                CommonFunctions.WriteBytes(stream, oi.UpperRight.x);
                CommonFunctions.WriteBytes(stream, oi.UpperRight.y);
                CommonFunctions.WriteInt32_LE(stream, oi.Pos);
                CommonFunctions.WriteUInt16_LE(stream, oi.Len);
                CommonFunctions.WriteInt16_LE(stream, oi.Sym);
            }
        }
        /// <summary>
        /// Writes one version 9/10 index block with the same leading pointer and corners, then Pos,
        /// Len and Sym as 4-byte ints, four single bytes and four shorts. That is 40 bytes per
        /// entry, in the order ReadOCADObjects reads them.
        /// </summary>
        public void WriteOCADObjectIndex(Stream stream, OCADObjectIndexBlock ocadObjectIndexBlock)
        {
            CommonFunctions.WriteInt32_LE(stream, ocadObjectIndexBlock.NextObjectIndexBlock);
            foreach (OCADObjectIndex oi in ocadObjectIndexBlock.ObjectIndexList)
            {
                CommonFunctions.WriteBytes(stream, oi.LowerLeft.x);
                CommonFunctions.WriteBytes(stream, oi.LowerLeft.y);
                CommonFunctions.WriteBytes(stream, oi.UpperRight.x);
                CommonFunctions.WriteBytes(stream, oi.UpperRight.y);
                CommonFunctions.WriteInt32_LE(stream, oi.Pos);
                CommonFunctions.WriteInt32_LE(stream, oi.Len);
                CommonFunctions.WriteInt32_LE(stream, oi.Sym);
                CommonFunctions.WriteByte(stream, oi.ObjType);
                CommonFunctions.WriteByte(stream, oi.EncryptedMode);
                CommonFunctions.WriteByte(stream, oi.Status);
                CommonFunctions.WriteByte(stream, oi.ViewType);
                CommonFunctions.WriteInt16_LE(stream, oi.Color);
                CommonFunctions.WriteInt16_LE(stream, oi.Res1);
                CommonFunctions.WriteInt16_LE(stream, oi.ImpLayer);
                CommonFunctions.WriteInt16_LE(stream, oi.Res2);

            }
        }

        /// <summary>
        /// Writes version 6/7 objects back to back in the field order readObject67 reads them.
        /// nItem is written as stored while the points come from Poly, so the builders set both
        /// from the same list. ReasId is written with its own length, while readObject67 takes it
        /// as 16 characters.
        /// </summary>
        public void WriteOCADObject(Stream stream, List<OCADObject67> ocadObjectList)
        {
            foreach (OCADObject67 o in ocadObjectList)
            {
                CommonFunctions.WriteInt16_LE(stream, o.Sym);
                CommonFunctions.WriteByte(stream, o.Otp);
                CommonFunctions.WriteByte(stream, o.UniCode);
                CommonFunctions.WriteInt16_LE(stream, o.nItem);
                CommonFunctions.WriteInt16_LE(stream, o.nText);
                CommonFunctions.WriteInt16_LE(stream, o.Ang);
                CommonFunctions.WriteInt16_LE(stream, o.Res1);
                CommonFunctions.WriteInt32_LE(stream, o.ResHeight);
                CommonFunctions.WriteChar(stream, o.ReasId);
                for (int ft = 0; ft < o.Poly.Length; ft++)
                {
                    CommonFunctions.WriteBytes(stream, o.Poly[ft].x);
                    CommonFunctions.WriteBytes(stream, o.Poly[ft].y);
                }
            }
        }
        /// <summary>
        /// Writes version 9/10 objects back to back in readObject's field order. Here too, nItem
        /// and Poly.Length have to agree for the index Len to match the bytes written.
        /// </summary>
        public void WriteOCADObject(Stream stream, List<OCADObject> ocadObjectList)
        {
            foreach (OCADObject o in ocadObjectList)
            {
                CommonFunctions.WriteInt32_LE(stream, o.Sym);
                CommonFunctions.WriteByte(stream, o.Otp);
                CommonFunctions.WriteByte(stream, o.Res0);
                CommonFunctions.WriteInt16_LE(stream, o.Ang);
                CommonFunctions.WriteInt32_LE(stream, o.nItem);
                CommonFunctions.WriteInt16_LE(stream, o.nText);
                CommonFunctions.WriteInt16_LE(stream, o.Res1);
                CommonFunctions.WriteInt32_LE(stream, o.Col);
                CommonFunctions.WriteInt16_LE(stream, o.LineWidth);
                CommonFunctions.WriteInt16_LE(stream, o.DiamFlags);
                CommonFunctions.WriteDouble64_LE(stream, o.Res2);
                CommonFunctions.WriteByte(stream, o.Mark);
                CommonFunctions.WriteByte(stream, o.Res3);
                CommonFunctions.WriteInt16_LE(stream, o.Res4);
                CommonFunctions.WriteInt32_LE(stream, o.Height);
                for (int ft = 0; ft < o.Poly.Length; ft++)
                {
                    CommonFunctions.WriteBytes(stream, o.Poly[ft].x);
                    CommonFunctions.WriteBytes(stream, o.Poly[ft].y);
                }
            }
        }
        /// <summary>
        /// Computes an object's index rectangle from its points: the minimum and maximum xc and yc,
        /// widened on every side by the symbol extent. For points with x from 100 to 500, y from
        /// 200 to 300 and an extent of 25, the corners become (75, 175) and (525, 325). The array
        /// must hold at least one point, because the first point seeds the limits.
        /// </summary>
        private void getObjectExtentCoord(OCADCoord[] ocadCoordArray, int symbolExtent, ref OCADCoord ocadLowerLeftCoord, ref OCADCoord ocadUpperRightCoord
            ,double xOffset, double yOffset, double mapScale)
        {
            int xmax = ocadCoordArray[0].xc;
            int xmin = ocadCoordArray[0].xc;
            int ymax = ocadCoordArray[0].yc;
            int ymin = ocadCoordArray[0].yc;

            foreach (OCADCoord c in ocadCoordArray)
            {
                if (c.xc > xmax) xmax = c.xc;
                if (c.xc < xmin) xmin = c.xc;
                if (c.yc > ymax) ymax = c.yc;
                if (c.yc < ymin) ymin = c.yc;
            }
           
            // The caller passes the offsets and scale it used for the polygon points, so the
            // corners share that conversion.
            ocadLowerLeftCoord = new OCADCoord(xmin - symbolExtent,ymin - symbolExtent, xOffset,yOffset,mapScale);
            ocadUpperRightCoord = new OCADCoord(xmax + symbolExtent, ymax + symbolExtent, xOffset,yOffset,mapScale);
        }
        /// <summary>
        /// Writes contour curves into a copy of the default template as version 6/7 objects. It
        /// relies on m_FileHeader, OrgFileLength and the symbols from an earlier Read, and the new
        /// blocks go to that read's OrgFileLength. Each curve becomes one or more line objects,
        /// index blocks are built for them, the setup's scale and offsets are overwritten, and
        /// Write appends everything. For version 8 only an information message is shown, and for
        /// other versions nothing is written after the copy.
        /// </summary>
        public void WriteCurves678(string fileName, Contour contour, OCADFileSettings elevationSettings)
        {
            List <Contour.Isobar> curves = contour.Isobars;

            string fromName = GeneralClient.GetOCADDefaultFileNamePath();

            try
            {
                // The template is copied over any existing file. In thread mode a failed copy is
                // reported and the write stops.
                System.IO.File.Copy(fromName, fileName, true);
                m_FileName = fileName;
            }
            catch (Exception)
            {
                if (!m_UseThread)
                    throw new frmBatch.ProcessException("Error copy OCAD default file to new name");
                CommonFunctions.ShowMessageBox_Error("Error copy OCAD default file to new name", GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
                CommonFunctions.InvokeFinished(m_form, m_form.m_DelegateThreadFinished);
                return;
            }  // allow overwrite

            // Uses a fixed map scale and the contour's minimum X and Y as origin. The same three
            // values convert the points and are stored in the setup below, so the file describes
            // its own coordinates.
            double mapScale = 15000d;
            double mOfsX = contour.Xmin;
            double mOfsY = contour.Ymin;

            if (m_FileHeader.Version == 8)
            {

                CommonFunctions.ShowMessageBox_Information("Inform admin to develope support for version 8", GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            if (m_FileHeader.Version == 6 || m_FileHeader.Version == 7)
            {
                // ocadCoordList is reused for each curve and each chunk, because ToArray copies
                // the points before the list is cleared.
                List<OCADObject67> ocadObjectList = new List<OCADObject67>();
                List<OCADCoord> ocadCoordList = new List<OCADCoord>();
                OCADObject67 ocadObject;
                OCADCoord ocadCoord;
                int mod, idx;
                
                    foreach (Contour.Isobar curve in curves)
                    {
                        ocadCoordList.Clear();
                        idx = 0;
                        foreach (Contour.IsobarPoint p in curve.Points)
                        {
                            ocadCoord = new OCADCoord(CommonFunctions.GetUnscaleDouble(p.Coordinate.X, LaserData.LASERDATA_X_SCALE, LaserData.LASERDATA_X_OFFSET),
                                CommonFunctions.GetUnscaleDouble(p.Coordinate.Y, LaserData.LASERDATA_Y_SCALE, LaserData.LASERDATA_Y_OFFSET),
                                mOfsX, mOfsY, mapScale);
                            ocadCoordList.Add(ocadCoord);
                            idx = idx + 1;
                            // idx counts the points in the current chunk and is reset after each
                            // flush. With 4500 points a flush happens after 2000 and again after
                            // 2000 more, and the remaining 500 are saved after the loop. That
                            // gives three objects with the same symbol.
                            mod = (idx % 2000); // check if polygon max size (2000) has been exceeded
                            if (mod == 0)
                            {
                                ocadObject = new OCADObject67();
                                // The symbol comes from the settings for the curve's height after
                                // GetUnscaleDouble with 0.001 and 0. Every object built here gets
                                // Otp 2 and zero text, angle and reserved fields.
                                ocadObject.Sym = (short)elevationSettings.GetOCADContourCode((float)CommonFunctions.GetUnscaleDouble(curve.Height, 0.001, 0));
                                ocadObject.Otp = 2;
                                ocadObject.UniCode = 0;
                                ocadObject.nItem = (short)ocadCoordList.Count;
                                ocadObject.nText = 0;
                                ocadObject.Ang = 0;
                                ocadObject.Res1 = 0;
                                ocadObject.ResHeight = 0;
                                ocadObject.Poly = ocadCoordList.ToArray();
                                ocadCoordList.Clear();
                                ocadObjectList.Add(ocadObject);
                                idx = 0;
                            }
                        }
                        // When a curve's point count is an exact multiple of 2000, idx is 0 here
                        // and no empty object is added. A curve with no points produces no object.
                        if (idx > 0)
                        {   // Save last polygon if exists
                            ocadObject = new OCADObject67();
                            ocadObject.Sym = (short)elevationSettings.GetOCADContourCode((float)CommonFunctions.GetUnscaleDouble(curve.Height, 0.001, 0));
                            ocadObject.Otp = 2;
                            ocadObject.UniCode = 0;
                            ocadObject.nItem = (short)ocadCoordList.Count;
                            ocadObject.nText = 0;
                            ocadObject.Ang = 0;
                            ocadObject.Res1 = 0;
                            ocadObject.ResHeight = 0;
                            ocadObject.Poly = ocadCoordList.ToArray();
                            ocadObjectList.Add(ocadObject);
                        }
                    }

                    // Build header index
                    int indexSize = ocadObjectList.Count;
                    // One block per 256 objects, plus one. 300 objects need 2 blocks (12296
                    // bytes), and exactly 256 objects also give 2, the second holding only empty
                    // entries. With no objects, one empty block is still written.
                    int indexBlocksProp = indexSize / 256 + 1;
                    int totalIndexBlocListSize = indexBlocksProp * 6148;

                    // New index blocks go at the original file end; an existing index is linked to them.
                    int firstObjectIndexBlk = (int)OrgFileLength;
                    // Objects start right after all new index blocks. With OrgFileLength L and 2
                    // blocks, the first object sits at L + 12296. An object of 100 points has Len
                    // 32 + 800 = 832, so the next one starts at L + 13128.
                    int currentObjectIndexBlk = (int)OrgFileLength + totalIndexBlocListSize;

                    int nextObjectIndexBlk = currentObjectIndexBlk;

                    int objectIndex = 0;
                    List<OCADObjectIndexBlock678> ocadObjectIndexBlockList = new List<OCADObjectIndexBlock678>();
                    for (int indexBlockId = 0; indexBlockId < indexBlocksProp; indexBlockId++)
                    {
                        int blockId = indexBlockId;
                        OCADObjectIndexBlock678 ocadObjectIndexBlock = new OCADObjectIndexBlock678();

                        for (int i = 0; i < 256; i++)
                        {
                            objectIndex = objectIndex + 1;
                            OCADObjectIndex678 ocadObjectIndex = new OCADObjectIndex678();
                            // Slots beyond the object count, and objects without points, get fresh
                            // empty corners and no Pos assignment, so the reader treats them as
                            // unused.
                            if (objectIndex <= ocadObjectList.Count && ocadObjectList[objectIndex - 1].Poly.Length > 0)
                            {
                                getObjectExtentCoord(ocadObjectList[objectIndex - 1].Poly, GetOCADSymbolExtent(ocadObjectList[objectIndex - 1].Sym), ref ocadObjectIndex.LowerLeft, ref ocadObjectIndex.UpperRight,mOfsX, mOfsY, mapScale);
                                ocadObjectIndex.Pos = currentObjectIndexBlk;
                                // The ushort cast fits because objects hold at most 2000 points:
                                // 32 + 2000 × 8 = 16032.
                                ocadObjectIndex.Len = (ushort)(32 + ocadObjectList[objectIndex - 1].nItem * 8);
                                ocadObjectIndex.Sym = ocadObjectList[objectIndex - 1].Sym;
                                currentObjectIndexBlk = currentObjectIndexBlk + ocadObjectIndex.Len;
                            }
                            else
                            {
                                ocadObjectIndex.LowerLeft = new OCADCoord();
                                ocadObjectIndex.UpperRight = new OCADCoord();
                            }
                            ocadObjectIndexBlock.ObjectIndexList.Add(ocadObjectIndex);
                        }
                        // Blocks are chained in file order: block k points at OrgFileLength + (k +
                        // 1) × 6148, and the last one ends the chain with 0.
                        if (indexBlockId == indexBlocksProp - 1) ocadObjectIndexBlock.NextObjectIndexBlock = 0;
                        else ocadObjectIndexBlock.NextObjectIndexBlock = firstObjectIndexBlk + (indexBlockId + 1) * 6148;
                        ocadObjectIndexBlockList.Add(ocadObjectIndexBlock);
                    }


                    // write all curves
                    using (FileStream stream = new FileStream(m_FileName, System.IO.FileMode.OpenOrCreate, FileAccess.ReadWrite))
                    {
                        // Offsets 24, 32 and 40 within the setup hold MapScale, RealWorldOfsX and
                        // RealWorldOfsY, as laid out in ReadOCADSetup. OpenOrCreate opens the copy
                        // without truncating it, so the rest of the template stays as it is.
                        stream.Seek(m_FileHeader.SetupPos + 24, SeekOrigin.Begin);
                        CommonFunctions.WriteDouble64_LE(stream, mapScale);

                        stream.Seek(m_FileHeader.SetupPos + 32, SeekOrigin.Begin);
                        CommonFunctions.WriteDouble64_LE(stream, mOfsX);

                        stream.Seek(m_FileHeader.SetupPos + 40, SeekOrigin.Begin);
                        CommonFunctions.WriteDouble64_LE(stream, mOfsY);


                        // Links and appends the new index blocks first, then the objects right
                        // behind them.
                        Write(stream, ocadObjectList, ocadObjectIndexBlockList);

                    }
                    if (m_UseThread)
                    {
                        string txt;
                        // The status line ends with the number of input curves, not the number of
                        // objects written.
                        txt = GeneralClient.GetLedText(GeneralClient.Application, "OCADfile", "Write_Ready", GeneralClient.UserLanguage) + curves.Count.ToString();
                        m_form.Invoke(m_form.m_DelegateAddString, new Object[] { txt });
                        CommonFunctions.InvokeFinished(m_form, m_form.m_DelegateThreadFinished);
                    }
            }
        }
        /// <summary>
        /// Works like WriteCurves678, but the points are already real-world coordinates and are
        /// converted with the offsets directly. Each curve's Height also goes into the symbol
        /// lookup as it is.
        /// </summary>
        public void WriteCurves678_RealWorldCoord(string fileName, List<Contour.IsobarRealWorldCoord> curves, OCADFileSettings elevationSettings)
        {
            string fromName = GeneralClient.GetOCADDefaultFileNamePath();

            try
            {
                // Overwrites the target with the template. Only batch mode (no thread) turns a
                // failure into an exception; in thread mode it is reported and the write stops.
                System.IO.File.Copy(fromName, fileName, true);
                m_FileName = fileName;
            }
            catch (Exception)
            {
                if (!m_UseThread)
                    throw new frmBatch.ProcessException("Error copy OCAD default file to new name");
                CommonFunctions.ShowMessageBox_Error("Error copy OCAD default file to new name", GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
                CommonFunctions.InvokeFinished(m_form, m_form.m_DelegateThreadFinished);
                return;
            }  // allow overwrite


            double mapScale = 15000d;
            // The origin is the first point of the first curve, so curves must contain at least
            // one curve that has a first point, or the indexing throws.
            double mOfsX = curves[0].Points[0].X;
            double mOfsY = curves[0].Points[0].Y;

            if (m_FileHeader.Version == 8)
            {

                CommonFunctions.ShowMessageBox_Information("Inform admin to develope support for version 8", GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            if (m_FileHeader.Version == 6 || m_FileHeader.Version == 7)
            {
                List<OCADObject67> ocadObjectList = new List<OCADObject67>();
                List<OCADCoord> ocadCoordList = new List<OCADCoord>();
                OCADObject67 ocadObject;
                OCADCoord ocadCoord;
                int mod, idx;
                foreach (Contour.IsobarRealWorldCoord curve in curves)
                {
                    ocadCoordList.Clear();
                    idx = 0;
                    foreach (CommonClasses.DoublePoint rp in curve.Points)
                    {
                        ocadCoord = new OCADCoord(rp.X,
                            rp.Y,
                            mOfsX, mOfsY, mapScale);
                        ocadCoordList.Add(ocadCoord);
                        idx = idx + 1;
                        // Splits long curves as WriteCurves678 does: every 2000 points close an
                        // object, and the rest is saved after the loop.
                        mod = (idx % 2000); // check if polygon max size (2000) has been exceeded
                        if (mod == 0)
                        {
                            ocadObject = new OCADObject67();
                            // Unlike WriteCurves678, the height goes into the symbol lookup
                            // without unscaling.
                            ocadObject.Sym = (short)elevationSettings.GetOCADContourCode((float)curve.Height);
                            ocadObject.Otp = 2;
                            ocadObject.UniCode = 0;
                            ocadObject.nItem = (short)ocadCoordList.Count;
                            ocadObject.nText = 0;
                            ocadObject.Ang = 0;
                            ocadObject.Res1 = 0;
                            ocadObject.ResHeight = 0;
                            ocadObject.Poly = ocadCoordList.ToArray();
                            ocadCoordList.Clear();
                            ocadObjectList.Add(ocadObject);
                            idx = 0;
                        }
                    }
                    if (idx > 0)
                    {   // Save last polygon if exists
                        ocadObject = new OCADObject67();
                        ocadObject.Sym = (short)elevationSettings.GetOCADContourCode((float)curve.Height);
                        ocadObject.Otp = 2;
                        ocadObject.UniCode = 0;
                        ocadObject.nItem = (short)ocadCoordList.Count;
                        ocadObject.nText = 0;
                        ocadObject.Ang = 0;
                        ocadObject.Res1 = 0;
                        ocadObject.ResHeight = 0;
                        ocadObject.Poly = ocadCoordList.ToArray();
                        ocadObjectList.Add(ocadObject);
                    }
                }

                // Build header index
                int indexSize = ocadObjectList.Count;
                // The block count, the 6148-byte block size and the object offsets follow the same
                // layout and arithmetic as in WriteCurves678.
                int indexBlocksProp = indexSize / 256 + 1;
                int totalIndexBlocListSize = indexBlocksProp * 6148;

                // New index blocks go at the original file end; an existing index is linked to them.
                int firstObjectIndexBlk = (int)OrgFileLength;
                int currentObjectIndexBlk = (int)OrgFileLength + totalIndexBlocListSize;

                int nextObjectIndexBlk = currentObjectIndexBlk;

                int objectIndex = 0;
                List<OCADObjectIndexBlock678> ocadObjectIndexBlockList = new List<OCADObjectIndexBlock678>();
                for (int indexBlockId = 0; indexBlockId < indexBlocksProp; indexBlockId++)
                {
                    int blockId = indexBlockId;
                    OCADObjectIndexBlock678 ocadObjectIndexBlock = new OCADObjectIndexBlock678();

                    for (int i = 0; i < 256; i++)
                    {
                        objectIndex = objectIndex + 1;
                        OCADObjectIndex678 ocadObjectIndex = new OCADObjectIndex678();
                        if (objectIndex <= ocadObjectList.Count && ocadObjectList[objectIndex - 1].Poly.Length > 0)
                        {
                            getObjectExtentCoord(ocadObjectList[objectIndex - 1].Poly, GetOCADSymbolExtent(ocadObjectList[objectIndex - 1].Sym), ref ocadObjectIndex.LowerLeft, ref ocadObjectIndex.UpperRight, mOfsX, mOfsY, mapScale);
                            ocadObjectIndex.Pos = currentObjectIndexBlk;
                            ocadObjectIndex.Len = (ushort)(32 + ocadObjectList[objectIndex - 1].nItem * 8);
                            ocadObjectIndex.Sym = ocadObjectList[objectIndex - 1].Sym;
                            currentObjectIndexBlk = currentObjectIndexBlk + ocadObjectIndex.Len;
                        }
                        else
                        {
                            ocadObjectIndex.LowerLeft = new OCADCoord();
                            ocadObjectIndex.UpperRight = new OCADCoord();
                        }
                        ocadObjectIndexBlock.ObjectIndexList.Add(ocadObjectIndex);
                    }
                    if (indexBlockId == indexBlocksProp - 1) ocadObjectIndexBlock.NextObjectIndexBlock = 0;
                    else ocadObjectIndexBlock.NextObjectIndexBlock = firstObjectIndexBlk + (indexBlockId + 1) * 6148;
                    ocadObjectIndexBlockList.Add(ocadObjectIndexBlock);
                }


                // write all curves
                using (FileStream stream = new FileStream(m_FileName, System.IO.FileMode.OpenOrCreate, FileAccess.ReadWrite))
                {
                    // Stores the fixed scale and the origin taken from the first point in the
                    // setup fields at +24, +32 and +40.
                    stream.Seek(m_FileHeader.SetupPos + 24, SeekOrigin.Begin);
                    CommonFunctions.WriteDouble64_LE(stream, mapScale);

                    stream.Seek(m_FileHeader.SetupPos + 32, SeekOrigin.Begin);
                    CommonFunctions.WriteDouble64_LE(stream, mOfsX);

                    stream.Seek(m_FileHeader.SetupPos + 40, SeekOrigin.Begin);
                    CommonFunctions.WriteDouble64_LE(stream, mOfsY);


                    Write(stream, ocadObjectList, ocadObjectIndexBlockList);

                }
                if (m_UseThread)
                {
                    string txt;
                    // The number appended is the count of input curves.
                    txt = GeneralClient.GetLedText(GeneralClient.Application, "OCADfile", "Write_Ready", GeneralClient.UserLanguage) + curves.Count.ToString();
                    m_form.Invoke(m_form.m_DelegateAddString, new Object[] { txt });
                    CommonFunctions.InvokeFinished(m_form, m_form.m_DelegateThreadFinished);
                }
            }
        }

        /// <summary>
        /// Appends laser elevation curves as version 9/10 objects to the file named by m_FileName,
        /// normally the one last passed to Read, without copying a template. It needs the scale
        /// parameter from that read, because its x and y offsets and m scale convert every point.
        /// Each curve becomes a single object with no 2000-point split, and its index entry gets
        /// fixed values for object type, status and colour.
        /// </summary>
        public void WriteLaserElevationCurves910(
            OCADFileSettings elevationSettings
            , List<Contour.dElevationCurve> elevationCurves
            )
        {
            if (string.IsNullOrEmpty(m_FileName))
                throw new ArgumentNullException(GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name, "Incorrect OCAD filename");

            if (m_UseThread)
            {
                string txt;
                txt = GeneralClient.GetLedText(GeneralClient.Application, "OCADfile", "Write_Save", GeneralClient.UserLanguage);
                m_form.Invoke(m_form.m_DelegateAddString, new Object[] { txt });
            }

            // Without a code for the curves the write is refused: a message box in thread mode, a
            // ProcessException in plain mode.
            if (!elevationSettings.CheckIfCurvesHasCode())
            {
                if (m_UseThread)
                {
                    CommonFunctions.ShowMessageBox_Error("Invalid OCAD code", GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
                    CommonFunctions.InvokeFinished(m_form, m_form.m_DelegateThreadFinished);
                }
                else
                {
                    throw new frmBatch.ProcessException("Invalid or missing OCAD code");
                }

                return;
            }
            // Missing offsets end the call without writing. Only thread mode shows a message;
            // plain mode returns without one.
            if (m_ScaleParameter.x == null || m_ScaleParameter.y == null)
            {
                if (m_UseThread)
                {
                    CommonFunctions.ShowMessageBox_Error("Missing horizontal and vertical offset", GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
                    CommonFunctions.InvokeFinished(m_form, m_form.m_DelegateThreadFinished);
                }
                return;
            }
            // An x or y offset that parses to zero counts as missing as well and stops the write
            // the same way.
            if (double.Parse(CommonFunctions.GetNumberFromStr(m_ScaleParameter.x.Replace(",", ".")), CultureInfo.InvariantCulture) == 0 ||
                double.Parse(CommonFunctions.GetNumberFromStr(m_ScaleParameter.y.Replace(",", ".")), CultureInfo.InvariantCulture) == 0)
            {
                if (m_UseThread)
                {
                    CommonFunctions.ShowMessageBox_Error("Missing horizontal and vertical offset", GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
                    CommonFunctions.InvokeFinished(m_form, m_form.m_DelegateThreadFinished);
                }
                return;
            }

            #region Build OCAD Objects and OCAD IndexObject
            // One OCADObject per curve, with its points converted through the scale parameter in
            // the order they appear.
            List<OCADObject> ocadObjectList = new List<OCADObject>();
            foreach (var item in elevationCurves)
            {
                OCADObject ocadObject = new OCADObject();
                OCADCoord[] ocadCoordArray = new OCADCoord[item.points.Count];
                int i = 0;
                foreach (Contour.dElevationPoint cePoint in item.points)
                {
                    OCADCoord ocadCoord = new OCADCoord(cePoint.x, cePoint.y,
                        double.Parse(CommonFunctions.GetNumberFromStr(m_ScaleParameter.x.Replace(",", ".")), CultureInfo.InvariantCulture)
                        , double.Parse(CommonFunctions.GetNumberFromStr(m_ScaleParameter.y.Replace(",", ".")), CultureInfo.InvariantCulture)
                        , double.Parse(CommonFunctions.GetNumberFromStr(m_ScaleParameter.m.Replace(",", ".")), CultureInfo.InvariantCulture));
                    ocadCoordArray[i] = ocadCoord;
                    i++;
                }
                ocadObject.Ang = 0;
                ocadObject.Col = 110;
                ocadObject.DiamFlags = 0;
                // Height is stored in thousandths and truncated: a zValue of 123.4567 becomes
                // 123456.
                ocadObject.Height = (int)(item.zValue * 1000);
                ocadObject.Mark = 0;
                ocadObject.nItem = ocadCoordArray.Length;
                ocadObject.nText = 0;
                ocadObject.Otp = 2;
                ocadObject.Poly = ocadCoordArray;
                ocadObject.Res0 = 0;
                ocadObject.Res1 = 0;
                ocadObject.Res2 = 0;
                ocadObject.Res3 = 0;
                ocadObject.Res4 = 0;
                // The symbol comes from the settings for the curve's z value. Col 110 and Otp 2
                // are fixed here, and the index entry below repeats 110 as Color.
                ocadObject.Sym = elevationSettings.GetOCADContourCode((float)item.zValue);
                ocadObject.LineWidth = 0;

                ocadObjectList.Add(ocadObject);

            }

            // Build header index
            int indexSize = ocadObjectList.Count;
            // One 10244-byte block per 256 objects, plus one. For example, 600 objects need 3
            // blocks, and the objects begin at OrgFileLength + 30732.
            int indexBlocksProp = indexSize / 256 + 1;
            int totalIndexBlocListSize = indexBlocksProp * 10244;

            // New index blocks go at the original file end; an existing index is linked to them.
            int firstObjectIndexBlk = (int)OrgFileLength;
            int currentObjectIndexBlk = (int)OrgFileLength + totalIndexBlocListSize;

            int nextObjectIndexBlk = currentObjectIndexBlk;

            int objectIndex = 0;
            List<OCADObjectIndexBlock> ocadObjectIndexBlockList = new List<OCADObjectIndexBlock>();
            for (int indexBlockId = 0; indexBlockId < indexBlocksProp; indexBlockId++)
            {
                int blockId = indexBlockId;
                OCADObjectIndexBlock ocadObjectIndexBlock = new OCADObjectIndexBlock();

                for (int i = 0; i < 256; i++)
                {
                    objectIndex = objectIndex + 1;
                    OCADObjectIndex ocadObjectIndex = new OCADObjectIndex();
                    // Every object gets a full entry here, so each curve needs at least one point
                    // for getObjectExtentCoord.
                    if (objectIndex <= ocadObjectList.Count)
                    {
                        getObjectExtentCoord(ocadObjectList[objectIndex - 1].Poly, GetOCADSymbolExtent(ocadObjectList[objectIndex - 1].Sym), ref ocadObjectIndex.LowerLeft, ref ocadObjectIndex.UpperRight
                            ,double.Parse(CommonFunctions.GetNumberFromStr(m_ScaleParameter.x.Replace(",", ".")), CultureInfo.InvariantCulture), double.Parse(CommonFunctions.GetNumberFromStr(m_ScaleParameter.y.Replace(",", ".")), CultureInfo.InvariantCulture)
                            , double.Parse(CommonFunctions.GetNumberFromStr(m_ScaleParameter.m.Replace(",", ".")), CultureInfo.InvariantCulture));
                        ocadObjectIndex.Pos = currentObjectIndexBlk;
                        // Len is the 40-byte object head plus 8 bytes per point; 1000 points give
                        // 8040, and the next object's Pos advances by that amount.
                        ocadObjectIndex.Len = 40 + ocadObjectList[objectIndex - 1].nItem * 8;
                        ocadObjectIndex.Sym = ocadObjectList[objectIndex - 1].Sym;
                        ocadObjectIndex.ObjType = 2;
                        ocadObjectIndex.EncryptedMode = 0;
                        ocadObjectIndex.Status = 1;
                        ocadObjectIndex.ViewType = 0;
                        ocadObjectIndex.Color = 110;
                        ocadObjectIndex.Res1 = 0;
                        ocadObjectIndex.ImpLayer = 0;
                        ocadObjectIndex.Res2 = 0;
                        currentObjectIndexBlk = currentObjectIndexBlk + ocadObjectIndex.Len;
                    }
                    else
                    {
                        ocadObjectIndex.LowerLeft = new OCADCoord();
                        ocadObjectIndex.UpperRight = new OCADCoord();
                    }
                    ocadObjectIndexBlock.ObjectIndexList.Add(ocadObjectIndex);
                }
                // Chains the blocks in file order at steps of 10244 bytes from OrgFileLength; the
                // last block ends the chain with 0.
                if (indexBlockId == indexBlocksProp - 1) ocadObjectIndexBlock.NextObjectIndexBlock = 0;
                else ocadObjectIndexBlock.NextObjectIndexBlock = firstObjectIndexBlk + (indexBlockId + 1) * 10244;
                ocadObjectIndexBlockList.Add(ocadObjectIndexBlock);
            }
            #endregion

            // Unlike the version 6/7 writers, this one leaves the setup untouched. Only the index
            // link, the new blocks and the objects are written.
            using (FileStream stream = new FileStream(m_FileName, System.IO.FileMode.OpenOrCreate, FileAccess.ReadWrite))
            {
                Write(stream, ocadObjectList, ocadObjectIndexBlockList);

            }

            if (m_UseThread)
            {
                string txt;
                // The count reported is the number of input curves.
                txt = GeneralClient.GetLedText(GeneralClient.Application, "OCADfile", "Write_Ready", GeneralClient.UserLanguage) + elevationCurves.Count.ToString();
                m_form.Invoke(m_form.m_DelegateAddString, new Object[] { txt });
                CommonFunctions.InvokeFinished(m_form, m_form.m_DelegateThreadFinished);
            }


        }
        /// <summary>
        /// Writes cliff lines, and optionally slope lines, into a copy of the default template as
        /// version 6/7 objects. It follows the pattern of WriteCurves678: copy, split into objects
        /// of up to 2000 points, build 6148-byte index blocks at OrgFileLength, update the setup
        /// and append. Cliff objects take their symbol from the cliff code for the part's maximum
        /// height, and slope lines all share the slope line code.
        /// </summary>
        public void WriteCliffs678(string fileName, Cliff cliff, OCADFileSettings OCADFileSettings)
        {
            List<Cliff.CliffSlopeArrowPart> cliffArray = cliff.CliffSlopeArrowPartList;
            string fromName = GeneralClient.GetOCADDefaultFileNamePath();
            try
            {
                // The template copy overwrites the target. Errors raise when not running on
                // the worker thread; on the worker thread they are reported and the write stops.
                System.IO.File.Copy(fromName, fileName, true);
                m_FileName = fileName;
            }
            catch
            {
                if (!m_UseThread)
                    throw new frmBatch.ProcessException("Error copy OCAD default file to new name");
                CommonFunctions.ShowMessageBox_Error("Error copy OCAD default file to new name", GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
                CommonFunctions.InvokeFinished(m_form, m_form.m_DelegateThreadFinished);
                return;
            }  // allow overwrite

            double mapScale = 15000d;
            // The origin is the cliff's minimum X and Y, with the same fixed scale as the contour
            // writers.
            double mOfsX = cliff.XMin;
            double mOfsY = cliff.YMin;

            if (m_FileHeader.Version == 8)
            {

                CommonFunctions.ShowMessageBox_Information("Inform admin to develope support for version 8", GeneralClient.Application + "-" + System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            else
            {
                if (m_FileHeader.Version == 6 || m_FileHeader.Version == 7)
                {
                    List<OCADObject67> ocadObjectList = new List<OCADObject67>();
                    List<OCADCoord> ocadCoordList = new List<OCADCoord>();
                    OCADObject67 ocadObject;
                    OCADCoord ocadCoord;
                    int mod, idx;
                    idx = 0;
                    // Each cliff part yields its 2000-point chunks, plus one final object that is
                    // added after the point loop whatever idx holds.
                    foreach (Cliff.CliffSlopeArrowPart c in cliff.CliffSlopeArrowPartList)
                    {
                        ocadCoordList.Clear();
                        idx = 0;
                        foreach (CommonClasses.DoublePoint pph in c.GetCliffPoints())
                        {
                            ocadCoord = new OCADCoord(pph.X, pph.Y, mOfsX, mOfsY, mapScale);
                            ocadCoordList.Add(ocadCoord);
                            idx = idx + 1;
                            mod = (idx % 2000); // check if polygon max size (2000) has been exceeded
                            if (mod == 0)
                            {
                                ocadObject = new OCADObject67();
                                // The cliff symbol depends on the part's maximum height.
                                ocadObject.Sym = (short)OCADFileSettings.GetOCADCliffCode((float)c.GetCliffMaxHeight());
                                ocadObject.Otp = 2;
                                ocadObject.UniCode = 0;
                                ocadObject.nItem = (short)ocadCoordList.Count;
                                ocadObject.nText = 0;
                                ocadObject.Ang = 0;
                                ocadObject.Res1 = 0;
                                ocadObject.ResHeight = 0;
                                ocadObject.Poly = ocadCoordList.ToArray();
                                ocadCoordList.Clear();
                                ocadObjectList.Add(ocadObject);
                            }

                        }
                        ocadObject = new OCADObject67();
                        ocadObject.Sym = (short)OCADFileSettings.GetOCADCliffCode((float)c.GetCliffMaxHeight());
                        ocadObject.Otp = 2;
                        ocadObject.UniCode = 0;
                        ocadObject.nItem = (short)ocadCoordList.Count;
                        ocadObject.nText = 0;
                        ocadObject.Ang = 0;
                        ocadObject.Res1 = 0;
                        ocadObject.ResHeight = 0;
                        ocadObject.Poly = ocadCoordList.ToArray();
                        ocadObjectList.Add(ocadObject);
                    }

                    // Slope lines are added after all cliffs, so in the index and in the file they
                    // follow the cliff objects.
                    if (OCADFileSettings.SaveSlopeLines)
                    {
                        List<Cliff.SlopeArrowPart> sapArray = cliff.SlopeArrowPartList;
                        foreach (Cliff.SlopeArrowPart sap in sapArray)
                        {
                            ocadCoordList.Clear();
                            idx = 0;
                            foreach (CommonClasses.DoublePoint pph in sap.GetSlopeLinePoints())
                            {
                                ocadCoord = new OCADCoord(pph.X, pph.Y, mOfsX, mOfsY, mapScale);
                                ocadCoordList.Add(ocadCoord);
                                idx = idx + 1;
                                mod = (idx % 2000); // check if polygon max size (2000) has been exceeded
                                if (mod == 0)
                                {
                                    ocadObject = new OCADObject67();
                                    ocadObject.Sym = (short)OCADFileSettings.GetOCADSlopeLineCode();
                                    ocadObject.Otp = 2;
                                    ocadObject.UniCode = 0;
                                    ocadObject.nItem = (short)ocadCoordList.Count;
                                    ocadObject.nText = 0;
                                    ocadObject.Ang = 0;
                                    ocadObject.Res1 = 0;
                                    ocadObject.ResHeight = 0;
                                    ocadObject.Poly = ocadCoordList.ToArray();
                                    ocadCoordList.Clear();
                                    ocadObjectList.Add(ocadObject);
                                }

                            }
                            ocadObject = new OCADObject67();
                            ocadObject.Sym = (short)OCADFileSettings.GetOCADSlopeLineCode();
                            ocadObject.Otp = 2;
                            ocadObject.UniCode = 0;
                            ocadObject.nItem = (short)ocadCoordList.Count;
                            ocadObject.nText = 0;
                            ocadObject.Ang = 0;
                            ocadObject.Res1 = 0;
                            ocadObject.ResHeight = 0;
                            ocadObject.Poly = ocadCoordList.ToArray();
                            ocadObjectList.Add(ocadObject);
                        }

                    }

                    // Build header index
                    int indexSize = ocadObjectList.Count;
                    int indexBlocksProp = indexSize / 256 + 1;
                    int totalIndexBlocListSize = indexBlocksProp * 6148;

                    // New index blocks go at the original file end; an existing index is linked to them.
                    int firstObjectIndexBlk = (int)OrgFileLength;
                    int currentObjectIndexBlk = (int)OrgFileLength + totalIndexBlocListSize;

                    int nextObjectIndexBlk = currentObjectIndexBlk;

                    int objectIndex = 0;
                    List<OCADObjectIndexBlock678> ocadObjectIndexBlockList = new List<OCADObjectIndexBlock678>();
                    for (int indexBlockId = 0; indexBlockId < indexBlocksProp; indexBlockId++)
                    {
                        int blockId = indexBlockId;
                        OCADObjectIndexBlock678 ocadObjectIndexBlock = new OCADObjectIndexBlock678();

                        for (int i = 0; i < 256; i++)
                        {
                            objectIndex = objectIndex + 1;
                            OCADObjectIndex678 ocadObjectIndex = new OCADObjectIndex678();
                            // Every object in the list gets an index entry with its extent, and
                            // the objects are laid out back to back after the blocks.
                            if (objectIndex <= ocadObjectList.Count)
                            {
                                getObjectExtentCoord(ocadObjectList[objectIndex - 1].Poly, GetOCADSymbolExtent(ocadObjectList[objectIndex - 1].Sym), ref ocadObjectIndex.LowerLeft, ref ocadObjectIndex.UpperRight
                                    ,mOfsX,mOfsY,mapScale);
                                ocadObjectIndex.Pos = currentObjectIndexBlk;
                                // As in the contour writers, at most 2000 points keep 32 + nItem ×
                                // 8 within the ushort range.
                                ocadObjectIndex.Len = (ushort)(32 + ocadObjectList[objectIndex - 1].nItem * 8);
                                ocadObjectIndex.Sym = ocadObjectList[objectIndex - 1].Sym;
                                currentObjectIndexBlk = currentObjectIndexBlk + ocadObjectIndex.Len;
                            }
                            else
                            {
                                ocadObjectIndex.LowerLeft = new OCADCoord();
                                ocadObjectIndex.UpperRight = new OCADCoord();
                            }
                            ocadObjectIndexBlock.ObjectIndexList.Add(ocadObjectIndex);
                        }
                        if (indexBlockId == indexBlocksProp - 1) ocadObjectIndexBlock.NextObjectIndexBlock = 0;
                        else ocadObjectIndexBlock.NextObjectIndexBlock = firstObjectIndexBlk + (indexBlockId + 1) * 6148;
                        ocadObjectIndexBlockList.Add(ocadObjectIndexBlock);
                    }


                    // write all cliffs
                    using (FileStream stream = new FileStream(m_FileName, System.IO.FileMode.OpenOrCreate, FileAccess.ReadWrite))
                    {
                        // Overwrites MapScale, RealWorldOfsX and RealWorldOfsY in the setup with
                        // the values used to convert the points.
                        stream.Seek(m_FileHeader.SetupPos + 24, SeekOrigin.Begin);
                        CommonFunctions.WriteDouble64_LE(stream, mapScale);

                        stream.Seek(m_FileHeader.SetupPos + 32, SeekOrigin.Begin);
                        CommonFunctions.WriteDouble64_LE(stream, mOfsX);

                        stream.Seek(m_FileHeader.SetupPos + 40, SeekOrigin.Begin);
                        CommonFunctions.WriteDouble64_LE(stream, mOfsY);


                        Write(stream, ocadObjectList, ocadObjectIndexBlockList);

                    }
                    if (m_UseThread)
                    {
                        string txt;
                        // The status count is the number of cliff parts; slope lines are not
                        // included.
                        txt = GeneralClient.GetLedText(GeneralClient.Application, "OCADfile", "Write_Ready", GeneralClient.UserLanguage) + cliff.CliffSlopeArrowPartList.Count.ToString();
                        m_form.Invoke(m_form.m_DelegateAddString, new Object[] { txt });
                        CommonFunctions.InvokeFinished(m_form, m_form.m_DelegateThreadFinished);
                    }
                }
            }
        }
        /// <summary>
        /// Throws a FileLoadException when count is negative, or when count × itemSize exceeds the
        /// bytes from the current position to the end. count is a long, so an int-sized count times
        /// 8 cannot overflow; for example, 2,000,000,000 × 8 is compared as 16,000,000,000.
        /// </summary>
        private static void checkAvailable(Stream stream, long count, int itemSize)
        {
            if (count < 0 || count * itemSize > stream.Length - stream.Position)
                throw new FileLoadException(String.Format(CultureInfo.InvariantCulture,
                    "Invalid item count {0} encountered.", count));
        }
        /// <summary>
        /// HashSet.Add returns false for an offset already seen, which here means the chain loops
        /// back. The first visit of each offset passes.
        /// </summary>
        private static void checkBlockOffset(HashSet<int> visitedBlocks, int offset)
        {
            if (!visitedBlocks.Add(offset))
                throw new FileLoadException(String.Format(CultureInfo.InvariantCulture,
                    "Repeated block position {0} encountered.", offset));
        }
        #region get-set Mehods
        private static byte ReadByte(Stream stream)
		{
			byte[] bytes = ReadBytes(stream, 1);
			return bytes[0];
		}

		/// <summary>
		/// Allocates numberOf bytes and fills them with one Stream.Read call; any positions the
		/// stream does not deliver stay zero.
		/// </summary>
		private static byte[] ReadBytes(Stream stream, int numberOf)
		{
			byte[] bytes = new byte[numberOf];
			int bytesRead = stream.Read(bytes, 0, numberOf);
			if (bytesRead == -1)
				throw new EndOfStreamException();
			return bytes;
		}
        /// <summary>
        /// Reads numberOf bytes and turns each one into the char with the same code value, 0 to
        /// 255. WriteChar does the reverse by keeping the low byte.
        /// </summary>
        private static char[] ReadChar(Stream stream, int numberOf)
        {
            char[] bytes = new char[numberOf];
            byte[] bytesRead = new byte[numberOf];
            int I = stream.Read(bytesRead, 0, numberOf);
            if (I == -1)
                throw new EndOfStreamException();
            for (int r = numberOf - 1; r >= 0; r--)
            {
                bytes[r] = (char)bytesRead[r];
            }
            return bytes;
        }

		/// <summary>
		/// Reads numberOf 4-byte integers, building each from four ReadByte calls in the shared
		/// intBytes buffer; the end of the stream raises an EndOfStreamException. BitConverter
		/// reads the buffer in the machine's byte order, which matches the little-endian file
		/// layout on little-endian hosts.
		/// </summary>
		private static int[] ReadIntArray(Stream stream, int numberOf)
		{
			int[] intArray = new int[numberOf];
			for (int index = 0; index < intArray.Length; index++)
			{
				for (int shift = 0; shift < 4; shift++)
				{
					int byteValue = stream.ReadByte();
					if (byteValue == -1)
						throw new EndOfStreamException();
					intBytes[shift] = (byte)byteValue;
				}
				intArray[index] = BitConverter.ToInt32(intBytes, 0);
			}
			return intArray;
		}

		/// <summary>
		/// The same byte-by-byte pattern for a 2-byte unsigned value, using ushortBytes.
		/// </summary>
		private static ushort ReadUInt16_LE(Stream stream)
		{
			for (int shift = 0; shift < 2; shift++)
			{
				int byteValue = stream.ReadByte();

				if (byteValue == -1)
					throw new EndOfStreamException();
				ushortBytes[shift] = (byte)byteValue;
			}

			return BitConverter.ToUInt16(ushortBytes, 0);
		}

		/// <summary>
		/// The 4-byte unsigned variant, using uintBytes.
		/// </summary>
		private static uint ReadUInt32_LE(Stream stream)
		{
			for (int shift = 0; shift < 4; shift++)
			{
				int byteValue = stream.ReadByte();
				if (byteValue == -1)
					throw new EndOfStreamException();
				uintBytes[shift] = (byte)byteValue;
			}
			return BitConverter.ToUInt32(uintBytes, 0);
		}

		private static uint[] ReadUInt32Array_LE(Stream stream, int numberOf)
		{
			uint[] intArray = new uint[numberOf];
			for (int index = 0; index < numberOf; index++)
			{
				for (int shift = 0; shift < 4; shift++)
				{
					int byteValue = stream.ReadByte();
					if (byteValue == -1)
						throw new EndOfStreamException();
					uintBytes[shift] = (byte)byteValue;
				}
				intArray[index] = BitConverter.ToUInt32(uintBytes, 0);
			}
			return intArray;
		}

		/// <summary>
		/// Uses only the first two bytes of the 4-byte intBytes buffer, and BitConverter.ToInt16
		/// reads just those.
		/// </summary>
		private static short ReadInt16_LE(Stream stream)
		{
			for (int shift = 0; shift < 2; shift++)
			{
				int byteValue = stream.ReadByte();
				if (byteValue == -1)
					throw new EndOfStreamException();
				intBytes[shift] = (byte)byteValue;
			}

			return BitConverter.ToInt16(intBytes, 0);
		}

		private static int ReadInt32_LE(Stream stream)
		{
			for (int shift = 0; shift < 4; shift++)
			{
				int byteValue = stream.ReadByte();
				if (byteValue == -1)
					throw new EndOfStreamException();
				intBytes[shift] = (byte)byteValue;
			}

			return BitConverter.ToInt32(intBytes, 0);
		}

		/// <summary>
		/// The 8-byte variant, using int64Bytes.
		/// </summary>
		private static long ReadInt64_LE(Stream stream)
		{
			for (int shift = 0; shift < 8; shift++)
			{
				int byteValue = stream.ReadByte();
				if (byteValue == -1)
					throw new EndOfStreamException();
				int64Bytes[shift] = (byte)byteValue;
			}

			return BitConverter.ToInt64(int64Bytes, 0);
		}

		private static double ReadDouble64_LE(Stream stream)
		{
			for (int shift = 0; shift < 8; shift++)
			{
				int byteValue = stream.ReadByte();
				if (byteValue == -1)
					throw new EndOfStreamException();
				doubleBytes[shift] = (byte)byteValue;
			}

			return BitConverter.ToDouble(doubleBytes, 0);
		}
		/// <summary>
		/// The write helpers serialise with BitConverter.GetBytes in the machine's byte order and
		/// write all the bytes at the current position.
		/// </summary>
		private static void WriteDouble64_LE(Stream stream, double value)
		{
			byte[] intBytes = null;
			intBytes = BitConverter.GetBytes(value);
			stream.Write(intBytes, 0, intBytes.Length);
		}


		private static void WriteInt64_LE(Stream stream, long value)
		{
			byte[] intBytes = null;
			intBytes = BitConverter.GetBytes(value);
			stream.Write(intBytes, 0, intBytes.Length);
		}
		private static void WriteInt32_LE( Stream stream, int value)
		{
			byte[] intBytes = null;
			intBytes = BitConverter.GetBytes(value);
			stream.Write(intBytes, 0, intBytes.Length);
		}

		private static void WriteUInt32_LE( Stream stream, UInt32 value)
		{
			byte[] intBytes = null;
			intBytes = BitConverter.GetBytes(value);
			stream.Write(intBytes, 0, intBytes.Length);
		}

		/// <summary>
		/// Writes each element in turn as 4 bytes; an empty array writes nothing.
		/// </summary>
		private static void WriteUInt32Array_LE( Stream stream, UInt32[] value)
		{
			for (int index = 0; index < value.Length; index++)
			{
				WriteUInt32_LE(stream, value[index]);
			}
		}

		private static void WriteInt16_LE( Stream stream, short value)
		{

			byte[] intBytes = null;
			intBytes = BitConverter.GetBytes(value);
			stream.Write(intBytes, 0, intBytes.Length);

		}

        /// <summary>
        /// Writes one byte per char and keeps only the low 8 bits, so characters above 255 lose
        /// their high byte.
        /// </summary>
        private static void WriteChar(Stream stream, char[] value)
        {
            byte[] bytesWrite = new byte[value.Length];
            for (int r = 0; r < value.Length; r++) bytesWrite[r] = (byte)value[r];
            stream.Write(bytesWrite, 0, bytesWrite.Length);
        }

		private static void WriteUInt16_LE( Stream stream, ushort value)
		{

			byte[] intBytes = null;
			intBytes = BitConverter.GetBytes(value);
			stream.Write(intBytes, 0, intBytes.Length);

		}

		private static void WriteByte(  Stream stream, byte value)
		{
			stream.WriteByte(value);
		}

		private static void WriteBytes(Stream stream, byte[] value)
		{
			stream.Write(value, 0, value.Length);
		}

		/// <summary>
		/// Buffer.BlockCopy copies the raw bits, so -1 is written as 255.
		/// </summary>
		private static void WriteSbyte( Stream stream, sbyte[] value)
		{
			byte[] bytes = new byte[value.Length];
			Buffer.BlockCopy(value, 0, bytes, 0, bytes.Length);
			stream.Write(bytes, 0, bytes.Length);
		}
		#endregion

		#region Variables
		/// <summary>
		/// Scratch buffers shared by every read helper and, being static, by all instances. Each
		/// read fills one and converts it before returning, so the results hold no reference to the
		/// buffer.
		/// </summary>
		private static byte[] ushortBytes = new byte[2];
		private static byte[] uintBytes = new byte[4];
		private static byte[] intBytes = new byte[4];
		private static byte[] int64Bytes = new byte[8];
		private static byte[] doubleBytes = new byte[8];
		#endregion

    }




}
