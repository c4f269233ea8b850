/*
 * A surface bounded by four edges that run head to tail round a loop. CreateSurface rejects
 * degenerate or duplicated sides and puts the edges into slots 0 to 3 with SetEdge, which also
 * names them Edge1_1, Edge2_1, Edge1_2 and Edge2_2. It takes the division settings from the first
 * two edges. CreatePoints samples a Coons patch of the four edge curves on a square grid sized
 * from SplitInfo, and getmeshcurves draws NURBS curves through that grid's rows and columns for
 * CreateEntity.
 */
using ZENTEZO.Structures.FrameArray;
using CoreApi.AutoSaving;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Curves;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Graphics.Drawing.Entities.LinedEntities;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.Updaters;
using System;
using System.Collections.Generic;
using System.Linq;


namespace ZENTEZO.Structures.Shapes
{
    public partial class Surface4Edge : SurfaceBase
    {

        /// <summary>
        /// rotateangle is in degrees and is converted to radians, so 90 gives π/2. The end points
        /// are copied and the copies are rotated about the direction from rotateaxis.P1 to
        /// rotateaxis.P2, while mainedge's own EdgeCurve is rotated in place. mainedge must be an
        /// EdgeLine. The new edge runs from the rotated P2 back to the rotated P1, and the three
        /// edges go to the array overload of CreateSurface.
        /// </summary>
        public static Surface4Edge RevolveSurface(EdgeLine rotateaxis, EdgeBase mainedge, double rotateangle)
        {
            List<EdgeBase> edgebases = new List<EdgeBase>();
            EdgeLine edge1 = mainedge as EdgeLine;

            ShapePoint p3 = edge1.P1.CreateCopy();
            ShapePoint p4 = edge1.P2.CreateCopy();
            MatrixDG matrix = MatrixDG.CreateRotation(rotateaxis.P2.Position - rotateaxis.P1.Position, rotateangle * Math.PI / 180);
            ShapePoint[] points = new ShapePoint[] {  p3, p4 };
            foreach (var point in points)
            {
                point.TransForm(matrix);
            }
            edge1.EdgeCurve.Rotate(matrix);

            EdgeLine edge3 = rotateaxis;
            EdgeLine edge2 = new EdgeLine(p4, p3);


            edgebases.Add(edge1);
            edgebases.Add(edge2);
            edgebases.Add(edge3);
            var area = Surface4Edge.CreateSurface(edgebases.ToArray());
            return area;
        }




        /// <summary>
        /// Checks run in order, and the first failure sets error and gives null. Edges 1 and 3,
        /// then edges 2 and 4, are rejected when their curves start and end at the same points in
        /// the same direction; a pair where one is the other reversed passes. Any edge whose curve
        /// starts where it ends is also rejected. On success, MoveInfo is edge1's (EdgeBase keeps
        /// it null until Move runs), and SplitU and SplitV are edge1's and edge2's own SplitInfo
        /// objects, not copies.
        /// </summary>
        public static Surface4Edge CreateSurface(EdgeBase edge1, EdgeBase edge2, EdgeBase edge3, EdgeBase edge4,out bool succeed,out string error)
        {
            if (edge1.EdgeCurve.Points.First() == edge3.EdgeCurve.Points.First() && edge1.EdgeCurve.Points.Last() == edge3.EdgeCurve.Points.Last())
            {
                error = "surface can not be created because Edge1 and Edge3 are same";
               succeed = false;
                return null;
            }

            if (edge2.EdgeCurve.Points.First() == edge4.EdgeCurve.Points.First() && edge2.EdgeCurve.Points.Last() == edge4.EdgeCurve.Points.Last())
            {
                error = "surface can not be created because Edge2 and Edge4 are same";

                succeed = false;
                return null;
            }

            if (edge1.EdgeCurve.Points.First() == edge1.EdgeCurve.Points.Last())
            {
                error = "surface can not be created because Edge1 is wrong";
                succeed = false;
                return null;
            }

            if (edge2.EdgeCurve.Points.First() == edge2.EdgeCurve.Points.Last())
            {
                error = "surface can not be created because Edge2 is wrong";
                succeed = false;
                return null;
            }

            if (edge3.EdgeCurve.Points.First() == edge3.EdgeCurve.Points.Last())
            {
                error = "surface can not be created because Edge3 is wrong";
                succeed = false;
                return null;
            }

            if (edge4.EdgeCurve.Points.First() == edge4.EdgeCurve.Points.Last())
            {
                error = "surface can not be created because Edge4 is wrong";
                succeed = false;
                return null;
            }






            var surface = new Surface4Edge();

            surface.SetEdge(0, edge1);
            surface.SetEdge(1, edge2);
            surface.SetEdge(2, edge3);
            surface.SetEdge(3, edge4);
            surface.MoveInfo = edge1.MoveInfo;
            surface.SplitU = edge1.SplitInfo;
            surface.SplitV = edge2.SplitInfo;

            surface.CreateCurves();
            succeed = true;
            error = "surface has been created succeessfully";
            return surface;


        }




