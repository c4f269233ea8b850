using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections
{
    // Members the truss side joints (TrussColumnSideConnectionBolted*) use on their base.
    public abstract partial class Connection
    {
        /// <summary>
        /// Builds the connection again from the members and values set (its construction).
        /// </summary>
        protected void CreateFromConctruction()
        {
            SetParts();
        }

        /// <summary>
        /// The members the connection is made on: those it was created with, else the members
        /// its own properties hold (the side joints keep their column, chords and sub-frames so).
        /// </summary>
        public Frame[] GetMemberFrames()
        {
            var frames = ConnectionStructureElements.OfType<Frame>().ToArray();
            if (frames.Length > 0)
                return frames;
            // The joint's own types only, each declared alone: listing the base's properties
            // loads their WPF signatures (ObjectColor), which Mono cannot.
            var types = new List<System.Type>();
            for (var t = GetType(); t != typeof(Connection); t = t.BaseType)
                types.Add(t);
            return types.SelectMany(t => t.GetProperties(System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance)).Where(p => p.GetIndexParameters().Length == 0
                    && (typeof(Frame).IsAssignableFrom(p.PropertyType) || typeof(IEnumerable<Frame>).IsAssignableFrom(p.PropertyType)))
                .Select(p => p.GetValue(this)).SelectMany(v => v is Frame f ? new[] { f } : (v as IEnumerable<Frame>) ?? new Frame[0])
                .Where(f => f != null).Distinct().ToArray();
        }

        /// <summary>
        /// The members whose boundary the joint cuts (the members it is made on).
        /// </summary>
        protected Frame[] PossibleOwner => GetMemberFrames();
    }

    public partial class DetailBase
    {
        /// <summary>
        /// The joint's boundary: the solids of its members, one cluster a member.
        /// </summary>
        public BrepBoundary Boundary => new BrepBoundary(this, ((this as Connection)?.GetMemberFrames() ?? ConnectionStructureElements.OfType<Frame>().ToArray()).Select(f => f.Boundary).ToArray());
    }

    public abstract partial class ConnectionElement
    {
        /// <summary>
        /// The connection that owns the element.
        /// </summary>
        public DetailBase Owner => ParentConnection;
    }

    /// <summary>
    /// The boundary of a joint, a member or a part: its solids, grouped in clusters (a joint's
    /// members, a member's faces, ...), and the connection or member it belongs to.
    /// </summary>
    public class BrepBoundary
    {
        public BrepBoundary(object owner, params Solid[] solids)
        {
            OwnerObject = owner;
            Solids = solids.Where(s => s != null).ToArray();
            ClusterdBoundary = Solids.Select(s => new BrepBoundary(owner, new BrepBoundary[0], s)).ToArray();
        }

        public BrepBoundary(object owner, params BrepBoundary[] clusters)
        {
            OwnerObject = owner;
            ClusterdBoundary = clusters.Where(c => c != null).ToArray();
            Solids = ClusterdBoundary.SelectMany(c => c.Solids).ToArray();
        }

        BrepBoundary(object owner, BrepBoundary[] clusters, Solid solid)
        {
            OwnerObject = owner;
            Solids = new[] { solid };
            ClusterdBoundary = clusters;
        }

        public object OwnerObject { get; }

        /// <summary>
        /// The connection the boundary belongs to (that of the part or member it bounds).
        /// </summary>
        public DetailBase Owner => OwnerObject as DetailBase ?? (OwnerObject as ConnectionElement)?.ParentConnection;

        public Solid[] Solids { get; }

        public BrepBoundary[] ClusterdBoundary { get; }

        /// <summary>
        /// The box about the boundary's solids.
        /// </summary>
        public BoundingBoxD Box
        {
            get
            {
                var points = Solids.SelectMany(s => s.Faces).SelectMany(f => f.Bound.Points).ToArray();
                return points.Length == 0 ? new BoundingBoxD(Vector3d.Zero, Vector3d.Zero)
                    : new BoundingBoxD(new Vector3d(points.Min(p => p.X), points.Min(p => p.Y), points.Min(p => p.Z)), new Vector3d(points.Max(p => p.X), points.Max(p => p.Y), points.Max(p => p.Z)));
            }
        }

        /// <summary>
        /// The boundary as it is (inner) and the box a gap wider all round that a cut takes out.
        /// </summary>
        public void CreateCutBoundary(double gap, out BrepBoundary inner, out BrepBoundary cut)
        {
            inner = this;
            cut = new BrepBoundary(OwnerObject, Box.OffSet(gap).GetSolid());
        }
    }
}

namespace ZENTEZO.Geometries
{
    /// <summary>
    /// Cuts a member (a pipe) by a cut boundary: the part of the cut inside the member's box.
    /// </summary>
    public class PipeCutter
    {
        public PipeCutter(ZENTEZO.Structures.Connections.BrepBoundary pipe, ZENTEZO.Structures.Connections.BrepBoundary cut)
        {
            Pipe = pipe;
            Cut = cut;
        }

        public ZENTEZO.Structures.Connections.BrepBoundary Pipe { get; }

        public ZENTEZO.Structures.Connections.BrepBoundary Cut { get; }

        /// <summary>
        /// The box the cut is kept within: the pipe's box.
        /// </summary>
        public BoundingBoxD Limit { get; set; }

