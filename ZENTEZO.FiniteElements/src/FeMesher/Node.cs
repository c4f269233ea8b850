namespace FeMesher
{
    /// <summary>
    /// A mesher vertex: its position (x, y, z) and the id it was given.
    /// </summary>
    public class Node
    {
        public double[] Position;
        public int Id;

        public Node(double[] position, int id)
        {
            Position = position;
            Id = id;
        }

        public Node(ZENTEZO.Graphics.Vector3d position) : this(position.ToArray(), 0)
        {
        }

        /// <summary>
        /// The object the vertex stands for (a structure node).
        /// </summary>
        public object Tag;
    }

    /// <summary>
    /// An edge of the mesh between two vertices.
    /// </summary>
    public class Segment
    {
        public Node FirstVertex;
        public Node SecondVertex;

        public Segment(Node first, Node second)
        {
            FirstVertex = first;
            SecondVertex = second;
        }

        public Segment()
        {
        }

        /// <summary>
        /// Indices of the ends in the points given to the Mesh.
        /// </summary>
        public int I, J;

        public Node A { get => FirstVertex; set => FirstVertex = value; }

        public Node B { get => SecondVertex; set => SecondVertex = value; }

        /// <summary>
        /// True when either end has one of the given ids.
        /// </summary>
        public bool HasEnd(int[] ids)
        {
            return System.Array.IndexOf(ids, FirstVertex.Id) >= 0 || System.Array.IndexOf(ids, SecondVertex.Id) >= 0;
        }

        /// <summary>
        /// True when one end has the given id.
        /// </summary>
        public bool Contains(int id)
        {
            return FirstVertex.Id == id || SecondVertex.Id == id;
        }
    }
}
