/*
 * Serializable value type for a section's rectangular bound and its mass-center distances; every
 * member returns a fixed value: checks give true, sizes and distances give 0, bound points give
 * null, and modified bounds give the default struct. The constructor keeps none of its arguments
 * and Scale changes nothing, so call order never matters.
 */
using CoreApi.Alingment;
using CoreApi.Interfaces;
using System;
using ZENTEZO.Graphics;
using System.Runtime.InteropServices.ObjectiveC;
using System.Security.Cryptography.X509Certificates;

namespace SectionDesigner
{
    [Serializable]
    public struct SectionBound
    {
        public SectionBound(float left,float right, float bottom, float top, Vector2f masscenter)
        {

        }
        /// <summary>
        /// True for any x location, NaN included.
        /// </summary>
        public bool PointOnBoundX(double xlocation)
        {
            return true;
        }
        public bool PointOnBoundY(double ylocation)
        {
            return true;
        }
        public void Scale(float x,float y)
        {
        }
        /// <summary>
        /// Null rather than an empty array, so callers must check before iterating.
        /// </summary>
        public ZENTEZO.Graphics.Vector2d[] GetBoundPoints()
        {
            return null;
        }
        /// <summary>
        /// Width of section bound right- left
        /// </summary>
        public float Width { get { return 0; } }
        public float Height { get { return 0; } }

        public float MassCenterTopDistance { get { return 0; } }
        public float MassCenterBottomDistance { get { return 0; } }
        public float MassCenterRightDistance { get { return 0; } }
        public float MassCenterLeftDistance { get { return 0; } }

        /// <summary>
        /// Both overloads return an all-zero default SectionBound whatever position or angle is
        /// passed.
        /// </summary>
        public SectionBound GetModifyBound(FrameRotateDock position)
        {
            return default;
        }

        public SectionBound GetModifyBound(double angle)
        {
            return default;
        }
        /// <summary>
        /// Max of height and Width
        /// </summary>
        public float GetMaxBoundDim()
        {
            return 0;
        }
        public float GetMinBoundDim()
        {
            return 0;
        }

    }
}
