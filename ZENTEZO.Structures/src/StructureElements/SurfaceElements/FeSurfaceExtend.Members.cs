using System.Collections.Generic;
using System.Linq;
using FeMesher;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.SurfaceElements.Edges;
using ZENTEZO.Structures.StructureGroups;

namespace ZENTEZO.Structures.StructureElements.SurfaceElements
{
    // Members that FeSurfaceExtend (the surface mesher) reads on the surfaces and their nodes.
    public abstract partial class SurfaceElement
    {
        /// <summary>
        /// The cuts across the surface's mesh.
        /// </summary>
        public List<SurfaceMeshCutInfo> SurfaceMeshCutList { get; } = new List<SurfaceMeshCutInfo>();

        /// <summary>
        /// The group the surface is in.
        /// </summary>
        public StructureGroup Group => ParentGroup;

        /// <summary>
        /// The section of the surface's shells; with NodeAdded the mesh's new nodes join the surface.
        /// </summary>
        public ShellSection SProperty { get; set; }

        /// <summary>
        /// The last mesh of the surface, its nodes tagged with the structure nodes they stand for.
        /// </summary>
        public MeshResults MeshResults { get; set; }

        /// <summary>
        /// The shells the surface was meshed into.
        /// </summary>
        public ShellFE[] Samvo { get; set; }

        /// <summary>
        /// The nodes of the surface's bound and holes.
        /// </summary>
        public NodeSt[] NodeStArray => GetBoundNodes();

        /// <summary>
        /// The edges of the bound and the holes.
        /// </summary>
        public Edge[] KenarList => GetAllEdges();

        /// <summary>
        /// The connectivity models of the edges (CreateSurfaceEdgeModel).
        /// </summary>
        public List<SurfaceEdgeConnectivityModel> edgedatainfo;
    }

    /// <summary>
    /// The plane frame of a surface: its origin (the bound's first point), its axes in the plane,
    /// and whether its bound closes on itself.
    /// </summary>
    public class SurfaceData3d
    {
        public Vector3d UserOrigin;
        public Vector3d Axis1;
        public Vector3d Axis2;
        public bool IsClosedSurface;
    }

    public static class FeSurfaceElementExtend
    {
        public static NodeSt[] GetBoundNodes(this FeSurfaceElement element) => ((SurfaceElement)element).NodeStArray;

        public static SurfaceData3d GetSurfaceData3d(this FeSurfaceElement element)
        {
            var bound = ((SurfaceElement)element).Bound;
            ModelCore.CalculateEdges2d(bound, out var origin, out var v1, out var v2);
            return new SurfaceData3d { UserOrigin = origin, Axis1 = v1, Axis2 = v2, IsClosedSurface = bound.edges.Count > 2 && bound.edges.Last().EndLocation.DistanceTo(bound.edges[0].StartLocation) < 1e-6 };
        }

        /// <summary>
        /// The bound's corners in the surface's plane frame (x, y in the plane), the first repeated
        /// at the end of a closed bound.
        /// </summary>
        public static Vector3d[] GetLocalMeshBoundaryPoints(this FeSurfaceElement element)
        {
            var data = element.GetSurfaceData3d();
            var points = ((SurfaceElement)element).Bound.GetPoints();
            if (data.IsClosedSurface)
                points = points.Concat(points.Take(1)).ToArray();
            return ModelCore.TranslateToGlobalPlaneForSnapPlaneObjects(data.UserOrigin, data.Axis1, data.Axis2, points);
        }

        /// <summary>
        /// The mesh's new nodes join the surface.
        /// </summary>
        public static void AddNode(this FeSurfaceElement element, NodeSt[] nodes)
        {
            foreach (var node in nodes)
                node.AddConnectedElements(element.StructureElement);
        }

        /// <summary>
        /// The surface's edge models with the members on its edges.
        /// </summary>
        public static void CreateMembers(this FeSurfaceElement element, int groupid)
        {
            FeSurfaceExtend.CreateSurfaceEdgeModel((SurfaceElement)element, false);
        }

        public static Vector3d ToVector3DIfDouble(this Vector3d vector) => vector;

        public static Vector2f XY(this Vector3d vector) => new Vector2f((float)vector.X, (float)vector.Y);

        public static void Set(ref this Vector3d vector, Vector3d value) => vector = value;

        public static MaterialFE CreateMaterialFE(this FrameMaterial material)
        {
            if (material.Fematerial == null)
                material.CreateFeMaterial();
            return material.Fematerial;
        }
    }
}

namespace ZENTEZO.Structures.StructureElements
{
    public abstract partial class ShapeElementBase
    {
        public List<SurfaceElements.SurfaceMeshCutInfo> SurfaceMeshCutList { get; } = new List<SurfaceElements.SurfaceMeshCutInfo>();

        public StructureGroup Group => ParentGroup;

        public ShellSection SProperty { get; set; }

        public MeshResults MeshResults { get; set; }

        public ShellFE[] Samvo { get; set; }
    }
}

namespace ZENTEZO.Structures
{
    public partial class NodeSt
    {
        public Vector3d CreateNewPositionVector() => new Vector3d(DirectPosition);

        /// <summary>
        /// The node is held on the element (a mesh node of a surface).
        /// </summary>
        public void AddConstraint(StructureElements.SurfaceElements.FeSurfaceElement element) => AddConnectedElements(element.StructureElement);
    }
}
