using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;

namespace SectionDesigner.ModelingInfo
{
    public class SectionFeMeshInfo
    {
        public float Thickness;
        public Curve2dBase Curve;

        /// <summary>
        /// The section part's FE mesh points, the model's (drawn) points, and for each mesh point
        /// the index of the model point it stands for.
        /// </summary>
        public Vector2d[] MeshPoints;
        public Vector2d[] ModelPoints;
        public int[] IndexToPoint;

        public SectionFeMeshInfo(Curve2dBase curve)
        {
            Curve = curve;
        }
        public SectionFeMeshInfo()
        {
        }
        public void Transform(in MatrixDG TransformMatrix)
        {
            // Curve is replaced with a Curve2dCompose first, so the cast on the next line always
            // succeeds.
            Curve = new Curve2dCompose(Curve);
            ((Curve2dCompose)Curve).Transform(TransformMatrix);
        }
    }
}
