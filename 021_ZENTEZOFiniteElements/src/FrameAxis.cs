using System.Runtime.CompilerServices;
using CoreApi.AutoSaving;
using ZENTEZO.Graphics;

namespace ZENTEZO.FiniteElements
{
    public partial class FrameAxis : AutoSavable
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrameAxis()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrameAxis CreateCopy()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrameAxis CreateTransform(MatrixDG matrix)
        {
            return null;
        }

        /// <summary>
        /// The end points are double-precision Vector3d, but forcedaxis3 is a nullable
        /// single-precision Vector3f, so it is narrower than the points.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrameAxis(Vector3d bas, Vector3d son, double rotateangle, Vector3f? forcedaxis3)
        {
            P1 = bas;
            P2 = son;
        }

        /// <summary>
        /// bas and son are passed by ref, so any change made to them here reaches the caller's
        /// variables.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Createxis(ref Vector3d bas, ref Vector3d son, double rotateangle, Vector3f? forcedaxis3)
        {
            
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrameAxis ForceAxis3(Vector3d forceaxis3)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrameAxis ForceAxis2(Vector3d forceaxis2)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double CalculateRotationAngle_forv2(FrameAxis fraxis)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double CalculateRotationAngle_forv3(FrameAxis fraxis)
        {
            return 0;
        }



    }
}
