using System.Runtime.CompilerServices;
using ZENTEZO.Drawing;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics.Linear;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionCuts.CutElements;
using ZENTEZO.Structures.Constants;
using ZENTEZO.Structures.Drawing;
using ZENTEZO.Structures.Drawing.Entities;
using ZENTEZO.Structures.Structures;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Models;

namespace ZENTEZO.Structures.Connections.ConnectionCuts;
/// <summary>
/// This is the solid-body form of the multi-frame cut. Declaring only this constructor removes the
/// implicit parameterless one, so every instance is built from frames and mains.
/// </summary>
public class CutMultiFramesSolid : Cut
{
  [MethodImpl(MethodImplOptions.NoInlining)]
	public CutMultiFramesSolid(CutFrame[] cutsframes, CutMain[] mainframe)
	{
  }

  private CutFrame[] cutFrames;

  public CutFrame[] CutFrames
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

  private CutMain[] mainFrame;

  public CutMain[] MainFrame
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
	internal override ConnectionElement[] GetDependedElements()
	{
		return null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected override void CreateInner()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected override void UpdateInner()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void ApplyCuts()
	{
	}

	/// <summary>
	/// lastcuts is internal and ordercutsframes is public, so code outside the class can read or
	/// replace them directly.
	/// </summary>
	internal SolidCutMultiFrames[] lastcuts;

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void RemoveLastCuts()
	{
	}

	public CutFrame[] ordercutsframes;

	[MethodImpl(MethodImplOptions.NoInlining)]
	private CutFrame[] OrderCutFrames(CutMain[] mains, CutFrame[] frames)
	{
		return null;
	}

	/// <summary>
	/// This has the same signature as in CutMultiFrames. Both outputs are out parameters and are
	/// assigned on every path.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public void sort_frame_dikten_egiğe
	(
		CutMain[] main_frame, 
		CutFrame[] sub_frames, 
		out double[] angles, 
		out CutFrame[] sorted_sub_frames
	)
	{
		angles = null;
		sorted_sub_frames = null;
	}

  /// <summary>
  /// This is the backing field for UseFrameBoundModel.
  /// </summary>
  private bool useframeboundmodel;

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

	[MethodImpl(MethodImplOptions.NoInlining)]
	private SolidCutMultiFrames CreateSolidCut(CutFrame frame, CutElement[] elements)
	{
		return default(SolidCutMultiFrames);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override ConnectionElement CreateCopy()
	{
		return null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override CutFrame[] GetCutFrames()
	{
		return null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override CutMain[] GetCutMains()
	{
		return null;
	}
}
