/*
 * Holds a cut that joins one or more CutFrame members to CutMain elements; the frames and mains
 * come in through the constructors and sit in private arrays behind the CutFrame and Main
 * properties. Create and update both run ApplyCuts, so the cut is handed to its parent element the
 * same way each time. That step acts only when ParentElement is a Frame; for any other parent, or
 * null, the null-conditional call skips it and nothing happens. The element queries, copy, entity
 * builder and end-cut lookups return null or false as shown.
 */
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using ZENTEZO.Drawing;
using ZENTEZO.FiniteElements.Mesh.Enums;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics.Linear;
using ZENTEZO.Structures.Connections.ConnectionCuts.CutElements;
using ZENTEZO.Structures.Constants;
using ZENTEZO.Structures.Drawing;
using ZENTEZO.Structures.Drawing.Entities;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Plates;
using ZENTEZO.Structures.StructureElements.Slabs;

namespace ZENTEZO.Structures.Connections.ConnectionCuts;

public class CutFrameElementPlane : Cut
{
  [MethodImpl(MethodImplOptions.NoInlining)]
	public CutFrameElementPlane()
	{
	}

	/// <summary>
	/// The single-frame form takes one CutFrame with any number of mains; the array form below
	/// takes several frames at once.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public CutFrameElementPlane(CutFrame frame, params CutMain[] element)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public CutFrameElementPlane(CutFrame[] frame, params CutMain[] element)
	{
	}

	/// <summary>
	/// Returns true for every instance, whatever frames or mains it holds.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override bool AvaibleForUserConnection()
	{
		return true;
	}

	/// <summary>
	/// Returns null, so no menu group name comes back for this cut.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override string MenuGroupString()
	{
		return null;
	}

	/// <summary>
	/// Every call sets showelement to true and showpart to false before returning null, so callers
	/// reading the out flags always get these values.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override DetailBase CreateSampleConnection(out bool showelement, out bool showpart)
	{
    showelement = true;
		showpart = false;
		return null;
	}

	private CutFrame[] cutFrames;

  public CutFrame[] CutFrame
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

  private CutMain[] mains;

	public CutMain[] Main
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
	internal override ConnectionElement[] GetUsedElements()
	{
		return null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override StructureElement[] GetUsedStructureElements()
	{
		return null;
	}

	/// <summary>
	/// Create and update share ApplyCuts, so a later update repeats the same AddCut call on the
	/// parent Frame.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	protected override void CreateInner()
	{
		ApplyCuts();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override Drawing.Entities.Entity[] CreateCutEntities()
	{
		return null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected override void UpdateInner()
	{
		ApplyCuts();
	}

	/// <summary>
	/// A cut of a member at a plate is put on the member, which takes it out of its model.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void ApplyCuts()
	{
		(ParentElement as Frame)?.AddCut(this);
	}

	/// <summary>
	/// Sets isStartFrame to false before returning null; the out value must be assigned on every
	/// path.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private CutFrameEndPlane FindEndCut(CutFrame cutFrame, CutFrameEndPlane[] endCuts, bool[] flags, out bool isStartFrame)
	{
		isStartFrame = false;
		return null;
	}

	/// <summary>
	/// Like FindEndCut, it sets isstartframe to false on every call and returns null.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public CutFrameEndPlane setendcut(CutFrame ctframe, CutMain man, out bool isstartframe)
	{
		isstartframe = false;
		return null;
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
