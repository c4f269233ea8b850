using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.FrameLoads;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.Structures.FeStructures;
using ZENTEZO.Structures.StructureElements.ShearWalls;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.NodeLoads;

namespace ZENTEZO.Structures.Loads.SurfaceLoad
{
    public class ShearWallTopSingleLoad : StLoad
    {
        /// <summary>
        /// Load magnitude as a float; its unit and sign follow Direction.
        /// </summary>
        public float LoadValue;
        /// <summary>
        /// Position along the wall top at which the single load acts.
        /// </summary>
        public float Distance;
        public FramePointLoadDirection Direction;

        /// <summary>
        /// The load's place: along the wall's top edge, Distance from its corner above the wall's
        /// first point.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector3d calculateloadlocation(ShearWall2PH wall)
        {
            TopEdge(wall, out var start, out var direction);
            return start + direction * Distance;
        }

        /// <summary>
        /// The top edge of a wall made by CreateWall2PH (its outline runs P1, P2, then up): its
        /// start above P1 and its unit direction.
        /// </summary>
        internal static void TopEdge(ShearWall2PH wall, out Vector3d start, out Vector3d direction)
        {
            var c = wall.Wires[0].GetPoints();
            start = c[3];
            direction = (c[2] - c[3]).Normalize();
        }

        /// <summary>
        /// The unit vector of a direction: global X, Y, Z, gravity (down), or the wall's local
        /// axes (1 along it, 2 up it, 3 its normal) taken from its shells.
        /// </summary>
        internal static Vector3d DirectionVector(int index, ShellUserGroup group)
        {
            var axis = group.GroupElements.OfType<ShellFE>().First().Axis;
            switch (index)
            {
                case 0: return new Vector3d(1, 0, 0);
                case 1: return new Vector3d(0, 1, 0);
                case 2: return new Vector3d(0, 0, 1);
                case 3: return new Vector3d(0, 0, -1);
                case 4: return axis.axis1;
                case 5: return axis.axis2;
                default: return axis.axis3;
            }
        }

        /// <summary>
        /// A force at a point of the wall's top edge, shared between the two top nodes of the
        /// wall's shells nearest to it in inverse proportion to their distances.
        /// </summary>
        internal static void AddTopForce(ShellUserGroup group, Vector3d location, Vector3d force, LoadCaseStatic loadcase, LoadAddType loadtype)
        {
            var nodes = group.GroupElements.SelectMany(e => e.Nodes).Distinct().ToArray();
            double ztop = nodes.Max(n => n.Position.z);
            var top = nodes.Where(n => Math.Abs(n.Position.z - ztop) < 1e-6).OrderBy(n => n.Position.DistanceTo(location)).Take(2).ToArray();
            double gap = top.Length < 2 ? 0 : top[0].Position.DistanceTo(top[1].Position);
            double near = gap == 0 ? 1 : 1 - top[0].Position.DistanceTo(location) / gap;
            for (int i = 0; i < top.Length; i++)
            {
                var share = force * (i == 0 ? near : 1 - near);
                top[i].AddLoad(new NodePointLoad(loadcase, loadtype) { Fx = share.x, Fy = share.y, Fz = share.z });
            }
        }

        /// <summary>
        /// The load (kN) at its place on the top edge of the meshed wall, in N.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void AssingLoadAfterMesh(Structures.StructureElements.StructureElement element, ShellUserGroup shellgroup)
        {
            if (!(element is ShearWall2PH wall)) return;
            AddTopForce(shellgroup, calculateloadlocation(wall) * wall.Structure.LengthScale, DirectionVector((int)Direction, shellgroup) * (LoadValue * 1000.0), StaticCase, LoadType);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void AssingLoadBeforeMesh(Structures.StructureElements.StructureElement element)
        {
      
        }
    }
}
