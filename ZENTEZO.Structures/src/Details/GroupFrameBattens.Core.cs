using System.Collections.Generic;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.StructureElements;

namespace ZENTEZO.Structures.Details
{
    /// <summary>
    /// A batten plate: a rectangular plate of the given width and height, with its weld.
    /// </summary>
    public class BattenPlate : PartPlate
    {
        float width, height;

        public float Width
        {
            get => width;
            set { width = value; SetOutline(); }
        }

        public float Height
        {
            get => height;
            set { height = value; SetOutline(); }
        }

        public float plateweldTickness { get; set; }

        public bool isHorizantal { get; set; }

        /// <summary>
        /// Turn of the plate about its Y axis, in degrees.
        /// </summary>
        public double RotationY { get; private set; }

        void SetOutline()
        {
            SetPlatePoints(new Vector2d(0, 0), new Vector2d(width, 0), new Vector2d(width, height), new Vector2d(0, height));
        }

        public void MeshRotateY(double degree)
        {
            RotationY += degree;
        }

        public void Offset(Vector3d vector)
        {
            Position = Position + vector;
        }

        /// <summary>
        /// Lays the plate's outline in the axes: its width along xaxis, its height along yaxis.
        /// </summary>
        public void RotateToCordinate(Vector3d xaxis, Vector3d yaxis)
        {
            Direction = xaxis;
            TopDirection = yaxis;
            Normal = xaxis.Cross(yaxis).Normalize();
        }
    }

    /// <summary>
    /// How far a batten reaches past the frames: its width is the distance it spans plus the
    /// extension on each side.
    /// </summary>
    public class BattenExtension
    {
        readonly float extension;

        public BattenExtension(float extension)
        {
            this.extension = extension;
        }

        public float BattenWidth(float span, float distance, float thickness)
        {
            return span + 2 * extension;
        }
    }
}
