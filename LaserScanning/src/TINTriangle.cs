/*
 * Holds one triangle as three int values named as vertices. Nothing here checks them against any
 * vertex count or range.
 */
namespace LaserScanning
{
    public class TINTriangle
    {
        private int vertex1;
        private int vertex2;
        private int vertex3;

        public TINTriangle()
        {
        }

        public int Vertex1
        { get { return vertex1; } set { vertex1 = value; } }

        public int Vertex2
        { get { return vertex2; } set { vertex2 = value; } }

        public int Vertex3
        { get { return vertex3; } set { vertex3 = value; } }
    }
}
