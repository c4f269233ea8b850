using SectionDesigner;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.StructureElements
{
    /// <summary>
    /// A steel member of a section laid from a start point along a vector (the members of a
    /// brace template), its section standing on its line as its geometry says.
    /// </summary>
    public class RStructureSectionBeam : SteelBeam
    {
        public RStructureSectionBeam(ConstructData data) : base(data.Start, data.Start + data.Direction, data.Section, data.Material)
        {
            Geometry = data.Geometry;
            if (Geometry != null)
            {
                RotationAngle = Geometry.RotationAngle;
                SectionAlignment = Geometry.SectionAlignment;
            }
        }

        public StructureGroups.RBeamGeometrics Geometry { get; }

        /// <summary>
        /// What a member is made of: its start, the vector to its end, its section, its geometry
        /// and its material.
        /// </summary>
        public class ConstructData
        {
            public ConstructData(Vector3d start, Vector3d direction, GeometricSection section, StructureGroups.RBeamGeometrics geometry, FrameSteelMaterial material)
            {
                Start = start;
                Direction = direction;
                Section = section;
                Geometry = geometry;
                Material = material;
            }

            public Vector3d Start { get; }

            public Vector3d Direction { get; }

            public GeometricSection Section { get; }

            public StructureGroups.RBeamGeometrics Geometry { get; }

            public FrameSteelMaterial Material { get; }
        }
    }
}

namespace ZENTEZO.Structures.StructureGroups
{
    /// <summary>
    /// How a member's section stands on its line: turned about it by RotationAngle (degrees) and
    /// moved off it by SectionAlignment (as Frame.SectionAlignment).
    /// </summary>
    public class RBeamGeometrics
    {
        public float RotationAngle { get; set; }

        public Vector3d SectionAlignment { get; set; }
    }

    public static class RBeamGeometricsExtensions
    {
        /// <summary>
        /// The geometry of a member standing plain on its line: not turned, its section centred.
        /// </summary>
        public static RBeamGeometrics GetGeometry() => new RBeamGeometrics();
    }
}
