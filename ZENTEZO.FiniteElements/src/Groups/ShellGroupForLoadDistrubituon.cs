/*
 * Meshes a planar region into triangular Shell3FE elements. CreateMeshInner builds a local frame
 * on the plane of the first three Bound points and maps Bound, Holes and InnerPoints into it. It
 * then triangulates with DelaunayWithDuplicate, and createshell3 turns each triangle back into a
 * 3D shell, adding edge frames with springs when InnerEdges is set. Elements are cached in
 * groupElements and their nodes lazily in pool. ClearMesh disposes the elements and empties both
 * caches, so the base CreateMesh order (clear, then mesh) keeps GetAllNodes current. Loads,
 * springs and self weight go to the built elements, so those calls need a mesh first.
 */
using CoreApi.AutoSaving;
using FeMesher;
using Poly2Tri;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Results;
using ZENTEZO.FiniteElements.Springs;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics.LinearAlgebra;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;

namespace ZENTEZO.FiniteElements.Groups
{
    /// <summary>
    /// A group of finiteelements where the shell elements will be <see cref="Membrane3FE"/>.
    /// Also the class has  boundary and holes.For the holes no element built at that space.
    /// If holes are used boundary and holes should be defined before calling <see cref="CreateMesh()"/>
    /// </summary>
    public partial class ShellGroupForLoadDistrubituon : SheelGroupBase
    {
        /// <summary>
        /// Creates a new instance of <see cref="ShellGroupForLoadDistrubituon"/>
        /// </summary>
        /// <param name="fizikseleleman"></param>
        /// <param name="material"></param>
        public ShellGroupForLoadDistrubituon(IPhysicalElement fizikseleleman, MaterialFE material) : base(fizikseleleman, material)
        {
        }

        /// <summary>
        /// Edges
        /// </summary>
        public NodeFE[] Bound { get; set; }
        /// <summary>
        /// Wholes
        /// </summary>
        public NodeFE[][] Holes { get; set; }

        /// <summary>
        /// Internal Nodes
        /// </summary>
        public NodeFE[] InnerPoints { get; set; }


        /// <summary>
        /// Tag of group
        /// </summary>
        public int[] InnerEdges { get; set; }

        /// <summary>
        /// Contains idealized section of the slab 
        /// </summary>
        public ShellSection Section { get; set; }

        /// <summary>
        /// Set only by CreateMeshInner and reset to null by ClearMesh, so it is null before the
        /// first mesh.
        /// </summary>
        private FiniteElement[] groupElements;

        public override FiniteElement[] GroupElements { get { return groupElements; } }

        /// <summary>
        /// Cache of shell nodes filled on the first GetAllNodes call; ClearMesh nulls it so the
        /// next call rebuilds it from the new elements.
        /// </summary>
        List<NodeFE> pool = null;
        /// <summary>
        /// Reads the three corner nodes of every element, so GroupElements must already be meshed
        /// and hold only Shell3FE items, or the cast fails.
        /// </summary>
        internal override NodeFE[] GetAllNodes()
        {
            if (pool == null)
            {
                pool = new List<NodeFE>();
                foreach (Shell3FE item in GroupElements.Cast<Shell3FE>())
                {
                    updatepool(pool,item.Node1);
                    updatepool(pool, item.Node2);
                    updatepool(pool, item.Node3);
                }
            }

            return pool.ToArray();
        }

