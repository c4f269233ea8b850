using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.StructureGroups.BeamGroup
{
    // Members the purlins and girts set and read that no file declared.
    public abstract partial class PurlinGirtBase
    {
        /// <summary>
        /// Alignment of the start, centre and end points of the group (made from its corner points
        /// when the group is created).
        /// </summary>
        public PointAlignType STPointAlingType { get; set; }

        public PointAlignType CTPointAlingType { get; set; }

        public PointAlignType EdPointAlingType { get; set; }

        /// <summary>
        /// The group the girt hangs under: the group of the frame it was made on.
        /// </summary>
        public StructureGroup FatherGroup { get; set; }

        protected void SetFatherGroup(Frame frame)
        {
            FatherGroup = frame?.ParentGroup;
        }
    }

    /// <summary>
    /// Alignment of a point of a group: the plane through three points, with its origin at the
    /// first and its axes towards the other two.
    /// </summary>
    public class PointAlignType
    {
        public Vector3d Origin { get; set; }

        public Vector3d XDirection { get; set; }

        public Vector3d YDirection { get; set; }
    }

    public static class AlignSerializationHelper
    {
        /// <summary>
        /// The alignment through the three points.
        /// </summary>
        public static T GetObjectFromPoints<T>(Vector3d origin, Vector3d xpoint, Vector3d ypoint) where T : PointAlignType, new()
        {
            return new T()
            {
                Origin = origin,
                XDirection = (xpoint - origin).Normalize(),
                YDirection = (ypoint - origin).Normalize(),
            };
        }
    }
}
