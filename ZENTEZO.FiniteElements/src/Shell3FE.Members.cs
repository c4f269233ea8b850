using System.Linq;
using ZENTEZO.Graphics;

namespace ZENTEZO.FiniteElements
{
    public partial class Shell3FE
    {
        /// <summary>
        /// Point that fixes the first local axis and the reference axis of the shell.
        /// </summary>
        public Vector3d FirstAxisPoint1;
        private Vector3d _axis;

        /// <summary>
        /// When either is set, the stiffness is turned into the nodes' own local axes.
        /// </summary>
        public bool ZeroRotationalK1;
        public bool ZeroRotationalK2;

        /// <summary>
        /// Object the shell was made from (for example the triangle of a mesh).
        /// </summary>
        public object Tag;

        /// <summary>
        /// False when the shell's axes are managed by its group rather than kept on the global
        /// axes.
        /// </summary>
        public bool UnManagedGlobalAxisAligment = true;

        private NodeFE[] _nodes => new[] { Node1, Node2, Node3 };

        /// <summary>
        /// Local system of the shell: origin at node 1, x towards node 2, z along the normal.
        /// </summary>
        public LocalCoordinateSystem GetCoordinateMatrix()
        {
            return LocalCoordinateSystem.FromNormal(Node1.Position, Node2.Position - Node1.Position, Normal);
        }

        /// <summary>
        /// Local system of the shell with local x along the given direction where it is given
        /// (not zero length), else towards node 2.
        /// </summary>
        public LocalCoordinateSystem CreateLocalAxisWithOverride(Vector3d xdirection)
        {
            if (xdirection.Length < 0.001)
                return GetCoordinateMatrix();
            return LocalCoordinateSystem.FromNormal(Node1.Position, xdirection, Normal);
        }

        /// <summary>
        /// True when every node lies inside the plan rectangle (global X, Y).
        /// </summary>
        public bool IsInArea(RectangleF box)
        {
            return Nodes.All(n => n.X >= box.X && n.X <= box.Right && n.Y >= box.Y && n.Y <= box.Bottom);
        }

        /// <summary>
        /// The triangle as a four-node shell whose last two nodes coincide.
        /// </summary>
        public Shell4FE Shell4 => new Shell4FE(PhysicalElement, Node1, Node2, Node3, Node3, Kesit, Malzeme) { Axis = Axis };
    }

    public partial class Shell4FE
    {
        /// <summary>
        /// Displacements of nodes 1 to 4, read at the degree-of-freedom indices of each node.
        /// </summary>
        public double[] Nokta1Dizi, Nokta2Dizi, Nokta3Dizi, Nokta4Dizi;

        /// <summary>
        /// Orientation of the shell's local axis 1 in global coordinates.
        /// </summary>
        public Vector3d LocalOrientation => Axis == null ? Vector3d.XAxis : Axis.axis1;

        /// <summary>
        /// Rows of the shell's degrees of freedom in the global system, six per node in node
        /// order (-1 where a node has none).
        /// </summary>
        public void GlobalDofIndices(out int[] index)
        {
            index = new int[NodeCount * 6];
            var nodes = Nodes;
            for (int i = 0; i < nodes.Length; i++)
                for (int j = 0; j < 6; j++)
                    index[i * 6 + j] = nodes[i].index != null && j < nodes[i].index.Length ? nodes[i].index[j] : -1;
        }
    }
}
