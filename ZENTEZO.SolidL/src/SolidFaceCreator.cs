/*
 * Static factories for SolidFaceBrep faces built from B-rep edges, from a revolution about an
 * axis, an extrusion along a direction or a curve. The one factory with a full body makes a planar
 * face between two edges.
 */
using System.Runtime.CompilerServices;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.SolidL.Surfaces;


namespace ZENTEZO.SolidL;

public class SolidFaceCreator
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static SolidFaceBrep CreateEdgeRevolvedFace(EdgeBrep edgeBase, Vector3d axisPoint, Vector3d axisDirection, double startAngle, double endAngle)
    {
        return null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static SolidFaceBrep CreateEdgeRevolvedFace(EdgeBrep edgeBase, EdgeBrep base2, MatrixDG matrix, Vector3d axisPoint, Vector3d axisDirection, bool invert)
    {
        return null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static SolidFaceBrep CreateEdgeExtrudeFace(EdgeBrep edgeBase, Vector3d direction, double startDistance, double endDistance)
    {
        return null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static SolidFaceBrep CreateFaceBetweenEdges(EdgeBrep baseEdge, EdgeBrep lastEdge, Vector3d normal)
    {
        // No loop is built: the outer and inner wires are empty, so only baseedge and lastedge tie
        // the face to its boundary.
        return new SolidFaceBrep
        {
            baseedge = baseEdge,
            innerwire = [],
            lastedge = lastEdge,
            outerwire = [],
            type = SubElementType.Plane,
            surface = new PlanarSurface()
            {
                normal = normal
            }
        };
    }

    #region Create Curve Faces

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static SolidFaceBrep CreateFaceFromCurve(Curves3dBase curve, double innercurvestartdistance, Vector3d direction)
    {
        return default(SolidFaceBrep);
    }
    #endregion
}
