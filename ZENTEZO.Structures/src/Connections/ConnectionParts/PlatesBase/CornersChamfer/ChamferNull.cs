/*
 * Chamfer kind with no settings of its own beyond what ChamferBase carries.
 */
using System.Runtime.CompilerServices;

#nullable disable
namespace ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase.CornersChamfer
{
  public class ChamferNull : ChamferBase
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public ChamferNull()
    {
    }
  }
}
