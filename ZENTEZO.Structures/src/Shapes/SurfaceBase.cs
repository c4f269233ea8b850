/*
 * Base for surfaces whose subclasses supply the edges; every shared member here works through
 * GetEdges and the edges' points. MoveInfo sums the distinct edge point positions into a centre
 * and lists those positions, while Move sends each edge point through CopyData and then
 * re-registers the loads of a four-edged surface with its structure. CreateCopy gives a shallow
 * copy, so the copy shares edge objects with the original.
 */
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.FiniteElements.Loads.ShellLoads;
using Drawing.Entities;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.Loads;
using System.Numerics;

namespace ZENTEZO.Structures.Shapes
{
    public abstract partial class SurfaceBase : ShapeBase

    {
        public object Tag1;

        public object Tag2;

        public abstract EdgeBase[] GetEdges();

        public abstract EdgeBase FindSamePositionEdge(EdgeBase edge);

        protected SurfaceBase()
        {
        }

        public virtual SurfaceBase CreateCopy()
        {
            // MemberwiseClone copies only references, so the edges list and the edges in it are
            // the same objects in both surfaces.
            return (SurfaceBase)MemberwiseClone();
        }

        /// <summary>
        /// Returns the first edge that touches testedge, or null if none do.
        /// </summary>
        public static EdgeBase FindConnectededge(EdgeBase testedge, params EdgeBase[] others)
        {
            EdgeBase[] array = others!;
            // Edges are tried in the order given, and the first one whose IsConnected returns true
            // wins; the out flag is discarded.
            foreach (var item in array)
            {
                if (item.IsConnected(testedge, out bool _))
                {
                    return item;
                }
            }
            return null!;
        }

        public EdgeBase FindSamePositionEdge(EdgeLine testedge)
        {
            // The cast picks the abstract EdgeBase overload, so this call does not come back to
            // itself.
            return FindSamePositionEdge((EdgeBase)testedge);
        }

        public override MoveInfo MoveInfo
        {
            get
            {
                EdgeBase[] edges = GetEdges();
                List<ShapePoint> list = [];
                Vector3d vector3d = new Vector3d();
                EdgeBase[] array = edges;
                foreach (var edgeBase in array)
                {
                    ShapePoint[] edgePoints = edgeBase.GetEdgePoints();
                    foreach (var item in edgePoints)
                    {
                        // A point already in the list is skipped, so if two adjacent edges hold
                        // the same corner point it is added to the sum only once.
                        if (!list.Contains(item))
                        {
                            list.Add(item);
                            vector3d += item.pos;
                        }
                    }
                }
                // The centre is the mean of the distinct edge points. With no points this divides
                // by zero.
                return new MoveInfo(vector3d / ((double)list.Count + 0.0), this, [.. list.Select(p => p.pos)]);

            }
        }

        public override void Move(CopyData data)
        {
            EdgeBase[] edges = GetEdges();
            EdgeBase[] array = edges;
            foreach (var edgeBase in array)
            {
                ShapePoint[] edgePoints = edgeBase.GetEdgePoints();
                foreach (var obj in edgePoints)
                {
                    // The point's position is replaced by where CopyData puts it.
                    obj.pos = data.MovePoint(obj.pos);
                }
                // The loads are taken off and put back (a surface load as its copy) for every edge,
                // so this block runs four times on a four-edged surface.
                if (this is Surface4Edge surface4Edge)
                {
                    foreach (var item in surface4Edge.Structure!.GetLoadsOfObject(surface4Edge))
                    {
                        if (item is SurfaceLoad surfaceLoad)
                        {
                            surface4Edge.Structure.Loads.RemoveLoad(surfaceLoad);
                            // A surface load goes back as a copy made by CreateCopy(1).
                            surface4Edge.Structure.Loads.AddLoad(surface4Edge, surfaceLoad.CreateCopy(1));
                        }
                        else if (item is TemperatureLoadSurface surfaceThermalLoad)
                        {
                            surface4Edge.Structure.Loads.RemoveLoad(surfaceThermalLoad);
                            // A temperature load goes back as the same instance.
                            surface4Edge.Structure.Loads.AddLoad(surface4Edge, surfaceThermalLoad);

                        }
                    }
                }
            }
        }
    }
}
