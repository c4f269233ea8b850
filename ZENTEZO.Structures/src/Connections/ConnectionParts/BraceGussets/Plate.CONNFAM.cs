using System;
using System.Linq;
using System.Numerics;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;

namespace ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets
{
    // Members the brace socket connections (Brace/BraceConnectionEnd, TwoSide, CornerPlate) use.
    public partial class Plate
    {
        /// <summary>
        /// A four-cornered plate of the given thickness. The corners are given in the plate's
        /// axes, p1 to p4 around the outline: the plate runs from p1 to p4 (its length) and from
        /// p1 to p2 (its width).
        /// </summary>
        public Plate(Vector3 p1, Vector3 p2, Vector3 p3, Vector3 p4, float thickness) : base()
        {
            CornerPoints = new[] { p1, p2, p3, p4 };
            var main = p4 - p1;
            var top = p2 - p1;
            Length = main.Length();
            Width = top.Length();
            MainDirection = OrientationSystem.ToVector3d(Unit(main));
            TopDirection = OrientationSystem.ToVector3d(Unit(top));
            Normal = Vector3d.Cross(MainDirection, TopDirection).Normalize();
            Position = OrientationSystem.ToVector3d(p1);
            SetPlatePoints(CornerPoints.Select(p => new Vector2d(Vector3.Dot(p - p1, Unit(main)), Vector3.Dot(p - p1, Unit(top)))).ToArray());
            Thickness = thickness;
        }

        /// <summary>
        /// The corners the plate was made from, in its axes.
        /// </summary>
        public Vector3[] CornerPoints { get; private set; } = new Vector3[0];

        /// <summary>
        /// The plate's width (from its first to its second corner).
        /// </summary>
        public float Width { get; set; }

        /// <summary>
        /// The colour the plate is drawn in.
        /// </summary>
        public System.Drawing.Color ColorRGB { get; set; } = System.Drawing.Color.Gray;

        /// <summary>
        /// Whether the plate's outline is turned in its plane (mirrored about MirrorAxis2ddRotate)
        /// when it is drawn.
        /// </summary>
        public bool Is2DRotionForm { get; set; }

        public Vector3 MirrorAxis2ddRotate { get; set; }

        /// <summary>
        /// Puts the plate against the other plate's left end (against its main direction), in
        /// the other plate's axes.
        /// </summary>
        public void PlaceLeftOf(PartPlate other)
        {
            if (other == null)
                return;
            TakeAxes(other);
            Position = other.Position - other.MainDirection * (other.Length / 2.0 + Length / 2.0);
        }

        /// <summary>
        /// Puts the plate (or a copy of it) beyond the other plate on the side given in the other
        /// plate's axes (X its main direction, Y its top direction; none gives its right end),
        /// the offset further. Returns the plate placed.
        /// </summary>
        public ConnectionElement PlaceRightOf(PartPlate other, bool copy, float offset, Vector2 side)
        {
            var target = copy ? Copy() : this;
            if (other == null)
                return target;
            var dir = side == Vector2.Zero ? other.MainDirection : (other.MainDirection * side.X + other.TopDirection * side.Y).Normalize();
            var reach = side.Y != 0 && side.X == 0 ? (Width + (other is Plate p ? p.Width : other.Length)) / 2.0 : (other.Length + Length) / 2.0;
            target.TakeAxes(other);
            target.Position = other.Position + dir * (reach + offset);
            return target;
        }

        private Plate Copy()
        {
            var c = new Plate(CornerPoints.ElementAtOrDefault(0), CornerPoints.ElementAtOrDefault(1), CornerPoints.ElementAtOrDefault(2), CornerPoints.ElementAtOrDefault(3), Thickness)
            {
                Name = Name,
                ColorRGB = ColorRGB,
                Is2DRotionForm = Is2DRotionForm,
                MirrorAxis2ddRotate = MirrorAxis2ddRotate,
            };
            c.Parts.AddRange(Parts);
            return c;
        }

        private void TakeAxes(PartPlate other)
        {
            MainDirection = other.MainDirection;
            TopDirection = other.TopDirection;
            Normal = other.Normal;
        }

        private static Vector3 Unit(Vector3 v)
        {
            var l = v.Length();
            return l > 0 ? v / l : v;
        }
    }
}
