using System.Collections.Generic;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.Truses;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Gussets
{
    // Members the truss top joints use on their haunch gussets, placed by placements.
    public partial class PartGussetTriangle
    {
        /// <summary>
        /// A gusset at the placement: Working_Length along its X axis, Height along its Z axis, of
        /// the thickness and colour given.
        /// </summary>
        public PartGussetTriangle(PlacementFrame position, double length, double height, double thickness, System.Drawing.Color color)
        {
            Working_Length = WorkingLint = length;
            Height = height;
            Thickness = (float)thickness;
            Color = color;
            Frame = new PlacedFrame(position, length);
        }

        /// <summary>
        /// The piece the gusset stands on: its corner at the piece's start, its length along the
        /// piece (back along its X when the piece runs back), its height along the placement's Z.
        /// </summary>
        public PlacedFrame Frame
        {
            get => frame;
            set
            {
                frame = value;
                Position = value.Position.Origin;
                MainDirection = value.Length < 0 ? -value.Position.XAxis : value.Position.XAxis;
                TopDirection = value.Position.ZAxis;
                Normal = MainDirection.Cross(TopDirection).Normalize();
            }
        }

        private PlacedFrame frame;

        /// <summary>
        /// Further pieces the gusset is repeated on, each with the direction its height runs in.
        /// </summary>
        public List<(PlacedFrame Frame, Vector3d Up)> OtherFrames { get; } = new List<(PlacedFrame, Vector3d)>();

        public void AddFrame(PlacedFrame piece, Vector3d up)
        {
            OtherFrames.Add((piece, up));
        }

        /// <summary>
        /// Whether the gusset's two legs differ (else Height and Working_Length are laid alike).
        /// </summary>
        public bool UnSymetric { get; set; }

        /// <summary>
        /// The snipe cut off the gusset's corner over the weld, equal along both legs.
        /// </summary>
        public int GussetSplay
        {
            get => (int)Offset.X;
            set => Offset = new Vector2d(value, value);
        }
    }

    public partial class PartGussetTriangleBottom
    {
        /// <summary>
        /// A plate at the placement: length along its X axis, width along its Z axis (centred on
        /// it or from it), of the thickness and colour given.
        /// </summary>
        public PartGussetTriangleBottom(PlacementFrame position, double length, double width, double thickness, System.Drawing.Color color, bool centered)
        {
            Length = length;
            Width = width;
            Centered = centered;
            Thickness = (float)thickness;
            Color = color;
            Frame = position;
        }

        public double Length { get; set; }

        public bool Centered { get; set; }

        public System.Drawing.Color Color { get; set; }

        /// <summary>
        /// The placement the plate is laid on (again where it is moved).
        /// </summary>
        public PlacementFrame Frame
        {
            get => frame;
            set
            {
                frame = value;
                new PlacedFrame(value, Length).PlaceRectanglePlate(this, Width, Thickness, Centered);
            }
        }

        private PlacementFrame frame;
    }
}
