using SectionDesigner;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections
{
    /// <summary>
    /// Makes the frames, sections and materials the connections build their samples from.
    /// </summary>
    public static class Factory
    {
        public static StructureElementLibrary DefaultStructureElementLibrary { get; } = new StructureElementLibrary();

        public static SectionLibrary StandardSectionLibrary { get; } = new SectionLibrary();

        public static MaterialLibrary StandardMaterialLibrary { get; } = new MaterialLibrary();

        public class StructureElementLibrary
        {
            /// <summary>
            /// A frame along the spine, of the section and material, turned by the angle about its
            /// axis (its entity made when init is set).
            /// </summary>
            public Frame CreateFrame(Geometries.Curves.Line spineCurve, Geometries.LocalAxes spineOrigin, GeometricSection section, FrameMaterial material, double ratotaionAngle, bool init)
            {
                var frame = new Frame(spineCurve.StartPoint, spineCurve.EndPoint, section, material)
                {
                    Rotation = (int)ratotaionAngle,
                };
                if (init)
                    frame.CreateEntity();
                return frame;
            }
        }

        public class SectionLibrary
        {
            /// <summary>
            /// An I section of the height, flange width, web and flange thickness.
            /// </summary>
            public GeometricSection CreateIsection(float height, float width, float webthickness, float flangethickness)
            {
                return new WideFlangeSection(height, webthickness, flangethickness, width);
            }
        }

        public class MaterialLibrary
        {
            /// <summary>
            /// The steel of the grade, by the code (standard) given.
            /// </summary>
            public FrameMaterial CreateMaterial(string grade, string code)
            {
                return new FrameSteelMaterial(grade);
            }
        }
    }
}

namespace ZENTEZO.Geometries
{
    /// <summary>
    /// Axes a geometry is given in.
    /// </summary>
    public enum LocalAxes
    {
        /// <summary>
        /// The world coordinate system.
        /// </summary>
        WCS,
    }
}

namespace ZENTEZO.Geometries.Curves
{
    /// <summary>
    /// A straight line from a start to an end point.
    /// </summary>
    public class Line
    {
        public Line(System.Numerics.Vector3 start, System.Numerics.Vector3 end)
        {
            StartPoint = new Vector3d(start.X, start.Y, start.Z);
            EndPoint = new Vector3d(end.X, end.Y, end.Z);
        }

        public Vector3d StartPoint { get; }

        public Vector3d EndPoint { get; }
    }
}