        /// <summary>
        /// Every Bound, Holes and InnerPoints node that reaches the lists must carry a Label in
        /// Tag, because LabelT is read from each collected tag before triangulating.
        /// </summary>
        public override void CreateMeshInner()
        {
            // Bound needs at least three points, since the first three define the plane. Holes
            // may be null or empty.
            var points = Bound.Select(x => x.Position).ToArray();

            var grp = points.Where(x => x != null).Concat((Holes ?? new NodeFE[0][]).Where(x => x != null).SelectMany(y => y.Select(z => z.Position)));
            Vector3d xaxiss;
            // The section's x direction is used unless it is null or shorter than 0.001; otherwise
            // the axis runs between the two points DisatnecAxis returns from grp.
            if (this.Section.LocalAxisXDir == null || this.Section.LocalAxisXDir.Length < 0.001)
            {
                //panel how to create local 1 axis from points
                Vector3d maxpoint1, maxpoint2;
                DisatnecAxis(grp, out maxpoint1, out maxpoint2);
                Vector3d line = maxpoint2 - maxpoint1;
                xaxiss = line.Normalize();
            }
            else
            {
                xaxiss = this.Section.LocalAxisXDir;
            }
            int doublecount = 0;
            // The plane through the first three Bound points supplies the normal, which becomes
            // the local z axis.
            var axis = new Graphics.PlaneD(points[0], points[1], points[2]);
            var xaxis = xaxiss.Normalize();//orthogonal to normal of global from axis created an xansex. Mathematically  yaxis.Dot(xaxis) = 0;
            // The normal crossed with xaxis gives a right-handed x, y, normal triple when xaxis
            // lies in the plane.
            var yaxis = axis.Normal.Cross(xaxis);//cross product of vectors

            // The columns are xaxis, yaxis and the normal, so the transpose has them as rows and
            // maps a global point to its coordinates along those axes; copkovan holds three values
            // per Bound point.
            var matrix = new double[,]
            {
                {xaxis.X,yaxis.X,axis.Normal.X },
                {xaxis.Y,yaxis.Y,axis.Normal.Y},
                {xaxis.Z,yaxis.Z,axis.Normal.Z},
            }.ToZentezoMatrix();
            var copkovan = matrix.Transpose().LinearTransform(points);
            var transpose = matrix.Transpose();
            Func<Vector3d, Vector3d> toLocal = p => { var t = transpose.LinearTransform(new[] { p }); return new Vector3d(t[0], t[1], t[2]); };
            var newlist = new List<Vector3d>();
            var newtags = new List<Label>();
            var newlistInner = new List<Vector3d>();
            var newtagsInner = new List<Label>();

            // Hole loops are spliced into the boundary list where a Bound node matches a hole end,
            // and inner points go to a separate list; both splices happen only when InnerPoints is
            // non-null.
            for (int i = 0; i < Bound.Length; i++)
            {
                // A Bound node equal to the last node of the last hole appends the points of every
                // hole, in stored order, right after itself.
                if (Holes != null && Holes.Length > 0 && Bound[i] == Holes[Holes.Length - 1].Last())//handling last hole
                {
                    newlist.Add(new Vector3d(copkovan[i * 3], copkovan[i * 3 + 1], copkovan[i * 3 + 2]));
                    newtags.Add(Bound[i].Tag as Label);
                    if (InnerPoints == null)
                        continue;
                    foreach (var item1 in InnerPoints)
                        {
                        newlistInner.Add(toLocal(item1.Position));
                        newtagsInner.Add(item1.Tag as Label);
                    }
                    foreach (var item in Holes)
                    {
                        foreach (var item1 in item)
                        {
                            newlist.Add(toLocal(item1.Position));
                            newtags.Add(item1.Tag as Label);
                        }
                    }
                }
                else
                {
                    newlist.Add(new Vector3d(copkovan[i * 3], copkovan[i * 3 + 1], copkovan[i * 3 + 2]));
                    newtags.Add(Bound[i].Tag as Label);
                    if (InnerPoints == null)
                        continue;
                    else if (Holes != null && doublecount < Holes.Length && Bound[i] == Holes[doublecount].First())
                    {
                        // Example: with Holes[0] = [H1, H2, H3] and Bound[i] == H1, this appends
                        // H2 and then H1, because the reversed loop H3, H2, H1 drops its first
                        // item.
                        foreach (var item in Enumerable.Reverse(Holes[doublecount]).Skip(1))
                        {
                            newlist.Add(toLocal(item.Position));
                            newtags.Add(item.Tag as Label);
                        }
                        // Each hole matched this way appends all InnerPoints to the inner list
                        // again.
                        foreach (var item in InnerPoints)
                        {
                            newlistInner.Add(toLocal(item.Position));
                            newtagsInner.Add(item.Tag as Label);
                        }
                        doublecount++;
                    }

                }
            }

            var facets = new List<Shell3FE>();

            // The first pass triangulates the boundary and spliced holes alone; the three out
            // vectors reach createshell3 as origin, v1 and v2.
            var triangles = DelaunayWithDuplicate(newlist, newtags.Select(x => x.LabelT).ToArray(), out Vector3d normalx, out Vector3d normaly, out Vector3d normalz, out List<Vector3d> newnodeforoffset);
            foreach (var triangle in triangles)
            {
                facets.Add(createshell3(triangle, normalx, normaly, normalz));
            }

            // When there are inner points, the mesh is rebuilt over the boundary plus inner
            // points, with labels concatenated in the same order, and the first pass's facets are
            // discarded.
            if (newlistInner.Count > 0)
            {
                var tryagainforhole = DelaunayWithDuplicate(newlist.Concat(newlistInner), newtags.Select(x => x.LabelT).Concat(newtagsInner.Select(y => y.LabelT)).ToArray(), out normalx, out normaly, out normalz, out newnodeforoffset);
                facets.Clear();
                foreach (var triangle in tryagainforhole)
                {
                    facets.Add(createshell3(triangle, normalx, normaly, normalz));
                }
            }

            // Replacing groupElements leaves pool as it is; ClearMesh, which CreateMesh runs
            // first, is what empties it.
            groupElements = facets.ToArray();
        }

