using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics.Linear;
using ZENTEZO.Structures.Connections.ConnectionCuts.CutElements;
using ZENTEZO.Structures.Constants;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Plates;

namespace ZENTEZO.Structures.Connections.ConnectionCuts;
/// <summary>
/// ExpandableObjectConverter lets a property grid show this object's members as expandable child
/// rows instead of one text value.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class CutFrameEndPlane : CoreApi.AutoSaving.AutoSavable
{
  /// <summary>
  /// cutelement is a params object array, so any mix of element types can be passed. If none are
  /// passed, it is an empty array rather than null.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
	public CutFrameEndPlane(PlaneD? Plane, Cut parentcut, params Object[] cutelement)
	{
	}

  private Object[] cutElements;

  public Object[] CutElements
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
		{
			return null;
		}
    [MethodImpl(MethodImplOptions.NoInlining)]
    set
		{
		}
  }

  private Cut parentCut;

  public Cut ParentCut
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
		{
			return null;
		}
    [MethodImpl(MethodImplOptions.NoInlining)]
    set
		{
		}
  }

  /// <summary>
  /// ParentDetail has no setter and is read-only.
  /// </summary>
  public DetailBase ParentDetail
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
		{
			return null;
		}
  }

  public PlaneD? Plane
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
		{
			return null;
		}
    [MethodImpl(MethodImplOptions.NoInlining)]
    set
		{
		}
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
	public bool IsEqualEndCut(CutFrameEndPlane other)
	{
		return true;
	}

	/// <summary>
	/// This method is static, so it works from the detail alone without needing an end-cut
	/// instance.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static EndCutFindInfo[] GetEndCuttedFrames(DetailBase detail)
	{
		return null;
	}
}
