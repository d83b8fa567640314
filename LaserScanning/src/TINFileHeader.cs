/*
 * Holds the header fields of a TIN file: a file mark, vertex and triangle counts, a data start
 * value, and a CRS character array with a separate length. They are plain settable fields with no
 * checks.
 */
namespace LaserScanning
{

    public class TINFileHeader
    {
        private char[] fileMark;
        private int numVertices;
        private int numTriangles;
        private int dataStart;
        /// <summary>
        /// Stored apart from crs, and nothing here keeps this value equal to crs.Length.
        /// </summary>
        private int crs_Length;
        private char[] crs;

        public TINFileHeader()
        {
        }

        #region properties

        public char[] FileMark
        { get { return fileMark; } set { fileMark = value; } }

        public int NumVertices
        { get { return numVertices; } set { numVertices = value; } }

        public int NumTriangles
        { get { return numTriangles; } set { numTriangles = value; } }

        public int DataStart
        { get { return dataStart; } set { dataStart = value; } }

        public int CRSLength
        { get { return crs_Length; } set { crs_Length = value; } }

        public char[] CRS
        { get { return crs; } set { crs = value; } }

        #endregion

    }
}
