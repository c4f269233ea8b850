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
        public SectionWeldSectionInfo()
        {
        }

        /// <summary>
        /// The weld section along the edge: one segment between each two of its points (and back
        /// to the first where the segment is closed), with the edge's thickness.
        /// </summary>
        public SectionWeldSectionInfo(SectionDesigner.SectionRegions.RegionEdgeBase edge, bool isclosedsgement)
        {
            Vector2d[] points = edge.GetPoints();
            int count = isclosedsgement && points.Length > 2 ? points.Length : points.Length - 1;
            boundpoints1 = new SectionWeldSectionInfoSegment[count];
            for (int i = 0; i < count; i++)
                boundpoints1[i] = new SectionWeldSectionInfoSegment(points[i], points[(i + 1) % points.Length]) { Thickness = edge.Thickness };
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
