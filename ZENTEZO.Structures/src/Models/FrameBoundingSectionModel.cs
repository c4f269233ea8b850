using System.Collections.Generic;
using System.Linq;
using SectionDesigner;
using SectionDesigner.ModelingInfo;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Models
{
    /// <summary>
    /// A member's section at its start and at its end, each bounded by the section's box.
    /// </summary>
    public class FrameBoundingSectionModel
    {
        public FrameBoundingSectionModel(Frame frame)
        {
            StartSection = EndSection = new FrameBoundingSection(frame.Section?.GetSectionShapeData(SectionPolygonPointsType.HighQuality)?.GetBound() ?? default);
        }

        public FrameBoundingSection StartSection { get; }

        public FrameBoundingSection EndSection { get; }
    }

    public class FrameBoundingSection
    {
        /// <summary>
        /// The box centred on the member's axis, as the member's solid centres its section.
        /// </summary>
        public FrameBoundingSection(SectionBound bound)
        {
            var centre = new Vector2d((bound.Xmin + bound.Xmax) / 2.0, (bound.Ymin + bound.Ymax) / 2.0);
            var corners = bound.GetBoundPoints().Select(p => p - centre).ToArray();
            GraphicsPoints = corners.Concat(new[] { corners[0] }).ToArray();
        }

        /// <summary>
        /// The closed bounding outline: its corners clockwise from the top left, then the first
        /// again.
        /// </summary>
        public Vector2d[] GraphicsPoints { get; }

        /// <summary>
        /// One list per side of the outline, holding the side's centre.
        /// </summary>
        public List<Vector3d>[] GetSectionCenters()
        {
            return Enumerable.Range(0, GraphicsPoints.Length - 1).Select(i => new List<Vector3d> { ((GraphicsPoints[i] + GraphicsPoints[i + 1]) / 2).ToVector3d }).ToArray();
        }
    }
}
