using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads.LoadCases.Modals;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Loads.NodeLoads;
using ZENTEZO.FiniteElements.States;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures
{
    // The storey views, masses and force totals the TDY 2007 code reads.
    public partial class Structure
    {
        /// <summary>
        /// The members of each storey (Frame.Story), lowest storey first.
        /// </summary>
        public FrameView[] FrameViews
        {
            get
            {
                var frames = Elements.OfType<Frame>().Where(f => f.Story != null).ToArray();
                if (frames.Length == 0) return new FrameView[0];
                float bottom = (float)frames.Min(f => Math.Min(f.StartPoint.Z, f.EndPoint.Z)), height = (float)frames.Max(f => Math.Max(f.StartPoint.Z, f.EndPoint.Z)) - bottom;
                return frames.GroupBy(f => f.Story).OrderBy(g => g.Key.StoryHeight).Select(g => new FrameView(g.ToList(), bottom, height)).ToArray();
            }
        }

        public int ViewCount => FrameViews.Length;

        /// <summary>
        /// The accidental eccentricity ratio of the storeys' masses (TDY 2007 2.7.3.1: ±0.05).
        /// </summary>
        public float Eksantrisite { get; set; } = 0.05f;

        /// <summary>
        /// The analysis model's node masses: those of its mass source (the mass combination's
        /// cases where one is given) and the members' own, lumped at their ends.
        /// </summary>
        public Dictionary<NodeFE, double> NodeMasses(FeStructure fe, LoadCombination masscombination = null)
        {
            if (masscombination != null)
                fe.MassSource = new MassSource(1, 1, 1, true, true, true) { MassLoadsFilter = masscombination.LoadCases.ToList() };
            fe.MassSource?.CalculateAndCreateMassAddedLoadCase(fe);
            var nodemass = fe.Nodes.ToDictionary(n => n, n => n.Mass[0]);
            foreach (var frame in fe.GetElementsAll().OfType<FrameFE>())
            {
                var m = frame.GetMassMatrixLocal(false)[0, 0];
                nodemass[frame.Node1] += m;
                nodemass[frame.Node2] += m;
            }
            return nodemass;
        }

        /// <summary>
        /// Each storey's mass: the node masses at its level.
        /// </summary>
        public Mass CalculateMass(LoadCombination masscombination)
        {
            var nodemass = NodeMasses(GetFiniteElementStructure(), masscombination);
            var mass = new Mass();
            foreach (var story in AksSystem.Stories ?? new Story[0])
            {
                float m = (float)nodemass.Where(n => Math.Abs(n.Key.Position.Z - story.StoryHeight * LengthScale) < 0.001).Sum(n => n.Value);
                mass.Stories[story] = new StoryMass { Dx = m, Dy = m, Dz = m };
            }
            return mass;
        }

        /// <summary>
        /// The storey shear of the storey the members stand in: the force component of the state's
        /// cases' node loads on every joint within the Y bounds above the storey's bottom (the
        /// storey's own and those of the storeys above it; its bottom joints load the one below),
        /// in N (the loads are in the model's kN).
        /// </summary>
        public float CalculateForcesTotal(ForceDirection direction, FeaState state, IEnumerable<Frame> frames, float starty, float startz, float endy, float endz)
        {
            var cases = FeaState.GetCasesForState(state, LoadManager.LoadCases.ToArray());
            var joints = frames.Concat(Elements.OfType<Frame>()).SelectMany(f => f.Joints).Where(j => j != null && j.NodeLocation.Y >= starty && j.NodeLocation.Y <= endy && j.NodeLocation.Z > startz + 0.001).Distinct();
            var loads = joints.SelectMany(GetLoadsOfObject).OfType<NodePointLoad>().Where(l => cases.Contains(l.LoadPattern));
            return (float)loads.Sum(l => direction == ForceDirection.FX ? l.Fx : direction == ForceDirection.FY ? l.Fy : l.Fz) * 1000;
        }
    }

    /// <summary>
    /// A storey's members, the bounds of their joints in Y and Z, and the storey's bottom and top
    /// as shares of the structure's height.
    /// </summary>
    public class FrameView
    {
        public List<Frame> Frames;

        public float StartOffsetY, StartOffsetZ, EndOffsetY, EndOffsetJ, FirstDiscrete, LastDiscrete;

        public FrameView(List<Frame> frames, float structurebottom, float structureheight)
        {
            Frames = frames;
            var points = frames.SelectMany(f => new[] { f.StartPoint, f.EndPoint }).ToArray();
            StartOffsetY = (float)points.Min(p => p.Y);
            EndOffsetY = (float)points.Max(p => p.Y);
            StartOffsetZ = (float)points.Min(p => p.Z);
            EndOffsetJ = (float)points.Max(p => p.Z);
            FirstDiscrete = structureheight > 0 ? (StartOffsetZ - structurebottom) / structureheight : 0;
            LastDiscrete = structureheight > 0 ? (EndOffsetJ - structurebottom) / structureheight : 1;
        }
    }

    public enum ForceDirection
    {
        FX,
        FY,
        FZ,
    }

    /// <summary>
    /// The storeys' masses (kg); a storey not worked out has none.
    /// </summary>
    public class Mass
    {
        public Dictionary<Story, StoryMass> Stories { get; } = new Dictionary<Story, StoryMass>();

        public StoryMass GetStory(Story story) => story != null && Stories.TryGetValue(story, out var mass) ? mass : new StoryMass();
    }

    /// <summary>
    /// A storey's lumped mass along each axis.
    /// </summary>
    public class StoryMass
    {
        public float Dx, Dy, Dz;
    }
}
