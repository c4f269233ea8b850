using System.Linq;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.StructureElements.Sheetings
{
    // Values the callers of Sheeting set and read under these names.
    public partial class Sheeting
    {
        public double MeshOfsetFromSolid { get; set; }

        /// <summary>
        /// The sheeting plane's normal as placed (before any alignment).
        /// </summary>
        public Vector3d RawNormal { get; set; }

        /// <summary>
        /// The colour of the sheeting's faces.
        /// </summary>
        public System.Drawing.Color FaceColor { get; set; }

        /// <summary>
        /// Gives the sheeting's faces the colour (red, green, blue, alpha; 0 to 255 each).
        /// </summary>
        public void ChangeFaceColorEventHandler(double red, double green, double blue, double alpha)
        {
            FaceColor = System.Drawing.Color.FromArgb((int)alpha, (int)red, (int)green, (int)blue);
        }

        /// <summary>
        /// The sheeting repeated count times round the Z axis over the angle (degrees), the first
        /// copy in its own place.
        /// </summary>
        public Sheeting[] GetOtherCircularPattern(int count, double angle)
        {
            return System.Linq.Enumerable.Range(0, count).Select(i => (Sheeting)NewDublicate(MatrixDG.RotationZ(angle * i / count * System.Math.PI / 180))).ToArray();
        }

        /// <summary>
        /// A member of the group along each side of the sheeting's outline.
        /// </summary>
        public Frames.Frame[] GetFrames(StructureGroups.StructureGroup group)
        {
            var points = Wires[0].GetPoints();
            return points.Select((p, i) => (Frames.Frame)new Frames.SteelBeam(p, points[(i + 1) % points.Length], null, null) { ParentGroup = group }).ToArray();
        }
    }
}
