using ZENTEZO.Graphics;
using ZENTEZO.Structures.ConcreteRebar.ConcreteInfoLibrary.Implementations.MaterialSpec;
using ZENTEZO.Structures.ConcreteRebar.ConcreteInfos;
using ZENTEZO.Structures.ConcreteRebar.LayoutElements;
using ZENTEZO.Structures.ConcreteRebar.RebarDimensions;
using ZENTEZO.Structures.ConcreteRebar.RebarLayouts;
using ZENTEZO.Structures.StructureElements.ConnstructionStage;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Xml.Serialization;
using SectionDesigner;
using ZENTEZO.Structures.NewShearWall.newLayoutElements;
using ZENTEZO.Structures.ConcreteRebar;

namespace ZENTEZO.Structures.StructureElements.Foundation;

/// <summary>
/// Pile foundation modelled as a column-shaped frame member, so it takes its geometry, section and
/// concrete material from the column frame base and joins the rebar parent contract.
/// </summary>
public class KazıkTemel : ColumnShapeFrameBase, IRebarParent
{
    /// <summary>
    /// Neither constructor assigns this field, so it stays null until code in the same assembly
    /// sets it.
    /// </summary>
    internal PileConcreteInfo concreteinfo;

    /// <summary>
    /// Serialization Constructor
    /// </summary>
    public KazıkTemel() : base()
    {
    }

    /// <summary>
    /// Constructor
    /// </summary>
    public KazıkTemel(Vector3d p1, Vector3d p2, GeometricSection section,
        Materials.FrameConcreteMaterial FrameMaterial)
        : base(p1, p2, section, FrameMaterial)
    {

    }

    public ConcreteInfos.ConcreteInfoBase ConcreRebarInfo
    {
        get { return null; }
        set { }
    }


    /// <summary>
    /// Protected virtual method to update sub-structure - this can be overriden by derived classes
    /// </summary>
    protected override void UpdateStructureElementInner()
    {

    }

    public override void CreateFiniteElement()
    {
            
    }


    /// <summary>
    /// Gets if this element can be analysed with connected to others by default
    /// </summary>
    protected override bool IsFeaConnectableInner(StructureElement other)
    {
        // The argument is never inspected, so a pile counts as connectable to every other element
        // for analysis.
        return true;
    }
}
