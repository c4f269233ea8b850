using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.SurfaceElements.Edges;

namespace ZENTEZO.Structures.StructureElements.SurfaceElements
{
    // Members SurfaceElement.cs (the fuller copy of SurfaceElement, built) calls under these names.
    public abstract partial class SurfaceElement : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged([CallerMemberName] string propertyname = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyname));
        }

        /// <summary>
        /// The surfaces split off this one; they follow its wind settings.
        /// </summary>
        public List<StructureElement> SubElements { get; } = new List<StructureElement>();

        /// <summary>
        /// Gives the edges of the bound and the holes their end nodes where they have none.
        /// </summary>
        void CreateEdgeStart()
        {
            SetEdgeNodes(false);
        }

        /// <summary>
        /// The move tool at the middle of the bound, facing along the surface's normal (the
        /// default one without a bound).
        /// </summary>
        MoveInfo GetMoveInfo()
        {
            var origin = GetGravityCenter();
            if (origin == null)
                return new MoveInfo(this);
            return new MoveInfo(origin.Position, this, origin.Position) { Translation = CalculateNormal() };
        }

        /// <summary>
        /// Marks the element for its next update (its drawing is made again then).
        /// </summary>
        void InvalidateGraphics()
        {
            isupdaterequired = true;
        }

        /// <summary>
        /// The copy made of this element in the running copy operation.
        /// </summary>
        public object CopyTag { get; set; }

        /// <summary>
        /// The nodes of the copy: each node of this element's bound and holes moved by the copy
        /// data, marked with the same tag as the node it copies.
        /// </summary>
        internal List<NodeSt> nodes = new List<NodeSt>();

        void ProcessCopyTag(Type copytype, SurfaceElement copy, CopyData data)
        {
            nodes = new List<NodeSt>();
            foreach (var node in GetAllEdges().SelectMany(e => new[] { e.StartNode, e.EndNode }).Where(n => n != null).Distinct())
            {
                node.Tag ??= new object();
                nodes.Add(new NodeSt(data.Transform.Transform(node.Location)) { Tag = node.Tag });
            }
        }

        /// <summary>
        /// The element-node pairs of the element's connectivity (none until one is made).
        /// </summary>
        public SurfaceConnectivity Connectivity { get; set; }

        /// <summary>
        /// The curved surface the element lies on (null for a plane one).
        /// </summary>
        public SolidL.Surfaces.SurfaceBase GetKRSurface() => ModifySurface;
    }

    public class SurfaceConnectivity
    {
        public List<SurfaceConnectivityPair> Pairs { get; } = new List<SurfaceConnectivityPair>();
    }

    public class SurfaceConnectivityPair
    {
        public object Element1 { get; set; }
        public object Element2 { get; set; }
    }

    /// <summary>
    /// The model of a surface: its geometry named by the element's id.
    /// </summary>
    public class SurfaceModel : Model
    {
        public SurfaceGeometry Geometry { get; set; }
    }

    public class SurfaceGeometry
    {
        public int Id { get; set; }
    }

    /// <summary>
    /// How an edge constraint holds the surface's edge.
    /// </summary>
    public enum EdgeBoundStatu
    {
        Fixed,
        Hinged,
        Free,
    }

    public enum DegreeOfFreedomStatus
    {
        Free,
        Fixed,
    }

    /// <summary>
    /// The scene the model is drawn in.
    /// </summary>
    public static class SceneManager
    {
        public static ModelScene CurrentScene { get; } = new ModelScene();
    }

    public class ModelScene
    {
        /// <summary>
        /// The smallest distance told apart (the model's node position tolerance).
        /// </summary>
        public double smallestDistance => ModelCenter.Settings.Nodes.PositionTolerance;

        /// <summary>
        /// Takes the edge's drawing out of the scene.
        /// </summary>
        public void RemoveEntity(Edge edge)
        {
            edge.DrawingEntity?.Clear();
        }
    }

    static class SurfaceElementExtensions
    {
        /// <summary>
        /// The direction of the force across the frame: its part square to the frame's axis.
        /// </summary>
        public static Vector3d GetForceDirection(this Frame frame, Vector3d forcedir)
        {
            var axis = (frame.DrawEnd - frame.DrawStart).Normalize();
            return (forcedir - axis * (forcedir * axis)).Normalize();
        }

        /// <summary>
        /// The vector rounded to whole numbers.
        /// </summary>
        public static Vector3Int64 ToVector3Int64(this Vector3d v)
        {
            return new Vector3Int64 { X = (long)Math.Round(v.X), Y = (long)Math.Round(v.Y), Z = (long)Math.Round(v.Z) };
        }

        /// <summary>
        /// The mean of the points.
        /// </summary>
        public static Vector3d MidVector(this IEnumerable<Vector3d> points)
        {
            var list = points.ToList();
            var sum = new Vector3d();
            foreach (var p in list)
                sum = sum + p;
            return sum / list.Count;
        }

        /// <summary>
        /// Whether one of the nodes is joined to the element.
        /// </summary>
        public static bool Contains(this NodeSt[] nodes, StructureElement element)
        {
            return nodes != null && nodes.Any(n => n.IsConnected(element));
        }

        /// <summary>
        /// Whether one of the nodes is joined to an element of the type.
        /// </summary>
        public static bool Contains(this NodeSt[] nodes, Type element)
        {
            return nodes != null && nodes.Any(n => n.IsConnected(element));
        }
    }
}

namespace ZENTEZO.Structures
{
    /// <summary>
    /// What the structure's elements are modelled as (SurfaceElement.GetModel reads it).
    /// </summary>
    public enum StructureModelType
    {
        NonFeaModels,
        ElementModels,
        NonFemWithConnectivities,
        ElementsWithConnectivies,
        FrameModels,
        ModelAndFrames,
    }

    public partial class Structure
    {
        public StructureModelType StructureType { get; set; }
    }
}
