using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;
using static ZENTEZO.Structures.Connections.Utility;

namespace ZENTEZO.Structures.Connections.ConnectionParts.EndPlate
{
    // Named end plates of the column-beam connections.
    public partial class PartPlateFrameEndRectangle
    {
        public PartPlateFrameEndRectangle()
        {
        }

        /// <summary>
        /// An end plate made under the name on the member, referenced to the side of its section.
        /// </summary>
        public PartPlateFrameEndRectangle(string name, Frame frame, ReferanceSide side)
        {
            SetNamed(name, frame, side);
        }

        /// <summary>
        /// A plate of the sizes on the end of the member (a column's top plate), in the colour.
        /// </summary>
        public PartPlateFrameEndRectangle(Frame frame, double width, double length, double thickness, System.Drawing.Color color)
        {
            ReferenceFrame = frame;
            Width = (float)width;
            Lenght = (float)length;
            Thickness = (float)thickness;
            PlateColor = color;
        }

        public System.Drawing.Color PlateColor { get; set; }

        /// <summary>
        /// The column whose face the plate stands on (its member's plates stacked out to the
        /// face), or null for the plate on its member's end.
        /// </summary>
        public Frame OnColumnFace { get; set; }

        /// <summary>
        /// The other beam of an apex: the plate stands in the plane halving the two beams' angle,
        /// through where they meet (its stack on its own beam's side); null for none.
        /// </summary>
        public Frame OnBeamEnd { get; set; }

        /// <summary>
        /// The beam framing into the side of the plate's member: where it meets the member
        /// between its ends, the plate stands on the member's flange tips facing it (its stack
        /// out from there), centred where its axis meets the member's; null for none.
        /// </summary>
        public Frame OnBeamSide { get; set; }

        /// <summary>
        /// Axes the plate is turned into, given in its own axes (X main direction, Y top
        /// direction, Z normal), and its turn about its normal (degrees): both applied after the
        /// plate is laid out.
        /// </summary>
        public Truses.PlacementFrame LocalAxes { get; set; }

        public double BetaAngle { get; set; }

        public PartPlateFrameEndRectangle LocalToAbsolute(Truses.PlacementFrame axes)
        {
            LocalAxes = axes;
            return this;
        }

        private void TurnToLocalAxes()
        {
            Vector3d m = MainDirection, t = TopDirection, n = Normal;
            if (LocalAxes != null)
            {
                Vector3d global(Vector3d v) => m * v.X + t * v.Y + n * v.Z;
                MainDirection = global(LocalAxes.XAxis);
                TopDirection = global(LocalAxes.YAxis);
                Normal = global(LocalAxes.ZAxis);
                m = MainDirection; t = TopDirection;
            }
            if (BetaAngle != 0)
            {
                var a = BetaAngle * System.Math.PI / 180;
                MainDirection = m * System.Math.Cos(a) + t * System.Math.Sin(a);
                TopDirection = t * System.Math.Cos(a) - m * System.Math.Sin(a);
            }
        }

        /// <summary>
        /// Length and width of the plate.
        /// </summary>
        public float Lenght { get; set; }

        public float Width { get; set; }

        /// <summary>
        /// Whether the plate is welded all round, the plate's overhang at its top and end, the
        /// distance of its bolts from its edge, and the resistance it is designed for.
        /// </summary>
        public bool IsFullWeld { get; set; }
        public float TopDifference { get; set; }
        public float EndDifferance { get; set; }
        public float HorizentalBoltDistance { get; set; }
        public float Resistance { get; set; }

        public void SetDefault()
        {
            SetDefaults();
        }

        /// <summary>
        /// The end plate's defaults on its member: 20 thick, as wide as the member's section and
        /// as long as it is high plus 20 above (TopDifference) and 20 below (BottomDifference).
        /// </summary>
        public override void SetDefaults()
        {
            base.SetDefaults();
            if (ReferenceFrame == null)
                return;
            Thickness = 20;
            TopDifference = 20;
            BottomDifference = 20;
            Width = (float)ReferenceFrame.Width;
            Lenght = (float)ReferenceFrame.Height + TopDifference + BottomDifference;
        }

