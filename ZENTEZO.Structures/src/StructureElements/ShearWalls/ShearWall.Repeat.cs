/*
 * Defines an abstract surface structural element, a shear wall, that keeps its material,
 * thickness, start and end restraints and horizontal docking, and turns a boundary wire plus hole
 * wires into a meshed shell entity. CreateWall stores the bounds and holes and rebuilds from them,
 * and CreateEntity later reads those same wires, so the wall must be built before its entity is
 * made. Derived types supply the base and top curves through GetCurve, which GetFeAlingCurve
 * simply forwards. Copies are made through the runtime type, so each subclass keeps its own type
 * when copied.
 */
using Drawing.Entities;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.Namings;
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.StructureElements.Foundation;
using static CoreApi.Alingment.FrameHorizontalDock;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.FiniteElements.Shapes;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.Graphics.Curves;
using SectionDesigner;
using CoreApi.Alingment;
namespace ZENTEZO.Structures.StructureElements.ShearWalls;
/// <summary>
/// İki boyutlu faces seçimi yapılabilip içine uygrama yüklerinin girildiği çekme basma ve makaslama yükleri tanımlanabilen taşıyıcı eleman
/// </summary>
public abstract class ShearWall : ShapeElementBase, IAncharableObject
{
    /// <summary>
    /// Backing field shared by the public Material property and the explicit
    /// IAncharableObject.Material, so both always read and write the same value.
    /// </summary>
    private FrameConcreteMaterial material;
    public bool islantavia_rijitlikazalt;
    internal bool isautosetbaserestraint = true;
    /// <summary>
    /// Setting the start restraint also pushes it into the support, but the end restraint is only
    /// stored.
    /// </summary>
    private ZENTEZO.FiniteElements.NodeRestraint startrestraint;
    private ZENTEZO.FiniteElements.NodeRestraint endrestraint;
    internal FrameHorizontalDock horizontaldock;
    internal bool usereferencepointforfea;
    #region Properties
    /// <summary>
    /// Malzemesi
    /// </summary>
    public FrameConcreteMaterial Material { get => material; set => material = value; }
    /// <summary>
    /// Used as the section thickness, as the two face offsets of plus and minus half thickness, and
    /// as the H value reported to IAncharableObject.
    /// </summary>
    protected float thickness;
    public float Thickness { get => thickness; set => thickness = value; }
    internal bool usedfor_onlyrotation;
    #endregion
    #region Constuctors
    /// <summary>
    /// Shear Wall special nesnesi icin constuctor
    /// </summary>
    public ShearWall() : base()
    {
        ShapeType = ShapeType.Surface;
        // Only the parameterless constructor sets MeshForRibs; the wire constructor leaves the
        // base default.
        this.MeshForRibs = true;
    }
    /// <summary>
    /// Shear Wall special nesnesi icin constuctor
    /// </summary>
    /// <param name="bound"> nesnenin dı sınırları</param>
    /// <param name="holes">nesnenin ıc boslukları</param>
    public ShearWall(Wire bound, params Wire[] holes) : base()
    {
        // Builds the wall before ShapeType is set; the holes are stored with the bounds.
        CreateWall(bound, holes);
        ShapeType = ShapeType.Surface;
    }
    #endregion
    #region Methods
    public bool IsAutoSetBaseRestraint
    {
        get
        {
            // The getter returns the value stored by the setter; it defaults to true.
            return this.isautosetbaserestraint;
        }
        set
        {
            this.isautosetbaserestraint = value;
        }
    }
    public NodeRestraint StartRestraint
    {
        get => this.startrestraint; set
        {
            this.startrestraint = value;
            // The support point is placed 1000 length units straight down from NodeFirst, e.g.
            // NodeFirst (0,0,3000) gives (0,0,2000); support must already exist.
            this.support.suportcoordinat = this.NodeFirst + new Vector3d(0, 0, -1000);
            this.support.suport = startrestraint;
        }
    }
    public NodeRestraint EndRestraint { get => this.endrestraint; set => this.endrestraint = value; }
    /// <summary>
    /// Node constraint modes are ignored for walls.
    /// </summary>
    public override void SetNodeConstraints(NodeConstraintsMode constraints)
    {
    }
    /// <summary>
    /// hangi alandan duvar olusturulacaksa o alana yakin
    ///</summary>
    public FrameHorizontalDock HorizontalDock { get => horizontaldock; set => horizontaldock = value; }
    internal float horizontaldockofset;
    public float HorizontalOfset { get => horizontaldockofset; set => horizontaldockofset = value; }
    /// <summary>
    /// duvar olusturur
    /// </summary>
    /// <param name="bound"></param>
    /// <param name="holes"></param>
    public void CreateWall(Wire bound, params Wire[] holes)
    {
        this.SteelPlateWireBounds = bound;
        this.SteelPlateWireHoles = holes;
        // The bounds and holes are assigned first because UpdateFromBounds derives the shape from
        // them.
        this.UpdateFromBounds();
    }
    /// <summary>
    /// Sonlu eleman hizalama egrilerini verir
    /// </summary>
    /// <param name="BaseCurve"></param>
    /// <param name="topcurve"></param>

