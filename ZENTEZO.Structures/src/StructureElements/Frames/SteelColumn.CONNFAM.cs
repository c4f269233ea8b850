using SectionDesigner;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    // The column the column-beam connections make for their samples.
    public partial class SteelColumn
    {
        /// <summary>
        /// A vertical column of the section at X = x, from level bottom to level top, turned by
        /// the rotation about its axis.
        /// </summary>
        public SteelColumn(GeometricSection section, float x, float bottom, float top, float rotation)
            : this(new Vector3d(x, 0, bottom), new Vector3d(x, 0, top), section, null)
        {
            Rotation = (int)rotation;
        }
    }

    // The beam the column-beam connections make for their samples.
    public partial class SteelBeam
    {
        /// <summary>
        /// A beam of the section along X from start to end, at Y = y, turned by the rotation
        /// about its axis.
        /// </summary>
        public SteelBeam(GeometricSection section, float y, float start, float end, float rotation)
            : this(new Vector3d(start, y, 0), new Vector3d(end, y, 0), section, null)
        {
            Rotation = (int)rotation;
        }
    }
}
