/*
 * Specializes Beam for steel. The typed constructor only accepts a FrameSteelMaterial and passes
 * the end points, section and material straight to Beam, and CreateFrame defers wholly to the
 * base.
 */
using ZENTEZO.Structures.Materials;
using SectionDesigner;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    public partial class SteelBeam : Beam
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SteelBeam() : base()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SteelBeam(Graphics.Vector3d p1, Graphics.Vector3d p2, GeometricSection section, FrameSteelMaterial FrameMaterial) : base(p1, p2, section, FrameMaterial)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CreateFrame(Graphics.Vector3d firspoint, Graphics.Vector3d secontpoint)
        {
            // Calls the base with the same two points and does nothing else, so frame creation
            // matches Beam.
            base.CreateFrame(firspoint, secontpoint);
        }
    }
}
