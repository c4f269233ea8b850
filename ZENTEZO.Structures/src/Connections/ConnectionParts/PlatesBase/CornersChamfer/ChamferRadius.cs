/*
 * Declares a ChamferBase subtype whose only own value is the readable and writable float property
 * R, with constructors taking R or taking nothing.
 */
using System.Runtime.CompilerServices;

#nullable disable
namespace ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase.CornersChamfer
{
  /// <summary>
  /// Rounded corner cut of radius R.
  /// </summary>
  public class ChamferRadius : ChamferBase
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public ChamferRadius(float R)
    {
    }

    /// <summary>
    /// Allows creating an instance first and assigning R later through its setter.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public ChamferRadius()
    {
    }

    public float R
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get;
      [MethodImpl(MethodImplOptions.NoInlining)] set;
    }
  }
}
