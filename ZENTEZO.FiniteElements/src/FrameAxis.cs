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
            return (FrameAxis)MemberwiseClone();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrameAxis CreateTransform(MatrixDG matrix)
        {
            // The ends move with the matrix, the axes turn with it.
            var axis = CreateCopy();
            axis.P1 = matrix.Transform(P1);
            axis.P2 = matrix.Transform(P2);
            axis.TurnAxes(matrix, true);
            return axis;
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
            Createxis(ref bas, ref son, rotateangle, forcedaxis3);
        }

        /// <summary>
        /// bas and son are passed by ref, so any change made to them here reaches the caller's
        /// variables.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Createxis(ref Vector3d bas, ref Vector3d son, double rotateangle, Vector3f? forcedaxis3)
        {
            // Axis 1 runs from the start to the end. Axis 2 stands up (global Z) square to it, or
            // along global X for a vertical member, axis 3 is their cross product; both are turned
            // by the rotation (degrees) about axis 1. A forced axis 3 fixes the plane of axes 1-3.
            var x = (son - bas).Normalize();
            Vector3d y;
            if (forcedaxis3.HasValue)
            {
                var f = forcedaxis3.Value;
                y = new Vector3d(f.X, f.Y, f.Z).Cross(x).Normalize();
            }
            else
            {
                y = Vector3d.ZAxis - x * x.Dot(Vector3d.ZAxis);
                if (y.Length < 1e-9)
                    y = Vector3d.XAxis - x * x.Dot(Vector3d.XAxis);
                y = y.Normalize();
            }
            var z = x.Cross(y);
            var a = rotateangle * System.Math.PI / 180.0;
            axis1_Forward = x;
            axis2_Up = y * System.Math.Cos(a) + z * System.Math.Sin(a);
            axis3_Side = x.Cross(axis2_Up);
            SetCosines();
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
