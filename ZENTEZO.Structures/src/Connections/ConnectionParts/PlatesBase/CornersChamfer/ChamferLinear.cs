/*
 * Chamfer kind described by two float lengths, dx and dy. It uses the shared corner-cutting
 * helpers of ChamferBase.
 */
using System.Runtime.CompilerServices;

#nullable disable
namespace ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase.CornersChamfer
{
  public class ChamferLinear : ChamferBase
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public ChamferLinear(float dx, float dy)
    {
    }

    /// <summary>
    /// Parameterless constructor; dx and dy stay at their default of 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public ChamferLinear()
    {
    }

    public float dx
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get;
      [MethodImpl(MethodImplOptions.NoInlining)] set;
    }

    public float dy
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get;
      [MethodImpl(MethodImplOptions.NoInlining)] set;
    }
  }
}
