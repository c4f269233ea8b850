/*
 * Provides face-level equality records and tolerance helpers for congruence tests. Equaltydata
 * wraps one SolidFaceInfo and leaves the comparison to SolidFaceInfo.IsSame. helper compares
 * distances, angles and point pairs within fixed tolerances.
 */
using ZENTEZO.Graphics.Curves;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.CongruentFinders
{
    public class Equaltydata
    {
        public SolidFaceInfo FaceInfo;

        public Equaltydata(SolidFaceInfo info)
        {
            this.FaceInfo = info;
        }
        public void UpdateData(CongruentAxis axis)
        {

        }

        /// <summary>
        /// Both records and their FaceInfo must be non-null. The result is whatever IsSame returns
        /// for the pair.
        /// </summary>
        public static bool IsCongruent(Equaltydata data1, Equaltydata dataother)
        {
            var issame = data1.FaceInfo.IsSame(dataother.FaceInfo);
            return issame;
        }

    }

    public static class helper
    {
        static double distancetolerance = 0.001;
        /// <summary>
        /// Compares magnitudes, not signs: 5 and -5.0005 differ by 0.0005 in absolute value and
        /// count as the same. The bounds are strict, so a difference of exactly 0.001 fails.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static bool IssameDistance(double dist1, double dist2)
        {
            var abs = Abs(dist1) - Abs(dist2);
            return abs < distancetolerance
                &&
                abs > -distancetolerance;
        }
        /// <summary>
        /// Unlike distances, angles keep their signs and must differ by less than Curve.tolerance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static bool IssameAngle(double angle1, double angle2)
        {
            return Abs(angle1 - angle2) < Curve.tolerance;
        }
        /// <summary>
        /// Only the first two points of each array are compared, each within 0.001, so both arrays
        /// need at least two entries.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IssameLocation(ZENTEZO.Graphics.Vector3d[] dist1, ZENTEZO.Graphics.Vector3d[] dist2)
        {
            return dist1[0].IsSame(dist2[0], 0.001)
                && dist1[1].IsSame(dist2[1], 0.001);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        static double Abs(double sayı)
        {
            if (sayı < 0)
                return -sayı;
            return sayı;
        }
    }

}
