using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;

namespace SectionDesigner.ModelingInfo
{
    public class SectionFeMeshInfo
    {
        public float Thickness;
        public Curve2dBase Curve;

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
