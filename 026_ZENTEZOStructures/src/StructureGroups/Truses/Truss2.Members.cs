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
