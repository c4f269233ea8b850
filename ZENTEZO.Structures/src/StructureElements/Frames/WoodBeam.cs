/*
 * WoodBeam is a Beam for wood material. Its section-taking constructor requires a
 * FrameWoodMaterial and passes it on to Beam, and its CreateFrame override only calls the base, so
 * framing behaves as it does for Beam.
 */
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.FrameSections;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    public class WoodBeam : Beam
    {

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public WoodBeam()
            : base()
        {

        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public WoodBeam(Vector3d p1, Vector3d p2, SectionDesigner.GeometricSection section, FrameWoodMaterial FrameMaterial)
            : base(p1, p2, section, FrameMaterial)
        {
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public override void CreateFrame(Vector3d firspoint, Vector3d secontpoint)
        {
            base.CreateFrame(firspoint, secontpoint);

        }
    }
}
