using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Connections.ConnectionParts.BaseParts
{
    // Named plates laid on a face of their member.
    public partial class PartPlate
    {
        /// <summary>
        /// The plate's material (a steel material; others are not kept).
        /// </summary>
        public Materials.FrameMaterial Material
        {
            get => PlateMaterial;
            set => PlateMaterial = value as Materials.FrameSteelMaterial;
        }

        /// <summary>
        /// Lays the plate on the face of its member given by NewPlane (else by its reference
        /// side), its back face on that face: length along the member, starting lengthofset in
        /// from the member's connected end (from the joint on a member running on through it),
        /// height across it, its middle heightofset off the member's axis.
        /// </summary>
        protected void LayOnMemberFace(double length, double height, double lengthofset, double heightofset)
        {
            var frame = ReferenceFrame;
            if (frame == null)
                return;
            var plane = NewPlane ?? frame.GetPlaneFromSide(ReferenceSide);
            var atstart = IsConnectedAtStart(frame);
            var end = JointOn(frame);
            MainDirection = atstart ? frame.DirectionX : -frame.DirectionX;
            Normal = plane.Normal.Normalize();
            TopDirection = Normal.Cross(MainDirection).Normalize();
            Position = plane.ClosestPointTo(end) + Normal * (Thickness / 2) + MainDirection * (lengthofset + length / 2) + TopDirection * heightofset;
            SetPlatePoints(new Vector2d(-length / 2, -height / 2), new Vector2d(length / 2, -height / 2), new Vector2d(length / 2, height / 2), new Vector2d(-length / 2, height / 2));
        }

        /// <summary>
        /// Lays the plate on an edge of its parent plate: standing out of the parent along dir from
        /// the parent's face, height high and width wide along the edge, one face on the point and
        /// its thickness back against edgedir (its normal).
        /// </summary>
        protected void LayOnParentEdge(PartPlate parent, Vector3d point, Vector3d edgedir, Vector3d dir, float height, float width)
        {
            Normal = edgedir;
            MainDirection = dir;
            TopDirection = edgedir.Cross(dir).Normalize();
            Position = point - edgedir * (Thickness / 2);
            float bottom = parent.Thickness / 2;
            SetPlatePoints(new Vector2d(bottom, -width / 2), new Vector2d(bottom + height, -width / 2), new Vector2d(bottom + height, width / 2), new Vector2d(bottom, width / 2));
        }
    }
}
