using Drawing.Entities;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using System.Linq;
using System.Runtime.CompilerServices;
using static System.Runtime.CompilerServices.MethodImplOptions;

namespace Designer.Steel.Connections.Cuts
{
    /// <summary>
    /// A bolt group's holes in a plate's plane (about the group's centre, their diameter D0) and
    /// the direction the group pushes the block it may tear out (Direction, a unit vector): its
    /// rows across that direction (Rows, from the innermost) and its lines along it (Lines), holes
    /// within half a hole of each other standing on one. This is a struct, so
    /// InvertMainDirection called on a copy, such as a list element or readonly field, changes
    /// only that copy.
    /// </summary>
    public struct BoltCutInfo
    {
        public Vector2d[] Holes;
        public double D0;
        public Vector2d Direction;

        public Vector2d Across => new Vector2d(-Direction.Y, Direction.X);
        public double[] Rows => distinct(Direction);
        public double[] Lines => distinct(Across);

        /// <summary>
        /// The point at the given distances along and across the direction.
        /// </summary>
        public Vector2d At(double along, double across) => Direction * along + Across * across;

        double[] distinct(Vector2d axis)
        {
            var list = new System.Collections.Generic.List<double>();
            foreach (var v in Holes.Select(p => Vector2d.Dot(p, axis)).OrderBy(v => v))
                if (list.Count == 0 || v - list[list.Count - 1] > D0 / 2)
                    list.Add(v);
            return list.ToArray();
        }

        /// <summary>
        /// The block is taken pushed the other way (its innermost row the other outer row).
        /// </summary>
        [MethodImpl(NoInlining)]
        public void InvertMainDirection()
        {
            Direction = -Direction;
        }
    }
}
