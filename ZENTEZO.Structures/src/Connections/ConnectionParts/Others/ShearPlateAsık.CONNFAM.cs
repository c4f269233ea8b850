using System.Linq;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Others
{
    // Members the purlin connections use on their shear plates.
    public partial class ShearPlateAsık
    {
        /// <summary>
        /// A shear plate of the given connection, on its main frame under its (first) purlin; the
        /// plate's body is a frame of its own, as a frame part's.
        /// </summary>
        public ShearPlateAsık(DetailBase connection) : this()
        {
            ParentConnection = connection;
            var frames = connection.ConnectionStructureElements.OfType<Frame>().ToArray();
            MainFrame = frames[0];
            SubFrame = frames[1];
            ElementFrame = new Frame();
        }

        public double Height { get; set; }

        /// <summary>
        /// The plate's outline: square to the main frame, beside the purlin's web (Width thick),
        /// from the main frame's web face WY along the purlin away from the main frame and Height
        /// across the main frame's depth about its axis.
        /// </summary>
        void SetOutline()
        {
            var (x, z) = (MainFrame.DirectionX, MainFrame.DirectionZ);
            var far = MainFrame.DistanceToAxis(SubFrame.DrawStart) <= MainFrame.DistanceToAxis(SubFrame.DrawEnd) ? SubFrame.DrawEnd : SubFrame.DrawStart;
            var away = far - Position;
            (MainDirection, TopDirection, Thickness) = ((away - x * away.Dot(x) - z * away.Dot(z)).Normalize(), z, Width);
            Normal = MainDirection.Cross(TopDirection).Normalize();
            Position += Normal * (SubFrame.GetWebHalfThickness() + Thickness / 2);
            var (s, h) = (MainFrame.GetWebHalfThickness(), Height / 2);
            SetPlatePoints(new ZENTEZO.Graphics.Vector2d(s, -h), new ZENTEZO.Graphics.Vector2d(s + WY, -h), new ZENTEZO.Graphics.Vector2d(s + WY, h), new ZENTEZO.Graphics.Vector2d(s, h));
        }

        /// <summary>
        /// The plane the plate's bolts lie in.
        /// </summary>
        public ZENTEZO.Graphics.Plane BoltPlane { get; set; }
    }
}
