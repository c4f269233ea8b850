using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;

namespace SectionDesigner.ModelingInfo
{
    public class SectionConectionPlaneInfo
    {
        public bool MainFace;
        public SectionConectionPlaneInfo(Vector2d first, Vector2d last, bool mainface)
        {
        }
        public void Transform(in MatrixDG TransformMatrix)
        {
        }
        public void Invert()
        {
        }
    }
}
