/*
 * Holds the fields of a file header as public fields, plus a constant mark value, and works out
 * from the version and file type pair whether the file is a course setting project.
 */
using System;
using System.IO;
using LaserScanning;


namespace LaserScanning
{
    /// <summary>
    /// File header structure offset 0 length 48.
    /// </summary>
    public class OCADFileHeader
    {
        public const short OCAD_MARK = 0x0cad;
        public short OCADMark;
        public byte FileType;
        public byte FileStatus;
        public short Version;
        public byte Subversion;
        public byte SubSubversion;
        public int FirstSymbolIndexBlk;
        public int ObjectIndexBlk;
        public int SetupPos;
        public int SetupSize;
        public int InfoPos;
        public int InfoSize;
        public int StringIndexBlk;
        public int FileNamePos;
        public int FileNameSize;
        public int FileLicenseNumber;

        /// <summary>
        /// Returns true only for version 8 with file type 3, or for version 9 or 10 with file type
        /// 1; every other pair, including versions 6 and 7, returns false.
        /// </summary>
        public bool IsCourseSettingProject()
        {
            if (Version == 6) return false;

            if (Version == 7) return false;

            if (Version == 8 && FileType == 3) return true;

            if (Version == 9 && FileType == 1) return true;

            if (Version == 10 && FileType == 1) return true;

            return false;
        }
    }
}
