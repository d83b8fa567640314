/*
 * Plain data holders for the OCAD setup record, its GPS adjustment points and its zoom history
 * entries, with no methods of their own. Each array field is created at a fixed length along with
 * its object, so callers write into existing slots rather than assigning arrays of their own size.
 */
namespace LaserScanning
{
    /// <summary>
    /// Represents the <see href="http://static.ocad.com/developer/2017R1_APISDK/classOCADCpp_1_1OCADSetup.html">OCAD setup file</see> type.
    /// </summary>
    public class OCADSetup
    {
        public double rGridDist;
        public short WorkMode;
        public short LineMode;
        public short EditMode;
        public short ActSym;
        public double MapScale;
        public double RealWorldOfsX;
        public double RealWorldOfsY;
        public double RealWorldAngle;
        public double RealWorldGrid;
        public double GpsAngle;
        public int nGpsAdjust;
        /// <summary>
        /// Holds 12 slots that start as null, because OCADGPSAdjPoint is a class; nothing here
        /// keeps them in step with nGpsAdjust.
        /// </summary>
        public OCADGPSAdjPoint[] aGpsAdjust = new OCADGPSAdjPoint[12];
        public double DraftScaleX;
        public double DraftScaleY;
        public OCADCoord TempOffset;
        /// <summary>
        /// Always starts as 8 zero bytes.
        /// </summary>
        public byte[] Offset = new byte[8];
        public short TemplateEnabled;
        public short TempResol;
        public double rTempAng;
        public OCADCoord Reserved1;
        public double Reserved2;
        /// <summary>
        /// Fixed 256-character buffer filled with '\0' until written; its length does not follow
        /// the stored name.
        /// </summary>
        public char[] TemplateFileName = new char[256];
        public OCADCoord PrLowerLeft;
        public OCADCoord PrUpperRight;
        public short PrGrid;
        public short PrGridColor;
        public short PrOverlapX;
        public short PrOverlapY;
        public double PrintScale;
        public short PrIntensity;
        public short PrLineWidth;
        public short PrReserved;
        public short PrStdFonts;
        public short PrReserved2;
        public short PrReserved3;
        public OCADCoord PartialLowerLeft;
        public OCADCoord PartialUpperRight;
        public double Zoom;
        public int nZoomHist;
        /// <summary>
        /// Nine slots, null until set, and not tied to nZoomHist by this code.
        /// </summary>
        public OCADZoomRec[] ZoomHist = new OCADZoomRec[9];
        public short RealWorldCord;
        /// <summary>
        /// Same fixed 256-character layout as TemplateFileName.
        /// </summary>
        public char[] FileName = new char[256];
        public short HatchAreas;
        public short DimTemp;
        public short HideTemp;
        public short TempMode;
        public short TempColor;
    }

    /// <summary>
    /// Represents the <see href="http://static.ocad.com/developer/2017R1_APISDK/classOCADCpp_1_1OCADGPSAdjPoint.html">OCAD GPS point</see> type.
    /// </summary>
    public class OCADGPSAdjPoint
    {
        public OCADCoord lpMap;
        public double Lat;
        public double Long;
        /// <summary>
        /// Fixed 16-character buffer, '\0'-filled on creation.
        /// </summary>
        public char[] Name = new char[16];
    }

    /// <summary>
    /// Represents the <see href="http://static.ocad.com/developer/2017R1_APISDK/classOCADCpp_1_1OCADZoomRec.html">OCAD zoom record</see> type.
    /// </summary>
    public class OCADZoomRec
    {
        public double Zoom;
        public OCADCoord Offset;
    }
}
