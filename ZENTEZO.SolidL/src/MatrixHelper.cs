/*
 * Builds 4×4 MatrixDG transforms row by row: one whose columns are given axes, and one that
 * translates.
 */
using System.Runtime.CompilerServices;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.SolidL.Surfaces;
using System.Numerics;

namespace ZENTEZO.SolidL;

public class MatrixHelper
{
    /// <summary>
    /// Each axis fills one column, X, Y, then Z, with no translation part, although the parameters
    /// arrive in Z, Y, X order.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static MatrixDG CreateAxisTransform(Vector3d Zaxis, Vector3d Yaxis, Vector3d Xaxis)
        => new()
        {
            row0 = new(Xaxis.x, Yaxis.x, Zaxis.x, 0),
            row1 = new(Xaxis.y, Yaxis.y, Zaxis.y, 0),
            row2 = new(Xaxis.z, Yaxis.z, Zaxis.z, 0),
            row3 = new(0, 0, 0, 1),
        };

    /// <summary>
    /// The offset sits in the last column; for example, d = (2, 0, 5) ends row0 with 2 and row2
    /// with 5.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static MatrixDG CreateTranslate(Vector3d d)
        => new()
        {
            row0 = new(1, 0, 0, d.x),
            row1 = new(0, 1, 0, d.y),
            row2 = new(0, 0, 1, d.z),
            row3 = new(0, 0, 0, 1),
        };
}
