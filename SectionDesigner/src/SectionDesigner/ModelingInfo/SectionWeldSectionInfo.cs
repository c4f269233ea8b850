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
        /// The weld section's segments (BoundPoints1) and the section point they are given from.
        /// </summary>
        public SectionWeldSectionInfoSegment[] SectionWeldInfoSegments => BoundPoints1 ?? new SectionWeldSectionInfoSegment[0];
        public Vector3d Location;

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
            WeldInfos = new[] { new SectionWeldPoint { location = p1 }, new SectionWeldPoint { location = p2 } };
            WeldInformation = new SectionWeldInformation { location = (p1 + p2) / 2 };
        }
        /// <summary>
        /// The segment's two end points, its weld (placed at its middle, with no preparation), the
        /// length its weld edges run, and whether they are the start or end edges of a run.
        /// </summary>
        public SectionWeldPoint[] WeldInfos;
        public SectionWeldInformation WeldInformation;
        public float edgelenght;
        public bool hasstarteDge;
        public bool hasendedDge;
        public SectionWeldSectionInfoSegment(Vector2d p1, Vector2d p2, Vector2d dir)
        {
        }
    }
    public class SectionWeldPoint
    {
        public Vector2d location;
    }
    /// <summary>
    /// A weld's place in the section and its preparation: the offsets of its root (weldX, weldY),
    /// how they change along it and its leg sizes.
    /// </summary>
    public class SectionWeldInformation
    {
        public Vector2d location;
        public float weldX, weldY, weldXchange, weldYchange, weldXstrongness, weldXylabstrongness;
    }
}
