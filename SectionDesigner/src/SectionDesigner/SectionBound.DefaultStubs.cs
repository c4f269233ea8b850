/*
 * Models a serializable section bound, meaning its edges and its distances from the mass centre,
 * but each member returns a fixed result. The constructor keeps none of its arguments, both point
 * tests return true, Scale changes nothing, and every getter or query returns its type's default.
 * NoInlining on each member stops the JIT from inlining these bodies, so every call stays a real
 * method call.
 */
using System;
using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;
using ZENTEZO.SolidL;
using CoreApi.Alingment;

namespace SectionDesigner
{
    [Serializable]
    public struct SectionBound
    {
        /// <summary>
        /// The body assigns nothing, so the result equals default(SectionBound) whatever left,
        /// right, bottom, top and masscenter hold.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SectionBound(float left, float right, float bottom, float top, Vector2f masscenter)
        {

        }

        /// <summary>
        /// Returns true for any xlocation, NaN and infinity included, and PointOnBoundY does the
        /// same for Y.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool PointOnBoundX(double xlocation)
        {
			return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool PointOnBoundY(double ylocation)
        {
			return true;
        }

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void Scale(float x, float y)
			{
			}

        /// <summary>
        /// The default of an array type is null, so this returns null and not an empty array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector2d[] GetBoundPoints()
        {
            return default;
        }

        public float Width
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default;
            }
        }

        public float Height
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default;
            }
        }

        public float MassCenterTopDistance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default;
            }
        }

        public float MassCenterBottomDistance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default;
            }
        }

        public float MassCenterRightDistance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default;
            }
        }


        public float MassCenterLeftDistance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default;
            }
        }

        /// <summary>
        /// Both overloads return default(SectionBound), so neither the dock position nor the angle
        /// changes the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SectionBound GetModifyBound(FrameRotateDock position)
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SectionBound GetModifyBound(double angle)
        {
            return default;
        }

        /// <summary>
        /// Returns 0, as GetMinBoundDim also does, so the largest and smallest dimensions always
        /// compare equal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public float GetMaxBoundDim()
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public float GetMinBoundDim()
        {
            return default;
        }
    }
}
