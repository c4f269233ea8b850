/*
 * Declares the abstract TrussSlopeRectangleBase on Truss with the float properties Hside, Hmid and
 * H_Bottom plus the slope, chord, congruence and visibility overrides, none of which hold logic:
 * getters return 0 or null, setters and hooks do nothing, congruence is true for any input and
 * both end verticals are visible. Each accessor and method is marked NoInlining, so the JIT never
 * folds it into a caller.
 */
using ZENTEZO.Geometry;
using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.StructureGroups.Truses
{
    public abstract class TrussSlopeRectangleBase : Truss
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrussSlopeRectangleBase()
        {

        }
   

        public override string TrussType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns null, the default for string.
                return default;
            }
        }
        public float Hside
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns 0f, and the setter below keeps nothing, so a value written to Hside is
                // not read back.
                return default;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

            }
        }

        public float Hmid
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
        public float H_Bottom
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
            // Every comparison reports congruent, whatever other and mode are.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void GetVerticalVisibltity(out bool firsttvisible, out bool lastvisible)
        {
            // The language requires both out parameters to be assigned before returning.
            firsttvisible = true;
            lastvisible = true;
        }
    }
}
