/*
 * Specializes Column for steel in the same way as the steel beam. The typed constructor narrows
 * the material to FrameSteelMaterial and hands the points, section and material to Column, and
 * CreateFrame forwards to the base.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Materials;
using SectionDesigner;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    public partial class SteelColumn : Column
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SteelColumn() : base()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SteelColumn(Graphics.Vector3d p1, Graphics.Vector3d p2, GeometricSection section, FrameSteelMaterial FrameMaterial) : base(p1, p2, section, FrameMaterial)
        {
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetDefault()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CreateFrame(Graphics.Vector3d firspoint, Graphics.Vector3d secontpoint)
        {
            // Calls the base with the same two points and does nothing else, so frame creation
            // matches Column.
            base.CreateFrame(firspoint, secontpoint);
        }
    }
}