        /// <summary>
        /// Segments ending at any mid node id are dropped, unless there are no mid nodes or the
        /// mesher's external setting is ExEdges; in that case, near-coincident vertices decide
        /// instead.
        /// </summary>
        private static FeMesher.Segment[] filtersegments(FeMesher.Segment[] all, FeMesher.Node[] midnodes)
        {
            if (midnodes.Length ==0 || FeMesher.Prameters.Shell_Mesh_Externals == FeMesher.MeshExternal.ExEdges)
            {
                return filtersegments_equalty(all);
            }
            else
            {
                int[] nodeids;

                nodeids = midnodes.Select(x => x.Id).ToArray();
                return (from segment in all
                        where !(segment.HasEnd(nodeids))
                        select segment).ToArray();
            }
        }
        /// <summary>
        /// The segments are treated as a chain: each segment's first vertex plus the last segment's
        /// second vertex. For every vertex, the first later vertex within tolerance marks the
        /// segment joining the two for removal.
        /// </summary>
        private static FeMesher.Segment[] filtersegments_equalty(FeMesher.Segment[] all)
        {
            var _mid = all.Select(x => new { id = x.FirstVertex.Id, pos = new ZENTEZO.Graphics.Physics.PVector3d(x.FirstVertex.Position[0], x.FirstVertex.Position[1], x.FirstVertex.Position[2]) }).ToList();
            var mid2 = all.Last().SecondVertex;
            _mid.Add(new { id = mid2.Id, pos = new Graphics.Physics.PVector3d(mid2.Position[0], mid2.Position[1], mid2.Position[2]) });
            var listmid = new List<FeMesher.Segment>();
            for (int i = 0; i < _mid.Count; i++)
            {
                for (int j = i + 1; j < _mid.Count; j++)
                {
                    var dist = (_mid[i].pos - _mid[j].pos).Length();
                    // Example: a ShellMeshTolerance of 0.001 removes segments whose ends lie
                    // closer than 0.01.
                    if (dist < CoreApi.FeTools.Instance.ShellMeshTolerance * 10)
                    {
                        // First throws if no segment contains both ids.
                        listmid.Add(all.First(x => x.Contains(_mid[i].id) && x.Contains(_mid[j].id)));
                        break;
                    }
                }
            }

            var result = all.Except(listmid).ToArray();
            return result;
        }


        /// <summary>
        /// tags needs at least as many entries as points, and each entry must be a boxed int
        /// because of the direct cast.
        /// </summary>
        private FeMesher.Node[] Convert(Vector3d[] points, object[] tags)
        {
            var result = new FeMesher.Node[points.Length];
            for (int i = 0; i < points.Length; i++)
            {
                result[i] = new FeMesher.Node(points[i].ToArray(), (int)tags[i]);
            }
            return result;
        }

        internal override void DistrubuteLoadsSpringetc()
        {
            // Nothing is redistributed unless the section asks for shell loads to go to frames;
            // otherwise the work is handed to LoadDistributer.LoadAllocator with the owner and
            // this group.
            if (Section.TransferShellLoadsToFrames == false)
                return;
            //find all frames  and  shell belong to the group
            //collect all frames and find maximum of its displacements magnitude
            //find maxdipslacment shell x and shell y and move the stiffness contribution
            //move all the stiffness. All other load and internal nodes

            var sewupload = Loads.ShapeLoad.LoadDistributer.LoadAllocator(PhysicalElement, this);
        }

