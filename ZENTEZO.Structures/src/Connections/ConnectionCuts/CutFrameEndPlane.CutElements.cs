/*
 * Part of CutFrameEndPlane, a saved object that pairs a plane with the Cut that owns it and the
 * elements it cuts against. The elements are typed as Object, so any kind fits.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionCuts.CutElements;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionCuts;
[TypeConverter(typeof(ExpandableObjectConverter))]
public partial class CutFrameEndPlane : CoreApi.AutoSaving.AutoSavable
{
  /// <summary>
  /// The plane may be null, and cutelement may hold any number of items, including none.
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

  /// <summary>
  /// The owning cut is kept here only; no accessor exposes it.
  /// </summary>
  private Cut parentCut;
}
