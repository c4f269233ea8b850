/*
 * Builds and meshes a four-edged surface. RevolveSurface makes four edges from an edge and its
 * rotated image and passes them to CreateSurface. CreateSurface trims side lines against the other
 * edges, rebuilds one side as a spline on edge2's points, copies and attaches the edges, and fills
 * in structure defaults while change listeners are suspended. The edge and split properties keep
 * two-way links: each attached edge points back to this surface as Parent1 or Parent2, and each
 * split points back as operatesurface. CreatePoints turns the edges into curves with
 * CreateEdgeCurves and fills a grid cell by cell, taking a different path when IsFiberNet is set
 * or any edge is a spline.
 */
using Drawing.Entities;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Curves;
using ZENTEZO.Structures.Saving;
using ZENTEZO.Structures.Saving.Dets;
using CoreApi.AutoSaving;
using UnitConversionLib.DigitFormatting;
using System.Drawing;
using ZENTEZO.Structures.FrameArray;
using ZENTEZO.Structures.Loads;

namespace ZENTEZO.Structures.Shapes
{
    public partial class Surface4Edge : SurfaceBase
    {
        /// <summary>
        /// Written only by the SplitU setter. The SplitU getter calls GetCalculateSplitInfoU
        /// instead of reading this field, so a value just assigned is not necessarily the one read
        /// back.
        /// </summary>
        internal SplitInfo splitu;

        /// <summary>
        /// The V counterpart of splitu. It is written by the SplitV setter and is not returned by
        /// the SplitV getter.
        /// </summary>
        internal SplitInfo splitv;

        /// <summary>
        /// The four edge slots are meant to be written through the Edge properties. Assigning a
        /// field directly stores the edge without linking it back to this surface as a parent.
        /// </summary>
        private EdgeBase edge11;

        private EdgeBase edge12;

        private EdgeBase edge21;

        private EdgeBase edge22;

        /// <summary>
        /// Builds a four-edged surface from an edge and that edge rotated about an axis line. The
        /// two side edges join each end point to its rotated image.
        /// </summary>
        public static Surface4Edge RevolveSurface(EdgeLine rotateaxis, EdgeBase mainedge, double rotateangle)
        {
            // Only the end points of mainedge are read here. For a spline, the inner points are
            // rotated separately further down.
            Vector3d pos = mainedge.GetStartPoint().pos;
            Vector3d pos2 = mainedge.GetEndPoint().pos;
            // vector3d and vector3d2 are the rotated images of the start and end points. They
            // become the ends of the rotated edge and also the far ends of both side edges.
            Vector3d vector3d = Vector3d.RotatePoint(pos, rotateaxis.P1.pos, rotateaxis.P2.pos, rotateangle);
            Vector3d vector3d2 = Vector3d.RotatePoint(pos2, rotateaxis.P1.pos, rotateaxis.P2.pos, rotateangle);
            EdgeBase edge;
            EdgeBase edge2;
            // A line edge is rebuilt from fresh ShapePoints, so neither the original copy nor the
            // rotated copy shares point objects with mainedge.
            if (mainedge is EdgeLine edgeLine)
            {
                edge = new EdgeLine(new ShapePoint(pos), new ShapePoint(pos2));
                edge2 = new EdgeLine(new ShapePoint(vector3d), new ShapePoint(vector3d2));
            }
            else
            {
                // Any edge that is not an EdgeLine is cast to EdgeSpline. Any other edge type
                // throws here, outside CreateSurface's catch, so the exception reaches the caller.
                EdgeSpline edgeSpline = (EdgeSpline)mainedge;
                // Holds pairs of points: the even index is the original point and the odd index is
                // its rotated image.
                List<ShapePoint> list = [];
                foreach (var shapePoint in edgeSpline.splinepoints)
                {
                    Vector3d rotatedpoint = Vector3d.RotatePoint(shapePoint.pos, rotateaxis.P1.pos, rotateaxis.P2.pos, rotateangle);
                    ShapePoint item = new ShapePoint(shapePoint.pos);
                    ShapePoint item2 = new ShapePoint(rotatedpoint);
                    list.Add(item);
                    list.Add(item2);
                }
                EdgeSpline edgeSpline2 = new EdgeSpline();
                EdgeSpline edgeSpline3 = new EdgeSpline();
                // Worked example: a spline with points p0, p1 and p2 gives the list [p0, r0, p1,
                // r1, p2, r2]. The first pair is added here, and the loop adds (p1, r1) at i = 2
                // and (p2, r2) at i = 4. Each spline therefore holds its points once, in their
                // original order.
                edgeSpline2.AddPoint(list[0]);
                edgeSpline3.AddPoint(list[1]);
                // Index 0 was already added above and is skipped. Every later pair goes into the
                // original spline and the rotated spline.
                for (int i = 0; i < list.Count; i += 2)
                {
                    // Only i == 0 skips. The test against list.Count - 2 changes nothing on its
                    // own, so the last pair is added like any other. A one-point spline ends with
                    // one point in each new spline.
                    if (i == 0 || i == list.Count - 2)
                    {
                        if (i == 0)
                        {
                            continue;
                        }
                    }
                    edgeSpline2.AddPoint(list[i]);
                    edgeSpline3.AddPoint(list[i + 1]);
                }
                edge = edgeSpline2;
                edge2 = edgeSpline3;
            }
            // The side edges run from the start point to its image, and from the end's image back
            // to the end. Together with the two main edges they close a loop: pos to pos2, pos2 to
            // vector3d2, vector3d to vector3d2, and pos to vector3d.
            EdgeLine edge3 = new EdgeLine(new ShapePoint(pos), new ShapePoint(vector3d));
            EdgeLine edge4 = new EdgeLine(new ShapePoint(vector3d2), new ShapePoint(pos2));
            // The success flag and the error text are thrown away. If CreateSurface fails, the
            // null it returns is passed straight back, so callers get null with no message.
            return CreateSurface(edge, edge2, edge3, edge4, out bool _, out string _);
        }