        public Surface4Edge()
        {

        }
        #region damped



        /// <summary>
        /// Each edge is copied with its parameterless CreateCopy, so EdgeLine sides get only new
        /// end points. SplitU and SplitV are shared with this surface.
        /// </summary>
        public override SurfaceBase CreateCopy()
        {


            EdgeBase edge1 = edges[0].CreateCopy();
            EdgeBase edge2 = edges[1].CreateCopy();
            EdgeBase edge3 = edges[2].CreateCopy();
            EdgeBase edge4 = edges[3].CreateCopy();

            Surface4Edge copyarea = new Surface4Edge();
            copyarea.SplitU = SplitU;
            copyarea.SplitV = SplitV;
            copyarea.copyparam(this);
            copyarea.SetEdge(0, edge1);
            copyarea.SetEdge(1, edge2);
            copyarea.SetEdge(2, edge3);
            copyarea.SetEdge(3, edge4);
            copyarea.CreateCurves();
            return copyarea;
        }
        public SplitInfo SplitU { get; set; } = new SplitInfo();
        public SplitInfo SplitV { get; set; } = new SplitInfo();
        /// <summary>
        /// Named views of the slots filled by SetEdge. Edge1_1 and Edge1_2 are opposite sides
        /// (slots 0 and 2), and Edge2_1 and Edge2_2 are the other pair (slots 1 and 3).
        /// </summary>
        public EdgeBase Edge1_1 { get; set; }

        public EdgeBase Edge1_2 { get; set; }

        public EdgeBase Edge2_1 { get; set; }

        public EdgeBase Edge2_2 { get; set; }
        #region common

        public override void CreateEntity()
        {
            base.CreateEntity();
            // One lined entity per mesh curve; with any side unset there are none.
            Entity[] ents = getmeshcurves(out Vector3d[] pos).Select(xx => (Entity)new LinedEntity(xx.Points)).ToArray();
            SetEntitity(ents);

        }


        /// <summary>
        /// Returns no curves until all four sides are set; else an order-5 NURBS through each row
        /// of the mesh grid, and then through each of its columns.
        /// </summary>
        Curve[] getmeshcurves(out Vector3d[] points)
        {
            if (Edge1_1 == null || Edge2_2 == null || Edge1_2 == null || Edge2_1 == null)
            {
                points = new Vector3d[0];
                return new Curve[0];
            }
            int meshu = Edge2_2.EdgeCurve.Points.Count;
            int meshv = Edge1_1.EdgeCurve.Points.Count;
            List<Curve> curves = new List<Curve>();
            // The [countu, countv] grid is flattened row by row, so points[i * countv + j] is
            // grid[i, j].
            points = CreateMeshPoints().Cast<Vector3d>().ToArray();
            if (SplitInfo == null) throw new InvalidProgramException();
            int countu;
            int countv;
            countu = SplitInfo.OverAllDivisionInfo.division + 1;
            countv = SplitInfo.OverAllDivisionInfo.division + 1;

            List<Vector3d> temppois = new List<Vector3d>();

            var min = edges.Min(xx => xx.MinLenght);

            int div = 1; //every row and column of the grid is drawn

            // Both counts are division + 1, so stepping i by countu starts each row. Example:
            // division 4 gives 25 points, and rows start at 0, 5, 10, 15 and 20, each taking the
            // five consecutive points grid[r, 0..4].
            for (int i = 0; i < countu * countv; i = i + countu)
            {
                for (int j = 0; j < countu; j++)
                {
                    temppois.Add(points[i + j]);
                }
                if (i % div == 0)
                {
                    Vector3d min1 = temppois.Min();
                    Vector3d max1 = temppois.Max();
                    NurbConstruct nc = new NurbConstruct();
                    nc.Order = 5;
                    nc.Points = temppois.Select(xx => new Vector4d(xx, 1)).ToArray();
                    // Edges gets a straight line between the least and greatest row points, as
                    // Vector3d orders them.
                    nc.Edges = new EdgeBase[] { new EdgeLine(new ShapePoint(min1), new ShapePoint(max1)) };
                    nc.Region = this;
                    Curve vCurve = NurbCurveBuilder.CreateCurve(nc);
                    curves.Add(vCurve);
                    temppois.Clear();
                }
            }
            // Column i takes points i, i + countu, and so on, which is grid[0..countu-1, i]. min1
            // and max1 track its least and greatest points by CompareTo, starting from MaxValue
            // and MinValue.
            for (int i = 0; i < countu; i++)
            {
                Vector3d min1 = Vector3d.MaxValue;
                Vector3d max1 = Vector3d.MinValue;
                for (int j = i; j < countu * countv; j = j + countu)
                {

                    if (points[j].CompareTo(min1) < 0)
                    {
                        min1 = points[j];
                    }

                    if (points[j].CompareTo(max1) > 0)
                    {
                        max1 = points[j];
                    }
                    temppois.Add(points[j]);
                }
                if (i % div == 0)
                {
                    NurbConstruct nc = new NurbConstruct();
                    nc.Order = 5;
                    nc.Points = temppois.Select(xx => new Vector4d(xx, 1)).ToArray();
                    nc.Edges = new EdgeBase[] { new EdgeLine(new ShapePoint(min1), new ShapePoint(max1)) };
                    nc.Region = this;
                    Curve vCurve = NurbCurveBuilder.CreateCurve(nc);

                    curves.Add(vCurve);
                    temppois.Clear();
                }
            }

            return curves.ToArray();
        }

