using System.Collections.Generic;

namespace LaserScanning
{
    /// <summary>
    /// Object index block structure.
    /// </summary>
    public class OCADObjectIndexBlock678
    {
        public int NextObjectIndexBlock;
        /// <summary>
        /// Starts empty.
        /// </summary>
        public List<OCADObjectIndex678> ObjectIndexList = new List<OCADObjectIndex678>();
    }
	
    /// <summary>
    /// Object index structure, version 6/7.
    /// </summary>
    public class OCADObjectIndex678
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
        /// Seek position in the object file.
        /// </summary>
        public int Pos;
        /// <summary>
        /// Length of object.
        /// </summary>
        public ushort Len;
        /// <summary>
        /// Symbol number, &lt;0 for deleted.
        /// </summary>
        public short Sym;
    }

    /// <summary>
    /// Object item structure.
    /// </summary>
    public class OCADObject67
    {
        /// <summary>
        /// Symbol number, &lt;0 for deleted.
        /// </summary>
        public short Sym;
        /// <summary>
        /// Open object properties, bit 3: Course setting polygon of a forbidden line.
        /// </summary>
        public byte Otp;
        public byte UniCode;
        public short nItem;
        public short nText;
        /// <summary>
        /// Angle for text object, double height for lines and areas, rendering style for point objects.
        /// </summary>
        public short Ang;
        public short Res1;
        public int ResHeight;

		public OCADCoord[] Poly;
		/// <summary>
		/// Fixed at 16 characters. Poly stays null until it is assigned.
		/// </summary>
		public char[] ReasId = new char[16];
    }
}
