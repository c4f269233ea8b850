/*
 * Base for connection parts whose geometry is a single Frame, reached through PartFrame. Both
 * constructors create that frame, so Section and the IContainFrameElement view can read it
 * straight away. Material uses an explicitly set steel when there is one and otherwise asks
 * SteelOfMember for the referenced frame's steel. Most Part, IMoveObject and geometry overrides
 * here return null, zero or default, so derived classes supply those results. The solid getters
 * always report true through their out flag.
 */
using ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;
using CoreApi.Alingment;
using SectionDesigner;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Drawing;
using System.Xml.Serialization;
namespace ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;

public abstract partial class FramePartBase : Part, IContainModel, IContainFrameElement, IMoveObject

{

    /// <summary>
    /// Virtual, so a derived part can replace the default SteelBlue.
    /// </summary>
    protected virtual Color GetColor() => Color.SteelBlue;

    private Frame partframe;

    /// <summary>
    /// The setter is a plain assignment, so Section and IContainFrameElement.Frame read whatever
    /// frame was set last.
    /// </summary>
    public Frame PartFrame
    {
        get => partframe; set
        {
            partframe = value;
        }
    }

    /// <summary>
    /// The getter casts, so a frame section that is not a GeometricSection throws
    /// InvalidCastException. The setter writes through to PartFrame, so the frame and this property
    /// hold the same section.
    /// </summary>
    public SectionDesigner.GeometricSection Section { get => (SectionDesigner.GeometricSection)PartFrame.Section; set => PartFrame.Section = value; }

    protected abstract void Setup(Frame partframe);


    //property

    private FrameRotateDock rotatedock;

    public FrameRotateDock RotateDock { get => rotatedock; set => rotatedock = value; }

    private FrameSteelMaterial material;


    /// <summary>
    /// This does not cache the fallback: each read with no explicit material calls
    /// SteelOfMember(ReferenceFrame) again. Setting null brings the fallback back.
    /// </summary>
    public FrameSteelMaterial Material { get => material ?? SteelOfMember(ReferenceFrame); set => material = value; }


    //method
    public FramePartBase()
    {
        // Creates the frame first so that Section never reads a null frame.
        PartFrame = new Frame();
    }

    public FramePartBase(GeometricSection shapesection)
    {
        PartFrame = new Frame();
        // Must follow frame creation, since the section is stored on the new frame.
        PartFrame.Section = shapesection;

    }

    public override string GetObjectStringInfo(bool issimple)
    {
        return null;
    }

    protected virtual void CreatePartFrameFirst()
    {

    }

    public override ConnectionElement CreateCopy()
    {
        return null;
    }

    public override void CreateEntity()
    {


    }
    public override SurfaceEntity[] CreateIndivudualEntity()
    {

        return null;
    }

    public override Model GetModel()
    {
        return null;
    }
    public override double GetSurfaceArea(SurfaceAreaOption option)
    {
        return 0;
    }

    public override double GetWeight()
    {
        return 0;
    }

    public double GetLength()
    {
        return 0;
    }


    /// <summary>
    /// Gives the interface the same frame as PartFrame, with no copy.
    /// </summary>
    Frame IContainFrameElement.Frame => PartFrame;

    public override bool IsSame(ConnectionElement other, CopyData copydata)
    {



        return true;
    }

    protected override void CreateInner()
    {


    }

    protected override void UpdateInner()
    {


    }



    public double GetRealCuttedLength()
    {



        return 0;
    }

    protected override Solid[] GetTechDrawingSolidInner(DrawingSolidOption option, out bool assingautoparentobject)
    {
        assingautoparentobject = true;
        // Reports true but returns no solids.
        return null;
    }


    /// <summary>
    /// The faces of the drawing solids (a clip or purlin angle's L); the out flag is always true here.
    /// </summary>
    protected override SolidBrep[] GetBrepSolidInner(DrawingSolidOption option, out bool assingautoparentobject)
    {
        assingautoparentobject = true;
        // Ignores the base's own flag and passes its faces through unchanged.
        return base.GetBrepSolidInner(option, out _);
    }

    public override Vector3f GetNamingPosition()
    { return default; }


    protected Vector3d GetMoveOfset()
    {

        return default;
    }

    void IMoveObject.Move(CopyData data)
    {


    }

    /// <summary>
    /// Returns null, so callers of IMoveObject get no move information from this base.
    /// </summary>
    MoveInfo IMoveObject.MoveInfo => null;

    object IMoveObject.GetParentUpdateObject()
    {

        return null;
    }

    MoveMode IMoveObject.Mode => default;

}
