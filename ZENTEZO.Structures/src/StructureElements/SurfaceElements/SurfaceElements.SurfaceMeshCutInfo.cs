/*
 * Turns a surface element into shell finite elements. CreateFiniteElement picks a mesh: a quick
 * mesh of the local boundary when there are fewer than five boundary nodes, otherwise the
 * element's stored MeshResults. It converts that mesh to shell elements and nodes, stores them on
 * the element and wraps them in a ShellUserGroup. Node helpers tag each mesher node with its
 * source NodeSt, which ReplaceNode later searches by Tag.
 */
using FeMesher;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Surfaces;
using ZENTEZO.Structures.Loads;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.StructureElements.SurfaceElements
{
    public static class FeSurfaceExtend
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static NodeSt AddMidNodes(this SurfaceElement element, double nodeaddtolerance, ref Vector3d nodelocation, bool forceadd = false, SurfaceBase pointonsurface = null)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static NodeSt AddMidNodesnew(this SurfaceElement element, double nodeaddtolerance, ref
Vector3d nodes, bool pointinside, bool forceadd, SurfaceBase pointonsurface = null)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.NoInlining)]
        private static NodeSt existnode(ref Vector3d position, List<NodeSt> othernodes, double testdistance = 0.01)
        {
            foreach (var nd in othernodes)
            {
                Vector3d nd1 = new Vector3d(nd.X, nd.Y, nd.Z);
                if (position.DistanceSquaredTo(nd1) <= testdistance)
                {
                    return (NodeSt)nd;
                }
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Node[] ConvertNodeStToMeshNode(NodeSt[] nodes)
        {
            var mnode = nodes.Select(node =>
            {
                var position = node.DirectPosition.ToVector3DIfDouble();
                return new Node(position);
            }).ToArray();
            for (int i = 0; i < nodes.Length; i++)
            {
                mnode[i].Tag = nodes[i];
            }
            return mnode;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Node[] createnodes(bool addtag, params NodeSt[] nodes)
        {
            var mnode = nodes.Select(node =>
            {
                var position = node.CreateNewPositionVector();
                return new Node(position);
            }).ToArray();
            if (addtag)
                for (int i = 0; i < nodes.Length; i++)
                {
                    mnode[i].Tag = nodes[i];
                }
            return mnode;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static MeshResults speedquadmesh(FeSurfaceElement element)
        {
            // The boundary points are projected to their XY components in the element's local
            // frame, giving a 2D outline for the mesher.
            var points = element.GetLocalMeshBoundaryPoints();
            bool isclosed = element.GetSurfaceData3d().IsClosedSurface;
            var slength = points.Length;
            var points2d = new Vector2f[slength];
            // On a closed surface the last point is not projected; its slot is copied from point
            // 0. For example, five points give slots 0 to 3 projected and slot 4 equal to slot 0.
            for (int i = 0; i < (isclosed ? slength - 1 : slength); i++)
            {
                points2d[i] = (Vector2f)points[i].XY();
            }
            if (isclosed)
            {
                points2d[slength - 1] = points2d[0];
            }
            // There is one segment per point: segment i joins i to i+1 below the last index, and
            // the final segment joins the last index back to 0 whether or not the surface is
            // closed.
            var segs = points2d.Length;
            var segments = new Segment[segs];
            for (int i = 0; i < segs - 1; i++)
            {
                segments[i] = new Segment
                {
                    I = i,
                    J = i + 1
                };
            }
            if (isclosed)
                segments[segs - 1] = new Segment { I = segs - 1, J = 0 };
            else
                segments[segs - 1] = new Segment
                {
                    I = segs - 1,
                    J = 0
                };
            var mesh = new FeMesher.Mesh(points2d, segments);
            MesherOptions options = new MesherOptions();
            // The average area limit evaluates to 400 times sqrt(3)/2, about 346.4. options is
            // passed by ref to Generate.
            options.SetAverageAreaLimit(20 * 20 * Math.Sqrt(3) / 2);
            var meshres = mesh.Generate(ref options);
            return meshres;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static NodeSt createinterpole(NodeSt bas, NodeSt son, NodeSt kes1, NodeSt kes2)
        {
            Vector3d p1 = kes1.CreateNewPositionVector(), p2 = kes2.CreateNewPositionVector();
            var dist1 = p1.DistanceTo(p2);
            var dist2 = bas.DirectPosition.DistanceTo(son.DirectPosition);
            var sUm1 = (dist2 * bas.DirectPosition) + (dist1 * son.DirectPosition);
            var sUm = 1 / (dist1 + dist2);
            var pos = sUm * sUm1;
            return new NodeSt(pos);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ShellUserGroup CreateFiniteElement(FeSurfaceElement element, bool assingload = true)
        {
            // An element with any mesh cuts returns null and is left unchanged.
            if (element.SurfaceMeshCutList.Count > 0) return null;
            var material = (element as SurfaceElement).Material.CreateMaterialFE();
            var group = element.Group;
            var kesitlist = element.SProperty;
            bool isadditionalnode;
            // A null SProperty means no extra nodes. Otherwise its NodeAdded flag decides whether
            // the newly meshed nodes are added to the element.
            if (kesitlist == null)
            {
                isadditionalnode = false;
            }
            else
            {
                isadditionalnode = kesitlist.NodeAdded;

            }


            MeshResults res = null;
            var bou = element.GetBoundNodes();
            // Fewer than five boundary nodes, such as a triangle or quad, get a quick mesh here.
            // Larger outlines reuse the mesh already stored on the element.
            if (bou.Length < 5)
                res = FeSurfaceExtend.speedquadmesh((FeSurfaceElement)element);
            else
            {
                MeshResults res3 = element.MeshResults;
                res = res3;

            }
            // Builds the shell section from SProperty and the FE material from the element's
            // Material. The FE nodes and the new NodeSt objects come back through out parameters.
            var meshednodes = convert_meshto_femodel((SurfaceElement)(element as
                FeSurfaceElement), res, new ShellSection(kesitlist), material, element as SurfaceBase, out var newfenodes, out NodeSt[] newnodes);
            // Samvo must be set before the group is built, because the group is created from it.
            // The mesh is then stored so ReplaceNode can find nodes by Tag.
            element.Samvo = meshednodes;
            var shellgroup = new ShellUserGroup(0, element.Samvo, newfenodes);
            element.MeshResults = res;
            if (isadditionalnode)
            {
                // Each new node is added to the element and given a constraint back to it.
                element.AddNode(newnodes);
                foreach (var newnode in newnodes)
                    newnode.AddConstraint(element);

            }
            // Members are created last, with the group's id, after nodes and shell elements are in
            // place.
            element.CreateMembers(element.Group.Id);
            return shellgroup;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Segment[] filtersegments(Segment[] all, Node[] midnodes)
        {
            var filtered = new List<Segment>();
            foreach (var seg in all)
            {
                if (midnodes.Contains(seg.A) && midnodes.Contains(seg.B))
                {
                    continue;
                }
                filtered.Add(seg);
            }
            return filtered.ToArray();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Segment[] filtersegments_equalty(Segment[] all)
        {

            var filteredlist = new HashSet<Segment>();
            foreach (var seg in all)
            {
                var found = filteredlist.FirstOrDefault(x => x.Equals(seg));
                if (found != null) continue;
                filteredlist.Add(seg);
            }
            return filteredlist.ToArray();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static FeMesher.Node findnode(FeMesher.Node[] boundnodes, FeMesher.Node[] innernodes, FeMesher.Node[][] holenodes, NodeSt find)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void assingnodelements(NodeSt[] allnodes, ShellFE[] elements, StructureElement parent)
        {
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ShellFE[] convert_meshto_femodel(SurfaceElement physicalel, MeshResults
            meshres, ShellSection kesit, MaterialFE material,
            SurfaceBase surface, out NodeFE[] nodesfe, out NodeSt[]
            newmeshadednodes)
        {
            nodesfe = null;
            newmeshadednodes = null;
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool isadd(SurfaceElement element, NodeSt[] nodes)
        {
            return true;

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReplaceNode(FeSurfaceElement element, NodeSt oldnod, NodeSt newnode)
        {
            if (element.MeshResults == null) return;
            // oldnod must be the Tag of a mesh node and an entry of NodeStArray. Otherwise found
            // is null or index is -1, and the following lines throw.
            var found = element.MeshResults.Nodes.FirstOrDefault(x => x.Tag as NodeSt == oldnod);
            found.Tag = newnode;
            var index = Array.IndexOf((element as SurfaceElement).NodeStArray, oldnod);

            Vector3d neworigin = (Vector3d)newnode.DirectPosition;
            (element as SurfaceElement).NodeStArray[index] = newnode;
            element.GetSurfaceData3d().UserOrigin.Set(neworigin);

        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateSurfaceEdgeModel(SurfaceElement surfel, bool fullcut)
        {
            surfel.edgedatainfo = surfel.KenarList.Select(x => new SurfaceEdgeConnectivityModel(surfel, x)).ToList();
            foreach (var item in surfel.edgedatainfo)
            {
                item.CreateModel();

            }
        }



    }

}
