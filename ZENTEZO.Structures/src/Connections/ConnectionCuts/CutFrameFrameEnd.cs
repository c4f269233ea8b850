/*
 * Describes an end cut between two frames, set by a FrameFrameCutType, a center alignment and an
 * offset, with PartPlate items that can go with the offset. The frames, type and offset come from
 * the public constructor. CutFrameAgainstFrame and CreateOfsetPlates take the cut frame first and
 * the other frame second. The create, update and apply steps have empty bodies here.
 */
using System.Runtime.CompilerServices;
using ZENTEZO.Drawing;
using ZENTEZO.Drawing.Entities;
using ZENTEZO.Numerics.Linear;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Constants;
using ZENTEZO.Structures.Drawing;
using ZENTEZO.Structures.Drawing.Enums;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionCuts;

public class CutFrameFrameEnd : Cut
{
	/// <summary>
	/// Internal, so only code in this assembly can make an instance without frames.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal CutFrameFrameEnd()
	{
	}

	/// <summary>
	/// ofset defaults to 0f when left out.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public CutFrameFrameEnd(Frame frame1, Frame frame2, FrameFrameCutType type, float ofset = 0f)
	{
	}

	private Frame frame1;

	public Frame Frame1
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

	private Frame frame2;

	public Frame Frame2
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

	private FrameFrameCutType cutType;

	public FrameFrameCutType CutType
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return default(FrameFrameCutType);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
		}
	}

	/// <summary>
	/// Internal fields such as this one and _Ofset can be set directly from anywhere in this
	/// assembly, without going through their properties.
	/// </summary>
	internal AlingCenterType centeralingtype;

	public AlingCenterType CenterAlingType
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return default(AlingCenterType);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
		}
	}

	internal float _Ofset;

	/// <summary>
	/// Returns 0 whatever _Ofset holds.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private float GetEffectiveOfset()
	{
		return 0;
	}

	/// <summary>
	/// The getter returns 0 and the setter stores nothing, so _Ofset does not change through this
	/// property.
	/// </summary>
	public float Ofset
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return 0;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
		}
	}

	private PartPlate[] ofsetPlates;

	public PartPlate[] OfsetPlates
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

	/// <summary>
	/// The first frame is the one cut and the second is the one it is cut against; swapping them
	/// changes the roles.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void CutFrameAgainstFrame(Frame cutFrame, Frame otherFrame)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void CreateOfsetPlates(Frame cutFrame, Frame otherFrame)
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
}
