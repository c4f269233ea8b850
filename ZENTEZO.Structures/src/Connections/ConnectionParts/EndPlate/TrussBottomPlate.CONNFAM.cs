using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts.EndPlate
{
    // Members the truss top connections use on their bottom plates.
    public partial class TrussBottomPlate
    {
        /// <summary>
        /// The frames the plate carries (the brace plates' members); the first one directs it.
        /// </summary>
        public Frame[] Frames { get; private set; } = new Frame[0];

        public void SetFrame(Frame[] frames)
        {
            Frames = frames ?? new Frame[0];
            DirFrame = Frames.FirstOrDefault();
        }

        /// <summary>
        /// Stress the plate carries (its share of the pin force over the member's section area).
        /// </summary>
        public float DesignStress { get; set; }

        /// <summary>
        /// Sets the stress the plate carries; with update, the plate is made again for it.
        /// </summary>
        public void Reset(bool update, float stress)
        {
            DesignStress = stress;
            if (update)
                Update();
        }

        /// <summary>
        /// Distance of the plate from the column axis.
        /// </summary>
        public float DistanceFromColumn { get; set; }

        /// <summary>
        /// A bottom plate on the piece under the truss, of the given width and thickness, drawn in
        /// the colour given, for the gusset above it.
        /// </summary>
        public TrussBottomPlate(Truses.PlacedFrame piece, double width, double thickness, System.Drawing.Color color, bool centered, BraceGussets.BraceGusset gusset) : this()
        {
            Piece = piece;
            PlateWidth = width;
            Centered = centered;
            piece?.PlaceRectanglePlate(this, width, thickness, centered);
            PlateColor = color;
            Gusset = gusset;
        }

        public Truses.PlacedFrame Piece { get; private set; }

        public bool Centered { get; private set; }

        public BraceGussets.BraceGusset Gusset { get; private set; }

        public System.Drawing.Color PlateColor { get; set; }

        /// <summary>
        /// Turns the plate so that it opens toward its gusset (its top direction pointing to the
        /// gusset's side).
        /// </summary>
        public void AckPlatedirectionMax()
        {
            if (Gusset == null)
                return;
            if (Vector3d.Dot(Gusset.PartPosition - PartPosition, TopDirection) < 0)
            {
                TopDirection = -TopDirection;
                Normal = -Normal;
            }
        }

        /// <summary>
        /// Lays the plate flat under the member's bottom flange (a beam's lying on a column's
        /// top): its piece runs along the member, its top face on the flange's underside, its
        /// width centred across the member, its normal up along the member's Z.
        /// </summary>
        public void LayUnderFlange(Frame frame)
        {
            Piece = new Truses.PlacedFrame(new Truses.PlacementFrame(frame.DrawStart - frame.DirectionZ * (frame.Height / 2 + Thickness / 2), frame.DirectionX, -frame.DirectionZ, frame.DirectionY), frame.Length);
            Centered = true;
            Piece.PlaceRectanglePlate(this, PlateWidth, Thickness, Centered);
        }

        /// <summary>
        /// Makes the plate the given length along its piece (from the piece's far end when
        /// fromend).
        /// </summary>
        public void SetPlateLengthofset(double length, bool fromend)
        {
            if (Piece == null)
                return;
            var at = fromend ? Piece.Position.Translate(Piece.Position.XAxis * (Piece.Length - length)) : Piece.Position;
            new Truses.PlacedFrame(at, length).PlaceRectanglePlate(this, PlateWidth, Thickness, Centered);
        }

        /// <summary>
        /// The line the plate is cut at before it is made: from the first placement to the second.
        /// </summary>
        public Truses.PlacementFrame CutFrameStart { get; private set; }

        public Truses.PlacementFrame CutFrameEnd { get; private set; }

        public void SetBeforCutframe(Truses.PlacementFrame start, Truses.PlacementFrame end)
        {
            CutFrameStart = start;
            CutFrameEnd = end;
        }

        /// <summary>
        /// The plate's height (its size along the column), and how its shape follows its parent's.
        /// </summary>
        public float Height { get; set; }

        public Truses.TypeOfWorkingShape ShapeType { get; set; }
    }
}
