using SectionDesigner;
using SectionDesigner.ModelingInfo;
using System;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.FrameSections.SingleSections;

namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    /// <summary>
    /// Sections of a group's parts turned, and the line a part laid on a section stands on.
    /// </summary>
    public static class GroupSectionTurns
    {
        /// <summary>
        /// The section's outline turned 90 degrees anticlockwise about its origin, as a section of
        /// its own with the same name.
        /// </summary>
        public static GeometricSection RotateBy90(this GeometricSection section) => Turned(section, Math.PI / 2);

        public static GeometricSection RotateBy180(this GeometricSection section) => Turned(section, Math.PI);

        static GeometricSection Turned(GeometricSection section, double angle)
        {
            var data = section.GetSectionShapeData(SectionPolygonPointsType.HighQuality).CreateCopy();
            data.Transform(MatrixDG.RotationZ(angle));
            return Shaped(data, section.SectionName);
        }

        internal static GeometricSection Shaped(ShapeSectionGraphicsData data, string name)
        {
            var shaped = new GeneralShapeSection(data) { SectionName = name };
            shaped.UpdateSectionMeshanicalProperty();
            return shaped;
        }

        /// <summary>
        /// The line along the member through the middle of a layer thickness thick lying on the
        /// section's top, and the layer: a plate as wide as the section, its middle on its origin.
        /// </summary>
        public static LineGeometry CreateBaseLine(this GeometricSection section, double thickness, out GeometricSection layer)
        {
            layer = new RectangleSection((float)section.Width, (float)thickness);
            return new LineGeometry(section.CenterX, section.MaxY + thickness / 2, 0);
        }
    }

    static class GroupSectionParts
    {
        /// <summary>
        /// The item of the least key (the first of them).
        /// </summary>
        public static T MinBy<T, K>(this T[] items, Func<T, K> key) => items.OrderBy(key).First();

        public static int FindIndex<T>(this T[] items, Predicate<T> match) => Array.FindIndex(items, match);
    }
}