        /// <summary>
        /// Builds a surface from four edges, trimming the side lines so they meet the other edges.
        /// Any exception is caught into error, and then the result is null with succeed false.
        /// </summary>
        public static Surface4Edge? CreateSurface(EdgeBase edge1, EdgeBase edge2, EdgeBase edge3, EdgeBase edge4, out bool succeed, out string error)
        {
            // These defaults stand when the try block throws: succeed stays false and error is
            // replaced by the exception message.
            succeed = false;
            error = "";
            Surface4Edge? result;
            try
            {
                Vector3d? vector3d;
                // Case one: edge3 is a line and edge4 is not. The code decides which side edge
                // becomes the helper spline edge6, and then moves one end of edge3 onto a line
                // through edge6's ends. Line1 is the caller's edge3 object, so its ShapePoints are
                // changed before any copy is made.
                if (edge3 is EdgeLine line1 && edge4 is not EdgeLine)
                {
                    // edge starts as edge3. It is swapped to edge4 only when the computed point
                    // fails the on-line test below and flag is false.
                    EdgeBase edge = edge3;
                    EdgeBase edge5 = edge4;
                    bool flag = false;
                    // The flag is set when edge3 shares a point object with an end of edge1 or
                    // edge2. In that case the two side edges are never swapped below.
                    flag |= edge3.GetStartPoint() == edge1.GetStartPoint() || edge3.GetEndPoint() == edge1.GetStartPoint();
                    flag |= edge3.GetStartPoint() == edge2.GetStartPoint() || edge3.GetEndPoint() == edge2.GetStartPoint();
                    flag |= edge3.GetStartPoint() == edge1.GetEndPoint() || edge3.GetEndPoint() == edge1.GetEndPoint();
                    flag |= edge3.GetStartPoint() == edge2.GetEndPoint() || edge3.GetEndPoint() == edge2.GetEndPoint();
                    // When edge1 and edge2 start at the same point object or the same position,
                    // the test point is computed from their end points against edge3. Otherwise it
                    // is computed against edge4. Either way, a point off that edge's segment swaps
                    // in edge4 unless flag is set.
                    if (edge1.GetStartPoint() == edge2.GetStartPoint() || edge1.GetStartPoint().IsSamePosition(edge2.GetStartPoint()))
                    {
                        vector3d = Vector3d.IntersectionPoint(edge1.GetEndPoint().pos, edge2.GetEndPoint().pos, edge3.GetStartPoint().pos, edge3.GetEndPoint().pos);
                        if (!flag && !vector3d!.IsPointOnLine(edge3.GetStartPoint().pos, edge3.GetEndPoint().pos))
                        {
                            edge = edge4;
                            edge5 = edge3;
                        }
                    }
                    else
                    {
                        vector3d = Vector3d.IntersectionPoint(edge1.GetEndPoint().pos, edge2.GetEndPoint().pos, edge4.GetStartPoint().pos, edge4.GetEndPoint().pos);
                        if (!flag && !vector3d!.IsPointOnLine(edge4.GetStartPoint().pos, edge4.GetEndPoint().pos))
                        {
                            edge = edge4;
                            edge5 = edge3;
                        }
                    }
                    // The chosen side edge is turned into a spline, so the intersections below can
                    // use its end points whatever its type.
                    EdgeSpline edge6 = new EdgeSpline();
                    ShapePoint[] edgePoints = edge.GetEdgePoints();
                    foreach (var item in edgePoints)
                    {
                        edge6.AddPoint(item);
                    }
                    // edge6 is built with no surface. Only its start and end points are read
                    // afterwards.
                    edge6.CreateCurve(null!);

                    // Line1's P2 end is moved when line1 starts at edge1's start object, or when
                    // its start is off the line from edge1's start to edge2's end. Otherwise, on
                    // the last else, its P1 end is moved.
                    if (line1.GetStartPoint() == edge1.GetStartPoint() || !line1.GetStartPoint().pos.IsPointOnLine(edge1.GetStartPoint().pos, edge2.GetEndPoint().pos))
                    {
                        // The same-position test picks which pair of points
                        // IsVectorsPointsInsameSide compares against: the end points of edge1 and
                        // edge2 here, and their start points in the else branch.
                        if (line1.GetStartPoint() == edge1.GetStartPoint() || line1.GetStartPoint().IsSamePosition(edge1.GetStartPoint()))
                        {
                            if (Vector3d.IsVectorsPointsInsameSide(Vector3d.FindIntersectionForLines(edge6.GetStartPoint().pos, edge6.GetEndPoint().pos, line1.P1.pos, line1.P2.pos)!, line1.P1.pos, edge1.GetEndPoint().pos, edge2.GetEndPoint().pos))
                            {
                                // This branch and its else branch both set P2. They differ only in
                                // the order line1's two points are passed to
                                // FindIntersectionForLines.
                                line1.P2.pos = Vector3d.FindIntersectionForLines(edge6.GetStartPoint().pos, edge6.GetEndPoint().pos, line1.P2.pos, line1.P1.pos)!;

                            }
                            else
                            {
                                line1.P2.pos = Vector3d.FindIntersectionForLines(edge6.GetStartPoint().pos, edge6.GetEndPoint().pos, line1.P1.pos, line1.P2.pos)!;

                            }

                        }
                        else
                        {
                            if (Vector3d.IsVectorsPointsInsameSide(Vector3d.FindIntersectionForLines(edge6.GetStartPoint().pos, edge6.GetEndPoint().pos, line1.P1.pos, line1.P2.pos)!, line1.P1.pos, edge1.GetStartPoint().pos, edge2.GetStartPoint().pos))
                            {
                                line1.P2.pos = Vector3d.FindIntersectionForLines(edge6.GetStartPoint().pos, edge6.GetEndPoint().pos, line1.P2.pos, line1.P1.pos)!;
                            }
                            else
                            {
                                line1.P2.pos = Vector3d.FindIntersectionForLines(edge6.GetStartPoint().pos, edge6.GetEndPoint().pos, line1.P1.pos, line1.P2.pos)!;
                            }
                        }
                    }
                    else
                    {
                        // Line1's start lies on the line from edge1's start to edge2's end, so its
                        // P1 end is the one moved onto edge6's line.
                        line1.P1.pos = Vector3d.FindIntersectionForLines(edge6.GetStartPoint().pos, edge6.GetEndPoint().pos, line1.P1.pos, line1.P2.pos)!;
                    }
                }
                else if (edge3 is EdgeLine edgeLine && edge4 is EdgeLine edgeLine2)
                {
                    // P1 is moved first. The next intersection uses the updated P1, so the order
                    // of these two statements matters.
                    edgeLine.P1.pos = Vector3d.FindIntersectionForLines(edge1.GetEndPoint().pos, edge1.GetStartPoint().pos, edgeLine.P1.pos, edgeLine.P2.pos)!;
                    vector3d = Vector3d.FindIntersectionForLines(edge2.GetStartPoint().pos, edge2.GetEndPoint().pos, edgeLine.P1.pos, edgeLine.P2.pos);
                    // If the second point lands near any end of edge1 or edge2, it is taken as P2
                    // directly. Otherwise both ends are recomputed, P1 first and then P2 from the
                    // new P1.
                    if (vector3d!.Near(edge1.GetEndPoint().pos) || vector3d!.Near(edge1.GetStartPoint().pos) || vector3d!.Near(edge2.GetEndPoint().pos) || vector3d!.Near(edge2.GetStartPoint().pos))
                    {
                        edgeLine.P2.pos = vector3d;
                    }
                    else
                    {
                        edgeLine.P1.pos = Vector3d.FindIntersectionForLines(edge1.GetEndPoint().pos, edge1.GetStartPoint().pos, edgeLine.P1.pos, edgeLine.P2.pos)!;
                        edgeLine.P2.pos = Vector3d.FindIntersectionForLines(edge2.GetStartPoint().pos, edge2.GetEndPoint().pos, edgeLine.P1.pos, edgeLine.P2.pos)!;
                    }
                }
                // Either edge4 or edge3 is replaced by a spline rebuilt on edge2's points. The
                // spline's ends are set to edge1's ends, so those ShapePoint objects from edge2
                // are moved.
                if (edge1.GetStartPoint() == edge2.GetStartPoint() || edge1.GetStartPoint().IsSamePosition(edge2.GetStartPoint()))
                {
                    edge4 = new EdgeSpline();
                    ShapePoint[] edgePoints2 = edge2.GetEdgePoints();
                    foreach (var shapePoint in edgePoints2)
                    {
                        ((EdgeSpline)edge4).AddPoint(shapePoint);
                    }
                    ((EdgeSpline)edge4).P2.pos = edge1.GetEndPoint().pos;
                    ((EdgeSpline)edge4).P1.pos = edge1.GetStartPoint().pos;
                }
                else
                {
                    edge3 = new EdgeSpline();
                    ShapePoint[] edgePoints2 = edge2.GetEdgePoints();
                    foreach (var shapePoint in edgePoints2)
                    {
                        ((EdgeSpline)edge3).AddPoint(shapePoint);
                    }
                    ((EdgeSpline)edge3).P1.pos = edge1.GetEndPoint().pos;
                    ((EdgeSpline)edge3).P2.pos = edge1.GetStartPoint().pos;
                }

                // Each edge is copied before it is attached, so the surface does not share edge
                // objects with the caller.
                edge1 = edge1.CreateCopy();
                edge2 = edge2.CreateCopy();
                edge3 = edge3.CreateCopy();
                edge4 = edge4.CreateCopy();
                // Curves are built with no surface because the surface object does not exist yet.
                // The corner constructor instead calls CreateCurves(this) after its edges are set.
                edge1.CreateCurve(null!);
                edge2.CreateCurve(null!);
                edge3.CreateCurve(null!);
                edge4.CreateCurve(null!);
                // The object initializer goes through the Edge properties, so each copied edge
                // gets this new surface as Parent1 (slots 1_1 and 1_2) or Parent2 (slots 2_1 and
                // 2_2).
                Surface4Edge surface4Edge = new Surface4Edge
                {
                    Edge1_1 = edge1,
                    Edge1_2 = edge2,
                    Edge2_1 = edge3,
                    Edge2_2 = edge4
                };
                // Entities are created before Structure is read below. CreateEntity handles a null
                // Structure by drawing head, surface and tail, but the next line dereferences
                // Structure, so a null there lands in the catch.
                surface4Edge.CreateEntity();
                surface4Edge.creationmethod = 2;
                surface4Edge.AssignHoleType(surface4Edge.Structure!.DefaultStaticalType);
                string artiload;
                // When ismetaarieshoulj is set, arieload stays null. Otherwise it is looked up
                // from the load options by the surface's statical type and the structure's
                // statical type.
                if (surface4Edge.ismetaarieshoulj)
                {
                    artiload = null!;
                }
                else
                {
                    // A missing loadoptions throws here. The exception is caught below and the
                    // result is null.
                    artiload = OptionsHolder.loadoptions!.GetSameAriLoad(surface4Edge.StaticalType, surface4Edge.Structure!.StaticalType);
                }

                // Change listeners stay off while the defaults are set. If anything throws, the
                // catch turns them back on.
                SaveChanger.SuspendChangeListeners = true;

                surface4Edge.Structure.RemoveShapeBase(surface4Edge);
                // The target axis is taken only when edge1 is a spline. Otherwise it is null.
                surface4Edge.TargetAxis = (edge1 as EdgeSpline)?.calculateaxis()!;


                // The screen axis and the user frame axis both take TargetAxis, so both are null
                // when edge1 is not a spline.
                surface4Edge.LocalAxisSpesificForScreen = surface4Edge.TargetAxis;
                surface4Edge.UserDefinedFrameAxis = surface4Edge.TargetAxis;




                surface4Edge.arieload = artiload;

                surface4Edge.MinShellThickness = surface4Edge.Structure.DefaultArieSectionExtrations.thicknesstop;
                surface4Edge.MaxShellThickness = surface4Edge.Structure.DefaultArieSectionExtrations.thicknessbottom;

                surface4Edge.MaterialName = surface4Edge.Structure.DefaultMaterial!.Name;
                surface4Edge.MechanicProperties = surface4Edge.MechanicProperties.CreateCopy();
                // Without a default section, SectionName keeps whatever value the new surface
                // already had.
                if (surface4Edge.Structure.DefaultSection != null)
                {
                    surface4Edge.SectionName = surface4Edge.Structure.DefaultSection!.Name!;
                }
                // Listeners are switched back on before success is reported. The catch does the
                // same, so no path leaves them suspended.
                SaveChanger.SuspendChangeListeners = false;
                succeed = true;
                result = surface4Edge;
            }
            catch (Exception ex)
            {
                SaveChanger.SuspendChangeListeners = false;
                // Only the message is kept. The exception object and its stack are dropped, and
                // the caller sees a null result.
                error = ex.Message;
                result = null;
            }
            return result;
        }

