using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using CoreApi.Primitives;
using SectionDesigner.Calculater;
using ZENTEZO.Graphics;

namespace SectionDesigner
{
    /// <summary>
    /// A section's outlines and holes as polygons (GeometricSection.GetGeometry).
    /// </summary>
    public class SectionGeometry
    {
        private readonly List<Vector2d[]> outlines = new List<Vector2d[]>();

        public SectionGeometry(ShapeSectionGraphicsData data)
        {
            var holes = new List<SectionHole>();
            foreach (var region in data.Regions)
            {
                outlines.Add(region.calculatePathPoints());
                holes.AddRange(region.calculateHolePoints().Select(h => new SectionHole(h)));
            }
            Holes = holes.ToArray();
        }

        /// <summary>
        /// The materials the section is made of.
        /// </summary>
        public ISection[] UsedMaterials { get; set; } = new ISection[0];

        public SectionHole[] Holes { get; }

        /// <summary>
        /// An outline point with the largest Y.
        /// </summary>
        public Vector2d GetHighestPoint()
        {
            return outlines.SelectMany(p => p).OrderByDescending(p => p.Y).First();
        }

        /// <summary>
        /// An outline point with the smallest Y.
        /// </summary>
        public Vector2d GetLowestPoint()
        {
            return outlines.SelectMany(p => p).OrderBy(p => p.Y).First();
        }
    }

    /// <summary>
    /// A hole of a section, as a polygon.
    /// </summary>
    public class SectionHole
    {
        public SectionHole(Vector2d[] points)
        {
            Points = points;
        }

        public Vector2d[] Points { get; }

        /// <summary>
        /// The values of the hole taken as a full polygon (its area is what it takes off).
        /// </summary>
        public SectionProperties GetSectionProperties()
        {
            return SectionCalculater.CalculatePolygonProperties(new List<Vector2d[]> { Points }, new List<Vector2d[]>());
        }
    }

    /// <summary>
    /// The picture of a section (GeometricSection.SectionDepiction).
    /// </summary>
    public class SectionDepiction
    {
        private readonly GeometricSection section;

        public SectionDepiction(GeometricSection section)
        {
            this.section = section;
        }

        /// <summary>
        /// The section drawn unturned into a 200 x 200 picture.
        /// </summary>
        public Bitmap ToBitmap()
        {
            return section.GetSectionShapeData(ModelingInfo.SectionPolygonPointsType.HighQuality).GetBitmapImage(0, 200, 200);
        }
    }

    /// <summary>
    /// Sums over the parts of a section.
    /// </summary>
    public static class SectionGeometryExtensions
    {
        public static double CalculateSum<T>(this IEnumerable<T> items, Func<T, double> value)
        {
            return items.Sum(value);
        }
    }

    /// <summary>
    /// The manual section values of a section (ConvertSectionPropertyToManuelsections).
    /// </summary>
    public static class SectionModelingOperations
    {
        /// <summary>
        /// The section with its values worked out from its shape, for the sections whose values
        /// are entered by hand.
        /// </summary>
        public static ManuelSection ConvertSectionPropertyToManuelsections(this GeometricSection section)
        {
            return new ManuelSection(section.GetSectionProperties());
        }
    }

    /// <summary>
    /// A section given by its values alone.
    /// </summary>
    public class ManuelSection
    {
        public ManuelSection(SectionProperties properties)
        {
            GetProperty = properties;
        }

        public SectionProperties GetProperty { get; }
    }
}
