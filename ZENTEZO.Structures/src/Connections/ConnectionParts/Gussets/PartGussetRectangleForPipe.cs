using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Gussets
{
    public partial class PartGussetRectangleForPipe :PartGussetRectangle
    {
        public PartGussetRectangleForPipe() { }

        public PartGussetRectangleForPipe(Frame structurelement1, bool IstartNode, float angle)
            : base(structurelement1, IstartNode, structurelement1.DirectionX)
        {
            this.angle = angle;
        }

        /// <summary>
        /// Degrees round the pipe from its Z axis toward its Y axis.
        /// </summary>
        public float angle;

        /// <summary>
        /// The result is a nullable Vector3d, so callers must allow for no position coming back.
        /// </summary>
        Vector3d? findposition(Vector3d grpoint)
        {
            return null;
        }

        /// <summary>
        /// An inner gusset of a column base is laid as LayInnerGusset says. On its pipe the
        /// gusset stands out radially at its angle from the pipe's face at its
        /// start: B out from the face, H up along the pipe.
        /// </summary>
        protected override void kur()
        {
            if (IsInnerGusset)
            {
                LayInnerGusset();
                return;
            }
            var pipe = ElementFrame;
            if (pipe == null || B <= 0 || H <= 0)
                return;
            var a = angle * System.Math.PI / 180;
            MainDirection = pipe.DirectionZ * System.Math.Cos(a) + pipe.DirectionY * System.Math.Sin(a);
            TopDirection = pipe.DirectionX;
            Normal = MainDirection.Cross(TopDirection).Normalize();
            center = pipe.DrawStart + MainDirection * (pipe.Width / 2);
            Position = center;
            SetPlatePoints(new Vector2d(0, 0), new Vector2d(B, 0), new Vector2d(B, H), new Vector2d(0, H));
        }

        protected override Vector3d BaseMidPlanePosition
        {
            get { return default(Vector3d); }
        }

        /// <summary>
        /// The copy relies on the public parameterless constructor and carries angle, B, H, the
        /// corner chamfers and SideOfset.
        /// </summary>
        public override ConnectionElement CreateCopy()
        {
            var c = new PartGussetRectangleForPipe() { angle = angle, B = B, H = H, InnerCornerChamfer = InnerCornerChamfer, OuterCornerChamfer = OuterCornerChamfer, SideOfset = SideOfset };
            return c;
        }
    }
}