        /// <summary>
        /// Each vertex, taken at z = 0, is placed by findpointfromtriv2 with origin, v1 and v2 and
        /// becomes a new node, tagged with its LabelT (null if it is not a LabelledPoint) and
        /// numbered 1 to 3.
        /// </summary>
        private Shell3FE createshell3(DelaunayTriangle tri, Vector3d origin, Vector3d v1, Vector3d v2)
        {
            var createshell = new Shell3FE(PhysicalElement,
                new NodeFE(findpointfromtriv2(new Vector3d(tri.Points._0.X, tri.Points._0.Y, 0), origin, v1, v2), PhysicalElement) { Tag = (tri.Points._0 as LabelledPoint)?.LabelT, ShellNodeId = 1 }.UpdateDOF(),
                new NodeFE(findpointfromtriv2(new Vector3d(tri.Points._1.X, tri.Points._1.Y, 0), origin, v1, v2), PhysicalElement) { Tag = (tri.Points._1 as LabelledPoint)?.LabelT, ShellNodeId = 2 }.UpdateDOF(),
                new NodeFE(findpointfromtriv2(new Vector3d(tri.Points._2.X, tri.Points._2.Y, 0), origin, v1, v2), PhysicalElement) { Tag = (tri.Points._2 as LabelledPoint)?.LabelT, ShellNodeId = 3 }.UpdateDOF(), this.Section, this.Malzeme);

            // With InnerEdges set, Bound is retriangulated in the shell's local plane for every
            // shell built, and each listed edge that borders a panel gets frame elements with
            // springs.
            if (InnerEdges != null)
            {


                var axiss = createshell.CreateLocalAxisWithOverride(this.Section.LocalAxisXDir);
                var shellfigure = new ZENTEZO.Graphics.Plane(axiss.X1.ToArray(), axiss.Vx.ToArray(), axiss.Vy.ToArray());
                // Bound is projected onto the plane through the shell's local origin and axes, and
                // its labels are passed along for ContainsLine1 to match.
                var dd = new FeMesher.DT(Bound.Select(x => shellfigure.ProjectPoint(x.Position).ToArray()).ToArray(), Bound.Select(x => (x.Tag as Label)?.LabelT).ToArray());

                dd.AddROW(new double[] { 0, 0, 0, 0, 0 });
                dd.ExecuteDT();
                var panels = dd.Panels;
                foreach (var item in InnerEdges)
                {
                    // Edge index item runs from Bound[item] to the next Bound node and wraps, so
                    // with five nodes item 4 pairs with Bound[0]; both Tags must be Labels whose
                    // LabelT casts to int.
                    var result = panels.Where(x => x.ContainsLine1((int)(Bound[item].Tag as Label).LabelT, (int)(Bound[(item + 1) % Bound.Length].Tag as Label).LabelT)).ToList();
                    if (result.Count > 0)
                    {
                        //calculate bending angle with panels
                        var outward = result[0].Normal;
                        // Angle in degrees between the first matching panel's normal and the shell
                        // normal; a dot product of 0.5 gives 60.
                        var angle = Math.Acos(outward.Dot(createshell.Normal)) * 180 / Math.PI;
                        // A dot product of -0.2 gives about 101.5 degrees, so the edge is skipped
                        // for this shell.
                        if (angle > 90.01)//meaning it is hole not an edge so skip routine
                        {
                            continue;
                        }
                        foreach (var item1 in result)
                        {
                            //foreachresult create theditonal rotation spring.
                            var node1 = item1.Points.MinElement(x => (x - Bound[item].Position).Length);
                            // The panel points nearest the two edge ends become the frame ends; if
                            // both ends pick the same point, an exception is thrown.
                            var node2 = item1.Points.MinElement(x => (x - Bound[(item + 1) % Bound.Length].Position).Length);
                            if (node1 == node2)
                                throw new Exception("Could  not create triangles correctly.");
                            node1 = findpointfromtriv2(node1, axiss);
                            node2 = findpointfromtriv2(node2, axiss);
                            // The frame joins the shell nodes closest to the mapped points, with a
                            // fixed hollow circular section, A36 material and the Edge tag.
                            var element = new FrameFE(PhysicalElement, createshell.Nodes.MinElement(x => (x.Position - node1).Length),
                                createshell.Nodes.MinElement(x => (x.Position - node2).Length), FeMesh.Instance.CircularHollowSection(1, 0.2, axis: Axis.Y),
                                MaterialFE.GetMaterial("A36"))
                            {
                                TagText = "Edge",
                                Modifiers = new MemberEndModifiers(true, false, true, StructuralSettings.BulidingAxis.Z)
                            };
                            Spring spring= element.GetLocalModifierSpring();
                            element.AddSprings(spring);
                        }
                    }
                }
            }
            createshell.Tag = tri;
            createshell.UnManagedGlobalAxisAligment = false;
            return createshell;
        }
        
