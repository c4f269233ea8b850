using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners
{
    public partial class PartStiffenerBracePlate
    {
        /// <summary>
        /// The plate's thickness as its dock gives it.
        /// </summary>
        float _platesize;

        /// <summary>
        /// The side of the gusset the plate stands on.
        /// </summary>
        public new BraceStiffenerPosition Location
        {
            get => BraceGussetLocation;
            set => BraceGussetLocation = value;
        }

        public void SetPlateLocation(BraceStiffenerPosition location)
        {
            Location = location;
        }

        /// <summary>
        /// Lays the plate square to its gusset on the side its location gives, on the line
        /// DimensionOffset across the gusset from its centre along the dock's direction (else
        /// along the gusset's main direction), the dock's laid length long about that centre,
        /// PlateHeight high off the gusset's face (else as the member's flange outstands, half its
        /// width); as thick as the dock gives, else as the gusset.
        /// </summary>
        private void setup()
        {
            if (Gusset == null)
                return;
            if (Dock.Orientation.Length == 0)
                Dock.Orientation = Gusset.MainDirection;
            setup_position();
            Thickness = _platesize > 0 ? _platesize : Gusset.Thickness;
            var up = Location == BraceStiffenerPosition.Top ? Gusset.Normal : -Gusset.Normal;
            var height = PlateHeight > 0 ? PlateHeight : (Frame?.Width ?? 0) / 2;
            MainDirection = Dock.Orientation.Normalize();
            TopDirection = up;
            Normal = up.Cross(MainDirection).Normalize();
            var across = Gusset.Normal.Cross(MainDirection).Normalize();
            Position = Gusset.MidPlanePosition + across * Dock.DimensionOffset + up * (Gusset.Thickness / 2 + height / 2);
            var length = Dock.RealDimansion;
            SetPlatePoints(new Vector2d(-length / 2, -height / 2), new Vector2d(length / 2, -height / 2), new Vector2d(length / 2, height / 2), new Vector2d(-length / 2, height / 2));
        }
    }
}
