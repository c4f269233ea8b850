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
    /// A cut segment between two points with a plate thickness, through Holes holes of diameter
    /// D0 (a hole at an end of the cut counts half). Length and areas on the cut come from it.
    /// </summary>
    public struct CutLine
    {
        public Vector2f P1, P2;
        public float Thickness;
        public double Holes, D0;

        [MethodImpl(NoInlining)]
        public CutLine(Vector2f p1, Vector2f p2, float thickness)
        {
            P1 = p1;
            P2 = p2;
            Thickness = thickness;
            Holes = D0 = 0;
        }
        /// <summary>
        /// The entity is placed from origin along v1 and v2 and drawn in the given color.
        /// </summary>
        [MethodImpl(NoInlining)]
        public Entity createentity(Vector3f origin, Vector3f v1, Vector3f v2, Color renk)
        {
            return new ZENTEZO.Graphics.Drawing.Entities.LinedEntities.LineEntity(origin + v1 * P1.x + v2 * P1.y, origin + v1 * P2.x + v2 * P2.y, renk);
        }
        [MethodImpl(NoInlining)]
        public float GetLength()
        {
			return (P2 - P1).Length;
        }
        /// <summary>
        /// The net area on the cut, the holes taken off: Ant on a cut pulled apart, Anv on one
        /// sheared.
        /// </summary>
        [MethodImpl(NoInlining)]
        public double calculate_Ant()
        {
            return System.Math.Max(0, GetLength() - Holes * D0) * Thickness;
        }
        [MethodImpl(NoInlining)]
        public double calculate_Agv()
        {
            // Agv is the gross area in shear along this line.
            return GetLength() * Thickness;
        }
    }
}