        /// <summary>
        /// The surface starts with empty edge slots and no splits. CreateSurface fills the edges
        /// through the initializer, and the corner constructor fills them through SetEdge.
        /// </summary>
        public Surface4Edge() : base()
        {
        }

        public override SurfaceBase CreateCopy()
        {
            // Clone casts this result to Surface4Edge, so CopyGenerator must return that type for
            // Clone to work.
            return CopyGenerator.CreateCopy(this);
        }

        /// <summary>
        /// Reading gives the calculated split. Setting links the new split to this surface and
        /// unlinks the old one.
        /// </summary>
        public SplitInfo SplitU
        {
            get
            {
                return GetCalculateSplitInfoU();
            }
            set
            {
                // The old split is unlinked before the new one is linked. Assigning the object
                // that is already held therefore unlinks it and then links it again, leaving it
                // linked. Assigning null unlinks the old split and leaves the field null.
                if (splitu != null)
                {
                    splitu.operatesurface = null!;
                }
                splitu = value;
                if (value != null)
                {
                    value.operatesurface = this;
                }
            }
        }

        /// <summary>
        /// Follows the same link rules as SplitU, using splitv and GetCalculateSplitInfoV.
        /// </summary>
        public SplitInfo SplitV
        {
            get
            {
                return GetCalculateSplitInfoV();
            }
            set
            {
                if (splitv != null)
                {
                    splitv.operatesurface = null!;
                }
                splitv = value;
                if (value != null)
                {
                    value.operatesurface = this;
                }
            }
        }

