/*
 * Describes a cut at one end of a single Frame, built from a parent frame, an optional PlaneD and
 * a start flag passed to the constructor. CreateInner, UpdateInner and ApplyCut have empty bodies
 * here, so creating or updating the cut changes nothing.
 */
using System.Runtime.CompilerServices;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics.Linear;
using ZENTEZO.Structures.Constants;
using ZENTEZO.Structures.Drawing;
using ZENTEZO.Structures.Drawing.Entities;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Point;

namespace ZENTEZO.Structures.Connections.ConnectionCuts;
public class CutFrameEndGeneral : Cut
{
  [MethodImpl(MethodImplOptions.NoInlining)]
	public CutFrameEndGeneral()
	{
  }

	[MethodImpl(MethodImplOptions.NoInlining)]
	public CutFrameEndGeneral(Frame parentframe, PlaneD? cutplane, bool isframestart)
	{
	}

  private Frame parentFrame;

  public Frame ParentFrame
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
  /// Has no backing field; the getter returns null, which for a PlaneD? means no plane, and the
  /// setter discards its value.
  /// </summary>
  public PlaneD? CutPlane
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

  private bool isFrameStart;

  /// <summary>
  /// The getter returns true every time, whatever isFrameStart holds.
  /// </summary>
  public bool IsFrameStart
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
	protected override void CreateInner()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected override void UpdateInner()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void ApplyCut()
	{
	}
}
