namespace LaserScanning
{
    /// <summary>
    /// An edge between two vertices of a triangulation, given by their point indices. Edges are
    /// undirected: (a, b) equals (b, a), so Delaunay can find the edge shared by two triangles
    /// with ==.
    /// </summary>
    public class Edge
    {
        #region Fields
        /// <summary>
        /// Index of the start vertex.
        /// </summary>
        public int StartPoint;

        /// <summary>
        /// Index of the end vertex.
        /// </summary>
        public int EndPoint;
        #endregion

        #region Constructor
        /// <param name="startPoint">Index of the start vertex</param>
        /// <param name="endPoint">Index of the end vertex</param>
        public Edge(int startPoint, int endPoint)
        {
            StartPoint = startPoint;
            EndPoint = endPoint;
        }
        #endregion

        #region Equality
        /// <summary>
        /// Same value for both directions of the edge, to match ==.
        /// </summary>
        public override int GetHashCode()
        {
            return StartPoint.GetHashCode() ^ EndPoint.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return this == (obj as Edge);
        }

        /// <summary>
        /// True when both edges join the same two vertices, in either direction.
        /// </summary>
        public static bool operator ==(Edge left, Edge right)
        {
            if ((object)left == (object)right)
                return true;
            if ((object)left == null || (object)right == null)
                return false;
            return (left.StartPoint == right.StartPoint && left.EndPoint == right.EndPoint)
                || (left.StartPoint == right.EndPoint && left.EndPoint == right.StartPoint);
        }

        public static bool operator !=(Edge left, Edge right)
        {
            return !(left == right);
        }
        #endregion
    }
}
