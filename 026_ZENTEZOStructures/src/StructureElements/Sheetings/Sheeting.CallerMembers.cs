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
    }
}