        /// <summary>
        /// Edge1_* set the edge's Parent1 and Edge2_* set Parent2. Both go through the edge's root.
        /// </summary>
        public EdgeBase Edge1_1
        {
            get
            {
                return edge11;
            }
            // A replaced edge keeps its old Parent1. Only the incoming edge is linked, and a null
            // value empties the slot without touching any edge.
            set
            {
                edge11 = value;
                if (value != null)
                {
                    value.Parent1 = this;
                }
            }
        }

        public EdgeBase Edge1_2
        {
            get
            {
                return edge12;
            }
            set
            {
                edge12 = value;
                if (value != null)
                {
                    value.Parent1 = this;
                }
            }
        }

        public EdgeBase Edge2_1
        {
            get
            {
                return edge21;
            }
            // Like the Edge1 setters, except that the link written is Parent2. The old edge's
            // Parent2 is left unchanged.
            set
            {
                edge21 = value;
                if (value != null)
                {
                    value.Parent2 = this;
                }
            }
        }

        public EdgeBase Edge2_2
        {
            get
            {
                return edge22;
            }
            set
            {
                edge22 = value;
                if (value != null)
                {
                    value.Parent2 = this;
                }
            }
        }

        /// <summary>
        /// When the mesh is valid and the structure renders surfaces only after meshing, only the
        /// surface is drawn, with no head, tail or load entities.
        /// </summary>
        public override void CreateEntity()
        {
            base.CreateEntity();
            // IsMeshValid is checked first. A null Structure makes the condition false, so the
            // full drawing below is used.
            if (IsMeshValid() && (Structure != null && Structure.IsArieOnlyRenderedWhenAfterMeshed))
            {
                SetEntitity([.. drawsurface()]);
                return;
            }
            // The combined order is head, surface, tail, then loads. Selection saves and restores
            // colours by entity position, so this order and the count it produces are what
            // deselection expects.
            EntityGroup entityGroup = GetSurfaceHeadEntities(Edge1_1!, Edge1_2!, Edge2_1!, Edge2_2!);
            EntityGroup entityGroup2 = drawsurface();
            EntityGroup entityGroup3 = GetSurfaceTailEntities(Edge1_1!, Edge1_2!, Edge2_1!, Edge2_2!);
            List<Entity> list = [.. entityGroup.Entities, .. entityGroup2.Entities, .. entityGroup3.Entities];
            list.AddRange(GetLoadEntities());
            SetEntitity([.. list]);
        }

