/*
 * Circular-arc edge defined by a start point, an end point and a third point, all three handed to
 * Build. The arc can be made from three points directly, or from a start, an end, a direction
 * vector and a radius, which are flattened to the XY plane and turned into a third point. Start
 * and end positions come from attached nodes when present and fall back to Point1 and Point2
 * otherwise; point sampling, the closure check and copying all read them that way. A transform
 * moves the three points, rebuilds the arc and moves the end nodes.
 */
using CoreApi.AutoSaving;
using FeMesher;
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.SolidL.Surfaces;
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.StructureElements.SurfaceElements.Edges
{
    public partial class EdgeArc : Edge
    {




        public Vector3d Point1 { [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get; [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set; }
        public Vector3d Point2 { [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get; [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set; }


        public Vector3d Pmid { [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get; [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set; }



        public Vector3d V1 { [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get; [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set; }
        public Vector3d V2 { [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get; [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set; }








        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal EdgeArc()
            : base()
        {

        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public EdgeArc(ZENTEZO.Graphics.Vector3d node1, ZENTEZO.Graphics.Vector3d node2, ZENTEZO.Graphics.Vector3d midpoint) : this()
        {
            Build(ref node1, ref node2, ref midpoint);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal override void projectSurface(SurfaceBase surface)
        {
        }

   

      
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public override void GetPrroperty(Edge ed)
        {
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public override void SetStart(Vector3d vec)
        {
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public override void SetEnd(Vector3d vec)
        {
        }

   

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public override void MeshEdges(SurfaceElement stel)
        {
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public override ZENTEZO.SolidL.Curves.Curves3dBase CreateCurve()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public EdgeArc(ZENTEZO.Graphics.Vector3d nodestart, ZENTEZO.Graphics.Vector3d nodeend, ZENTEZO.Graphics.Vector3d arcnormal, float r) : this()
        {

            // The three input vectors are set to z = 0 before any distance is measured, so the
            // construction happens in the XY plane.
            nodestart.SetZ(0);
            nodeend.SetZ(0);
            arcnormal.SetZ(0);


            //limit dist check
            var d3 = nodestart.DistTo(nodeend);
            // If the chord is longer than the diameter, the radius is raised to half the chord;
            // for example, a chord of 10 with r = 4 becomes r = 5.
            if (d3 > r * 2)
            {
             r   = (float)(d3 / 2);
                
            }
            // trunc is sqrt(r² − (d3/2)²), the distance from the chord midpoint to the circle
            // centre. For r = 5 and a chord of 8 it is 3, and it stays 0 when the guard below
            // fails.
            double trunc = 0;
            if(d3 <= r * 2)
            {
                trunc = Math.Sqrt(r * r - d3 / 2 * d3 / 2);
            }

            Vector3d vmid;
            if (float.TryParse(Point1.ToString(), out _))
            {
                vmid = nodestart ;
            }
            else
            {
                // Crossing the z axis with arcnormal (x, y, 0) gives (−y, x, 0), a vector in the
                // XY plane perpendicular to it. The third point is the chord midpoint shifted by
                // trunc along that vector.
                var vn = Vector3d.CrosProduct(new Vector3d(0, 0, 1), arcnormal);
                vmid = (nodestart + nodeend) / 2 + vn * trunc;
            }



            Build(ref nodestart, ref nodeend, ref vmid);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public override void TransForm(ZENTEZO.Structures.CopyOperations.CopyData data)
        {
            // All three defining points are moved by the copy transform first, so Build recreates
            // the arc from the moved points.
            Vector3d start = data.MovePoint(Point1), end = data.MovePoint(Point2), mid = data.MovePoint(Pmid);
            Build(ref start, ref end, ref mid);
            // End nodes, where present, are moved by the same transform; a null node is skipped.
            SN?.SetLocation(data.MovePoint(SN.Location));
            EN?.SetLocation(data.MovePoint(EN.Location));
        }

        internal override Edge CreateCopy()
        {
            // The copy takes the resolved start and end, so node positions override the stored
            // points.
            return new EdgeArc(StartLocation, EndLocation, Pmid);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public override Vector3d[] GetEdgePoints(MeshCreateInfo info)
        {


            Vector3d vecstart;
            Vector3d vecend;

            // Node positions take precedence over the stored points, matching StartLocation and
            // EndLocation.
            if (this.Node1 != null)
            {
                vecstart = Node1.Location;
            }
            else
            {
                vecstart = this.Point1;
            }

            if (Node2 != null)
            {
                vecend = Node2.Location;
            }
            else
            {
                vecend = this.Point2;
            }


            // radlength is the straight chord length between the ends, not the arc length.
            float radlength = (float)vecstart.DistTo(vecend);


            // The point count is the circumference of a circle of radius radlength divided by
            // RadLength, truncated, then clamped into [MinPointsCircle, MaxPointsCircle]. For
            // example, a chord of 2 with RadLength 0.5 gives 2π·2/0.5 ≈ 25.1, so 25 before
            // clamping. Because Max is applied last, MinPointsCircle wins if it exceeds
            // MaxPointsCircle.
            var num = Math.Max(info.MinPointsCircle , Math.Min(info.MaxPointsCircle,(int)(Math.PI * 2 * radlength / info.RadLength)));

            // The radius passed is half the chord and Pmid is not passed, so the sampled points
            // depend only on the two ends and the count.
            var vecs = Ops.GetPointsFromArc(vecstart, vecend,radlength/2,num);

            


            return vecs;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public override Vector3d[] GetEdgePoints()
        {


            Vector3d vecstart;
            Vector3d vecend;

            if (this.Node1 != null)
            {
                vecstart = Node1.Location;
            }
            else
            {
                vecstart = this.Point1;
            }

            if (Node2 != null)
            {
                vecend = Node2.Location;
            }
            else
            {
                vecend = this.Point2;
            }


            float radlength = (float)vecstart.DistTo(vecend);


            // This uses the same sampling with a fixed count of 8, independent of any mesh
            // settings.
            var vecs = Ops.GetPointsFromArc(vecstart, vecend, radlength / 2, 8);




            return vecs;
        }


        public override bool IsClose
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                // The arc counts as closed when its ends lie closer than the model's
                // overlapping-node warning tolerance.
                return StartLocation.GetDistanceBetweenPoints(EndLocation) < ModelCenter.Settings.Nodes.OverLappingNodesWarningTolerance;
            }
        }

        public override Vector3d StartLocation
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                if (Node1 != null)
                {
                    return Node1.Location;
                }
                else
                {
                    return this.Point1;
                }
            }
        }

        public override Vector3d EndLocation
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                if (Node2 != null)
                {
                    return Node2.Location;
                }
                else
                {
                    return this.Point2;
                }
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public override void Invert()
        {
        }
    }
}