        /// <summary>
        /// Builds a flat grid in the XZ plane, not points on the surface: (division + 1)² points
        /// row by row, with a NaN vector between rows and none after the last. The spacing is
        /// 1/division times a scale that is countu in both directions when either ratio list is
        /// missing. Example: division 2 with no ratios gives inc 0.5 and scale 3, coordinates 0,
        /// 1.5 and 3, and 9 points plus 2 separators.
        /// </summary>
        public Vector3d[] CreatePointsforent(int meshu, int meshv)
        {
            List<Vector3d> temp = new List<Vector3d>();

            if (SplitInfo == null) throw new InvalidProgramException();
            int countu;
            int countv;
            countu = SplitInfo.OverAllDivisionInfo.division + 1;
            countv = SplitInfo.OverAllDivisionInfo.division + 1;
            double inc = 1.0 / (SplitInfo.OverAllDivisionInfo.division);

            double u;
            double v;
            if (SplitU.DistanceRatio != null && SplitV.DistanceRatio != null)
            {
                // When both directions have distance ratios, the U ratios scale u and the V
                // ratios scale v.
                u = SplitU.DistanceRatio.Average();
                v = SplitV.DistanceRatio.Average();
            }
            else
            {
                u = countu;
                v = countu;
            }

            for (int i = 0; i < countu; i++)
            {
                double meshuu = i * inc;
                double pu = meshuu * u;
                for (int j = 0; j < countv; j++)
                {

                    double meshvv = j * inc;
                    double pv = meshvv * v;
                    var vec = new Vector3d(pu, 0, pv);
                    temp.Add(vec);
                }
                temp.Add(Vector3d.NaN);
            }
            temp.RemoveAt(temp.Count - 1);
            return temp.ToArray();
        }

        /// <summary>
        /// All three known mesh types give the same CreatePoints grid, and any other MeshType
        /// leaves the result null. Edge2_2 and Edge1_1 must be set, as their curves are read first.
        /// </summary>
        public Vector3d[,] CreateMeshPoints()
        {
            int meshu = Edge2_2.EdgeCurve.Points.Count;
            int meshv = Edge1_1.EdgeCurve.Points.Count;
            Vector3d[,] points = default;
            if (MeshType == MeshTypes.SquardMesh)
            {
                points = CreatePoints(meshu, meshv);
            }
            if (MeshType == MeshTypes.RevolvedMesh)
            {
                points = CreatePoints(meshu, meshv);
            }
            if (MeshType == MeshTypes.DoublyCurvedMesh)
            {
                points = CreatePoints(meshu, meshv);
            }
            return points;
        }

