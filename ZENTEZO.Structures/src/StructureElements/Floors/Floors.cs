/*
 * Models floor slabs as surface elements. The abstract Floor base fixes the height contract,
 * builds a load shape from the outline Bound and its Holes, and derives a unit normal. Its two
 * concrete types are FloorConcrete and FloorKompozit. Their wire constructors store the outline
 * and opening wires in Bound and Holes. FloorConcrete takes its heights from a FloorSection,
 * extrudes its drawing solid downward from the outline by the concrete height, and turns that
 * solid into BReps on request. FloorKompozit holds a DeckSection whose weight per area feeds the
 * load shape's dead load, and each type's CreateCopy builds a new floor from moved wires, a copy
 * of its section and its load flags.
 */
using ZENTEZO.FiniteElements.SectionCuts;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;
using Drawing.Entities;
using FeMesher;
using Microsoft.Win32;
using ZENTEZO.FiniteElements;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Shapes;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using ZENTEZO.SolidL;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.SolidL.Surfaces;
using ZENTEZO.Structures.ConcreteRebar;
using ZENTEZO.Structures.ConcreteRebar.ConcreteInfos;
using ZENTEZO.Structures.ConcreteRebar.RebarInfos;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.Structures.StructureGroups;
using ZENTEZO.Structures.StructureGroups.FormWorks;
using Wire = ZENTEZO.Structures.StructureElements.SurfaceElements.Wire;

#nullable disable // when removing this, you should completely check all sources.
namespace ZENTEZO.Structures.StructureElements.Floors;

public abstract partial class Floor : SurfaceElement
{
	/// <summary>
	/// Total height of the floor build-up. FloorConcrete reads it from its section and reports 0
	/// when no section is set.
	/// </summary>
	public abstract float GetFloorFullHeight();
	/// <summary>
	/// Height of the concrete part alone. In FloorConcrete it sets both the drawing extrusion depth
	/// and FeThickness.
	/// </summary>
	public abstract float GetFloorConcreteHeight();
	public abstract bool IsWorkTwoSide();

