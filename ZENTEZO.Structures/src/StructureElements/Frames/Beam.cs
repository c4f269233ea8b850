/*
 * Beam is a Frame that holds no state of its own. Both constructors pass their arguments straight
 * to Frame, it places its label above the middle of its drawn axis, and CreateFeaOnAlingInner
 * returns true.
 */
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.FrameSections;
using CoreApi.AutoSaving;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    public partial class Beam : Frame
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public Beam() : base()
        {
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public Beam(Vector3d p1, Vector3d p2, SectionDesigner.GeometricSection section, Materials.FrameMaterial FrameMaterial)
            : base(p1, p2, section, FrameMaterial)
        {

        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public override Graphics.Vector3f GetNamingPosition()
        {
            // X and Y are the midpoint of DrawStart and DrawEnd, and Z is their midpoint raised by
            // the section depth. For example, Z ends 0 and 3 with Depth 0.5 give 2.0.
            return new Vector3f(
                (float)((DrawEnd.X + DrawStart.X) * 0.5),
                (float)((DrawEnd.Y + DrawStart.Y) * 0.5),
                (float)((DrawEnd.Z + DrawStart.Z)) * 0.5f + (float)SectionProfileModel.Depth
                );
        }


        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        protected override bool CreateFeaOnAlingInner()
        {
            return true;
        }


    }
}
