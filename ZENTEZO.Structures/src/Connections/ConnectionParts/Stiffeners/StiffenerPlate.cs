using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners
{
    /// <summary>
    /// A stiffener plate welded to the members it is attached to: where a member along which it
    /// is welded takes another member's start, across the first's web (LayAcrossWeb); else in
    /// the web plane of the first, standing on its top flange at the attached end, PlateHeight
    /// along the member from that end and PlateWidth above the flange, moved by its Start2D
    /// (along the member, up); none before it has its sizes.
    /// </summary>
    public class StiffenerPlate : BaseParts.PartPlate
    {
        /// <summary>
        /// The plate itself (its punched openings are set through it).
        /// </summary>
        public StiffenerPlate Plate => this;

        /// <summary>
        /// Rectangular openings punched through the plate, in its plane.
        /// </summary>
        public List<BaseParts.PlatePosition2D> PunchRectangules { get; } = new List<BaseParts.PlatePosition2D>();

        /// <summary>
        /// The members the plate is welded to: each with the place among its parts (none: the
        /// member itself) and whether at its start.
        /// </summary>
        public List<(Frame Frame, int? Index, bool Start)> Attachments { get; } = new List<(Frame, int?, bool)>();

        /// <summary>
        /// Welds the plate to the member (again: its place and end given anew).
        /// </summary>
        public void Attach(Frame frame, int? index, bool start)
        {
            Attachments.RemoveAll(a => a.Frame == frame);
            Attachments.Add((frame, index, start));
        }

        protected override void CreateInner()
        {
            if (Attachments.Count > 1 && !Attachments[0].Start && Attachments[1].Start)
            {
                LayAcrossWeb(Attachments[0].Frame, Attachments[1].Frame);
                return;
            }
            if (Attachments.Count == 0 || PlateHeight <= 0 || PlateWidth <= 0)
                return;
            var (frame, _, start) = Attachments[0];
            MainDirection = start ? frame.DirectionX : -frame.DirectionX;
            TopDirection = frame.DirectionZ;
            Normal = MainDirection.Cross(TopDirection).Normalize();
            var start2d = PlatePositions.Start2D;
            Position = (start ? frame.DrawStart : frame.DrawEnd) + MainDirection * (PlateHeight / 2 + start2d.X) + TopDirection * (frame.Height / 2 + PlateWidth / 2 + start2d.Y);
            SetPlatePoints(new Vector2d(-PlateHeight / 2, -PlateWidth / 2), new Vector2d(PlateHeight / 2, -PlateWidth / 2), new Vector2d(PlateHeight / 2, PlateWidth / 2), new Vector2d(-PlateHeight / 2, PlateWidth / 2));
        }

        protected override void UpdateInner()
        {
            CreateInner();
        }

        /// <summary>
        /// The stiffener of a member (welded along it) where another member's start is welded to
        /// its web: on the web's far side, in the other member's vertical plane, between the
        /// flanges (PlateHeight, the section's depth less its flanges unless given) and out to the
        /// flanges' edge (PlateWidth, half the flange width less half the web unless given), as
        /// thick as the other member's web unless given; none where the other member runs along
        /// the web.
        /// </summary>
        private void LayAcrossWeb(Frame main, Frame welded)
        {
            var across = main.DirectionY.Normalize();
            var side = welded.DirectionX.Normalize().Dot(across);
            if (System.Math.Abs(side) < 1e-9)
                return;
            if (PlateHeight <= 0) PlateHeight = main.Height - 2 * main.Section.tf;
            if (PlateWidth <= 0) PlateWidth = (main.Width - main.Section.tw) / 2;
            if (Thickness <= 0) Thickness = (float)welded.Section.tw;
            var x = main.DirectionX.Normalize();
            var far = across * -System.Math.Sign(side);
            MainDirection = main.DirectionZ.Normalize();
            TopDirection = far;
            Normal = MainDirection.Cross(TopDirection).Normalize();
            Position = main.DrawStart + x * x.Dot(welded.DrawStart - main.DrawStart) + far * (main.Section.tw / 2 + PlateWidth / 2);
            SetPlatePoints(new Vector2d(-PlateHeight / 2, -PlateWidth / 2), new Vector2d(PlateHeight / 2, -PlateWidth / 2), new Vector2d(PlateHeight / 2, PlateWidth / 2), new Vector2d(-PlateHeight / 2, PlateWidth / 2));
        }
    }
}

namespace ZENTEZO.Structures.Connections.ConnectionParts.BaseParts
{
    /// <summary>
    /// A rectangle in a plate's plane, from its start corner to its end corner.
    /// </summary>
    public class PlatePosition2D
    {
        public Vector2d Start2D { get; set; }

        public Vector2d End2D { get; set; }
    }
}
