using ZENTEZO.Graphics;
using ZENTEZO.Structures.Tools;
using ZENTEZO.Structures.Tools.CopyOperations;

namespace ZENTEZO.Structures.CopyOperations
{
  public partial class CopyData
  {
    TransFormFilter3d filter3d;

    public CopyData()
    {
    }

    /// <summary>
    /// Always reads null, and a value assigned here is not stored, so callers must not rely on a
    /// filter being present.
    /// </summary>
    public TransFormFilter3d Filter3d { get { return null; } set { } }
    /// <summary>
    /// Always reads the default matrix; an assigned matrix is not kept.
    /// </summary>
    public virtual MatrixDG Transform { get { return default(MatrixDG); } set { } }

    /// <summary>
    /// Always returns null, so callers cannot use the result without a null check.
    /// </summary>
    public CopyData CreateCopy()
    {
      return null;
    }

    /// <summary>
    /// Always returns the default vector for any input.
    /// </summary>
    public virtual Vector3d TransformVector(Vector3d vector)
    {
      return default(Vector3d);
    }

    /// <summary>
    /// Always returns null, not a transformed array.
    /// </summary>
    public virtual Vector3d[] TransformVector(Vector3d[] vector)
    {
      return null;
    }

    public virtual Vector3d TransformNormal(Vector3d dir)
    {
      return default(Vector3d);
    }
  }
}
