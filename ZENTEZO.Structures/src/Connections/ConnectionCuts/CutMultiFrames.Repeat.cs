/*
 * Describes a cut where several CutFrame members meet one or more CutMain elements, with an
 * ExtendOfset value. OrderCutFrames and sort_frame_dikten_egiğe each take the mains and frames,
 * and the latter gives back an angle array and a matching sorted frame array through out
 * parameters. CutFrameWithElements applies a set of CutElement items to one frame. The create,
 * update and apply steps have empty bodies here.
 */
using System.Runtime.CompilerServices;
using ZENTEZO.Drawing;
using ZENTEZO.FiniteElements.Mesh.Enums;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics.Linear;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionCuts.CutElements;
using ZENTEZO.Structures.Constants;
using ZENTEZO.Structures.Drawing;
using ZENTEZO.Structures.Drawing.Entities;
using ZENTEZO.Structures.Structures;

namespace ZENTEZO.Structures.Connections.ConnectionCuts;

public class CutMultiFrames : Cut
{
  /// <summary>
  /// Internal, so a CutMultiFrames with no frames or mains can only be made inside this assembly.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
	internal CutMultiFrames()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public CutMultiFrames(CutFrame[] cutsframes, CutMain[] mainframe)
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

  private float extendOfset;

  /// <summary>
  /// The getter returns 0 and the setter stores nothing, so extendOfset stays at its default.
  /// </summary>
  public float ExtendOfset
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
		{
			return default(float);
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
	/// Mains come first and frames second, the same order as sort_frame_dikten_egiğe.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private CutFrame[] OrderCutFrames(CutMain[] mains, CutFrame[] frames)
	{
		return null;
	}

	/// <summary>
	/// Both out arrays are set to null before returning, because C# requires every out parameter to
	/// be assigned.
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

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void CutFrameWithElements(CutFrame frame, CutElement[] elements)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override ConnectionElement CreateCopy()
	{
		return null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override Drawing.Entities.Entity[] CreateCutEntities()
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
