using ZENTEZO.Graphics;

namespace SectionDesigner.ModelingInfo
{
    /// <summary>
    /// Both bound arrays stay null until assigned, because nothing else sets them.
    /// </summary>
    public class SectionWeldSectionInfo
    {
        SectionWeldSectionInfoSegment[] boundpoints1;
        public SectionWeldSectionInfoSegment[] BoundPoints1
        {
            // Arrays are reference types, so the setter stores the caller's array. Later edits to
            // that array show here.
            get => boundpoints1; set => boundpoints1 = value;
        }
        SectionWeldSectionInfoSegment[] boundpoints2;
        public SectionWeldSectionInfoSegment[] BoundPoints2
        {
            get => boundpoints2; set => boundpoints2 = value;
        }
        public void Transform(in MatrixDG TransformMatrix)
        {
        }
        public void Invert()
        {
        }
    }
    public class SectionWeldSectionInfoSegment
    {
        public float Thickness;
        public void Transform(in MatrixDG TransformMatrix)
        {
        }
        public void Invert()
        {
        }
        public SectionWeldSectionInfoSegment(Vector2d p1, Vector2d p2)
        {
        }
        public SectionWeldSectionInfoSegment(Vector2d p1, Vector2d p2, Vector2d dir)
        {
        }
    }
}
