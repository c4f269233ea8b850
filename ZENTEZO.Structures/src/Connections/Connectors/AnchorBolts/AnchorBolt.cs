/*
 * Base for anchor bolt groups that carry an anchor shape. The shape set through Shape supplies the
 * diameter and length that GetTechDrawingSolidInner passes to the inherited HoleSolids. Without a
 * shape, no solids are produced.
 */
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Connections.Bolts;
using ZENTEZO.Structures.Connections.Connectors.AnchorBolts.AnchorShapes;
using ZENTEZO.Structures.Namings;
using UnitConversionLib;

namespace ZENTEZO.Structures.Connections.Connectors.AnchorBolts;
public abstract partial class AnchorBolt : BoltAnchorBase
{
    /// <summary>
    /// Backing field of Shape; while it is null, GetTechDrawingSolidInner returns null whatever
    /// flags are asked for.
    /// </summary>
    private AnchorShapeBase shape;

    protected abstract void createwbolts();

    public AnchorBolt()
    {
    }

    public override string GetObjectStringInfo(bool issimple)
    {
        return null;
    }

    public override DetailBase CreateSampleConnection(out bool showelement, out bool addpart)
    {
        showelement = false;
        addpart = false;
        return null;
    }

    public override float CutDiameter
    {
        get { return 0; }
    }

    protected override bool? CalculateContitionalVisibleinner()
    {
        return null;
    }

    public AnchorShapeBase Shape
    {
        get { return shape; }
        set { shape = value; }
    }

    protected override Solid[] GetTechDrawingSolidInner(DrawingSolidOption drawoption, out bool assingautoparentobject)
    {
        // Assigned before either return so the out parameter is set on both paths; it is false on
        // each of them.
        assingautoparentobject = false;
        // Each anchor as its shank, of its shape's diameter and length, from its hole along the
        // anchors' axis (into the concrete under their plate), in 3D and in the drawings.
        if ((drawoption.HasFlag(DrawingSolidOption.Solids) || drawoption.HasFlag(DrawingSolidOption.TechDrawing)) && Shape != null)
            return HoleSolids(Shape.D, Shape.L, true);
        // Reached when neither Solids nor TechDrawing is set, or when no shape is assigned, so
        // callers get null rather than an empty array.
        return null;
    }

    public override void CreateEntity()
    {
    }

    public override ConnectionElement CreateCopy()
    {
        return null;
    }
}
