/*
 * Models a steel base plate as a surface element built from a closed boundary wire. From that wire
 * it produces a render entity, a 3D solid for connectivity, and a centerline cylinder for
 * technical drawings. It also takes part in finite element work through the FeSurfaceElement
 * interface. Finite element creation and disconnection hand this object to
 * FeSurfaceElementOperations, and mesh nodes are kept in meshnewnodes, which Nodes also returns.
 * CreateConnectivityBoundSolidInner and CreateEntity both check for a missing boundary wire before
 * using it.
 */
using System.Numerics;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Curves;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.Structures.Namings;
using Drawing.Entities;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.FiniteElements.Shapes;
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.Materials;
using System;
using System.Collections.Generic;
using ZENTEZO.Graphics.Drawing.Entities;
using Wire = ZENTEZO.Structures.StructureElements.SurfaceElements.Wire;
using SurfaceWires = ZENTEZO.Structures.StructureElements.SurfaceElements;
namespace ZENTEZO.Structures.StructureElements.Sheetings;
/// <summary>
/// Temel Döşemeli tabani özel çelik plaka (tekla Pad Footing) nesnesidir
/// </summary>
public partial class SteelPlate : ShapeElementBase, FeSurfaceElement
{
    /// <summary>
    /// çelik plaka dokusu
    /// </summary>
    public static EntitiyTexture2d platetexture;
    /// <summary>
    /// Set to true by both constructors shown.
    /// </summary>
    private bool createfeamesh;
    /// <summary>
    /// Written through FeSurfaceElement.MeshNewNodes and returned by Nodes, so it stays null until
    /// something assigns it.
    /// </summary>
    private NodeSt[] meshnewnodes;
    static SteelPlate()
    {
        // Loaded once in the static constructor, so every plate shares the same texture instance.
        platetexture = new EntitiyTexture2d(global::ZENTEZO.Structures.Properties.Resources.steelplatetexture);
    }
    #region Constructors
    /// <summary>
    /// SteelPlate yapicisi
    /// </summary>
    public SteelPlate() : base()
    {
        this.createfeamesh = true;
        this.FeElementMeshingType = SurfaceMeshingType.QuadMesh;
        // The alignment holds a back reference to this plate and is returned by
        // GetSurfaceAligment.
        aligment = new(this);
    }
    internal override void CreateSampleElement()
    {
        this.horfinitesurfaceconditions.direction = Vector3d.I;
    }
    /// <summary>
    /// Spesifik Köşe Noktalarından SteelPlate yapili nesnesinin ilk halini olusturur
    /// </summary>
    /// <param name="floornodes"></param>
    public SteelPlate(Vector3d[] floornodes) : base()
    {
        this.createfeamesh = true;
        var bounds = new List<Vector3d>();
        bounds.AddRange(floornodes);
        // Repeating the first corner closes the polygon: corners A, B, C, D become the wire A, B,
        // C, D, A, five points for four edges.
        bounds.Add(floornodes[0]);
        this.SteelPlateWireBounds = new SurfaceWires.Wire(bounds.ToArray());
        this.UpdateFromBounds();
        // SectionPlate runs with the current Thickness and then with 1, and plates.thickness is
        // also set to 1, so the plate keeps unit thickness unless the section constructor then
        // sets Thickness.
        this.SectionPlate(Thickness);
        SectionPlate(1);
        this.FeElementMeshingType = SurfaceMeshingType.QuadMesh;
        this.plates.thickness = 1;
    }
    /// <summary>
    /// Spesifik Köşe Noktalarından ve döşeme kesitinden SteelPlate yapili nesnesinin ilk halini olusturur
    /// </summary>
    /// <param name="floornodes"></param>
    public SteelPlate(Vector3d[] floornodes, SheetingSection sec) : this(floornodes)
    {
        this.sheetingsection = sec.CopyFromMe();
        this.sheetingsection.Name = sec.Name;
        // A section without a thickness falls back to 10 length units, converted by Unit.F.
        this.Thickness = (float)(this.sheetingsection.Thickness ?? ZENTEZO.Units.Unit.F(10, UnitTypeGlobal.Length));
    }
    #endregion
    #region Properties
    /// <summary>
    /// sheeting plate type
    /// </summary>
    internal SteelPlateType platetype = SteelPlateType.Plate;
    #endregion
    #region Methods
    #region SolidMethods
    /// <summary>
    /// yapi malzemesine özel bir 3d solid olusturur
    /// </summary>
    /// <param name="solidofset"></param>
    /// <returns></returns>
    public override Solid CreateConnectivityBoundSolidInner(double solidofset)
    {
        if (SteelPlateWireBounds is null)
        {
            this.CreateEntity();
        }
        // The solid is built from the wire, alignment, normal, offset and thickness, then moved
        // from its centroid to referencepoint plus centroid, a pure translation by referencepoint;
        // e.g. centroid (1,1,0) with referencepoint (5,0,0) ends at (6,1,0).
        var solid = CreateTransitionSolid(SteelPlateWireBounds, this.aligment.XYDirection, this.Normal, solidofset, Thickness);
        solid.move(solid.centroid, this.referencepoint + solid.centroid);
        return solid;
    }
    public SteelPlateType PlateType
    {
        get
        {
            return platetype;
        }
        set
        {
            this.platetype = value;
        }
    }
    #endregion
    #region techdrawingsolidmethods
    internal override ZENTEZO.SolidL.Solid[] GetTechDrawingSolidInner(DrawingSolidOption drawoption)
    {
        // Only the centerline option yields solids; every other option returns null.
        if (drawoption == DrawingSolidOption.Centerline)
        {
            var line = Profiler.Line.Init;
            line.sp = NodeFirst;
            line.ep = NodeLast;
            var centernode = (line.sp + line.ep) / 2;
            // The cylinder spans NodeFirst to NodeLast with Thickness/2 as its size and sits at
            // their midpoint; ends (0,0,0) and (4,0,0) give the center (2,0,0).
            return [Solid.CreateCylinder(new Cylinder(this.Thickness / 2, line.sp, line.ep, new ProfileCenterOffset(0, 0, xposition: 3)), centernode)];
        }
        return null;
    }
    #endregion
    /// <summary>
    /// SteelPlate modeli icin bir adet entity olusturur
    /// </summary>
    public override void CreateEntity()
    {
        if (SteelPlateWireBounds is null)
        {
            this.UpdateFromBounds();
        }
        // Clearing first means a failure in surface creation leaves no earlier entity in place.
        this.mainentity = null;
        Entity entity = SurfaceEntity.CreateSurfaceEntity(SteelPlateWireBounds, new Wire[] { }, null, this.materials.surfacematerial, Normal, true, false);
        if (this.sheetingsection is null)
        {
            // A missing section is replaced by a default steel plate section of the current
            // Thickness, which the entity then carries.
            this.sheetingsection = new SteelPlateSection("Default", Thickness);
        }
        entity.MaterialYapı = Properties.materialsection;
        entity.Section = this.sheetingsection;
        this.mainentity = entity;
        this.Entitites = new[] { entity };
        this.mainentity.Color = System.Drawing.Color.Yellow;
    }
    /// <summary>
    /// Plaka kalinligini verir
    /// </summary>
    /// <returns></returns>
    public override double GetThickness()
    {
        // Thickness comes from the first primitive only; with no primitives it is 0, which also
        // makes the load shape's weight per area 0.
        if (Primitives != null && Primitives.Length > 0)
        {
            return Primitives[0].GetThickness();
        }
        return 0;
    }
    /// <summary>
    /// Normalini hesaplar fakat base class'da override edip bu fonksiyonu cagir
    /// </summary>
    /// <returns></returns>
    public override Vector3d CalculateNormal()
    {
        // Direction2 classifies the winding of the boundary points: Positive keeps the wire
        // normal, Negative flips it, and any other result throws.
        var dir = Wire.Direction2(SteelPlateWireBounds.pnts);
        return dir switch
        {
            ShellCaculationApi.PlaneDirection.Positive => SteelPlateWireBounds.direction.GetNormal(),
            ShellCaculationApi.PlaneDirection.Negative => SteelPlateWireBounds.direction.GetNormal().scale(-1),
            _ => throw new Exception("There is no direction, check and correct your points"),
        };
    }
    public override ElementType ElementType => ElementType.Shell;
    StructureElement FeSurfaceElement.StructureElement => this;
    SolidFaceBrep FeSurfaceElement.TestFace => this.GetFace(1, 0.002f);
    SolidFaceBrep FeSurfaceElement.CenterFace => this.GetFace(0.5f, 0.002f);
    float FeSurfaceElement.FeThickness => (float)GetThickness();
    MaterialFE FeSurfaceElement.Material => this.materials.surfacematerial;
    MaterialBase FeSurfaceElement.MaterialYapı => Properties.materialsection;
    NodeSt[] FeSurfaceElement.MeshNewNodes { get => meshnewnodes; set { meshnewnodes = value; } }
    /// <summary>
    /// Load Shape Olusturur
    /// </summary>
    /// <returns></returns>
    public override SurfaceShape CreateLoadShape()
    {
        // Its own weight per area (kN/m²): its thickness, in m, of its steel.
        var shape = FeSurfaceElementOperations.CreateLoadShape(this);
        // Example: thickness 0.02, length scale 1 and unit volume weight 78.5 give 1.57; without a
        // Structure the scale is 1, and the cast fails if materialsection is not a FrameMaterial.
        shape.BirimAlanAgırlıgı = (float)(GetThickness() * (Structure?.LengthScale ?? 1) * ((FrameMaterial)Properties.materialsection).BirimHacimAgırlık);
        return shape;
    }
    /// <summary>
    /// Returns the meshed node array, so it is null until MeshNewNodes has been set.
    /// </summary>
    public override NodeSt[] Nodes => ((FeSurfaceElement)this).MeshNewNodes;
    /// <summary>
    /// Finite Element Nesnesi Olusturur
    /// </summary>
    public override void CreateFiniteElement()
    {
        FeSurfaceElementOperations.CreateFiniteElement(this);
    }
    /// <summary>
    /// Calısacak method tanimi
    /// </summary>
    /// <returns></returns>
    protected override void DisconnectElementInner()
    {
        FeSurfaceElementOperations.DisconnectElement(this);
    }
    SurfaceAlignment FeSurfaceElement.GetSurfaceAligment()
    {
        return aligment;
    }
    /// <summary>
    /// Nesnenin Kopyasini olusturur
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public override ICopyObject CreateCopy(CopyData data)
    {
        // The copy starts from the default constructor, so createfeamesh and quad meshing are set
        // before CopyOperationProccess copies this plate's data.
        var plate = new SteelPlate();
        CopyOperationProccess.Copy(this, plate, data);
        return plate;
    }
    /// <summary>
    /// Object ile ilgili veriler toplanir
    /// </summary>
    /// <returns></returns>
    public override string GetObjectStringInfo(bool issimple)
    {
        // The issimple flag does not change the result.
        return "SteelPlate" + "->" + this.Name;
    }
    #endregion
}
