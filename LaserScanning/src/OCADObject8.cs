using LaserScanning;


namespace LaserScanning
{
   /// <summary>
   /// Same fields and types, in the same order, as OCADObject67.
   /// </summary>
   public class OCADObject8
    {
        /// <summary>
        /// Symbol number, &lt;0 for deleted.
        /// </summary>
    	public short Sym;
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
		public char[] ReasId = new char[16];
    }
}