        /// <summary>
        /// Corner order is: start of curve1, start of curve3, end of curve3, start of curve2. The
        /// curves come back as 1, 3, 2, 4, so index 2 is Edge1_2.
        /// </summary>
        private Graphics.Curves.Curve[] CreateEdgeCurves(out Vector3d[] corners)
        {
            Graphics.Curves.Curve curve1;
            // A line edge becomes a Line3d on its two end positions, and a spline edge becomes a
            // CSpline3d through all of its point positions. Any other type, or an empty slot,
            // throws, so all four slots must be filled before meshing.
            if (Edge1_1 is EdgeLine line)
            {
                curve1 = new Line3d(line.P1.pos, line.P2.pos);
            }
            else
            {
                if (!(Edge1_1 is EdgeSpline spline))
                {
                    throw new Exception("Ceviremedim 2");
                }
                curve1 = new CSpline3d(spline.splinepoints.Select(d => d.pos).ToArray());
            }

            Graphics.Curves.Curve curve2;
            if (Edge1_2 is EdgeLine line2)
            {
                curve2 = new Line3d(line2.P1.pos, line2.P2.pos);
            }
            else
            {
                if (!(Edge1_2 is EdgeSpline spline))
                {
                    throw new Exception("Ceviremedim 2");
                }
                curve2 = new CSpline3d(spline.splinepoints.Select(d => d.pos).ToArray());
            }

            Graphics.Curves.Curve curve3;
            if (Edge2_1 is EdgeLine line3)
            {
                curve3 = new Line3d(line3.P1.pos, line3.P2.pos);
            }
            else
            {
                if (!(Edge2_1 is EdgeSpline spline))
                {
                    throw new Exception("Ceviremedim 2");
                }
                curve3 = new CSpline3d(spline.splinepoints.Select(d => d.pos).ToArray());
            }
            Graphics.Curves.Curve curve4;
            if (Edge2_2 is EdgeLine line4)
            {
                curve4 = new Line3d(line4.P1.pos, line4.P2.pos);
            }
            else
            {
                if (!(Edge2_2 is EdgeSpline spline))
                {
                    throw new Exception("Ceviremedim 2");
                }
                curve4 = new CSpline3d(spline.splinepoints.Select(d => d.pos).ToArray());
            }
            corners = [
                curve1.Points[0],
                curve3.Points[0],
                curve3.Points[^1],
                curve2.Points[0]
            ];
            return
            [
                curve1,
                curve3,
                curve2,
                curve4
            ];
        }

        /// <summary>
        /// Flattens the grid row by row. For example, a 3 by 2 grid gives 6 points in the order
        /// [0,0],[0,1],[1,0].
        /// </summary>
        public Vector3d[] CreatePointsforent(int meshu, int meshv)
        {
            Vector3d[,] array = CreatePoints(meshu, meshv);
            // The result holds rows times columns points. A size of zero gives an empty array, but
            // the edge curves are still built inside CreatePoints.
            Vector3d[] array2 = new Vector3d[array.GetLength(0) * array.GetLength(1)];
            int num = 0;
            for (int i = 0; i < array.GetLength(0); i++)
            {
                for (int j = 0; j < array.GetLength(1); j++)
                {
                    array2[num] = array[i, j];
                    num++;
                }
            }
            return array2;
        }

        /// <summary>
        /// Returns null when MaxMeshPointsU is not set.
        /// </summary>
        public Vector3d[,] CreateMeshPoints()
        {
            if (MaxMeshPointsU != null)
            {
                // Only the U limit is tested for null, and V is forced, so V must be set whenever
                // U is. GetComputeData uses this result whenever SplitU.N is above zero, so the U
                // limit must be set in that case.
                return CreatePoints((int)MaxMeshPointsU, (int)MaxMeshPointsV!);
            }
            return null!;
        }

        /// <summary>
        /// Both sizes are read from the MeshU of the U and V limits. The points grid must be at
        /// least that large.
        /// </summary>
        public Vector3d[,] CalculateTopMeshPoints(Vector3d[,] points, double h1, double h2, double h3, double h4)
        {
            int meshU = MaxMeshPointsU!.MeshU;
            int meshU2 = MaxMeshPointsV!.MeshU;
            Vector3d[,] array = new Vector3d[meshU, meshU2];
            for (int i = 0; i < meshU; i++)
            {
                for (int j = 0; j < meshU2; j++)
                {
                    // Because BlendPoints reduces to Lerp of its last two points, each entry
                    // blends only the last row's two corners, scaled by h3 and h4, at t = i /
                    // (meshU - 1). For meshU = 3 and i = 1, t is 0.5 for every j. A meshU of 1
                    // divides zero by zero.
                    array[i, j] = points[i, j].AsMember(BlendPoints((double)i / (double)(meshU - 1), Vector3d.Multiply(points[0, 0], h1), Vector3d.Multiply(points[0, meshU2 - 1], h2), Vector3d.Multiply(points[meshU - 1, 0], h3), Vector3d.Multiply(points[meshU - 1, meshU2 - 1], h4)));
                }
            }
            return array;
        }

        /// <summary>
        /// The two Lerp(b, c, t) terms cancel, so the result is Lerp(d, e, t).
        /// </summary>
        private Vector3d BlendPoints(double t, Vector3d b, Vector3d c, Vector3d d, Vector3d e)
        {
            Vector3d vector3d = Vector3d.Lerp(b, c, t);

            return vector3d + Vector3d.Lerp(d, e, t) - vector3d;

        }

