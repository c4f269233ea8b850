/*
 * Static helpers whose results come back through out parameters: local points and X and Y axes
 * along a curve's points, and a single X and Y pair from a plane origin. C# requires every out
 * value to be assigned before return.
 */
using System.Runtime.CompilerServices;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;

namespace ZENTEZO.SolidL;

public class PipeHelper
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CreateLocalAxisForCurve(Vector3d localZaxis, Vector3d[] points, double[] pointdistance, out Vector3d[] localPoints, out Vector3d[] localXaxes, out Vector3d[] localYaxes)
    {
        localPoints = null;
        localXaxes = null;
        localYaxes = null;
    }



    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void FindAxis(Vector3d planeOrigin, Vector3d? v1, double fLength3, out Vector3d localXaxis, out Vector3d localYaxis)
    {

        localXaxis = default;
        localYaxis = default;
    }
}
