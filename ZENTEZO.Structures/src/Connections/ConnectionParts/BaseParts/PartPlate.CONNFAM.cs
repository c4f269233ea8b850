using System.Linq;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Connections.ConnectionParts.BaseParts
{
    // Members the connections use to size and place their plates.
    public partial class PartPlate
    {
        /// <summary>
        /// Where the plate starts, horizontally and vertically, from its reference.
        /// </summary>
        public PlatePositions PlatePositions => platepositions ?? (platepositions = new PlatePositions(this));

        PlatePositions platepositions;

        /// <summary>
        /// Plate height and width, and sets its thickness.
        /// </summary>
        public double PlateHeight { get; set; }
        public double PlateWidth { get; set; }

        public void Set(double height, double width, double thickness)
        {
            PlateHeight = height;
            PlateWidth = width;
            Thickness = (float)thickness;
            Update();
        }

        /// <summary>
        /// The parts that belong to the plate (gussets, pipes, sockets placed on it).
        /// </summary>
        public System.Collections.Generic.List<ConnectionElement> Parts { get; } = new System.Collections.Generic.List<ConnectionElement>();

        /// <summary>
        /// The plate's sub-parts (its Parts).
        /// </summary>
        public System.Collections.Generic.List<ConnectionElement> Children => Parts;

        /// <summary>
        /// The plate's axes: Position and MainDirection, TopDirection, Normal.
        /// </summary>
        public OrientationSystem Orientation
        {
            get => new OrientationSystem(Position, MainDirection, TopDirection, Normal);
            set
            {
                Position = OrientationSystem.ToVector3d(value.Origin);
                MainDirection = OrientationSystem.ToVector3d(value.XAxis);
                TopDirection = OrientationSystem.ToVector3d(value.YAxis);
                Normal = OrientationSystem.ToVector3d(value.ZAxis);
            }
        }

        /// <summary>
        /// Puts the element on the plate's upper face (along Normal) and makes it one of the
        /// plate's parts. With alongedge it is moved to the plate's edge on the side given in the
        /// plate's axes (X main direction, Y top direction).
        /// </summary>
        public void PlaceAbove(ConnectionElement element, System.Numerics.Vector2 side = default, bool alongedge = false)
        {
            PlaceOnFace(element, 1, side, alongedge);
        }

        /// <summary>
        /// As PlaceAbove, on the lower face (against Normal).
        /// </summary>
        public void PlaceBelow(ConnectionElement element, System.Numerics.Vector2 side = default, bool alongedge = false)
        {
            PlaceOnFace(element, -1, side, alongedge);
        }

        private void PlaceOnFace(ConnectionElement element, int face, System.Numerics.Vector2 side, bool alongedge)
        {
            if (element == null)
                return;
            if (!Parts.Contains(element))
                Parts.Add(element);
            // A gusset stands on the plate it was placed on last: the first of its plates.
            if (element is BraceGussets.BraceGusset gusset)
            {
                gusset.Plates.Remove(this);
                gusset.Plates.Insert(0, this);
            }
            if (!(element is PartPlate p))
                return;
            (p.PlacedOn, p.PlacedFace) = (this, face);
            p.MainDirection = MainDirection;
            p.TopDirection = TopDirection;
            p.Normal = Normal;
            var pos = Position + Normal * (face * (Thickness + p.Thickness) / 2.0);
            if (alongedge)
                pos = pos + MainDirection * (side.X * Length / 2.0) + TopDirection * (side.Y * Length / 2.0);
            p.Position = pos;
        }

        /// <summary>
        /// The plate this one was last put on (PlaceAbove / PlaceBelow), and on which face of it
        /// (1 its upper, -1 its lower); none for a plate put on no other.
        /// </summary>
        public PartPlate PlacedOn { get; private set; }

        public int PlacedFace { get; private set; }

        /// <summary>
        /// Moves the element (a plate) so that it starts at the plate's back end (against its main
        /// direction), the offset further back.
        /// </summary>
        public void PlaceBackOf(ConnectionElement element, float offset)
        {
            if (!(element is PartPlate p))
                return;
            var back = Vector3d.Dot(Position, MainDirection) - Length / 2.0 - offset;
            var now = Vector3d.Dot(p.Position, MainDirection);
            p.Position = p.Position + MainDirection * (back - now);
        }

        /// <summary>
        /// Turns the element (a plate) by the angle (radians) about the plate's axis given in the
        /// plate's axes (X main direction, Y top direction, Z normal), through the plate's
        /// position.
        /// </summary>
        public void RotateAround(ConnectionElement element, float angle, System.Numerics.Vector3 localaxis)
        {
            if (!(element is PartPlate p))
                return;
            var axis = Orientation.LocalToGlobal(localaxis) - Orientation.Origin;
            Turn(p, angle, axis);
        }

        /// <summary>
        /// Turns every plate among the parts by the angle (radians) about the global axis through
        /// the plate's position.
        /// </summary>
        public void RotateParts(double angle, System.Numerics.Vector3 axis)
        {
            foreach (var p in Parts.OfType<PartPlate>())
                Turn(p, (float)angle, axis);
        }

        private void Turn(PartPlate p, float angle, System.Numerics.Vector3 axis)
        {
            if (axis.Length() == 0)
                return;
            var q = System.Numerics.Quaternion.CreateFromAxisAngle(System.Numerics.Vector3.Normalize(axis), angle);
            System.Numerics.Vector3 rot(Vector3d v) => System.Numerics.Vector3.Transform(OrientationSystem.ToVector3(v), q);
            var center = OrientationSystem.ToVector3(Position);
            p.Position = OrientationSystem.ToVector3d(center + rot(p.Position - Position));
            p.MainDirection = OrientationSystem.ToVector3d(rot(p.MainDirection));
            p.TopDirection = OrientationSystem.ToVector3d(rot(p.TopDirection));
            p.Normal = OrientationSystem.ToVector3d(rot(p.Normal));
        }
    }

    public partial class PartPlate
    {
        /// <summary>
        /// A copy of the plate with its details beside it toward the side (PartPlateDuplicate).
        /// </summary>
        public PartPlateDuplicate DublicatePlateWithDetaylar(ColumnDirection direction)
        {
            return new PartPlateDuplicate(this, direction, default);
        }
    }

    /// <summary>
    /// Start offsets of a plate (or anchor group) from its reference.
    /// </summary>
    public class PlatePositions
    {
        public double StartHorizontal { get; set; }

        public double StartVertical { get; set; }

        /// <summary>
        /// The start as a point in the plate's plane.
        /// </summary>
        public ZENTEZO.Graphics.Vector3d Start3D;

        public PlatePositions()
        {
        }

        public PlatePositions(PartPlate plate)
        {
            PartPlate = plate;
        }

        /// <summary>
        /// The plate these are the positions of (none for an anchor group's or a splice's).
        /// </summary>
        public PartPlate PartPlate { get; }

        /// <summary>
        /// The start as a point in the plate's plane (X along its main direction, Y along its top
        /// direction).
        /// </summary>
        public Vector2d Start2D { get; set; }

        /// <summary>
        /// The plate's long side (along its main direction) and short side.
        /// </summary>
        public void SetPhasesTop(double longsize, double shortsize)
        {
            PartPlate.PlateHeight = longsize;
            PartPlate.PlateWidth = shortsize;
        }

        /// <summary>
        /// A copy of the plate with its details over it (PartPlateDuplicate).
        /// </summary>
        public PartPlateDuplicate DublicatePlateWithDetaylar()
        {
            return new PartPlateDuplicate(PartPlate, null, default);
        }

        /// <summary>
        /// The positions of a copy of the plate moved by the offset in the plate's axes.
        /// </summary>
        public PlatePositions DublicatePlateWithDetaylar(Vector3d offset)
        {
            return new PartPlateDuplicate(PartPlate, null, offset).PlatePositions;
        }
    }
}
