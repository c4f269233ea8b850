using System.Collections.Generic;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Details;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts.EndPlate
{
    /// <summary>
    /// How an end plate joins: to another member, or to a wall (a member closed by the plate
    /// on its own end, as a column's top plate).
    /// </summary>
    public enum PartInnerConnectionEnum
    {
        PlateToFrame,
        PlateToWall,
    }

    // The end plate of a member joined to a wall (the column top plate detail's plate).
    public partial class PartPlateFrameEndRectangle
    {
        /// <summary>
        /// An end plate on the member's end, joined to the wall member as the join says (the
        /// member itself for a plate closing its end).
        /// </summary>
        public PartPlateFrameEndRectangle(Frame frame, Frame wallframe, PartInnerConnectionEnum innerconnection)
        {
            ReferenceFrame = frame;
            WallFrame = wallframe;
            InnerConnection = innerconnection;
        }

        public Frame WallFrame { get; set; }

        public PartInnerConnectionEnum InnerConnection { get; set; }

        /// <summary>
        /// How the plate is held in the analysis model.
        /// </summary>
        public ConstraintTypeEnum ConstraintType { get; set; }

        /// <summary>
        /// Sizes the plate at its wall: the end plates' default thickness (20), flush with the
        /// wall member's section (Lenght its height, Width its width, no overhang).
        /// </summary>
        public void CreatePlate()
        {
            SetDefaults();
            TopDifference = 0;
            BottomDifference = 0;
            var wall = WallFrame ?? ReferenceFrame;
            if (wall == null)
                return;
            Width = (float)wall.Width;
            Lenght = (float)wall.Height;
        }

        /// <summary>
        /// The centre of the plate's outer face, on the member's axis: where parts laid on the
        /// plate stand.
        /// </summary>
        public Vector3d WorkPoint
        {
            get
            {
                var frame = ReferenceFrame;
                if (frame == null)
                    return new Vector3d();
                return IsConnectedAtStart(frame) ? frame.DrawStart - frame.DirectionX * Thickness : frame.DrawEnd + frame.DirectionX * Thickness;
            }
        }

        /// <summary>
        /// The parts the plate refers to (the plate laid on it).
        /// </summary>
        public List<Part> PartReferences { get; } = new List<Part>();

        public void CreatePartReferences(params Part[] parts)
        {
            foreach (var part in parts)
                if (part != null && !PartReferences.Contains(part))
                    PartReferences.Add(part);
        }

        /// <summary>
        /// Its sub parts made afresh, and its references with them.
        /// </summary>
        public override void SetPartsInner()
        {
            base.SetPartsInner();
            PartReferences.Clear();
        }
    }
}
