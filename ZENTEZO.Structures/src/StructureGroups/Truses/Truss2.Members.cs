using System.Collections.Generic;
using System.Linq;
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.StructureGroups.Truses
{
    // Members Truss2.cs and TrusGeneralChord2 call on Truss2 that no file declared.
    public partial class Truss2
    {
        /// <summary>
        /// The axes suggested for the truss: along it from its start to its end.
        /// </summary>
        public FrameAxis Axis_Suggestion => new FrameAxis(StartPoint, EndPoint);

        /// <summary>
        /// The truss's axis as a member (from its start to its end).
        /// </summary>
        public Frame AxisRepresentationFrame => Frame.CreateRod(StartPoint, EndPoint);

        /// <summary>
        /// The reference points of the truss's ends, first the start.
        /// </summary>
        public List<TrussFramePoint> FrpCollection { get; } = new List<TrussFramePoint>();

        /// <summary>
        /// The member arrays of the truss's parts, as they were last laid on its chords.
        /// </summary>
        internal List<FrameArray.ArrayFrame> parts = new List<FrameArray.ArrayFrame>();

        /// <summary>
        /// The chords hold the given frames; the verticals and diagonals are made from the parts'
        /// segment points (the end verticals as GetVerticalVisibltity says, a member on the same two
        /// nodes as one made before once) and put in the group's element list.
        /// </summary>
        protected void SetTrussFrames(Frame[] topframes, Frame[] bottomframes)
        {
            topchord.Clear();
            topchord.AddRange(topframes);
            bottomchord.Clear();
            bottomchord.AddRange(bottomframes);
            verticalcollection.Clear();
            GetVerticalVisibltity(out var firstvisible, out var lastvisible);
            foreach (var part in parts)
            {
                var isvertical = part is FrameArray.ArrayDikme;
                var points = part.GetSegmentPoints() ?? new Vector3d[0];
                var frames = new List<Frame>();
                for (int i = 0; i + 1 < points.Length; i += 2)
                {
                    if (points[i].Distance(points[i + 1]) < 1e-9 || verticalcollection.Concat(frames).Any(f => (f.Start.Distance(points[i]) < 1e-6 && f.End.Distance(points[i + 1]) < 1e-6) || (f.End.Distance(points[i]) < 1e-6 && f.Start.Distance(points[i + 1]) < 1e-6)))
                        continue;
                    if (isvertical && ((i == 0 && !firstvisible) || (i + 2 >= points.Length && !lastvisible)))
                        continue;
                    frames.Add(new SteelBeam(points[i], points[i + 1], null, Material));
                }
                part.LastCreatedFrames = frames.ToArray();
                verticalcollection.AddRange(frames);
                ElementList.AddElements(part.LastCreatedFrames, isvertical ? "Vertical" : "Diagonal");
            }
        }
    }

    /// <summary>
    /// A reference point of a truss end and the axis drawn at it.
    /// </summary>
    public class TrussFramePoint
    {
        public TrussFramePoint StructurePoint => this;

        public TrussFramePoint DrawingPoint => this;

        public Vector3d Location { get; set; }

        public Vector3d Axis1 { get; set; }
    }

    /// <summary>
    /// The members of a truss's verticals, by kind.
    /// </summary>
    public static class TrussVerticalGroup
    {
        /// <summary>
        /// The standard members (those the chords do not hold).
        /// </summary>
        public static Frame[] GetStandart(FrameCollection frames) => frames?.ToArray() ?? new Frame[0];
    }

    /// <summary>
    /// Kinds of points of a frame a move takes along with a group.
    /// </summary>
    public enum FramePointType
    {
        FramePointDoorRange,
        AsulKutlesi,
        WindRange
    }
}
