/*
 * Inner plate built on PartPlate. Its constructor and its update method both take an array of 3D
 * points named poslar, and it supplies the base class's mid-plane position through a read-only
 * override.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase.CornersChamfer;
using System.Runtime.CompilerServices;

#nullable disable
namespace ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase
{
  public partial class InnerGeneralPlate : PartPlate
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public InnerGeneralPlate(Vector3d[] poslar)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void update(Vector3d[] poslar)
    {
    }

    protected override Vector3d BaseMidPlanePosition
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get;
    }
  }
}
