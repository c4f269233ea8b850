using System.Collections.Generic;
using System.Linq;
using SectionDesigner.Calculater;
using SectionDesigner.ModelingInfo;
using ZENTEZO.Graphics;

namespace SectionDesigner
{
    // Members of GeometricSection that the section containers use.
    public abstract partial class GeometricSection
    {
        /// <summary>
        /// Both sections have the same shape: their outlines and holes, region by region, match
        /// within the region comparison's tolerance.
        /// </summary>
        public bool IsEqual(GeometricSection other)
        {
            if (other == null)
                return false;
            if (ReferenceEquals(this, other))
                return true;
            return GetSectionShapeData(SectionPolygonPointsType.HighQuality).IsEqual(other.GetSectionShapeData(SectionPolygonPointsType.HighQuality));
        }

        /// <summary>
        /// The vector of the given length at the angle (radians, from +X towards +Y); the dock
        /// offsets are written as origin - polar(angle, length).
        /// </summary>
        private static Vector2d polar(double angle, double length)
        {
            return new Vector2d(System.Math.Cos(angle) * length, System.Math.Sin(angle) * length);
        }

        /// <summary>
        /// The section values worked out from its outline and holes (HighQuality points), its
        /// lengths multiplied by çarpan (1 keeps its own units).
        /// </summary>
        public SectionProperties GetSectionProperties(double çarpan = 1)
        {
            return SectionCalculater.CalculateSimpleproperties(GetSectionShapeData(SectionPolygonPointsType.HighQuality), çarpan);
        }

        /// <summary>
        /// The picture of the section.
        /// </summary>
        public SectionDepiction SectionDepiction => new SectionDepiction(this);
    }
}
