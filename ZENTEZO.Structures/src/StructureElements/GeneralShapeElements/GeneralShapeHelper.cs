/*
 * Turns boundary-representation faces and wires into Wire objects made of Line edges lying on the
 * face's plane. The face overloads accept only planar faces. Loop zero becomes the outer wire, and
 * each later loop becomes a hole wire whose edge order and edge directions are both reversed. The
 * WireBrep overload also gives each line an entry angle and an exit angle, measured against its
 * cyclic neighbours, which get_prev_next finds.
 */
using ZENTEZO.SolidL;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using Wire = ZENTEZO.Structures.StructureElements.SurfaceElements.Wire;
using PlaneSurface = ZENTEZO.SolidL.Surfaces.PlanarSurface;
using CurvePlane = ZENTEZO.Graphics.PlaneD;
using SurfacePlane = ZENTEZO.Graphics.PlaneD;
using Line = ZENTEZO.Structures.Rendering.Line;

namespace ZENTEZO.Structures.StructureElements.GeneralShapeElements
{
    static class GeneralShapeHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Wire CreateWireFromSolidFaces(SolidFaceBrep face)
        {
            // Only planar underlying surfaces are handled; any other surface type throws before
            // any loop is read.
            if(face.UnderlyingSurface.Type != STSurfaceType.PLANE)
                throw new Exception("Warning: You can not create a wire for solid faces whose underlying surface is not a plane yet!");

            PlaneSurface plane = face.UnderlyingSurface as PlaneSurface;
            Wire wire = new Wire() { Plane = (CurvePlane)plane.Plane };
            // Only loop zero is read here, so the face must have at least one coedge loop.
            for (int i = 0; i < face.CoedgeLoops[0].Coedges.Length; i++)
            {
                var edgebrep = face.CoedgeLoops[0].Coedges[i];
                // Each line takes the coedge's end position as its first point and the coedge's
                // start position as its second.
                wire.EdgeList.Add(new ZENTEZO.Structures.Rendering.Line(
                    edgebrep.EndVertexPosition().X,
                    edgebrep.EndVertexPosition().Y,
                    edgebrep.EndVertexPosition().Z,
                    edgebrep.StartVertexPosition().X,
                    edgebrep.StartVertexPosition().Y,
                    edgebrep.StartVertexPosition().Z
                ));
            }
            return wire;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Wire CreateWireFromSolidFaces(SolidFaceBrep face, out Wire[] holewire)
        {
            Wire outer = CreateWireFromSolidFaces(face);
            // There is one slot for each loop after the first, because loop zero is the outer wire
            // already built above.
            holewire = new Wire[face.CoedgeLoops.Length - 1];
            for (int i = 1; i < face.CoedgeLoops.Length; i++)
            {
                var curloop = face.CoedgeLoops[i];
                var curderivedwire = CreateWireFromSolidFaces(curloop);

                holewire[i - 1] = new Wire();
                holewire[i - 1].Plane = curderivedwire.Plane;
                // Swapping start and end, and reversing both the list and each edge, walks the
                // loop the opposite way: edges A→B, B→C become C→B, B→A.
                holewire[i - 1].Start = curderivedwire.End;
                holewire[i - 1].End = curderivedwire.Start;
                holewire[i - 1].EdgeList = curderivedwire.EdgeList.Select(e => e.Reverse()).Reverse().ToList();
            }

            return outer;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Wire CreateWireFromSolidFaces(WireBrep brepwire)
        {
            Wire outer = new Wire();
            SurfacePlane pl = (SurfacePlane)brepwire.UnderlyingPlaneSurface().Plane;
            outer.Plane = pl;
            int coedgelimit = brepwire.CoedgeLoops[0].Coedges.Length;
            for (int i = 0; i < coedgelimit; i++)
            {
                // Neighbours wrap around the loop, so the first coedge's previous neighbour is the
                // last coedge.
                get_prev_next(brepwire.CoedgeLoops[0].Coedges, i, out var prev, out var next);
                var curcoedge = brepwire.CoedgeLoops[0].Coedges[i];
                // Coordinates come from R1 and R2 and are narrowed to float. The reference sense
                // for both angles is CENTER2D when the coedge's Url is a CurveBrep, and NORMAL
                // otherwise.
                Line j = new Line(
                    outer.Plane,
                    (float)curcoedge.R1.X, (float)curcoedge.R1.Y, (float)curcoedge.R1.Z,
                    (float)curcoedge.R2.X, (float)curcoedge.R2.Y, (float)curcoedge.R2.Z,
                    enterangle: curcoedge.StartVertexPosition().AngleBetween(prev.StartVertexPosition(), curcoedge.EndVertexPosition(), curcoedge.Url is CurveBrep ? VectorReferenceSense.CENTER2D : VectorReferenceSense.NORMAL),
                    exitingangle: curcoedge.EndVertexPosition().AngleBetween(next.EndVertexPosition(), curcoedge.StartVertexPosition(), curcoedge.Url is CurveBrep ? VectorReferenceSense.CENTER2D : VectorReferenceSense.NORMAL)
                    );
                outer.EdgeList.Add(j);
            }
            return outer;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void get_prev_next(CoedgeBrep[] coedges, int currentindex, out CoedgeBrep prev, out CoedgeBrep next)
        {
            // A null or empty array leaves both outputs null without throwing.
            prev = null;
            next = null;
            if (coedges == null)
                return;

            int count = coedges.Length;
            if (count == 0)
                return;

            if (currentindex < 0 || currentindex >= count)
                throw new ArgumentException("Current index must be within the valid range.");

            // Adding count before the modulo keeps the index from going negative. With 4 coedges,
            // index 0 gives prev 3 and next 1, and index 3 gives next 0. With a single coedge,
            // both neighbours are the coedge itself.
            int prevIndex = (currentindex - 1 + count) % count;
            int nextIndex = (currentindex + 1) % count;

            prev = coedges[prevIndex];
            next = coedges[nextIndex];
        }
    }
}
