/*
 * Declares the abstract TrussTriangleBase on Truss with the float properties Hside and H and the
 * slope, chord, congruence and visibility overrides, none carrying logic: getters return their
 * type's default, setters and both hooks do nothing, congruence holds for any input and both end
 * verticals are flagged visible. Each accessor and method is marked NoInlining, so the JIT always
 * calls it as a separate frame.
 */
using ZENTEZO.Geometry;
using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.StructureGroups.Truses
{
    public abstract class TrussTriangleBase : Truss
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrussTriangleBase()
        {

        }



        public override string TrussType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return default; }
        }
        public float Hside
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns 0f, and the setter keeps nothing, so a value written to Hside is not
                // read back.
                return default;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

            }
        }
        public float H
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void SetSlope(double slopeangle)
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CreteAndUpdateChord()
        {

        }
   


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsShapeCongruent(StructureBaseElement other, ShapeCongruentOption mode)
        {
            // True for every other and mode.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void GetVerticalVisibltity(out bool firsttvisible, out bool lastvisible)
        {
            firsttvisible = true;
            lastvisible = true;
        }
    }
}
