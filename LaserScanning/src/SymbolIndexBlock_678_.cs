using System;
using LaserScanning;



namespace LaserScanning
{
    /// <summary>
    /// Symbol index block structure.
    /// </summary>
    public class OCADSymbolHeader678
    {
        public short nColors;
        public short nColorSep;
        public short CyanFreq;
        public short CyanAng;
        public short MagentaFreq;
        public short MagentaAng;
        public short YellowFreq;
        public short YellowAng;
        public short BlackFreq;
        public short BlackAng;
        /// <summary>
        /// Fixed sizes of 256 colours and 32 separations. The elements start null and must be
        /// created before use.
        /// </summary>
        public OCADColorInfo678[] aColorInfo = new OCADColorInfo678[256];
        public OCADColorSep678[] aColorSep = new OCADColorSep678[32];
    }

    public class OCADColorInfo678
    {
    }

    public class OCADColorSep678
    {
    }
    /// <summary>
    /// Symbol block structure.
    /// </summary>
    public class OCADSymbolBlock
    {
        public int NextSymBlock;
        /// <summary>
        /// Always 256 entries, each zero until set.
        /// </summary>
        public int[] FilePos = new int[256];
    }


    /// <summary>
    /// Symbol index item, version 6/7/8.
    /// </summary>
    public class OCADSymbol678
    {
        public short Size;
        public short SymNum;
        public short Otp;
        public byte SymTp;
        public byte Flagg;
        public short Extent;
    }


    /// <summary>
    /// Symbol index item, version 9/10.
    /// </summary>
    public class OCADSymbol
    {
        public int Size;
        /// <summary>
        /// Symbol number
        /// </summary>
        public int SymNum;
        /// <summary>
        /// Open object properties
        /// </summary>
        public byte Otp;
        /// <summary>
        /// Assorted flags: 1 = 3D symbol, 128 = Protected symbol.
        /// </summary>
        public byte Flags;
        public byte Selected;
        public byte Status;
        public byte DrawingTool;
        public byte CsMode;
        public byte CsObjType;
        public byte CsCdFlags;
        public int Extent;
        public int FilePos;
        public short Group;
        public short nColors;
        /// <summary>
        /// Fixed at 14 entries. nColors is a separate field and is not tied to the array length.
        /// </summary>
        public short[] Colors = new short[14];
    }
}
