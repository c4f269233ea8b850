using Drawing.Entities;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using System.Drawing;
using System.Runtime.CompilerServices;
using static System.Runtime.CompilerServices.MethodImplOptions;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Graphics.Drawing.Entities;

namespace Designer.Steel.Connections.Cuts
{
    /// <summary>
    /// A cut segment between two points with a plate thickness. Length and areas on the cut come
    /// from it.
    /// </summary>
    public struct CutLine
    {
        [MethodImpl(NoInlining)]
        public CutLine(Vector2f p1, Vector2f p2, float thickness)
        {
        }
        /// <summary>
        /// The entity is placed from origin along v1 and v2 and drawn in the given color.
        /// </summary>
        [MethodImpl(NoInlining)]
        public Entity createentity(Vector3f origin, Vector3f v1, Vector3f v2, Color renk)
        {
            return null;
        }
        [MethodImpl(NoInlining)]
        public float GetLength()
        {
			return 0;
        }
        [MethodImpl(NoInlining)]
        public double calculate_Ant()
        {
            // Ant is the net area in tension along this line.
            double Ant = 0;
            return Ant;
        }
        [MethodImpl(NoInlining)]
        public double calculate_Agv()
        {
            // Agv is the gross area in shear along this line.
            double Agv = 0;
            return Agv;
        }
    }
}
