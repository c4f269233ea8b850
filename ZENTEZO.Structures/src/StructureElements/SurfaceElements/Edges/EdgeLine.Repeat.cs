/*
 * Straight edge between Point1 and Point2. Its start and end locations, closure test and copy
 * prefer attached node positions, while both GetEdgePoints overloads read the stored points
 * directly. CalculateEdgeDir writes node positions back into the stored points before returning
 * the unit direction. A transform moves both points and any end nodes.
 */
using CoreApi.AutoSaving;
using FeMesher;
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.SolidL.Surfaces;
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Windows.Media;

namespace ZENTEZO.Structures.StructureElements.SurfaceElements.Edges
{
    public class EdgeLine : Edge
    {



        public Vector3d Point1 { [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get; [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set; }

        public Vector3d Point2 { [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get; [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set; }




        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal override void projectSurface(SurfaceBase surface)
        {
        }




        /// <summary>
        /// Only the stored points are set here; until Node1 or Node2 is attached, StartLocation and
        /// EndLocation return these values.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public EdgeLine(ZENTEZO.Graphics.Vector3d node1, ZENTEZO.Graphics.Vector3d node2)
        {
            this.Point1 = node1;
            this.Point2 = node2;
        }

      
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public override void GetPrroperty(Edge ed)
        {
        }



        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public override Vector3d[] GetEdgePoints(MeshCreateInfo info)
        {
            // This reads the stored points, not node locations, so node moves made after the last
            // CalculateEdgeDir call are not reflected here.
            var radlength = Point1.DistTo(Point2);
            // The point count is the length divided by RadLength, truncated, then clamped into
            // [MinPointsCircle, MaxPointsCircle]. For example, a length of 10 with RadLength 2
            // gives 5, raised to MinPointsCircle if that is larger. Max is applied last, so
            // MinPointsCircle wins if the bounds cross.
            var num = Math.Max(info.MinPointsCircle, Math.Min(info.MaxPointsCircle, (int)(radlength / info.RadLength)));
            var res = Ops.GetPoints(Point1, Point2, num);
            
            return res;
            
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
        public EdgeLine() : base()
        {
        }

       

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public override void SetEndOfset(Vector3d vec)
        {
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public override void SetStartOfset(Vector3d vec)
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
        public override Vector3d CalculateEdgeDir()
        {
            // As a side effect, attached node positions are copied into Point1 and Point2, so
            // later readers of the stored points see the nodes' locations.
            if(Node1 != null)
            {
                 this.Point1 = this.Node1.Location;
            }
            if (Node2 != null)
            {
                this.Point2 = this.Node2.Location;
            }

            // The direction runs from the start point to the end point before normalising.
            Vector3d dr = (Point2 - Point1);
            return dr.Normalize();

        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public override void TransForm(ZENTEZO.Structures.CopyOperations.CopyData data)
        {
            // Both stored points and any non-null end nodes are moved by the same copy transform.
            Point1 = data.MovePoint(Point1);
            Point2 = data.MovePoint(Point2);
            SN?.SetLocation(data.MovePoint(SN.Location));
            EN?.SetLocation(data.MovePoint(EN.Location));
        }

        internal override Edge CreateCopy()
        {
            // The copy is built from the resolved locations, so node positions override the stored
            // points.
            return new EdgeLine(StartLocation, EndLocation);
        }

        

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public override Vector3d[] GetEdgePoints()
        {
            // Only the two stored endpoints are returned, with no intermediate points and no node
            // lookup.
            return new Vector3d[2] { Point1, Point2 };
        }

    

 

        public override bool IsClose
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                // The edge counts as closed when its ends are within the model's overlapping-node
                // warning tolerance, which makes the segment degenerate.
                return StartLocation.GetDistanceBetweenPoints(EndLocation) < ModelCenter.Settings.Nodes.OverLappingNodesWarningTolerance;
            }
        }

        public override Vector3d StartLocation
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                // An attached node wins over the stored start point, and EndLocation below does
                // the same for the end.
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

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public override void CreateEntity()
        {
        }
    }
}