        /// <summary>
        /// Each output point is a third (0.333333) of the sum of the point and two neighbours,
        /// passed with a height to calculatetoppoint. Away from the first row and column the
        /// neighbours are [i - 1, j] and [i, j - 1], with h1. At i = 0 they are [1, j] and [0, j -
        /// 1], with h2, and at j = 0 they are [i - 1, 0] and [i, 1], with h3. At [0, 0] the sum is
        /// the point alone, with h1. points must be at least 2 by 2, as [1, 0] and [0, 1] are read
        /// for every cell.
        /// </summary>
        public Vector3d[,] CalculateTopMeshPoints(Vector3d[,] points, double h1, double h2, double h3, double h4)
        {
            Vector3d[,] newpoints = new Vector3d[points.GetLength(0), points.GetLength(1)];

            for (int j = 0; j < points.GetLength(1); j++)
            {
                for (int i = 0; i < points.GetLength(0); i++)
                {
                    Vector3d point = points[i, j];
                    Vector3d point2;
                    double h;
                    if (i != 0 && j != 0 && i < points.GetLength(0) - 0 && j < points.GetLength(1) - 0)
                    {
                        point2 = points[i - 1, j] + point + points[i - 0, j - 1];
                        h = h1;
                    }
                    else if (i == 0 && j != 0 && i != points.GetLength(0) - 0 && j != points.GetLength(1) - 0)
                    {
                        point2 = points[i + 1, j] + point + points[i + 0, j - 1];
                        h = h2;
                    }
                    else if (i != 0 && j == 0 && i != points.GetLength(0) - 0 && j != points.GetLength(1) - 0)
                    {
                        point2 = points[i - 1, j] + point + points[i - 0, j + 1];
                        h = h3;
                    }
                    else if (i != 0 && j != 0 && i == points.GetLength(0) - 0 && j != points.GetLength(1) - 0)
                    {
                        point2 = points[i - 1, j] + point + points[i - 0, j - 1];
                        h = h4;
                    }
                    else
                    {
                        point2 = point;
                        h = h1;
                    }


                    var p3 = 0.333333 * point2;

                    newpoints[i, j] = calculatetoppoint(h, p3, point, points[1, 0], points[0, 1]);
                }
            }
            return newpoints;
        }


        /// <summary>
        /// Returns p1 + 0.25 · h, so h = 2 adds 0.5.
        /// </summary>
        Vector3d calculatetoppoint(double h, Vector3d p1, Vector3d p2, Vector3d p3, Vector3d p4)
        {
            var result = p1 + 0.25 * h;
            return result;
        }

