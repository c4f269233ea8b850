using Drawing.Entities;
using ZENTEZO.Structures.Grids;
namespace ZENTEZO.Structures.ConcreteRebar;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using CoreApi.HiddenLine;

using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.SolidL;
using Structures.CongruentFinders;
using Structures.Connections.Connectors;
using Structures.Namings;

public abstract partial class RebarBase : IDrawableObject, ISelectable, IDrawingPart
{

    internal RebarBase copyrebarbase;
    private IRebarParent rebarparent;

    public bool isvisible = true;


    internal float d;
    protected int circlestep;

    public RebarBase(IRebarParent parent)
    {
        rebarparent = parent;
    }


    public virtual string GetMark()
    {
        return "n/a";
    }

    public virtual RebarBase CreateCopy(IRebarParent parent)
    {
        return null;
    }

    public virtual Vector3d[][] GetRebarPoints()
    {
        return null;
    }


    public IRebarParent Parent
    {
        get { return rebarparent; }
        set { rebarparent = value; }
    }

    public float D { get => d; set => d = value; }


    public EntityGroup DrawingEntity
    {
        get
        {
            return enn;
        }
    }























    #region Congruence Control
    CongruentInfo IDrawingPart.CongruentInfoTag { get; set; }


    void IDrawingPart.AddConnectors(params Connector[] connectors)
    {

    }
    void IDrawingPart.RemoveConnectors(params Connector[] connectors)
    {
    }
    #endregion Congruence Control
    #region Drawing Information
    Solid[] IDrawingPart.GetTechDrawingSolid(DrawingSolidOption boltoption)
    {
        return null;
    }
    SolidBrep[] IDrawingPart.GetBrepSolid(DrawingSolidOption boltoption)
    {
        return null;
    }
    Vector3f IDrawingPart.GetNamingPosition()
    {
        return default;
    }

    void IDrawingPart.AttachDrawingPage(params IPageDrawing[] drawingpages)
    {
    }

    void IDrawingPart.ReAttachDrawingPage(params IPageDrawing[] drawingpages)
    {
    }


    List<IPageDrawing> attachedpage = new List<IPageDrawing>();
    IPageDrawing[] IDrawingPart.AttechedDrawingPages => attachedpage.ToArray();
    bool IDrawingPart.IsAvaibleForSteelAssembly()
    {
        return true;
    }

    /// <summary>
    /// Null when Parent is not an IStructureElement.
    /// </summary>
    Structure IDrawingPart.Structure => (Parent as StructureBaseElement)?.Structure;
    #endregion Drawing Information


    #region Selecteds
    bool issselcted;
    bool ismanuelsselcted;
    public bool Selected { get => issselcted; set => issselcted = value; }

    public bool IsManuelSelected { get => ismanuelsselcted; set => ismanuelsselcted = value; }
    public object SelectedTag => this;
    #endregion Selecteds
    #region Naming
    NamingOption IDrawingPart.Naming { get => null; set { } }
    Connector[] IDrawingPart.DrawingPartConnectors => null;
    #endregion Naming
}
