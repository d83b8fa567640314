/*
 * Holds the header values of an ESRI GRID raster (column and row counts, lower-left origin, cell
 * size and no-data marker) and derives the ground extent the grid covers from them. The origin can
 * be stored either as the outer lower-left corner or as the center of the lower-left cell, and
 * m_IsLLCorner decides which of the two coordinate pairs the four extent methods read. Nothing
 * keeps the two pairs consistent, so whoever fills the header must set the flag to match the pair
 * it filled; the other pair is ignored. The extents are recomputed from the current fields on
 * every call, so the fields must be set before asking for them.
 */
namespace LaserScanning
{
    using System.Drawing.Imaging;

    using static LaserScanning.CommonClasses;

        /// <summary>
        /// 类说明：ESRI GRID 格式的文件头主要内容
        /// ESRI GRID文件头例子：
        /// ncols 493
        /// nrows   778
        /// xllcorner 29312.500000000
        /// yllcorner 14642.000000000
        /// cellsize 1.000000000
        /// NODATA_value -9999
        /// </summary>
    public class ESRI_GRID_FileHeader
    {
        /// <summary>
        /// GRID数据文件头中的关键字(行列数、网格起点、网格大小、NoData值等)
        /// </summary>
        public const string NUMCOLS="NCOLS";
         /// <summary>
         /// Keyword spellings as they appear in a header, each followed by its value; they are held
         /// in upper case.
         /// </summary>
         public const string NUMROWS="NROWS";

         public const string XLLCORNER="XLLCORNER";
         public const string YLLCORNER="YLLCORNER";

         /// <summary>
         /// Alternative origin keywords: a header names the center of the lower-left cell instead
         /// of its outer corner.
         /// </summary>
         public const string XLLCENTER="XLLCENTER";
         public const string YLLCENTER="YLLCENTER";

         public const string CELLSIZE="CELLSIZE";
         public const string NODATAVALUE="NODATA_VALUE";

        /// <summary>
        /// m_NumCols：像素（栅格）列数
        /// m_NumRows：像素（栅格）行数
        /// m_XLL_Corner 栅格左下角的X坐标值(大地坐标)
        /// m_YLL_Corner 栅格左下角的Y坐标值(大地坐标)
        /// 
        /// m_CellSize：栅格大小（像素的长与宽，像素一般为正方形，长宽相等）
        /// m_NodataValue：像素点上缺值数据（如无数据、海上、地下等区域可用特定的数据表示其是缺值）
        /// 
        /// m_XLL_Center 栅格左下角第1个网格中心的X坐标值(大地坐标)
        /// m_YLL_Center 栅格左下角第1个网格中心的Y坐标值(大地坐标)
        /// m_IsLLCorner 坐标原点标志量（该值为true时，其坐标原点是当前栅格的左下方的顶点；该值为flase时，其坐标原点
        ///               是当前栅格的左下方的第一个网格中心）
        /// 
        /// </summary>
        private int m_NumCols;
        private int m_NumRows;
        private double m_XLL_Corner;
        private double m_YLL_Corner;
        /// <summary>
        /// Read only when m_IsLLCorner is false; the corner fields are read only when it is true.
        /// </summary>
        private double m_XLL_Center;
        private double m_YLL_Center;
        private double m_CellSize;
        /// <summary>
        /// Defaults to -9999, so NodataValue returns that unless a value is assigned.
        /// </summary>
        private double m_NodataValue=-9999;
        /// <summary>
        /// Defaults to false, so a new header measures extents from the center fields until the
        /// flag is set.
        /// </summary>
        private bool m_IsLLCorner;

        public ESRI_GRID_FileHeader()
        { 
        
        }

        /// <summary>
        /// 像素的列数
        /// </summary>
        public int NumCols
        {
            get
            {
                return this.m_NumCols;
            }
            set
            {
                this.m_NumCols=value;
            }
        }
        
        /// <summary>
        /// 像素的行数
        /// </summary>
        public int NumRows
        {
            get
            {
                return this.m_NumRows;
            }
            set
            {
                this.m_NumRows=value;
            }
        }

