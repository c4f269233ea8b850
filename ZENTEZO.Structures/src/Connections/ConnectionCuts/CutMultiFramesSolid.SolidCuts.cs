/*
 * Part of CutMultiFramesSolid, which keeps solid cuts built for several frames against their
 * mains. lastcuts keeps the cuts made last, RemoveLastCuts clears them, ordercutsframes holds a
 * frame order, and CreateSolidCut turns one frame plus its cut elements into a
 * SolidCutMultiFrames.
 */
using System.Runtime.CompilerServices;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionCuts.CutElements;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Models;

namespace ZENTEZO.Structures.Connections.ConnectionCuts;
public partial class CutMultiFramesSolid : Cut
{

  private CutFrame[] cutFrames;

  private CutMain[] mainFrame;

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void ApplyCuts()
	{
	}

	internal SolidCutMultiFrames[] lastcuts;

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void RemoveLastCuts()
	{
	}

	/// <summary>
	/// Public field, so any caller can replace the order without a check.
	/// </summary>
	public CutFrame[] ordercutsframes;

	[MethodImpl(MethodImplOptions.NoInlining)]
	private CutFrame[] OrderCutFrames(CutMain[] mains, CutFrame[] frames)
	{
		return null;
	}

  private bool useframeboundmodel;

  /// <summary>
  /// The getter returns true every time, whatever useframeboundmodel holds.
  /// </summary>
  public bool UseFrameBoundModel
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
		{
			return true;
		}
    [MethodImpl(MethodImplOptions.NoInlining)]
    set
		{
		}
  }

	/// <summary>
	/// Returns the default value of SolidCutMultiFrames for any frame and elements.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private SolidCutMultiFrames CreateSolidCut(CutFrame frame, CutElement[] elements)
	{
		return default(SolidCutMultiFrames);
	}
}
