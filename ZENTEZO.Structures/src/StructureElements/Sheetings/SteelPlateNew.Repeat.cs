using System.Collections.Generic;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using Drawing.Entities;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.FiniteElements;
namespace ZENTEZO.Structures.StructureElements.Sheetings;
/// <summary>
/// Temel Döşemeli tabani özel çelik plaka (tekla Pad Footing) nesnesidir
/// </summary>
public partial class SteelPlateNew : ShapeElementBase
{
    /// <summary>
    /// çelik plaka dokusu
    /// </summary>
    public static EntitiyTexture2d platetexture;
    static SteelPlateNew()
    {
        // Static constructor loads the shared plate texture once for this type.
        platetexture = new EntitiyTexture2d(global::ZENTEZO.Structures.Properties.Resources.steelplatetexture);
    }
    #region Constructors
    /// <summary>
    /// SteelPlate yapicisi
    /// </summary>
    public SteelPlateNew() : base()
    {
        this.FeElementMeshingType = SurfaceMeshingType.QuadMesh;
        aligment = new(this);
    }
    /// <summary>
    /// Spesifik Köşe Noktalarından SteelPlate yapili nesnesinin ilk halini olusturur
    /// </summary>
    /// <param name="floornodes"></param>
    public SteelPlateNew(Vector3d[] floornodes) : this()
    {
        var bounds = new List<Vector3d>();
        bounds.AddRange(floornodes);
        // Closes the wire by repeating the first corner; an empty array throws.
        bounds.Add(floornodes[0]);
        this.SteelPlateWireBounds = new SurfaceWires.Wire(bounds.ToArray());
        this.UpdateFromBounds();
        // Section thickness starts at 1 here, while the field t starts at 10.
        this.SectionPlate(1.0);
    }
    /// <summary>
    /// Spesifik Köşe Noktalarından ve döşeme kesitinden SteelPlate yapili nesnesinin ilk halini olusturur
    /// </summary>
    /// <param name="floornodes"></param>
    public SteelPlateNew(Vector3d[] floornodes, SheetingSection sec) : this(floornodes)
    {
        this.sheetingsection = sec.CopyFromMe();
        this.sheetingsection.Name = sec.Name;
        // A section without thickness falls back to 5 length units, unlike SteelPlate's 10.
        this.Thickness = (float)(this.sheetingsection.Thickness ?? ZENTEZO.Units.Unit.F(5, UnitTypeGlobal.Length));
    }
    #endregion
    #region Properties
    internal float t = 10;
    #endregion
    #region Methods
    internal override void CreateSampleElement()
    {
        this.horfinitesurfaceconditions.direction = Vector3d.i;
    }
    /// <summary>
    /// Plaka kalinligini verir
    /// </summary>
    /// <returns></returns>
    public override double GetThickness()
    {
        // Always reports 0, whatever t or Thickness hold.
        return 0;
    }
    public float Thicknes { get => t; set => t = value; }
    #region SolidMethods
    /// <summary>
    /// yapi malzemesine özel bir 3d solid olusturur
    /// </summary>
    /// <param name="solidofset"></param>
    /// <returns></returns>
    public override Solid CreateConnectivityBoundSolidInner(double solidofset)
    {
        // Depends on mesh, which CreateSheetingentitiy fills through its ref argument; before
        // CreateEntity it may be null.
        return mesh.GetConnectivityBoundSolid(solidofset);
    }
    #endregion
    #region techdrawingsolidmethods
    internal override Solid[] GetTechDrawingSolidInner(DrawingSolidOption drawoption)
    {
        return null;
    }
    #endregion
    /// <summary>
    /// SteelPlate modeli icin bir adet entity olusturur
    /// </summary>
    public override void CreateEntity()
    {
        this.mainentity = null;
        // The entity is built before mainentity is set, so mainentity stays null if building
        // fails.
        this.entities = [CreateSheetingentitiy()];
        this.mainentity = this.entities[0];
    }
    protected Entity CreateSheetingentitiy()
    {
        var wires = SteelPlateWireBounds.pnts;
        if (Properties.UseNumericalErrorControl)
        {
            // Inflated points after the first that lie closer than Numeric.error to it are removed, so
            // duplicates of the start do not reach the mesher.
            wires = ZENTEZO.Numerics.STNumericalErrorControl.InflateWire(wires);
            wires = wires.Where((z, i) => i == 0 || z.Distance(wires[0]) > Numeric.error).ToArray();
        }
        // The mesh is written back through ref and later used for the connectivity solid.
        var entity = SurfaceEntity.CreateSurfaceEntity(wires, new Vector3d[][] { }, this.materials.surfacematerial, this.Thickness, ref mesh);
        entity.MaterialYapı = Properties.materialsection;
        return entity;
    }
    private Vector3d[][] GetBoundWires()
    {
        if (SteelPlateWireBounds == null)
        {
            return null;
        }
        var wires = SteelPlateWireBounds.pnts;
        if (Properties.UseNumericalErrorControl)
        {
            wires = ZENTEZO.Numerics.STNumericalErrorControl.InflateWire(wires);
            wires = wires.Where((z, i) => i == 0 || z.Distance(wires[0]) > Numeric.error).ToArray();
        }
        return [wires];
    }
    /// <summary>
    /// Nesnenin Kopyasini olusturur
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public override ICopyObject CreateCopy(CopyData data)
    {
        var plate = new SteelPlateNew();
        CopyOperationProccess.Copy(this, plate, data);
        return plate;
    }
    /// <summary>
    /// Calısacak method tanimi
    /// </summary>
    /// <returns></returns>
    protected override void DisconnectElementInner()
    {
        // Clears every cached geometry, mesh and load reference, so all of them must be rebuilt
        // before the plate is used again.
        this.entities = null;
        this.mainentity = null;
        this.mesh = null;
        this.oldmesh = null;
        this.bforce = null;
        this.areaload = null;
        this.shape = null;
    }
    public override ElementType ElementType => ElementType.SheetingElement_v2;
    #endregion
}