    public void GetFeAlingCurve(out Curves3dBase BaseCurve, out Curves3dBase topcurve)
    {
        // Uses the default isgraphicpoint of true.
        this.GetCurve(out BaseCurve, out topcurve);
    }
    /// <summary>
    /// ShearWall modeli icin bir adet entity olusturur
    /// </summary>
    public override void CreateEntity()
    {
        var wirebound = this.SteelPlateWireBounds;
        var wireholes = this.SteelPlateWireHoles;
        this.mainentity = null;
        // Any previous main entity is discarded and a new surface is built from the current
        // bounds, holes and Normal.
        this.mainentity = SurfaceEntity.CreateSurfaceEntity(wirebound, wireholes, this.materials.surfacematerial, Normal, true, false);
        this.mainentity.Compleds = new ICompleded[1] { Properties.ExternalFace };
        // A default section named Default is created only when none exists, so an assigned section
        // is kept.
        if (this.sheetingsection is null)
        {
            this.sheetingsection = new SteelPlateSection("Default", Thickness);
        }
        this.mainentity.MaterialYapı = Properties.materialsection;
        // Thickness is reapplied on every call, so a later Thickness change reaches the section at
        // the next rebuild.
        this.mainentity.Section = this.sheetingsection.SetSteelPlateThickness(Thickness);
        ((SurfaceEntity)this.mainentity).Mesh.Theme.MeshMethod =
            FeMesher.AbstractSurface.MeshMethodSystem.elegant;
        ((SurfaceEntity)this.mainentity).Mesh.Create();
        ((SurfaceEntity)this.mainentity).StraightLoadLimit = 1000000;
        // The entity list always holds just the main entity.
        this.Entitites = new[] { mainentity };
        this.mainentity.Color = Graphics.Color.Yellow;
    }
    /// <summary>
    /// Duvari entiteye cevirir
    /// ama mesh islemleri yapilmaz faces olarak bilgilerini kendisi verir
    /// entitiy icin override edilen tüm bilgileri icerisinde bulundurur
    /// </summary>
    /// <returns></returns>
    private SurfaceEntity CreateFaceEntity()
    {
        var wirebound = this.SteelPlateWireBounds;
        var wireholes = this.SteelPlateWireHoles;
        var toentit = SurfaceEntity.CreateSurfaceEntity(wirebound, wireholes, this.materials.surfacematerial, Normal, true, false);
        // Two faces sit half the thickness on each side along Normal, e.g. thickness 200 gives
        // offsets +100 and -100; sheetingsection must already be set, as CreateEntity does.
        toentit.AddFace(Thickness / 2, this.Normal);
        toentit.AddFace(-Thickness / 2, this.Normal);
        toentit.MaterialYapı = Properties.materialsection;
        toentit.Section = this.sheetingsection.SetSteelPlateThickness(Thickness);
        return toentit;
    }
    public override Solid CreateConnectivityBoundSolidInner(double ofset)
    {
        if (SteelPlateWireBounds is null)
        {
            this.CreateEntity();
        }
        return null;
    }
    internal override Solid[] GetTechDrawingSolidInner(DrawingSolidOption drawoption)
    {
        if (drawoption == DrawingSolidOption.Centerline)
        {
            // Centerline drawing is a cylinder of radius Thickness/2 from NodeFirst to NodeLast,
            // positioned at the midpoint, e.g. (0,0,0) to (4000,0,0) centers at (2000,0,0).
            var line = Profiler.Line.Init;
            line.sp = NodeFirst;
            line.ep = NodeLast;
            var centernode = (line.sp + line.ep) / 2;
            return [Solid.CreateCylinder(new Cylinder(this.Thickness / 2, line.sp, line.ep, new ProfileCenterOffset(0, 0, xposition: 3)), centernode)];
        }
        // Any other drawing option yields no solids.
        return null;
    }
    public override ICopyObject CreateCopy(CopyData data)
    {
        // Instantiating the runtime type requires a public parameterless constructor on each
        // subclass.
        var plate = (ShearWall)Activator.CreateInstance(this.GetType());
        CopyOperationProccess.Copy(this, plate, data);
        return plate;
    }
    public override ElementType ElementType => ElementType.ShellElement;

    FrameConcreteMaterial IAncharableObject.Material { get => Material; set => Material = value; }
    StructureElement IAncharableObject.StructureElement => this;

    internal abstract void GetCurve_eskisil(out Curve BaseCurve, out Curve topcurve, bool isgraphicpoint = true);
    public abstract void GetCurve(out Curves3dBase BaseCurve, out Curves3dBase topcurve, bool isgraphicpoint = true);

    float IAncharableObject.GetH()
    {
        return Thickness;
    }

    /// <summary>
    /// Every test element is accepted as able to cut this wall.
    /// </summary>
    public override bool IsFeaCutable(StructureElement testelement)
    {
        return true;
    }
    #endregion
}
