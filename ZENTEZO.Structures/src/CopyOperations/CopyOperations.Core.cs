using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.CopyOperations
{
    /// <summary>
    /// Copy data that moves by a vector.
    /// </summary>
    public class TranslateCopy : CopyData
    {
        public TranslateCopy(Vector3d vector) : base(vector.x, vector.y, vector.z)
        {
        }
    }

    /// <summary>
    /// Copy data that applies a rotation matrix.
    /// </summary>
    public class RotateCopy : CopyData
    {
        public RotateCopy(MatrixDG matrix) : base()
        {
            Transform = matrix;
        }
    }

    /// <summary>
    /// How a copy is made.
    /// </summary>
    public enum CopyMode
    {
        MainMode
    }
}
