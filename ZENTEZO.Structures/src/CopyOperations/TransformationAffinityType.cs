using System;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.CopyOperations
{
    /// <summary>
    /// How a transformation changes shapes: moved and turned only, scaled alike in every
    /// direction, or scaled unlike (or sheared).
    /// </summary>
    public enum TransformationAffinityType
    {
        Rigid,
        AfineUniform,
        AfineNonUniform,
    }

    public static class TransformationAffinity
    {
        /// <summary>
        /// From the lengths and angles of the matrix's three axis rows (within 1e-9).
        /// </summary>
        public static TransformationAffinityType GetAffinityType(this MatrixDG matrix)
        {
            var x = new Vector3d(matrix.row0.x, matrix.row0.y, matrix.row0.z);
            var y = new Vector3d(matrix.row1.x, matrix.row1.y, matrix.row1.z);
            var z = new Vector3d(matrix.row2.x, matrix.row2.y, matrix.row2.z);
            bool square = Math.Abs(x.Dot(y)) < 1e-9 && Math.Abs(y.Dot(z)) < 1e-9 && Math.Abs(z.Dot(x)) < 1e-9;
            if (!square || Math.Abs(x.Length - y.Length) > 1e-9 || Math.Abs(y.Length - z.Length) > 1e-9)
                return TransformationAffinityType.AfineNonUniform;
            return Math.Abs(x.Length - 1) < 1e-9 ? TransformationAffinityType.Rigid : TransformationAffinityType.AfineUniform;
        }
    }
}