	/// <summary>
	/// The floor's load shape: its outline with its openings, taking snow (where its slope lets
	/// it lie) and wind as its boxes say.
	/// </summary>
	protected SurfaceShape CreateFloorLoadShape() => new SurfaceShape(Bound.GetPoints(), Holes?.Select(h => h.GetPoints()).ToArray()) { AutomaticDetectionSnow = IsSnowLoad, ContainSnowLoad = IsSnowLoad, ContainWindLoad = IsWindLoad };

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override bool IsBoltAnchorHoleCutable()
	{
		return true;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vector3d GetExtrusionDir()
	{
		return default;
	}

	/// <summary>
	/// Holds the frames registered through AddDikFrame in insertion order. ClearDikFrame empties
	/// it.
	/// </summary>
	private List<Frame> dikconenctedframes = new List<Frame>();
	public Frame[] ConnectedDikFrames
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// ToArray returns a new array on each call, so callers can change it without touching
			// the list. An array taken earlier does not show frames added after it.
			return dikconenctedframes.ToArray();
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void AddDikFrame(Frame frame)
	{
		// There is no null or duplicate check here, so a frame added twice appears twice in
		// ConnectedDikFrames.
		dikconenctedframes.Add(frame);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void ClearDikFrame()
	{
		dikconenctedframes.Clear();
	}

	#region STAMA

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override Solid CreateConnectivityBoundSolidInner(double solidofset)
	{
		return null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override Vector3d CalculateNormal()
	{
		// The plane through the outline supplies the normal. If that plane gives an invalid
		// vector, the next step replaces it.
		Vector3d vector3d = Bound.CalculatePlane().Normal;

		// The fallback X cross Y is the global Z direction (0,0,1), so a floor without a usable
		// plane is treated as horizontal.
		if (!vector3d.IsValid())
			vector3d = Vector3d.XVector.Cross(Vector3d.YAxis);
		// The sign is whatever the plane returned and is not forced upward.
		// GetTechDrawingSolidInner turns it upward itself.
		return vector3d.Normalized;
	}

	#endregion

	#region FEA_SampleUser

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override bool IsFeaCutable(StructureElement testelement)
	{
		return true;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override StructureElement CreateCopyProperties()
	{
		return null;
	}

	#endregion
}

/// <summary>
/// Cast-in-place slab whose geometry is Bound plus Holes and whose thicknesses come from its
/// FloorSection. The analysis material comes from the assigned FrameConcreteMaterial.
/// </summary>
public class FloorConcrete : Floor, FeSurfaceElement, IRebarParent, IAncharableObject
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	public FloorConcrete() : base()
	{
	}

	/// <summary>
	/// The setter keeps the value only if it is a FloorConcreteInfo. Any other ConcreteInfoBase, or
	/// null, leaves concreteinfo null, and the getter then returns null.
	/// </summary>
	public ConcreteInfoBase ConcreRebarInfo
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return concreteinfo;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{ concreteinfo = value as FloorConcreteInfo; }
	}

	internal FloorScaffold attachedkalıp;
	/// <summary>
	/// Starts as a new FloorConcreteInfo, so ConcreRebarInfo is non-null until a setter call
	/// replaces it.
	/// </summary>
	internal FloorConcreteInfo concreteinfo = new FloorConcreteInfo();

	public float Kalıp_BaseKot
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get {
			return 0;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set { }
	}
	public bool Kalıp_BaseKot_Auto
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return true; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		set { }
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public FloorConcrete(Wire bound) : this() 
	{
		// A solid slab gets an empty hole array rather than null, so the Holes.Select in
		// CreateCopy has something to enumerate.
		CreateFloorDüz(bound, new Wire[0]);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override void CreateSampleElement()
	{
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public FloorConcrete(Wire bound, params Wire[] delikler) : this()
	{
		// The wires given as delikler become Holes. A call with no extra wires passes an empty
		// params array, not null.
		CreateFloorDüz(bound,delikler);
	}

	public bool ismerdiven,issubasmandöşemesi;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void CreateFloorDüz(Wire bound, params Wire[] delikler)
	{
		// No validation happens here. With a null bound, GetTechDrawingSolidInner returns null and
		// GetBrepSolidInner follows it.
		Bound = bound;
		Holes = delikler;
	}

	internal FloorSection section;
	public FloorSection Section
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return section;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set { section = value; }
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override float GetFloorFullHeight()
	{
		// A missing section gives 0 instead of throwing, through the null-conditional call and ??
		// 0.
		return section?.GetFullFloorHeight() ?? 0;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override float GetFloorConcreteHeight()
	{
		// Reads the section's TConcrete, or 0 with no section. FeThickness and the drawing
		// extrusion both reuse this value.
		return section?.TConcrete ?? 0;
	}

	private FrameConcreteMaterial material;
	public FrameConcreteMaterial Material
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return material;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set { material = value; }
	}

	internal FloorConcrete üsttabla;
	internal ConcreteBeam[] concretebeams;
	private bool üsttablarijitlikazalt;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override SurfaceAlignment GetSurfaceAligment()
	{
		return default;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override bool IsWorkTwoSide()
	{
		return true;
	}

	public override bool IsEliminateRigitMesh
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return true; }
	}

	#region FEA_SampleUserConcrete

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void CreateFiniteElement()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override SurfaceShape CreateLoadShape()
	{
		return CreateFloorLoadShape();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void ApplyShellUserGroup(ShellUserGroup group)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected override StructureElement[] GetInnerMeshElements_inner()
	{
		return null;
	}

	#endregion

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override Solid CreateConnectivityBoundSolidInner(double solidofset)
	{
		return null;
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override ElementConnectivityInfoNew[] CreateConnectivityInfoNew(double ofset, ConnectivtyInfoType infotype)
	{
		return null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void CalculateFrameSurfaceIntersection(Frame frame, Curves3dBase curve, SurfaceBase surface, out Vector3d startPoint, out Vector3d endPoint, out double startParameter, out double endParameter)
	{
		startPoint = default(Vector3d);
		endPoint = default(Vector3d);
		startParameter = default(double);
		endParameter = default(double);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void RefreshFloor()
	{
	}

	private float cachedValue;
	private bool hasCachedValue;

	public override NodeSt[] Nodes
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return null;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override Solid[] GetTechDrawingSolidInner(DrawingSolidOption drawoption)
	{
		// Its outline is its top; its concrete stands GetFloorConcreteHeight under it (the normal
		// taken upward), its openings through it.
		if (Bound == null)
			return null;
		// Turns the normal upward so its Z is never negative. For example, (0,0,-1) becomes
		// (0,0,1), while a normal with Z = 0 keeps its direction.
		var normal = CalculateNormal().Z < 0 ? CalculateNormal() * -1 : CalculateNormal();
		// Each outline and hole point is shifted by normal * -h to the underside, then extruded
		// along normal by h. For example, a horizontal outline at z = 3.0 with h = 0.2 gives a
		// solid from z = 2.8 to 3.0. With null Holes the hole argument is null.
		return new[] { Solid.CreateExtrudeSolidEndPlanes(Bound.GetPoints(normal * -GetFloorConcreteHeight()), Holes?.Select(h => h.GetPoints(normal * -GetFloorConcreteHeight())).ToArray(), normal, GetFloorConcreteHeight(), null, null) };
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void CreateEntity()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void UpdateFormworkBaseLevel()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override SolidBrep[] GetBrepSolidInner(DrawingSolidOption drawoption)
	{
		// Reuses the drawing solids and converts each one through ShapeElementBase.ToBrep. A null
		// result from the drawing step passes through as null because of ?.
		return GetTechDrawingSolidInner(drawoption)?.Select(ShapeElementBase.ToBrep).ToArray();
	}



	#region STATRUCT

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override SurfaceRebarInfo CalculateRebarInfo()
	{
		return null;
	}

	public override ElementType ElementType
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return default;
		}
	}

	StructureElement FeSurfaceElement.StructureElement
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return null;
		}
	}

	SolidFaceBrep FeSurfaceElement.TestFace
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return null;
		}
	}
	SolidFaceBrep FeSurfaceElement.CenterFace
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return null;
		}
	}
	/// <summary>
	/// The thickness handed to the finite-element side is the concrete height, not the full floor
	/// height from GetFloorFullHeight.
	/// </summary>
	public override float FeThickness
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return GetFloorConcreteHeight();
		}
	}
	MaterialFE FeSurfaceElement.Material
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Uses the Fematerial of the assigned FrameConcreteMaterial. It is null while no
			// material is set.
			return material?.Fematerial;
		}
	}
	MaterialBase FeSurfaceElement.MaterialYapı
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Returns the same object as Material, seen as a MaterialBase.
			return material;
		}
	}

	NodeSt[] FeSurfaceElement.MeshNewNodes
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return null;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set { }
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected override SectionCutGroups[] GetSectionCutsGroups_inner()
	{
		return null;
	}

	#endregion

	FrameConcreteMaterial IAncharableObject.Material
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

	StructureElement IAncharableObject.StructureElement
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return null;
		}
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	float IAncharableObject.GetH()
	{
		return 0;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override string GetObjectStringInfo(bool issimple)
	{
		return null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void Move(CopyData data)
	{
	}

	/// <summary>
	/// The floor on its outline and openings moved by the copy, of its material and its own copy
	/// of its section, taking snow and wind as it does.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override ICopyObject CreateCopy(CopyData data)
	{
		// Holes is enumerated without a null check, so it must be an array, as the constructors
		// leave it. The copy shares the Material instance but gets a cloned section, so editing
		// the copy's section leaves the source unchanged. A null Section stays null.
		return new FloorConcrete(data.MoveWire(Bound), Holes.Select(data.MoveWire).ToArray()) { Material = Material, Section = (FloorSection)Section?.Clone(), IsSnowLoad = IsSnowLoad, IsWindLoad = IsWindLoad };
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override double GetSurfaceArea(SurfaceAreaOption option)
	{
		return 0;
	}
}
/// <summary>
/// Deck slab defined by a DeckSection. When UseAutomaticDeadLoad is on, the deck's weight per area
/// becomes the dead load in CreateLoadShape.
/// </summary>
public class FloorKompozit : Floor, FeSurfaceElement, IRebarParent
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	public FloorKompozit() : base()
	{
	}

	internal DeckFloorConcreteInfo concreteinfo = new DeckFloorConcreteInfo() ;
	[MethodImpl(MethodImplOptions.NoInlining)]
	public FloorKompozit(Wire bound, DeckSection Section) : this()
	{ 
		this.Section = Section;
		// Uses the same empty-array rule as FloorConcrete, so CreateCopy can enumerate Holes.
		CreateFloorKompozit(bound, new Wire[0]);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public FloorKompozit(Wire bound, DeckSection Section, params Wire[] delikler) : this()
	{
		this.Section = Section;
		CreateFloorKompozit(bound, delikler);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override void CreateSampleElement()
	{
	}

	

	/// <summary>
	/// CreateLoadShape reads this backing field directly rather than through the Section property.
	/// </summary>
	private DeckSection section;
	public ConcreteInfoBase ConcreRebarInfo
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
	protected override bool IsFeaConnectableInner(StructureElement other)
	{
		return true;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override bool IsWorkTwoSide()
	{
		return true;
	}


	public DeckSection Section
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return section;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set { section = value; }
	}

	/// <summary>
	/// Defaults to true, so a new deck floor adds its own weight to its load shape unless the flag
	/// is turned off through UseAutomaticDeadLoad.
	/// </summary>
	bool useautomaticdeadload = true;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void CreateFloorKompozit(Wire bound, params Wire[] delikler)
	{
		Bound = bound;
		Holes = delikler;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override float GetFloorFullHeight()
	{
		return 0;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override float GetFloorConcreteHeight()
	{
		return 0;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void CreateEntity()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void CreateFloorEntity(out SurfaceEntity deckent,out SurfaceEntity concent )
	{
		deckent = null;
		concent = null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected override void InvertEntityForRebarShow(List<Entity> entsall)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override SolidBrep[] GetBrepSolidInner(DrawingSolidOption drawoption)
	{
		return null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override Solid[] GetTechDrawingSolidInner(DrawingSolidOption drawoption)
	{
		return null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void CreateFloorEntitysolid(out Solid deckent,out Solid  concent)
	{
		deckent = null;
		concent = null;
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public void CreateFloorEntitysolidBrep(out SolidBrep deckent,out  SolidBrep concent  )
	{
		deckent = null;
		concent = null;
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public void CreateFloorEntity2(out SurfaceEntity deckent, out SurfaceEntity concent )
	{
		deckent = null;
		concent = null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected override void UpdateStructureElementInner()
	{
	}

	public override NodeSt[] Nodes
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return null;
		}
	}

	/// <summary>
	/// CreateLoadShape reads this every time it runs, so a change takes effect on the next load
	/// shape built.
	/// </summary>
	public bool UseAutomaticDeadLoad
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return useautomaticdeadload; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		set { useautomaticdeadload = value; }
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void CreateFiniteElement()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void CreateFiniteElementfull()
	{
	}

	/// <summary>
	/// The deck carries its loads to the beams under it: its load shape is the floor's, with the
	/// automatic dead load its own weight, the deck's per area (kN/m²).
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override SurfaceShape CreateLoadShape()
	{
		var shape = CreateFloorLoadShape();
		// The conditional only evaluates section when the flag is on. With the flag off, a floor
		// without a deck still gets 0; with it on, section must be set. For example, a deck with
		// unit area weight 2.5 gives BirimAlanAgırlıgı = 2.5, and 0 when the flag is off.
		shape.BirimAlanAgırlıgı = UseAutomaticDeadLoad ? section.GetUnitAreaWeight() : 0;
		return shape;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void CreateFiniteElement_shapeload()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private Frame[] GetSupportingFrames()
	{
		return null;
	}

	#region FEA_SampleUser

	
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override SurfaceAlignment GetSurfaceAligment()
	{
		return default;
	}


	#endregion

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override StructureElement CreateCopyProperties()
	{
		return null;
	}

	/// <summary>
	/// The floor on its outline and openings moved by the copy, on its own copy of its deck,
	/// taking snow, wind and its automatic dead load as it does.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override ICopyObject CreateCopy(CopyData data)
	{
		// The deck is duplicated with its own CreateCopy, and a null Section stays null. The
		// initializer sets the load flags after construction, and Holes must be non-null here too.
		return new FloorKompozit(data.MoveWire(Bound), Section?.CreateCopy(), Holes.Select(data.MoveWire).ToArray()) { IsSnowLoad = IsSnowLoad, IsWindLoad = IsWindLoad, UseAutomaticDeadLoad = UseAutomaticDeadLoad };
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override bool IsFrameConnectable(Frame frame)
	{
		return true;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected override void DisconnectElementInner()
	{
	}

	public override ElementType ElementType
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return default;
		}
	}

	StructureElement FeSurfaceElement.StructureElement
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return null;
		}
	}

	SolidFaceBrep FeSurfaceElement.TestFace
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return null;
		}
	}
	SolidFaceBrep FeSurfaceElement.CenterFace
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return null;
		}
	}
	public override float FeThickness
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return 0;
		}
	}
	MaterialFE FeSurfaceElement.Material
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return null;
		}
	}
	MaterialBase FeSurfaceElement.MaterialYapı
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return null;
		}
	}

	NodeSt[] FeSurfaceElement.MeshNewNodes
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return null;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set { }
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override string GetObjectStringInfo(bool issimple)
	{
		return null;
	}
}
