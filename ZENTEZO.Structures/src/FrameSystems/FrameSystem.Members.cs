using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.FrameSystems
{
    // Members FrameSystem calls that no file declared.
    public partial class FrameSystem
    {
        /// <summary>
        /// The largest angle (radians, as Frame.CalculateAngle gives) between two joined members
        /// that still merges them: the creation option's 5 degrees.
        /// </summary>
        public double SameFrameSytemAngle = new CreationOption().SameFrameSytemAngle * Math.PI / 180;

        /// <summary>
        /// The end points of the system's members, each once.
        /// </summary>
        Vector3d[] GetNodeLst() => Frames.SelectMany(f => new[] { f.Start, f.End }).Distinct().ToArray();

        /// <summary>
        /// The height between the two sorted nodes.
        /// </summary>
        double CalculateRangeHeight(int node1index, int node2index) => Math.Abs(SortedNodes[node1index].NodeLocation.Z - SortedNodes[node2index].NodeLocation.Z);
    }

    public static class FrameSystemExtensions
    {
        /// <summary>
        /// The items the test holds for, each with its index in the sequence.
        /// </summary>
        public static IEnumerable<(T Item, int Ind)> TakeAndInd<T>(this IEnumerable<T> items, Func<T, bool> test) => items.Select((item, i) => (item, i)).Where(p => test(p.item));
    }

    /// <summary>
    /// Members joined end to end taken as one member (one frame group of the FE model): it runs
    /// between the two ends of its members farthest apart.
    /// </summary>
    public class FrameGroup : Frame
    {
        readonly List<Frame> frames = new List<Frame>();

        public Frame[] Frames => frames.ToArray();

        /// <summary>
        /// A line where every member lies on the group's axis, else a polyline.
        /// </summary>
        public SolidL.Curves.CurveElementType CurveElementType => frames.All(IsOnSameLine) ? SolidL.Curves.CurveElementType.Line : SolidL.Curves.CurveElementType.Polyline;

        public void Add(Frame[] members)
        {
            foreach (var member in members)
                Add(member);
        }

        /// <summary>
        /// Takes the member in; with eşle the group's ends take the nodes of the members there.
        /// </summary>
        public void Add(Frame member, bool eşle = true)
        {
            frames.Add(member);
            var ends = frames.SelectMany(f => new[] { (Point: f.Start, Node: f.StartNode), (Point: f.End, Node: f.EndNode) }).ToArray();
            var far = ends.SelectMany(a => ends.Select(b => (a, b))).OrderByDescending(p => p.a.Point.DistanceTo(p.b.Point)).First();
            CreateFrame(far.a.Point, far.b.Point);
            if (eşle)
            {
                StartNode = far.a.Node;
                EndNode = far.b.Node;
            }
        }
    }
}

namespace ZENTEZO.STBridge
{
    using ZENTEZO.Structures;

    /// <summary>
    /// A member as the story grouping reads it: Node1 is the node it starts on.
    /// </summary>
    public class STBFrame
    {
        public STBFrame(Frame frame)
        {
            Frame = frame;
        }

        public Frame Frame { get; }

        public NodeSt Node1 { get; set; }
    }

    public static class STBAlgorithms
    {
        /// <summary>
        /// The members reached from the start member through joined members, going on only
        /// through those the test passes (the start itself first).
        /// </summary>
        public static Frame[] ElementTraverse(Frame start, Func<Frame, bool> goon)
        {
            var found = new List<Frame> { start };
            for (int i = 0; i < found.Count; i++)
                if (i == 0 || goon(found[i]))
                    found.AddRange(found[i].ConnectedElements.OfType<Frame>().Except(found).ToArray());
            return found.ToArray();
        }

        /// <summary>
        /// The members by story, lowest first: each starts on the node given at its start, and a
        /// story holds the members starting at one level.
        /// </summary>
        public static STBFrame[][] StoryStatciGroup(STBFrame[] frames, NodeSt[] nodes)
        {
            foreach (var frame in frames)
                frame.Node1 = nodes.First(n => n.NodeLocation.DistanceTo(frame.Frame.Start) <= ModelCenter.Settings.Nodes.PositionTolerance);
            return frames.GroupBy(f => Math.Round(f.Node1.NodeLocation.Z / ModelCenter.Settings.Nodes.PositionTolerance)).OrderBy(g => g.Key).Select(g => g.ToArray()).ToArray();
        }
    }
}

namespace ZENTEZO.Structures.StructureElements.Frames
{
    public partial class Frame
    {
        /// <summary>
        /// The members of the member's structure (none when it is in none).
        /// </summary>
        public (Frame[] Frames, Structure Structure) StructureElements => (Structure?.Frames.OfType<Frame>().ToArray() ?? new Frame[0], Structure);

        /// <summary>
        /// The structure whose element list holds the member.
        /// </summary>
        public Structure ParentGridCollection => Structure;

        /// <summary>
        /// The group of the member alone that a frame system took it out of.
        /// </summary>
        public Frame Remainder { get; set; }

        /// <summary>
        /// Shows the member selected in the view.
        /// </summary>
        public void HightLight() => DrawingEntity.Select();

        /// <summary>
        /// Takes the member out of its structure's elements.
        /// </summary>
        public void Dispose() => ParentGridCollection?.Frames.Remove(this);
    }
}

namespace ZENTEZO.Structures
{
    public partial class NodeSt
    {
        /// <summary>
        /// The nodes at the indices.
        /// </summary>
        public static IEnumerable<NodeSt> TakeByi(NodeSt[] nodes, int[] indices) => indices.Select(i => nodes[i]);
    }

    public partial class Structure
    {
        /// <summary>
        /// The end nodes of the members, each once.
        /// </summary>
        public static NodeSt[] GetNodeArrFromFrame(Frame[] frames) => frames.SelectMany(f => f.Nodes).Distinct().ToArray();
    }
}

namespace ZENTEZO.Structures.Grids
{
    public partial class Story
    {
        /// <summary>
        /// The story's nodes; set, the nodes given to it.
        /// </summary>
        public NodeSt[] Nodes { get => GetStoryNodes(); set => storynodes = value.ToList(); }
    }
}