        /// <summary>
        /// The Coons patch of the four edges at a (division+1)² grid of (u, v), or an empty array if
        /// any side is unset.
        /// </summary>
        public Vector3d[,] CreatePoints(int meshu, int meshv)
        {
            if (Edge1_1 == null || Edge2_2 == null || Edge1_2 == null || Edge2_1 == null) return new Vector3d[0, 0];

            if (SplitInfo == null) throw new InvalidProgramException();
            int countu;
            int countv;
            countu = SplitInfo.OverAllDivisionInfo.division + 1;
            countv = SplitInfo.OverAllDivisionInfo.division + 1;


            Vector3d[,] points = new Vector3d[countu, countv];

            // inc is 1 / division; division 4 gives u and v of 0, 0.25, 0.5, 0.75 and 1.
            double inc = 1.0 / (countu - 1);


            Curve[] boundarypoints = new Curve[0]; Vector3d[] pos = null; // the grid is the edges' own blend (getmeshcurves draws this grid)
            // Edges is cleared first so that grids from an earlier call stay out of this call's
            // average. It ends up holding one grid per edge of the surface.
            Edges.Clear();
            foreach (EdgeBase edge in edges)
            {
                Vector3d[,] temp = new Vector3d[countu, countv];

                if (boundarypoints.Length != 0)
                {
                    for (int i = 0; i < countu; i++)
                    {
                        for (int j = 0; j < countv; j++)
                        {
                            double u = (double)(i * inc);
                            double v = (double)(j * inc);

                            Vector3d res = GetPosition(boundarypoints, pos, u, v);
                            temp[i, j] = res;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < countu; i++)
                    {
                        for (int j = 0; j < countv; j++)
                        {
                            double u = (double)(i * inc);
                            double v = (double)(j * inc);

                            Vector3d res = GetPosition(u, v);
                            temp[i, j] = res;
                        }
                    }
                }




                Edges.Add(temp);
            }

            // Each cell is the mean of the per-edge grids; k == 0 resets the cell before the sum.
            for (int i = 0; i < countu; i++)
            {
                for (int j = 0; j < countv; j++)
                {
                    for (int k = 0; k < Edges.Count; k++)
                    {
                        if (k == 0) points[i, j] = new Vector3d();
                        points[i, j] += (Edges[k][i, j]) / Edges.Count;
                    }
                }
            }

            return points;
        }

        Vector3d GetPosition(Curve[] curves, Vector3d[] pos, double u, double v)
        {
            var first = 1 - u;
            var sec = 1 - v;

            var p1 = first * pos[0] + u * pos[1];
            var p2 = sec * pos[0] + v * pos[2];
            var p3 = u * pos[3] + first * pos[2];
            var p4 = v * pos[3] + sec * pos[1];

            var c1 = first * curves[0].Evaluate(v) + u * curves[1].Evaluate(v);
            var c2 = sec * curves[2].Evaluate(u) + v * curves[3].Evaluate(u);
            var c3 = u * curves[4].Evaluate(1 - v) + first * curves[5].Evaluate(1 - v);
            var c4 = v * curves[6].Evaluate(1 - u) + sec * curves[7].Evaluate(1 - u);


            var result = c1 + c2 + c3 + c4 - p1 - p2 - p3 - p4;
            return result;
        }
        /// <summary>
        /// The Coons patch of the four sides, which run head to tail round the loop (Edge1_1 from A
        /// to B, Edge2_1 B to C, Edge1_2 C to D, Edge2_2 D to A): u along Edge1_1, v from it to Edge1_2.
        /// </summary>
        Vector3d GetPosition(double u, double v)
        {



            // c1 and c2 blend opposite sides, and c3 and c4 are the bilinear terms for corners A,
            // B, C and D, which both blends count. Check at u = v = 0: c1 = Edge1_1(0) = A, c2 =
            // Edge2_2(1) = A, c3 = A and c4 = 0, so the result is A. At u = 1, v = 0 the same
            // steps give Edge1_1(1) = B.
            var first = 1 - u;
            var sec = 1 - v;




            var c1 = sec * Edge1_1.EdgeCurve.Evaluate(u) + v * Edge1_2.EdgeCurve.Evaluate(1 - u);
            var c2 = first * Edge2_2.EdgeCurve.Evaluate(1 - v) + u * Edge2_1.EdgeCurve.Evaluate(v);
            var c3 = first * sec * Edge1_1.EdgeCurve.Evaluate(0) + u * sec * Edge1_1.EdgeCurve.Evaluate(1);
            var c4 = u * v * Edge1_2.EdgeCurve.Evaluate(0) + first * v * Edge1_2.EdgeCurve.Evaluate(1);




            return c1 + c2 - c3 - c4;
        }


        /// <summary>
        /// Slot 0 is Edge1_1, slot 1 is Edge2_1, slot 2 is Edge1_2 and slot 3 is Edge2_2, so slot
        /// order is loop order. Any other index reaches only the base SetEdge.
        /// </summary>
        public void SetEdge(int index, EdgeBase edge)
        {
            base.SetEdge(index, edge);

            if (index == 0)
            {
                Edge1_1 = edge;
            }
            else if (index == 1)
            {
                Edge2_1 = edge;
            }
            else if (index == 2)
            {
                Edge1_2 = edge;
            }
            else if (index == 3)
            {
                Edge2_2 = edge;
            }
        }

        /// <summary>
        /// Same loop order as the slots.
        /// </summary>
        public EdgeBase[] GetSortedEdges()
        {




            return new EdgeBase[] { Edge1_1, Edge2_1, Edge1_2, Edge2_2 };
        }


        /// <summary>
        /// Items that are not EdgeBase come out as null.
        /// </summary>
        public override EdgeBase[] GetEdges()
        {
            return edges.ToArray().Select(xx => xx as EdgeBase).ToArray();

        }

        /// <summary>
        /// Returns the first edge at the same position as the given one, in either direction, or
        /// null.
        /// </summary>
        public override EdgeBase FindSamePositionEdge(EdgeBase edge)
        {
            return GetEdges().FirstOrDefault(xx => xx.IsSamePosition(edge));
        }
        #endregion

        #endregion
    }
}