        /// <summary>
        /// Lays the named plate out across the end of its member that meets the connection:
        /// Lenght along the section's height (TopDifference over the top, BottomDifference under
        /// the bottom), Width across it, its back face on the member's end, or on the named plates
        /// its connection laid there before it. Its panel's H and B show Lenght and Width while
        /// its size is automatic (IsPartSizableFromBolt, its size mode box, as made); an H or B
        /// typed there (other than laid) makes the size the user's, laid as typed until the box is
        /// ticked again.
        /// </summary>
        protected override void CreateInner()
        {
            var frame = ReferenceFrame;
            if (frame == null)
                return;
            if ((H, B) != laidsize)
                IsPartSizableFromBolt = false;
            if (IsPartSizableFromBolt)
                (H, B) = (Lenght, Width);
            else
                (Lenght, Width) = (H, B);
            laidsize = (H, B);
            var atstart = IsConnectedAtStart(frame);
            Normal = atstart ? -frame.DirectionX : frame.DirectionX;
            MainDirection = frame.DirectionZ;
            TopDirection = frame.DirectionY;
            var stack = ParentConnection?.Parts.OfType<PartPlateFrameEndRectangle>().Where(p => p.ReferenceFrame == frame && p.PartName != null).ToArray() ?? new PartPlateFrameEndRectangle[0];
            var before = stack.TakeWhile(p => p != this).Sum(p => p.Thickness);
            var end = (atstart ? frame.DrawStart : frame.DrawEnd) - Normal * EndCutBack;
            var along = Normal;
            // On the column's face (its flange's, or its web's on the weak axis), in its plane (square to the
            // column's axis, along it, even under a sloping beam): the stack's outer face on it,
            // wherever the beam ends; the plate centred where the beam's axis crosses its mid plane.
            if (OnColumnFace is Frame column)
            {
                var axis = column.DirectionX;
                Normal = (Normal - axis * Normal.Dot(axis)).Normalize();
                if (System.Math.Abs(MainDirection.Dot(axis)) > 1e-9) // (a beam's web face: the plate stays upright)
                    MainDirection = axis * System.Math.Sign(MainDirection.Dot(axis));
                var s = (end - column.DrawStart - axis * (end - column.DrawStart).Dot(axis)).Dot(-Normal);
                end -= along * ((column.FaceDistance(Normal) + stack.Sum(p => p.Thickness) - s) / along.Dot(Normal));
            }
            if (OnBeamSide is Frame into)
            {
                var meet = frame.DistanceToAxis(into.DrawStart) <= frame.DistanceToAxis(into.DrawEnd) ? into.DrawStart : into.DrawEnd;
                var t = (meet - frame.DrawStart).Dot(frame.DirectionX);
                if (t > 10 && t < frame.DrawStart.DistanceTo(frame.DrawEnd) - 10)
                {
                    Normal = along = frame.DirectionY * System.Math.Sign(((into.DrawStart + into.DrawEnd) * 0.5 - meet).Dot(frame.DirectionY));
                    TopDirection = frame.DirectionX;
                    end = frame.DrawStart + frame.DirectionX * t + Normal * (frame.Width / 2);
                }
            }
            if (OnBeamEnd is Frame other)
            {
                var atotherstart = other.DrawStart.DistanceTo(end) <= other.DrawEnd.DistanceTo(end);
                var meet = atotherstart ? other.DrawStart : other.DrawEnd;
                Normal = (along + ((atotherstart ? other.DrawEnd : other.DrawStart) - meet).Normalize()).Normalize();
                MainDirection = (MainDirection - Normal * MainDirection.Dot(Normal)).Normalize();
                end -= along * ((stack.Sum(p => p.Thickness) - (meet - end).Dot(Normal)) / along.Dot(Normal));
            }
            base.Position = end + along * ((before + Thickness / 2) / along.Dot(Normal)) + MainDirection * ((TopDifference - BottomDifference) / 2);
            TurnToLocalAxes();
            SetPlatePoints(new Vector2d(-Lenght / 2, -Width / 2), new Vector2d(Lenght / 2, -Width / 2), new Vector2d(Lenght / 2, Width / 2), new Vector2d(-Lenght / 2, Width / 2));
        }

        /// <summary>
        /// The H and B the plate was last laid with.
        /// </summary>
        private (float, float) laidsize;

        protected override void UpdateInner()
        {
            CreateInner();
        }

        /// <summary>
        /// The plate as its section names it: "PL" thickness x width x length.
        /// </summary>
        public string GetSectionString()
        {
            return $"PL{Thickness:0.#}x{Width:0.#}x{Lenght:0.#}";
        }
    }

    public partial class TrussBottomPlate
    {
        /// <summary>
        /// A bottom plate of the width and thickness along the member, in the colour.
        /// </summary>
        public TrussBottomPlate(Frame frame, double width, double thickness, System.Drawing.Color color, bool centered)
            : this(new Truses.TrussHeadFrame(frame), width, thickness, color, centered, null)
        {
        }

        /// <summary>
        /// A bottom plate made under the name on the member, against the other member, referenced
        /// to the side of its section.
        /// </summary>

        public TrussBottomPlate(string name, Frame frame, Frame otherframe, ReferanceSide side) : this()
        {
            SetNamed(name, frame, side);
            DirFrame = otherframe;
        }

        /// <summary>
        /// Whether the plate is welded all round.
        /// </summary>
        public bool IsfullWeld { get; set; }
    }
}

namespace ZENTEZO.Structures.Connections.ConnectionParts.EndPlate
{
    // End plates of the beam splices.
    public partial class PartPlateFrameEndRectangle
    {
        /// <summary>
        /// Distance of the bolt holes from the plate's side.
        /// </summary>
        public double HoleDistance { get; set; }

        /// <summary>
        /// Takes the thickness and material the user gave the other plate (the one this plate
        /// replaces on a rebuild; none when null), as the radial end plates do.
        /// </summary>
        public void SetToOtherDetail(PartPlateFrameEndRectangle other)
        {
            if (other == null)
                return;
            Thickness = other.Thickness;
            PlateMaterial = other.PlateMaterial;
        }
    }

    public partial class PartPlateFrameEndRadial
    {
        /// <summary>
        /// The end of the splice the plate is on, its diameter (Width, the same), and the
        /// distance of its bolt holes from its edge.
        /// </summary>
        public BeamSplices.BeamSpliceGussetPosition SplicePosition { get; set; }

        public float Diameter { get; set; }

        public float Width => Diameter;

        public double HoleDistance { get; set; }

        /// <summary>
        /// Takes the sizes the user gave the other plate (the one this plate replaces).
        /// </summary>
        public void SetToOtherDetail(PartPlateFrameEndRadial other)
        {
            Thickness = other.Thickness;
            PlateMaterial = other.PlateMaterial;
            Diameter = other.Diameter;
            HoleDistance = other.HoleDistance;
        }
    }
}
