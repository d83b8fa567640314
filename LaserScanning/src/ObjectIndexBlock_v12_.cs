using System;
using System.Collections.Generic;
using LaserScanning;


namespace LaserScanning
{
    /// <summary>
    /// Object index block structure.
    /// </summary>
    public class OCADObjectIndexBlock
    {
        /// <summary>
        /// Unlike the string block, the list here starts empty, and this constant does not pre-fill
        /// it.
        /// </summary>
        public const int MAXIMUM_NUMBER_INDEX = 256;
        public int NextObjectIndexBlock;
        public List<OCADObjectIndex> ObjectIndexList = new List<OCADObjectIndex>();
    }

    /// <summary>
    /// Object index structure, 32 bytes.
    /// </summary>
    public class OCADObjectIndex
    {
        /// <summary>
        /// Lower Left coordinates.
        /// </summary>
        public OCADCoord LowerLeft;
        /// <summary>
        /// Upper Right coordinates.
        /// </summary>
        public OCADCoord UpperRight;
        /// <summary>
        /// Seek position.
        /// </summary>
        public int Pos;
        /// <summary>
        /// Item size in the array.
        /// </summary>
        public int Len;
        /// <summary>
        /// Symbol number.
        /// </summary>
        public int Sym;
        /// <summary>
        /// Object type.
        /// </summary>
        public byte ObjType;
        /// <summary>
        /// Value indicating whether the object is stored in encrypted mode. The least significant bit is set for encrypted objects.
        /// </summary>
        public byte EncryptedMode;
        /// <summary>
        /// OCAD internal state of the object. 
        /// </summary>
        public byte Status;
        public byte ViewType;
        public short Color;
        public short Res1;
        public short ImpLayer;
        public short Res2;


    }

    /// <summary>
    /// Object item structure.
    /// </summary>
    public class OCADObject
    {
        /// <summary>
        /// Symbol number.
        /// </summary>
        public int Sym;
        /// <summary>
        /// Open object properties.
        /// </summary>
        public byte Otp;
        public byte Res0;
        /// <summary>
        /// Angle for text object, double height for lines and areas, rendering style for point objects, not used for rectangles.
        /// </summary>
        public short Ang;
        /// <summary>
        /// Item count in DPoly.
        /// </summary>
        public int nItem;
        public short nText;
        public short Res1;
        /// <summary>
        /// Object colour. Index into the color info table of the symbol set.
        /// </summary>
        public int Col;
        public short LineWidth;
        public short DiamFlags;
        public double Res2;


        public byte Mark;
        public byte Res3;
        public short Res4;
        public int Height;
        /// <summary>
        /// Null until assigned; nothing here sizes it from nItem.
        /// </summary>
        public OCADCoord[] Poly;

        public OCADObject()
        {
        }

        public OCADObject(int sym, byte Otp, byte res0, short ang, int nitem, short ntext, short res1, int col, short linewidth, short diamflags, double res2, byte mark, byte res3, short res4, int height, OCADCoord[] poly)
        {
        }
    }
}