        /// <summary>
        /// 栅格文件左下角的X坐标值
        /// </summary>
        public double XLL_Corner
        {
            get
            {
                return this.m_XLL_Corner;
            }
            set
            {
                this.m_XLL_Corner=value;
            }
        }

        /// <summary>
        /// 栅格文件左下角的Y坐标值
        /// </summary>
        public double YLL_Corner
        {
            get
            {
                return this.m_YLL_Corner;
            }
            set
            {
                this.m_YLL_Corner=value;
            }
        }

        public double XLL_Center
        {
            get
            {
                return this.m_XLL_Center;
            }
            set
            {
                this.m_XLL_Center=value;
            }
        }
        public double YLL_Center
        {
            get
            {
                return this.m_YLL_Center;
            }
            set
            {
                this.m_YLL_Center=value;
            }
        }
        /// <summary>
        /// 栅格的大小（一般情况下栅格是正方形的，即像素点的长和宽相等）
        /// </summary>
        public double CellSize
        {
            get
            {
                return this.m_CellSize;
            }
            set
            {
                this.m_CellSize=value;
            }
        }

        /// <summary>
        /// 像素上的缺值（如无数据、地下、海上等区域） 如用-9999来表示
        /// </summary>
        public double NodataValue
        {
            get
            {
                return m_NodataValue;
            }
            set
            {
                m_NodataValue=value;
            }
        }

        public bool IsLLCorner
        {
            get
            {
                return this.m_IsLLCorner;
            }
            set
            {
                this.m_IsLLCorner=value;
            }
        }
        /// <summary>
        /// 获得许文件覆盖范围的最大X坐标值（大地坐标）
        /// </summary>
        /// <returns></returns>
        public double GetXMax()
        {
            if (this.m_IsLLCorner)
            {
                // With the sample header: 29312.5 + 493 * 1.0 = 29805.5.
                return this.m_XLL_Corner + this.m_NumCols * this.m_CellSize;
            }
            else
            {
                // Subtracting half a cell turns the first cell's center into its outer edge; a
                // center of 29313.0 with cell size 1.0 gives 29312.5, then + 493 = 29805.5, the
                // same as the corner case.
                return this.m_XLL_Center - this.m_CellSize / 2 + this.m_NumCols * this.m_CellSize;
            }
        }

        /// <summary>
        /// 获得许文件覆盖范围的最大Y坐标值（大地坐标）
        /// </summary>
        /// <returns></returns>
        public double GetYMax()
        {
            if (m_IsLLCorner)
            {
                // Rows stack upward from the lower-left origin; with the sample header, 14642.0 +
                // 778 * 1.0 = 15420.0.
                return m_YLL_Corner + m_NumRows * m_CellSize;
            }
            else
            {
                // Same half-cell shift as GetXMax, applied to the Y center.
                return m_YLL_Center - m_CellSize / 2 + m_NumRows * m_CellSize;
            }
        }

        /// <summary>
        /// 获得许文件覆盖范围的最小X坐标值（大地坐标）
        /// </summary>
        /// <returns></returns>
        public double GetXMin()
        {
            if(m_IsLLCorner)
            {
                // In corner mode the stored corner is already the minimum.
                return m_XLL_Corner;
            }
            else
            {
                // The outer left edge lies half a cell left of the first cell's center, matching
                // the edge GetXMax starts from.
                return this.m_XLL_Center - this.m_CellSize / 2;
            }
        }

        /// <summary>
        /// 获得许文件覆盖范围的最小Y坐标值（大地坐标）
        /// </summary>
        /// <returns></returns>
        public double GetYMin()
        {
            if(this.m_IsLLCorner)
            {
                return this.m_YLL_Corner;
            }
            else
            {
                // The outer bottom edge lies half a cell below the first cell's center; a zero
                // CellSize makes the minimum equal the center itself.
                return this.m_YLL_Center - this.m_CellSize / 2;
            }
        }
    }

}