        /// <summary>
        /// i and j map to 0..1 by dividing by size minus 1. A size of 1 divides zero by zero and
        /// gives NaN. For example, with meshu = 5 and i = 2 the value is 0.5.
        /// </summary>
        public Vector3d[,] CreatePoints(int meshu, int meshv)
        {
            Vector3d[,] array = new Vector3d[meshu, meshv];
            Graphics.Curves.Curve[] tCurves = CreateEdgeCurves(out var vector3d);
            // Corners 0 and 2 are Edge1_1's start and Edge2_1's end. Corners 0 and 1 are Edge1_1's
            // start and Edge2_1's start. These two point pairs are the fixed lines that the
            // parallel-curve lookups use.
            Vector3d[] TParaCurvePoints = new Vector3d[2] { vector3d[0], vector3d[2] };
            Vector3d[] RParaCurvePoints = new Vector3d[2] { vector3d[0], vector3d[1] };
            for (int i = 0; i < array.GetLength(0); i++)
            {
                for (int j = 0; j < array.GetLength(1); j++)
                {
                    double num = (double)i / (double)(array.GetLength(0) - 1);
                    double num2 = (double)j / (double)(array.GetLength(1) - 1);
                    // The R lookup takes (u, v) in the order (num, num2), while the T lookup swaps
                    // them. Both call GetParallelCurvePoint, so both follow the fibre or non-fibre
                    // path.
                    Vector3d RParacurve = GetParallelCurvePoint(tCurves, RParaCurvePoints, num, num2);
                    Vector3d arointernal = GetInternalPoint(num, num2);
                    Vector3d TParacurve = GetParallelCurvePoint(tCurves, TParaCurvePoints, num2, num);
                    // With b and c cancelling and d equal to e, BlendPoints returns TParacurve
                    // here, so middlepoint is AsMember of TParacurve alone. RParacurve and
                    // arointernal feed only the retry loops.
                    Vector3d middlepoint = arointernal.AsMember(BlendPoints(num2, RParacurve, arointernal, TParacurve, TParacurve));
                    Vector3d intersectionpoint;
                    if (!IsFiberNet)
                    {
                        // Any spline edge sends every cell through this branch. A middlepoint near
                        // zero gives Zero, and otherwise the line pair intersected depends on
                        // whether middlepoint lies on the line from corner 0 to curve 1 at num.
                        if (tCurves[0] is CSpline3d || tCurves[1] is CSpline3d || tCurves[2] is CSpline3d || tCurves[3] is CSpline3d)
                        {
                            if (!middlepoint.Near(Vector3d.Zero))
                            {
                                Vector3d vector3d2 = tCurves[0].PointAtNormalized(num);
                                Vector3d vector3d3 = tCurves[2].PointAtNormalized(num);
                                intersectionpoint = (middlepoint.IsPointOnLine(vector3d[0], tCurves[1].PointAtNormalized(num)) ? Vector3d.FindIntersectionForLines(vector3d2, vector3d3, tCurves[3].PointAtNormalized(num2), Vector3d.Multiply(middlepoint, 1000)) : Vector3d.FindIntersectionForLines(tCurves[1].PointAtNormalized(num), tCurves[3].PointAtNormalized(num2), vector3d2, Vector3d.Multiply(middlepoint, 10000)));
                            }
                            else
                            {
                                intersectionpoint = Vector3d.Zero;
                            }
                        }
                        else if (middlepoint.Near(Vector3d.Zero))
                        {
                            intersectionpoint = Vector3d.Zero;
                        }
                        else if (middlepoint.IsPointOnLine(vector3d[0], tCurves[1].PointAtNormalized(num)))
                        {
                            // All edges are straight here. The first guess intersects the line
                            // from corner 0 to curve 1 at num with the line between curves 0 and 2
                            // at num.
                            intersectionpoint = Utility.LineIntersectionPoint(vector3d[0], tCurves[1].PointAtNormalized(num), tCurves[0].PointAtNormalized(num), tCurves[2].PointAtNormalized(num));
                            // These loops repeat until the point leaves the line. RandomSeed is
                            // set before each retry, and there is no limit on the number of tries.
                            while (intersectionpoint.IsPointOnLine(vector3d[0], middlepoint, epsilon: true))
                            {
                                Utility.RandomSeed = RandomSeed;
                                // BlendPoints here reduces to Lerp(UnitX, intersectionpoint, num).
                                // Its X value becomes the next parameter along curve 1, so each
                                // retry depends on the previous point.
                                intersectionpoint = Utility.LineIntersectionPoint(vector3d[0], tCurves[1].PointAtNormalized(BlendPoints(num, RParacurve, arointernal, Vector3d.UnitX, intersectionpoint).X), tCurves[0].PointAtNormalized(num), tCurves[2].PointAtNormalized(num));
                            }
                        }
                        else
                        {
                            intersectionpoint = Utility.LineIntersectionPoint(tCurves[1].PointAtNormalized(num), vector3d[2], tCurves[0].PointAtNormalized(num), tCurves[2].PointAtNormalized(num));
                            while (intersectionpoint.IsPointOnLine(vector3d[2], middlepoint, epsilon: true))
                            {
                                Utility.RandomSeed = RandomSeed;
                                // BlendPoints here reduces to Lerp(intersectionpoint, arointernal,
                                // num). Its X value is the next parameter along curve 1, and the
                                // line now ends at corner 2 instead of starting at corner 0.
                                intersectionpoint = Utility.LineIntersectionPoint(tCurves[1].PointAtNormalized(BlendPoints(num, Vector3d.UnitX, RParacurve, intersectionpoint, arointernal).X), vector3d[2], tCurves[0].PointAtNormalized(num), tCurves[2].PointAtNormalized(num));
                            }
                        }
                    }
                    else
                    {
                        // The fibre path ignores middlepoint and the spline test. It intersects
                        // using the R corner pair, curve 2 at num and the internal point, with p
                        // left at its default value.
                        Vector3d[] rParaCurvePoints = RParaCurvePoints;
                        Vector3d p = default;
                        Vector3d p2 = tCurves[2].PointAtNormalized(num);
                        Vector3d p3 = arointernal;
                        intersectionpoint = Vector3d.FindIntersectionofTwoLines(rParaCurvePoints[0], rParaCurvePoints[1], p, p2, p3);
                    }
                    // Each cell is written exactly once. A middlepoint near zero gives Zero
                    // outright.
                    array[i, j] = intersectionpoint!;
                }
            }
            return array;
        }

