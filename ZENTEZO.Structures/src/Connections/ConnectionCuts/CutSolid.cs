/*
 * Abstract base for cuts that have a solid shape. Subclasses must supply GetSolidCutShape and the
 * internal AddCutToConnectedElements, and can override the two virtual defaults.
 */
using System.Runtime.CompilerServices;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Drawing.Enums;
using ZENTEZO.Structures.Drawing.Firsts;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.Utility.GeneralProperities;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Plates;

namespace ZENTEZO.Structures.Connections.ConnectionCuts;

public abstract partial class CutSolid : Cut
{
	/// <summary>
	/// Protected, so only derived classes can construct it.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	protected CutSolid()
	{
	}

	/// <summary>
	/// Internal and abstract, so only types inside this assembly can implement it and so become
	/// concrete subclasses.
	/// </summary>
	internal abstract void AddCutToConnectedElements();

	/// <summary>
	/// The default allows every frame; override it to exclude some.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual bool IsEnableForFrameGraphicPoints(Frame frame)
	{
		return true;
	}

	/// <summary>
	/// Returns null for every option unless a subclass overrides it.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual SolidBrep[] GetCutBrepSolid(ModelSolidOption option)
	{
		return null;
	}

	public abstract SolidCutShape GetSolidCutShape();
}
