using System;
using ZENTEZO.Graphics;

namespace SectionDesigner
{
    // Members of GeometricSection that the built-up column groups use.
    public abstract partial class GeometricSection
    {
        /// <summary>
        /// The section's width, height and (web) thickness by side.
        /// </summary>
        public SectionSides Sides => new SectionSides(this);

        /// <summary>
        /// The section as a shape standing in a vertical member (its local axes).
        /// </summary>
        public SectionShapeAxes GetShape() => new SectionShapeAxes(this);

        /// <summary>
        /// The section's outline dimensions (always available for a geometric section).
        /// </summary>
        /// <summary>
        /// The section's design data (its centre).
        /// </summary>
        public Section SectionDesign => new Section(this);

        /// <summary>
        /// How finely the section's curved edges are drawn when swept into a solid (segments per
        /// quarter turn).
        /// </summary>
        public int Quality { get; set; }

        public bool TryGetShape(out GeometricSectionShape shape)
        {
            shape = new GeometricSectionShape(this);
            return true;
        }
    }

    /// <summary>
    /// The design data of a geometric section: its centre, worked out from its outline.
    /// </summary>
    public class Section
    {
        readonly GeometricSection section;

        public Section(GeometricSection section)
        {
            this.section = section;
        }

        public Vector2d Centroid { get; private set; }

        /// <summary>
        /// The centre of the section's bounding outline.
        /// </summary>
        public void CalculateCentroid()
        {
            var bound = section.GetBound();
            var points = bound.GetBoundPoints();
            double x = 0, y = 0;
            foreach (var p in points)
            {
                x += p.X;
                y += p.Y;
            }
            Centroid = points.Length == 0 ? new Vector2d(0, 0) : new Vector2d(x / points.Length, y / points.Length);
        }

        public static explicit operator GeometricSection(Section design) => design.section;
    }

    /// <summary>
    /// The outline of a section, by side.
    /// </summary>
    public class GeometricSectionShape
    {
        public GeometricSectionShape(GeometricSection section)
        {
            Sides = new SectionSides(section);
        }

        public SectionSides Sides { get; }
    }

    /// <summary>
    /// The sides of a section.
    /// </summary>
    public enum SectionSide
    {
        Width,
        Height,
        Thickness,
    }

    /// <summary>
    /// A section's dimensions read and set by side.
    /// </summary>
    public class SectionSides
    {
        readonly GeometricSection section;

        public SectionSides(GeometricSection section)
        {
            this.section = section;
        }

        public float this[SectionSide side]
        {
            get
            {
                switch (side)
                {
                    case SectionSide.Width: return (float)section.Width;
                    case SectionSide.Height: return (float)section.Height;
                    default: return (float)section.WebThickness;
                }
            }
            set
            {
                switch (side)
                {
                    case SectionSide.Width: section.Width = value; break;
                    case SectionSide.Height: section.Height = value; break;
                    default: section.WebThickness = value; break;
                }
            }
        }
    }

    /// <summary>
    /// Local axes of a section in a vertical member turned by a rotation (degrees): axis 1 along
    /// the member, axes 2 and 3 the section's width and depth directions.
    /// </summary>
    public class SectionShapeAxes
    {
        readonly GeometricSection section;

        public SectionShapeAxes(GeometricSection section)
        {
            this.section = section;
        }

        public Vector3d Axis1(double rotation) => new Vector3d(0, 0, 1);

        public Vector3d Axis2(double rotation)
        {
            var a = rotation * Math.PI / 180.0;
            return new Vector3d(Math.Cos(a), Math.Sin(a), 0);
        }

        public Vector3d Axis3(double rotation)
        {
            var a = rotation * Math.PI / 180.0;
            return new Vector3d(-Math.Sin(a), Math.Cos(a), 0);
        }
    }
}
