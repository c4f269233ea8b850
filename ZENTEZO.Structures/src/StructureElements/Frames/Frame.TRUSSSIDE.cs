using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.FrameSections.SingleSections;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    // Members the truss side joints (TrussColumnSideConnectionBolted*) use on their members.
    public partial class Frame
    {
        /// <summary>
        /// A member from the start along the vector, of a rectangle section startsize.Y wide and
        /// startsize.Z high, tapering to endsize where that differs (the side joints' sample
        /// members). The three numbers are the member's material, section and story numbers in
        /// the older model; this model numbers none of them.
        /// </summary>
        public Frame(Vector3d start, Vector3d vector, Vector3d startsize, Vector3d endsize, int materialnumber, int sectionnumber, int storynumber)
            : this(start, start + vector, startsize == endsize ? new RectangleSection((float)startsize.Y, (float)startsize.Z)
                  : new SectionDesigner.VariableSections.VariableSection(new RectangleSection((float)startsize.Y, (float)startsize.Z), new RectangleSection((float)endsize.Y, (float)endsize.Z)), null)
        {
        }

        /// <summary>
        /// A member of unit length from the start along the X axis given, its depth direction
        /// (DirectionZ) along the Z axis given: a local system the truss heads are turned into.
        /// </summary>
        public Frame(Vector3d start, Vector3d xaxis, Vector3d zaxis) : this(start, start + xaxis)
        {
            UpVector = zaxis;
        }

        /// <summary>
        /// The direction the member's depth is turned towards (global Z when none is given).
        /// </summary>
        public Vector3d? UpVector { get; set; }

        /// <summary>
        /// The column the member's start stands on (a column of the structure whose axis holds
        /// it), else the member itself.
        /// </summary>
        public Frame ParentColumn => Structure?.Frames.OfType<Column>().FirstOrDefault(c => c != this && c.IsOnAxis(DrawStart)) ?? this;

        /// <summary>
        /// The beam the member's start lies on (a frame of the structure, not a column, whose axis
        /// holds it), else the member itself, as a beam axis.
        /// </summary>
        public FrameBeamAxis ParentBeam => new FrameBeamAxis(Structure?.Frames.OfType<Frame>().FirstOrDefault(f => f != this && !(f is Column) && f.IsOnAxis(DrawStart)) ?? this);

        /// <summary>
        /// The member's boundary: its solid, less what the joints cut out of it once they are
        /// applied (ApplyJointCuts).
        /// </summary>
        public Connections.BrepBoundary Boundary => boundary ?? new Connections.BrepBoundary(this, CreateSectionSolid());

        private Connections.BrepBoundary boundary;

        /// <summary>
        /// The solids the joints on the member cut out of it.
        /// </summary>
        public List<SolidL.Solid> JointInnerSolids { get; } = new List<SolidL.Solid>();

        public void AddCuttingFromJointkInnerSolid(SolidL.Solid solid)
        {
            if (solid != null)
                JointInnerSolids.Add(solid);
        }

        /// <summary>
        /// Makes the member's boundary its solid less each joint's solid.
        /// </summary>
        public void ApplyJointCuts()
        {
            var solid = CreateSectionSolid();
            foreach (var cut in JointInnerSolids)
                solid = solid?.SplitSolid(cut);
            boundary = new Connections.BrepBoundary(this, solid);
        }
    }

    /// <summary>
    /// A member seen as a beam: its start node, direction and length.
    /// </summary>
    public class FrameBeamAxis
    {
        public FrameBeamAxis(Frame frame)
        {
            Frame = frame;
        }

        public Frame Frame { get; }

        public NodeSt StartPoint => Frame.SN;

        public Vector3d BeamDirection => Frame.DirectionX;

        public double BeamLength => Frame.Length;
    }
}
