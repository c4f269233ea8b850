using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Others
{
    public partial class BeslemePlate
    {
        /// <summary>
        /// The member the packing plate's member meets, and the main member of the joint.
        /// </summary>
        public Frame otherFrame { get; set; }

        public Frame MainFrame { get; set; }

        /// <summary>
        /// The three shear points along the plate (two bevel points and the end) and their private
        /// copies.
        /// </summary>
        public PartPlateShearPoint[] ShearPoints { get; } = { new PartPlateShearPoint(), new PartPlateShearPoint(), new PartPlateShearPoint() };

        internal PartPlateShearPoint[] ShearPointPrivates { get; } = { new PartPlateShearPoint(), new PartPlateShearPoint(), new PartPlateShearPoint() };

        /// <summary>
        /// Middle of the plate's box (closed corner to open corner).
        /// </summary>
        public Vector3d Center => (closed + open) / 2;

        /// <summary>
        /// Coordinates (x, y, z) of the open corner of the plate's box, or of the closed one.
        /// </summary>
        double[] getOpenPoint(bool isopen)
        {
            var p = isopen ? open : closed;
            return new[] { p.X, p.Y, p.Z };
        }
    }

    /// <summary>
    /// A point of a plate's outline that a shear cut passes through.
    /// </summary>
    public class PartPlateShearPoint
    {
        public Vector3d Position { get; set; }
    }

    public partial class GirtFramePart
    {
    }

    public partial class ShearPlateAsık
    {
        /// <summary>
        /// Length the plate adds in front of its layers.
        /// </summary>
        internal double f;

        internal bool crshLast => IsCrossLast;
    }
}

namespace ZENTEZO.Structures.Connections.ConnectionParts.BaseParts
{
    public abstract partial class FramePartBase
    {
        /// <summary>
        /// The member the part is built on (its part frame).
        /// </summary>
        public Frame BasePartFrame => PartFrame;

        internal double _startSectionoffset;

        /// <summary>
        /// The main member the part stands on and the members it connects to it.
        /// </summary>
        protected Frame frame;

        protected Frame[] otherframes;

        protected FramePartBase(Frame mainframe, Frame[] otherframes) : this()
        {
            frame = mainframe;
            this.otherframes = otherframes;
        }
    }
}

namespace ZENTEZO.Structures.Connections.ConnectionParts.Others
{
    public partial class FoundationShearFrame
    {
        /// <summary>
        /// The base plate the shear frame hangs under.
        /// </summary>
        public PartPlate ParentPlate { get; set; }

        /// <summary>
        /// The frame's offsets off the column axis, as a step in the base's axes (Y the offset
        /// along X, Z the one along Y).
        /// </summary>
        public Foundations.Point OfsetPosition
        {
            get => new Foundations.Point(0, OfsetX, OfsetY);
            set => (OfsetX, OfsetY) = ((float)value.Y, (float)value.Z);
        }
    }
}
