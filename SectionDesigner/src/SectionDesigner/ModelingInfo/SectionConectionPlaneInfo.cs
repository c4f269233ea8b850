using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;

namespace SectionDesigner.ModelingInfo
{
    public class SectionConectionPlaneInfo
    {
        public bool MainFace;
        /// <summary>
        /// The plane's line in the section, from its first to its last point.
        /// </summary>
        public Vector2d[] SectionReferencePoints;
        public SectionConectionPlaneInfo(Vector2d first, Vector2d last, bool mainface)
        {
            SectionReferencePoints = new[] { first, last };
            MainFace = mainface;
        }
        public void Transform(in MatrixDG TransformMatrix)
        {
        }
        public void Invert()
        {
        }
    }
}
