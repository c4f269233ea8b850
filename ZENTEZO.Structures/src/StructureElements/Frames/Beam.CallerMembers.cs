namespace ZENTEZO.Structures.StructureElements.Frames
{
    // Values the callers of Beam set and read under these names.
    public partial class Beam
    {
        public float DynamicWidth { get; set; }

        public float[] Height { get; set; }

        /// <summary>
        /// A beam along the line, of the section of the solid swept along it.
        /// </summary>
        public Beam(Walls.Line line, ArcedSolid solid) : this(line.P1, line.P2, solid.Section, null)
        {
        }
    }

    /// <summary>
    /// A section swept from a start to an end point, its depth along the up direction.
    /// </summary>
    public class ArcedSolid
    {
        public ArcedSolid(Graphics.Vector3d start, Graphics.Vector3d end, SectionDesigner.GeometricSection section, Graphics.Vector3d up, int quality)
        {
            Start = start;
            End = end;
            Section = section;
            Up = up;
            Quality = quality;
        }

        public Graphics.Vector3d Start { get; }
        public Graphics.Vector3d End { get; }
        public SectionDesigner.GeometricSection Section { get; }
        public Graphics.Vector3d Up { get; }
        public int Quality { get; }
    }
}