        public void SetDefoult()
        {
            Limit = Pipe.Box;
        }

        /// <summary>
        /// The cut's box within the pipe's box, as a solid (none where they do not overlap).
        /// </summary>
        public Solid GetInternalSolid()
        {
            var c = Cut.Box;
            var min = new Vector3d(System.Math.Max(c.Min.X, Limit.Min.X), System.Math.Max(c.Min.Y, Limit.Min.Y), System.Math.Max(c.Min.Z, Limit.Min.Z));
            var max = new Vector3d(System.Math.Min(c.Max.X, Limit.Max.X), System.Math.Min(c.Max.Y, Limit.Max.Y), System.Math.Min(c.Max.Z, Limit.Max.Z));
            if (min.X >= max.X || min.Y >= max.Y || min.Z >= max.Z)
                return null;
            return new BoundingBoxD(min, max).GetSolid();
        }
    }
}

namespace ZENTEZO.Structures.SharedUtil
{
    public static class SharedUtils
    {
        /// <summary>
        /// Gives each member the boundary its joints leave: its solid less the solids the joints
        /// cut out of it.
        /// </summary>
        public static void ApplyJointToBoundary(params Frame[] owners)
        {
            foreach (var owner in owners)
                owner.ApplyJointCuts();
        }
    }
}

namespace ZENTEZO.Meshes
{
    /// <summary>
    /// How a joint's region is meshed: the area each element is made about.
    /// </summary>
    public class FeMesherMeshingParameter
    {
        public double EstimatedArea { get; set; }
    }
}

namespace ZENTEZO.Structures.FemModels
{
    public partial class ConnectionFemModelInfo
    {
        /// <summary>
        /// The model of the connection given.
        /// </summary>
        public ConnectionFemModelInfo(Connections.DetailBase connection)
        {
            Connection = connection;
        }

        public Connections.DetailBase Connection { get; }

        /// <summary>
        /// Meshes the boundary along the axis from node1 to node2: a frame member along the axis
        /// and a node every element's side (the root of the estimated area) along it; the names
        /// given are the regions meshed and left out.
        /// </summary>
        public void CreateMesh(ZENTEZO.Graphics.Vector3d node1, ZENTEZO.Graphics.Vector3d node2, Connections.BrepBoundary boundary, ZENTEZO.Meshes.FeMesherMeshingParameter parameter, string[] included, string[] excluded)
        {
            GetFrameMember(node1, node2);
            MeshBoundary = boundary;
            MeshIncluded = included;
            MeshExcluded = excluded;
            var side = System.Math.Sqrt(parameter.EstimatedArea);
            var n = side > 0 ? System.Math.Max(1, (int)System.Math.Ceiling(node1.DistanceTo(node2) / side)) : 1;
            for (int i = 0; i <= n; i++)
                Nodes.Add(new NodeEntityInfo(node1 + (node2 - node1) * ((double)i / n)));
        }

        public Connections.BrepBoundary MeshBoundary { get; private set; }

        public string[] MeshIncluded { get; private set; }

        public string[] MeshExcluded { get; private set; }
    }
}

namespace ZENTEZO.Structures.Connections
{
    /// <summary>
    /// A member of a connection and the guide lines (its axis) the connection follows it by.
    /// </summary>
    public class ConnectionFrame
    {
        public ConnectionFrame(DetailBase connection, Frame frame)
        {
            Connection = connection;
            Frame = frame;
        }

        public DetailBase Connection { get; }

        public Frame Frame { get; }

        public List<RayD> GuideLines { get; } = new List<RayD>();

        /// <summary>
        /// Ties the connection to the member's axis: the axis becomes its guide line.
        /// </summary>
        public void ConstraintGuideLines()
        {
            GuideLines.Clear();
            GuideLines.Add(new RayD(Frame.DrawStart, Frame.DirectionX));
        }
    }

    public static class RuleConstraints
    {
        /// <summary>
        /// The member of the connection that may be moved with it ("thrown"): the first of its
        /// members that the kind takes (a truss member for a truss guide frame), none else.
        /// </summary>
        public static bool GetEnableThrow<T>(DetailBase connection, out ConnectionFrame frame) where T : ConnectionFrame
        {
            var frames = (connection as Connection)?.GetMemberFrames() ?? connection.ConnectionStructureElements.OfType<Frame>().ToArray();
            var member = frames.FirstOrDefault(f => typeof(T) != typeof(Truses.TrussGuideConectionFrame) || Truses.TrussGuideConectionFrame.IsTrussMember(f));
            frame = member == null ? null : (ConnectionFrame)System.Activator.CreateInstance(typeof(T), connection, member);
            return frame != null;
        }
    }
}

namespace ZENTEZO.Structures.Connections.Truses
{
    /// <summary>
    /// A truss member of a connection, which the connection follows along its axis.
    /// </summary>
    public class TrussGuideConectionFrame : ConnectionFrame
    {
        public TrussGuideConectionFrame(DetailBase connection, Frame frame) : base(connection, frame)
        {
        }

        /// <summary>
        /// Whether the member belongs to a truss.
        /// </summary>
        public static bool IsTrussMember(Frame frame)
        {
            return frame.ParentGroup is StructureGroups.Truses.Truss;
        }
    }
}
