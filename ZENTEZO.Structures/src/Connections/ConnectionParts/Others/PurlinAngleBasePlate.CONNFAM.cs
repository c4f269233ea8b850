using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.Angles;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Others
{
    // Members the purlin angle base plate joints use on their base plates.
    public partial class PurlinAngleBasePlate
    {
        /// <summary>
        /// The angle whose foot the plate carries; the plate is laid under it.
        /// </summary>
        internal PartAngleAsık Angle
        {
            get => angle;
            set { angle = value; SetOutline(); }
        }

        PartAngleAsık angle;

        /// <summary>
        /// The plate under the foot of its angle: on the main frame's top (the purlin's bottom),
        /// as long as the angle (L) along the purlin from the angle's start and as wide as its foot
        /// (B) out from the purlin's web on the angle's side, as thick as the height between them
        /// (the purlin's depth less the angle's upright leg); half of it into the second purlin
        /// where two meet.
        /// </summary>
        void SetOutline()
        {
            var purlin = SubFrame;
            bool atstart = mainframe.LengthTo(purlin.DrawStart).Length <= mainframe.LengthTo(purlin.DrawEnd).Length;
            var (along, side, up) = (atstart ? purlin.DirectionX : -purlin.DirectionX, purlin.DirectionY, purlin.DirectionZ);
            (L, B, Thickness) = (Angle.L, (float)Angle.Section.Y, (float)(purlin.Height - Angle.Section.Z));
            (MainDirection, TopDirection, Normal) = (along, side, along.Cross(side).Normalize());
            Position = (atstart ? purlin.DrawStart : purlin.DrawEnd) - up * (purlin.Height / 2 - Thickness / 2);
            var (s, x0) = (purlin.GetWebHalfThickness(), Angle.subframe2 != null ? -L / 2 : -Angle.StartOfset);
            SetPlatePoints(new Vector2d(x0, s), new Vector2d(x0 + L, s), new Vector2d(x0 + L, s + B), new Vector2d(x0, s + B));
        }
    }
}