        /// <summary>
        /// Disposes the current elements and nulls both caches, so a later GetAllNodes rebuilds its
        /// pool.
        /// </summary>
        internal override void ClearMesh()
        {
            if (GroupElements != null)
            {
                foreach (var item in GroupElements)
                {
                    item.Dispose();
                }
            }
            groupElements = null;
            pool = null;
        }

        /// <summary>
        /// Each load is assigned across all group elements through AssignToItem, so the mesh must
        /// exist first.
        /// </summary>
        public override void AddLoad(params Load[] loads)
        {
            loads.ToList()
            .ForEach(surfaceload =>
            {
                GroupElements.Cast<IAssignable>()
                .ToList().AssignToItem(surfaceload);
            }
            );
        }

        public override void AddSprings(params Spring[] springs)
        {
            springs.ToList()
          .ForEach(spring =>
          {
              GroupElements.Cast<IAssignable>()
              .ToList().AssignToItem(spring);
          }
          );

        }

        /// <summary>
        /// Only the first element found holding each spring has it removed; a spring that no
        /// element holds is skipped.
        /// </summary>
        public override void RemoveSprings(params Spring[] springs)
        {
            springs.ToList()
                .ForEach(spring =>
                {
                    var element = GroupElements.Cast<IAssignable>().FirstOrDefault(x => x.Contains(spring));
                    if (element is null)
                        return;

                    element.Forget(spring);
                });
        }



        /// <summary>
        /// Only shells inside RestrainBoundingBoxArea get self weight, but all shells count toward
        /// totalarea; for example, a total of 50 with a box area of 8 throws (8 &lt; 10), while a
        /// box of 12 passes.
        /// </summary>
        public override LoadTek CreateSelfWeightLoad(LoadCaseStatic pattern, float scale)
        {
            var pointloads = new List<BaseResult>();
            var box = RestrainBoundingBoxArea;
            var boxarea = box.Width * box.Height;
            var totalarea = 0.0;
            var eles = GroupElements.Cast<Shell3FE>();
            foreach (var item in eles)
            {
                var area = item.Area;
                totalarea += area;
                if (item.IsInArea(box))
                {
                    var load = item.CreateSelfWeightLoad(pattern, scale);
                    pointloads.Add(new ResultShellSelfWeight(item, load, scale));
                }

            }
            if (eles.Count() == 0)
                throw new Exception("No Elements Found");

            if (boxarea < totalarea * 0.2)
            {
                throw new Exception("Panel bound must cover almoust all of the elements");
            }
            var result = new ResultLoad(pointloads.ToArray());
            return result;
        }

        /// <summary>
        /// Returns a start point and a unit x axis by the same choice as CreateMeshInner, but Holes
        /// has no null fallback here, so it must be set, even if empty.
        /// </summary>
        private Vector3d[] GetBoundvector()
        {
            var grp = Bound.Where(x => x != null).Select(x => x.Position)
                .Concat(Holes.Where(x => x != null).SelectMany(y => y.Select(z => z.Position)));
            if (this.Section.LocalAxisXDir == null || this.Section.LocalAxisXDir.Length < 0.001)
            {
                DisatnecAxis(grp, out Vector3d maxpoint1, out Vector3d maxpoint2);
                Vector3d line = maxpoint2 - maxpoint1;
                var xaxis = line.Normalize();//orthogonal to normal of global from axis created an xansex. Mathematically  yaxis.Dot(xaxis) = 0;
                return new[] { maxpoint1, xaxis };
            }
            else
            {
                return new[] { grp.First(), Section.LocalAxisXDir.Normalize() };
            }
        }
    }



}
