/*
 * WoodColumn is a Column that takes a FrameWoodMaterial. Both constructors run Column's
 * constructor and then SetDefault, so the section-taking one also goes through Column's
 * tapered-section conversion. CreateFrame passes both points straight to Column's CreateFrame.
 */
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.FrameSections;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    public class WoodColumn : Column
    {

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public WoodColumn()
            : base()
        {
            SetDefault();
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public WoodColumn(Vector3d p1, Vector3d p2, SectionDesigner.GeometricSection section, FrameWoodMaterial FrameMaterial)
            : base(p1, p2, section, FrameMaterial)
        {
            SetDefault();
        }


        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SetDefault()
        {

        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public override void CreateFrame(Vector3d firspoint, Vector3d secontpoint)
        {
            base.CreateFrame(firspoint, secontpoint);
        }
    }
}
