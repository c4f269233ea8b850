using System.Linq;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Connections.ConnectionParts.BaseParts
{
    /// <summary>
    /// A copy of a plate with its details (outline, thickness, material, axes), laid out again
    /// from its source each time it is made: on the source's upper face (StartTop), past its end
    /// along its main direction (StartRight) or over it, then moved by Offset in the source's axes
    /// (X main direction, Y top direction, Z normal). Its own sizes (Set) stand for the source's
    /// outline and thickness once given, its face toward the source's normal kept where the
    /// source's is. One of its source's connection's parts.
    /// </summary>
    public class PartPlateDuplicate : PartPlate
    {
        public PartPlateDuplicate()
        {
        }

        public PartPlateDuplicate(PartPlate source, ColumnDirection? direction, Vector3d offset)
        {
            Source = source;
            Direction = direction;
            Offset = offset;
            source?.ParentConnection?.AddConnectionElementsInner(this);
        }

        public PartPlate Source { get; set; }

        public ColumnDirection? Direction { get; set; }

        public Vector3d Offset { get; set; }

        /// <summary>
        /// Places the copy at the point of the source's plane (X along its main direction, Y
        /// along its top direction).
        /// </summary>
        public void Setgantryforother(Vector2d xy)
        {
            Offset = new Vector3d(xy.X, xy.Y, Offset.Z);
        }

        protected override void CreateInner()
        {
            var points = Source?.PlatePoints;
            if (points == null || points.Length == 0)
                return;
            MainDirection = Source.MainDirection;
            TopDirection = Source.TopDirection;
            Normal = Source.Normal;
            PlateMaterial = Source.PlateMaterial;
            if (PlateHeight > 0 && PlateWidth > 0)
                points = new[] { new Vector2d(-PlateHeight / 2, -PlateWidth / 2), new Vector2d(PlateHeight / 2, -PlateWidth / 2), new Vector2d(PlateHeight / 2, PlateWidth / 2), new Vector2d(-PlateHeight / 2, PlateWidth / 2) };
            else
                Thickness = Source.Thickness;
            // On the source's upper face, or (a copy of its own thickness) with the face toward
            // the source's normal where the source's is.
            var position = Source.Position + Normal * ((Source.Thickness + (Direction == ColumnDirection.StartTop ? Thickness : -Thickness)) / 2.0);
            if (Direction == ColumnDirection.StartRight)
                position += MainDirection * (Source.PlatePoints.Max(p => p.X) - Source.PlatePoints.Min(p => p.X));
            Position = position + MainDirection * Offset.X + TopDirection * Offset.Y + Normal * Offset.Z;
            SetPlatePoints(points);
        }

        protected override void UpdateInner()
        {
            CreateInner();
        }
    }
}