        /// <summary>
        /// In the non-fibre branch, this intersects the points line with the line between curves 0
        /// and 2 at parameter c.
        /// </summary>
        private Vector3d GetParallelCurvePoint(Graphics.Curves.Curve[] curves, Vector3d[] points, double c, double d)
        {
            // There are three paths: spline edges use scaled intersections, straight edges use one
            // intersection, and fibre nets use parallel lines. The parameter d is not read on any
            // of them.
            if (!IsFiberNet)
            {
                if (curves[0] is CSpline3d || curves[1] is CSpline3d || curves[2] is CSpline3d || curves[3] is CSpline3d)
                {
                    // When points[0] is already near curve 2 at c, it is returned directly without
                    // any intersection.
                    if (points[0].Near(curves[2].PointAtNormalized(c)))
                    {
                        return points[0];
                    }
                    return Vector3d.FindIntersectionForLines(curves[0].PointAtNormalized(c), curves[2].PointAtNormalized(c), points[0], Vector3d.Multiply(Vector3d.FindIntersectionForLines(curves[0].PointAtNormalized(c), curves[2].PointAtNormalized(c), points[0], points[1])!, 1000));
                }
                return Utility.LineIntersectionPoint(points[0], points[1], curves[0].PointAtNormalized(c), curves[2].PointAtNormalized(c));
            }
            // parapoints stay as four fresh vectors unless points[0] equals the point of curve 0
            // or curve 2 at c. The value passed to CreateParaPoints depends on which curve
            // matched.
            Vector3d[] parapoints = new Vector3d[4] { new Vector3d(), new Vector3d(), new Vector3d(), new Vector3d() };
            if (points[0] == curves[0].PointAtNormalized(c))
            {
                parapoints = CreateParaPoints(points[0], 90, 90, 90, 10.0);
            }
            else if (points[0] == curves[2].PointAtNormalized(c))
            {
                parapoints = CreateParaPoints(points[0], 270, 270, 270, 10.0);
            }
            ParaLine paraLine2 = new Graphics.Curves.Line3d(parapoints[2], parapoints[3]).Parallel(curves[2].PointAtNormalized(c), curves[0].PointAtNormalized(c))!;
            // If the parallel line starts exactly at points[0], that point is returned as it is.
            // Otherwise the points line is intersected with the parallel line.
            if (paraLine2.RealLine.StartPoint == points[0] && new Line3d(paraLine2.RealLine.StartPoint, paraLine2.RealLine.EndPoint).IsPointOnWhere(points[0]) == LineOn.OnStart)
            {
                return points[0];
            }
            return Vector3d.FindIntersectionofTwoLines(points[0], points[1], paraLine2.OriginalLine.StartPoint, paraLine2.OriginalLine.EndPoint, paraLine2.RealLine.StartPoint);
        }

        private Vector3d GetInternalPoint(double a, double b)
        {
            // Without a fibre net, a and b are ignored and the same intersection of two
            // corner-to-corner lines is returned, so every grid cell gets the same internal point.
            if (!IsFiberNet)
            {
                return Utility.LineIntersectionPoint(Edge1_1!.GetStartPoint().pos, Edge2_2!.GetEndPoint().pos, Edge1_1.GetEndPoint().pos, Edge2_1!.GetEndPoint().pos);
            }
            Vector3d[] array = [
            Edge1_1!.GetStartPoint().pos,
            Edge2_1!.GetStartPoint().pos,
            Edge1_1.GetEndPoint().pos,
            Edge2_1.GetEndPoint().pos
            ];
            Line3d line3d = new Line3d(array[0], array[2]);
            // num is the fraction b of the line's length. For example, a length of 10 and b = 0.3
            // give num = 3, and num2 is about 11.2.
            double num = line3d.Length * b;
            // The offset is num divided by tan(15 degrees). For example, num = 1 gives about 3.73.
            double num2 = num / Math.Tan(Math.PI / 12.0);
            Vector3d vector3d = line3d.PointAtLength(num);
            Vector3d startpoint = Vector3d.Normalize(array[1] - array[0]);
            // vector3d2 and vector3d3 are the same cross product with opposite signs, so their sum
            // is zero and endpoint equals vector3d.
            Vector3d vector3d2 = Vector3d.CrossProduct(Vector3d.Normalize(vector3d - array[0]), startpoint) * num2;
            Vector3d vector3d3 = Vector3d.CrossProduct(Vector3d.Normalize(vector3d - array[0]), startpoint) * num2 * -1.0;
            Vector3d endpoint = vector3d + (vector3d3 + vector3d2);
            ParaLine paraLine = new Line3d(startpoint, array[1]).Parallel(array[0], vector3d)!;
            Vector3d startpoint2 = new Line3d(array[0], array[2]).Parallel(array[3], array[1])!.RealLine.StartPoint;
            Vector3d vector3d4 = startpoint2 + vector3d2;
            Vector3d endpoint2 = startpoint2 + vector3d3;
            // If the parallel line starts at vector3d4, that point is returned directly. Otherwise
            // it is intersected with the line through endpoint and vector3d.
            if (((paraLine.OriginalLine.StartPoint == vector3d || new Line3d(paraLine.OriginalLine.StartPoint, paraLine.OriginalLine.EndPoint).IsPointOnWhere(vector3d) == LineOn.OnStart) && paraLine.RealLine.StartPoint == vector3d4) || new Line3d(paraLine.RealLine.StartPoint, paraLine.RealLine.EndPoint).IsPointOnWhere(vector3d4) == LineOn.OnStart)
            {
                return vector3d4;
            }
            return Vector3d.FindIntersectionofTwoLines(vector3d4, endpoint2, endpoint, vector3d, paraLine.RealLine.StartPoint);
        }

        /// <summary>
        /// The index maps 0 to 1_1, 1 to 1_2, 2 to 2_1 and 3 to 2_2. Any other index is ignored.
        /// </summary>
        public void SetEdge(int index, EdgeBase edge)
        {
            // Each case goes through an Edge property, so the edge is linked to this surface as a
            // parent. The corner constructor relies on this for its four new lines.
            switch (index)
            {
                case 0:
                    Edge1_1 = edge;
                    break;
                case 1:
                    Edge1_2 = edge;
                    break;
                case 2:
                    Edge2_1 = edge;
                    break;
                case 3:
                    Edge2_2 = edge;
                    break;
            }
        }

