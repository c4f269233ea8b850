using ZENTEZO.Graphics;
using ZENTEZO.Structures.Tools;
using ZENTEZO.Structures.Tools.CopyOperations;

namespace ZENTEZO.Structures.CopyOperations
{
  public partial class CopyData
  {
    TransFormFilter3d filter3d;
    MatrixDG transform;
    bool hastransform;

    public CopyData()
    {
    }

    public TransFormFilter3d Filter3d { get { return filter3d; } set { filter3d = value; } }
    /// <summary>
    /// The matrix given, else the move by OffsetVector.
    /// </summary>
    public virtual MatrixDG Transform { get { return hastransform ? transform : MatrixDG.CreateTranslateMatrix(OffsetVector); } set { transform = value; hastransform = true; } }

    public CopyData CreateCopy()
    {
      return (CopyData)MemberwiseClone();
    }

    /// <summary>
    /// The point moved by the transformation.
    /// </summary>
    public virtual Vector3d TransformVector(Vector3d vector)
    {
      return Transform.Transform(vector);
    }

    public virtual Vector3d[] TransformVector(Vector3d[] vector)
    {
      return System.Array.ConvertAll(vector, TransformVector);
    }

    /// <summary>
    /// A direction turned by the transformation (its move left out).
    /// </summary>
    public virtual Vector3d TransformNormal(Vector3d dir)
    {
      return Transform.Transform(dir) - Transform.Transform(Vector3d.Zero);
    }
  }
}
