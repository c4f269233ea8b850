/*
 * Chamfer kind described by a single float R. Like the other kinds, it goes through the
 * ChamferBase corner helpers.
 */
using System.Runtime.CompilerServices;

#nullable disable
namespace ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase.CornersChamfer
{
  public class ChamferRadiusInverse : ChamferBase
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public ChamferRadiusInverse(float R)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public ChamferRadiusInverse()
    {
    }

    /// <summary>
    /// R is 0 unless it is set.
    /// </summary>
    public float R
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get;
      [MethodImpl(MethodImplOptions.NoInlining)] set;
    }
  }
}
