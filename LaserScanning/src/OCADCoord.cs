using System;
using System.Globalization;
using LaserScanning;



namespace LaserScanning
{
    /// <summary>
    /// A class representing one set of OCAD orinates.  Can be converted between 
    /// a real world coordinate, or OCAD internal coordinate.
    /// </summary>
    public class OCADCoord
    {
        /// <summary>
        /// integer coordinate with 1 pixel roundof error
        /// </summary>
        public int xc;
      

        /// <summary>
        /// integer coordinate with 1 pixel roundof error
        /// </summary>
        public int yc;
       

        /// <summary>
        /// X real world coordinate 
        /// </summary>
        public double Xcoord;
       

        /// <summary>
        /// Y real world coordinate
        /// </summary>
        public double Ycoord;
      

        /// <summary>
        /// X coordinate in OCAD 4 byte int format
        /// </summary>
       
        public byte[] x = new byte[4];

        /// <summary>
        /// Y coodinate in OCAD 4 byte is coordinate
        /// </summary>
      
        public byte[] y = new byte[4];

        /// <summary>
        /// The map scale.
        /// </summary>
       
        private double mapScale;

        /// <summary>
        /// The offset applied to all x coordinates.  
        /// </summary>
      
        private double xOffset;
 
        /// <summary>
        /// The offset applied to all y coordinates
        /// </summary>
  
        private double yOffset;
  

        /// <summary>
        /// OCADCoord default constructor.  Creates an empty OCADCoord class
        ///  </summary>
        public OCADCoord()
        {
        }

        /// <summary>
        /// OCADCoord constructor - 4 byte internal OCAD type coordinates.
        /// Coordinates are to be converted into real world and integer coordinates
        /// </summary>
        /// <param name="xcoord">The 4 byte array providing the OCAD x internal Coordinate to convert into a real word coordinate</param>
        /// <param name="ycoord">The 4 byte array providing the OCAD y internal Coordinate to convert into a real word coordinate</param>
        /// <param name="xOffset">The offset applied to the display for the x axis</param>
        /// <param name="yOffset">The offset applied to the display for the Y axis</param>
        /// <param name="mapScale">Scale of the map</param>
        public OCADCoord(byte[] xcoord, byte[] ycoord, double xOffset, double yOffset, double mapScale)
        {
            // The arrays are kept by reference, not copied, and need at least four elements. The
            // internal coordinates must be computed first, because the real-world calculation
            // reads xc and yc.
            x = xcoord;
            y = ycoord;
            this.xOffset = xOffset;
            this.yOffset = yOffset;
            this.mapScale = mapScale;
            calculateOCADInternalCoord();
            calculateRealWorldCoord();
        }

        /// <summary>
        /// OCADCoord constructor - Intger Inernal OCAD Coordinates
        /// </summary>
        /// <param name="xcoord">The OCAD internal x int coordinate to convert into a real world coordinate</param>
        /// <param name="ycoord">The OCAD internal y int coordinate to convert into a real world coordinate</param>
        /// <param name="xOffset">The offset applied to all x coordinates</param>
        /// <param name="yOffset">The offset applied to all y coordinates</param>
        /// <param name="mapScale">The scale of the map</param>
        public OCADCoord(int xcoord, int ycoord, double xOffset, double yOffset, double mapScale)
        {
            // Writes into the four-byte arrays allocated by the field initialisers.
            xc = xcoord;
            yc = ycoord;
            this.xOffset = xOffset;
            this.yOffset = yOffset;
            this.mapScale = mapScale;
            calculateOCADInternalByteCoord();
            calculateRealWorldCoord();
        }

        /// <summary>
        /// OCADCoord constructor - Real world coordinates
        /// </summary>
        /// <param name="xcoord">The doulbe for the x real world coordinate</param>
        /// <param name="ycoord">The double for the y real world coordinate</param>
        /// <param name="xOffset">The offset applied to all x coordinates</param>
        /// <param name="yOffset">The offset applied to all y coordinates</param>
        /// <param name="mapScale">The scale of the map</param>
        public OCADCoord(double xcoord, double ycoord, double xOffset, double yOffset, double mapScale)
        {
            // The real-world values are stored as given; only the integer and byte forms are
            // derived from them.
            Xcoord = xcoord;
            Ycoord = ycoord;
            this.xOffset = xOffset;
            this.yOffset = yOffset;
            this.mapScale = mapScale;

            //Orinates are stored in 1/100ths of a millimetre.
            xc = Convert.ToInt32((Xcoord - xOffset) * 100000 / (mapScale), CultureInfo.InvariantCulture);
            // Example at scale 10000: 100 m from the offset gives 100 * 100000 / 10000 = 1000
            // units. Convert rounds halves to even and throws OverflowException outside the int
            // range.
            yc = Convert.ToInt32((Ycoord - yOffset) * 100000 / (mapScale), CultureInfo.InvariantCulture);
            calculateOCADInternalByteCoord();
        }

        /// <summary>
        /// Calculates the 4 byte OCAD coordinate from the internal int coordinates
        /// </summary>
        public void calculateOCADInternalByteCoord()
        {
            // Byte 0 is always written as 0. The value goes little-endian into bytes 1–3, so only
            // the low 24 bits are kept. Example: xc = 1000 (0x3E8) gives {0, 0xE8, 0x03, 0x00}.
            x[0] = 0;
            x[1] = (byte)xc;
            x[2] = (byte)(xc >> 8);
            x[3] = (byte)(xc >> 16);
            y[0] = 0;
            y[1] = (byte)yc;
            y[2] = (byte)(yc >> 8);
            y[3] = (byte)(yc >> 16);
        }

        /// <summary>
        /// Calculates the internal OCAD coordinate from the 4 byte OCAD internal coordinates
        /// </summary>
        public void calculateOCADInternalCoord()
        {
            // Byte 0 of the stored form is ignored. The top byte is sign-extended when its high
            // bit is set, so stored values read back as -0x800000 to 0x7FFFFF.
            byte[] tmpxByte = new byte[4];
            tmpxByte[0] = x[1];
            tmpxByte[1] = x[2];
            tmpxByte[2] = x[3];
            if ((tmpxByte[2] & 0x80) != 0)
            {
                tmpxByte[3] = 0xff;
            }
            else
            {
                tmpxByte[3] = 0x00;
            }
            byte[] tmpyByte = new byte[4];
            tmpyByte[0] = y[1];
            tmpyByte[1] = y[2];
            tmpyByte[2] = y[3];
            if ((tmpyByte[2] & 0x80) != 0)
            {
                tmpyByte[3] = 0xff;
            }
            else
            {
                tmpyByte[3] = 0x00;
            }
            // BitConverter reads in the machine's byte order, which on little-endian hardware
            // matches the order written by calculateOCADInternalByteCoord.
            xc = BitConverter.ToInt32(tmpxByte, 0);
            yc = BitConverter.ToInt32(tmpyByte, 0);
        }

        /// <summary>
        /// Calculates the real world coordinate from the internal integer
        /// </summary>
        public void calculateRealWorldCoord()
        {
            //Orinates are stored in 1/100ths of a millimetre.
            Xcoord = (xc * mapScale / 100000) + xOffset;
            // Example at scale 10000 with an internal value of 1000: 1000 * 10000 / 100000 = 100.
            // That is 10 mm on the map becoming 100 m, before the offset is added.
            Ycoord = (yc * mapScale / 100000) + yOffset;
        }
    }
}
