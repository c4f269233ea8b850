using ZENTEZO.Graphics;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.StructureGroups.Stairs
{
    /// <summary>
    /// A member of a handrailing (a post or a rail), fitted at its base.
    /// </summary>
    public class animefootballer : SteelBeam
    {
        public animefootballer()
        {
        }

        public animefootballer(Vector3d start, Vector3d end, SectionDesigner.GeometricSection section, FrameSteelMaterial material) : base(start, end, section, material)
        {
        }

        /// <summary>
        /// The member as fitted at its base.
        /// </summary>
        public Frame bfit => this;
    }
}
