using ZENTEZO.Graphics;
using ZENTEZO.Numerics.LinearAlgebra;

namespace ZENTEZO.FiniteElements
{
    public partial class NodeFE
    {
        /// <summary>
        /// Local axes of the node (skewed supports, shells turned into node axes); the global axes
        /// unless set.
        /// </summary>
        public LocalCoordinateSystem LocalCoordinate = LocalCoordinateSystem.Global;

        /// <summary>
        /// Corner number (1, 2, 3...) of the node in the shell it was made for.
        /// </summary>
        public int ShellNodeId;

        /// <summary>
        /// Name of the node (the id of the frame end node it stands on, when a load mesh made it).
        /// </summary>
        public string Name;

        /// <summary>
        /// Turns a force/displacement vector of the node (three translations, then three
        /// rotations) from the node's local axes to global axes.
        /// </summary>
        public Vector ConvertLocalToGlobal(Vector local)
        {
            var result = new Vector(local.Count);
            for (int start = 0; start + 2 < local.Count; start += 3)
            {
                var g = LocalCoordinate.ToGlobal(new Vector3d(local[start], local[start + 1], local[start + 2]));
                result[start] = g.x;
                result[start + 1] = g.y;
                result[start + 2] = g.z;
            }
            return result;
        }

        /// <summary>
        /// Turns the node's force vector (three forces, then three moments) with the 3 x 3 matrix,
        /// the forces and the moment couple each on their own.
        /// </summary>
        public void TransformToCouple(Matrix transformation, ref Vector nodevector)
        {
            var result = new Vector(nodevector.Count);
            for (int start = 0; start + 2 < nodevector.Count; start += 3)
                for (int i = 0; i < 3; i++)
                    for (int k = 0; k < 3; k++)
                        result[start + i] += transformation[i, k] * nodevector[start + k];
            nodevector = result;
        }

        /// <summary>
        /// Gives the node its six degree-of-freedom rows, not numbered yet (-1), if it has none.
        /// </summary>
        public NodeFE UpdateDOF()
        {
            if (index == null)
                index = new[] { -1, -1, -1, -1, -1, -1 };
            return this;
        }
    }
}