        /// <summary>
        /// Orders the edges so that the start edge comes first, followed by the two edges that
        /// touch it. The point list built alongside is not returned.
        /// </summary>
        public EdgeBase[] GetSortedEdges()
        {
            EdgeBase start = Edge1_1!;
            EdgeBase edgeBase = Edge1_1!;
            EdgeBase edgeBase2 = Edge1_2!;
            // When Edge1_1 matches Edge1_2, only start changes, and edgeBase2 stays Edge1_2, so
            // start and edgeBase2 are the same edge. When nothing matches, start and edgeBase are
            // both Edge1_1, and the list's first two entries are that same edge.
            if (Edge1_1!.IsSamePosition(Edge1_2!))
            {
                start = Edge1_2;
            }
            else if (Edge1_1.IsSamePosition(Edge2_1!))
            {
                start = Edge2_1;
                edgeBase = Edge2_1;
                edgeBase2 = Edge2_2!;
            }
            else if (Edge1_1.IsSamePosition(Edge2_2!))
            {
                start = Edge2_2;
                edgeBase = Edge2_2;
                edgeBase2 = Edge2_1!;
            }
            List<ShapePoint> list = new List<ShapePoint>();
            List<EdgeBase> list2 = new List<EdgeBase>();
            ShapePoint shapePoint = GetSharedPoint(start, edgeBase);
            ShapePoint shapePoint2 = GetSharedPoint(start, edgeBase2);
            // The first point is the one start shares with edgeBase, or else the one it shares
            // with edgeBase2. A missing shared point is filled with start's other end, measured
            // from the one that was found.
            list.Add(shapePoint == null ? shapePoint2 : shapePoint);
            if (shapePoint != null)
            {
                if (shapePoint2 == null)
                {
                    shapePoint2 = start.GetStartPoint().IsSamePosition(shapePoint) ? start.GetEndPoint() : start.GetStartPoint();
                }
            }
            else
            {
                shapePoint = start.GetStartPoint().IsSamePosition(shapePoint2) ? start.GetEndPoint() : start.GetStartPoint();
            }
            list.Add(shapePoint!);
            list.Add(shapePoint2!);
            list.Add(GetOppositePoint(start, list[0]));
            list.Add(GetOppositePoint(edgeBase, list[1]));
            list.Add(GetOppositePoint(edgeBase2, list[2]));
            list2.Add(start);
            list2.Add(edgeBase);
            list2.Add(edgeBase2);
            // Edges not already listed are appended in slot order, each with a near end and a far
            // end.
            foreach (var item in GetEdges())
            {
                if (!list2.Contains(item))
                {
                    ShapePoint item2 = null!;
                    ShapePoint shapePoint3 = GetSharedPoint(item, list[0]);
                    ShapePoint shapePoint4 = GetSharedPoint(item, list[1]);
                    ShapePoint shapePoint5 = GetSharedPoint(item, list[2]);
                    // If exactly one shared point is found, the item's end opposite that point is
                    // taken. If none is found, the end opposite list[0] by position is taken. If
                    // more than one is found, the item's start point is used.
                    item2 = ((shapePoint3 == null && shapePoint4 == null && shapePoint5 == null) ? (item.GetStartPoint().IsSamePosition(list[0]) ? item.GetEndPoint() : item.GetStartPoint()) : ((shapePoint3 != null && shapePoint4 == null && shapePoint5 == null) ? (item.GetStartPoint().IsSamePosition(shapePoint3) ? item.GetEndPoint() : item.GetStartPoint()) : ((shapePoint3 == null && shapePoint4 != null && shapePoint5 == null) ? (item.GetStartPoint().IsSamePosition(shapePoint4) ? item.GetEndPoint() : item.GetStartPoint()) : ((shapePoint3 == null && shapePoint4 == null && shapePoint5 != null) ? (item.GetStartPoint().IsSamePosition(shapePoint5) ? item.GetEndPoint() : item.GetStartPoint()) : item.GetStartPoint()))));
                    list.Add(item2);
                    list2.Add(item);
                    list.Add(GetOppositePoint(item, item2));
                }
            }
            list.Add(shapePoint);
            list.Add(shapePoint2);
            return [.. list2];
        }

        public override EdgeBase[] GetEdges()
        {
            // Slots come back in the order 1_1, 1_2, 2_1, 2_2. Empty slots come back as null
            // despite the forgiving operators.
            return [
                Edge1_1!,
                Edge1_2!,
                Edge2_1!,
                Edge2_2!
            ];
        }

        /// <summary>
        /// When no edge of this surface matches, it looks again with the given edge's SameEdge.
        /// </summary>
        public override EdgeBase FindSamePositionEdge(EdgeBase edge)
        {
            // Only Edge1_1 is tested for null. The other three slots are assumed to be filled
            // whenever it is.
            if (Edge1_1! != null)
            {
                if (Edge1_1!.IsSamePosition(edge))
                {
                    return Edge1_1;
                }
                if (Edge1_2!.IsSamePosition(edge))
                {
                    return Edge1_2;
                }
                if (Edge2_1!.IsSamePosition(edge))
                {
                    return Edge2_1;
                }
                if (Edge2_2!.IsSamePosition(edge))
                {
                    return Edge2_2;
                }
            }
            EdgeBase? result;
            // Each miss recurses once along the given edge's SameEdge link. The chain must end in
            // null when nothing matches, and a null result is returned as it is.
            if (edge.SameEdge == null)
            {
                result = null;
            }
            else
            {
                result = FindSamePositionEdge(edge.SameEdge);
            }
            return result!;
        }
    }
}
