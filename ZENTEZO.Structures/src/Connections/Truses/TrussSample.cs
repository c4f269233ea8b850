using System.Numerics;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.Truses
{
    /// <summary>
    /// The members a truss-on-column sample connection is made on: a column 3000 high at x, and
    /// the end of a truss 1500 deep bearing on its top (top chord, bottom chord 370 below it, and
    /// the first diagonal), of I sections.
    /// </summary>
    public class TrussSample
    {
        public TrussSample(float x, float direction)
        {
            Column = (SteelColumn)Create(new Vector3(x, 0, 0), new Vector3(x, 0, 3000), 250, 250);
            Top = Create(new Vector3(x, 0, 3000), new Vector3(x + direction * 3000, 0, 3000), 250, 150);
            Bottom = Create(new Vector3(x, 0, 2630), new Vector3(x + direction * 3000, 0, 2630), 250, 150);
            Diagonal = Create(new Vector3(x, 0, 2630), new Vector3(x + direction * 1500, 0, 3000), 120, 120);
        }

        public SteelColumn Column { get; }

        public Frame Top { get; }

        public Frame Bottom { get; }

        public Frame Diagonal { get; }

        private static Frame Create(Vector3 start, Vector3 end, float height, float width)
        {
            var section = Factory.StandardSectionLibrary.CreateIsection(height, width, 12, 12);
            var material = (Materials.FrameSteelMaterial)Factory.StandardMaterialLibrary.CreateMaterial("S275", "");
            var p1 = new Graphics.Vector3d(start.X, start.Y, start.Z);
            var p2 = new Graphics.Vector3d(end.X, end.Y, end.Z);
            return start.X == end.X && start.Y == end.Y ? (Frame)new SteelColumn(p1, p2, section, material) : new SteelBeam(p1, p2, section, material);
        }
    }
}
