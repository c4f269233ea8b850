using System;
using System.Linq;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase;
using ZENTEZO.Structures.Connections.ConnectionParts.FrameSpecials;
using ZENTEZO.Structures.StructureElements.Frames.BaseFrames;
using System.ComponentModel;
using Drawing.Entities.SurfaceEntities;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.Materials;
using SectionDesigner.SectionRegions;
using System.Xml.Serialization;
using ZENTEZO.Structures.StructureElements.Frames;
using STA.Settings;
using System.Data;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.Models.Interfaces;
using ZENTEZO.Structures.Namings;
using SectionDesigner;
using ZENTEZO.Structures.Structures;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Extensions;
using CoreApi.Alingment;
using STA.Enums;
using STA.Enums.StaExceptions;
using ZENTEZO.FiniteElements.Enums;
using UnitConversionLib.Units.LengthUnit;
using ZENTEZO.Structures.FrameSections.SingleSections;
using STA.Cursor;
using static SectionDesigner.SectionRegions.FillRegion;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesPortal;
using static ZENTEZO.Structures.Errors.ExceptionsError;
using static UnitConversionLib.Conversion.Length;
using ZENTEZO.Numerics;
using static STA.Drawing.StaMessage;
namespace ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;

/// <summary>
/// Base for flat plate parts. It holds the corner data, the plate thickness and the steel material,
/// and converts points between the 3D model and the plate's 2D outline.
/// </summary>
public abstract class PartPlate : Part, IContainModel, IMoveObject
{
    /// <summary>
    /// Corner data for the outline. It is internal so sibling part types in the assembly can read
    /// and write it directly.
    /// </summary>
    internal CornerInfoNew[] CornerInfosNew;


    /// <summary>
    /// Thickness is stored as a float, unlike the double-precision points and vectors around it.
    /// </summary>
    internal float thickness;

    private FrameSteelMaterial platematerial;

    public PartPlate()
    {

    }

    public override string GetObjectStringInfo(bool issimple)
    {
       return null;
    }

    public Frame CreateFrameFromPlate(Vector3d axis1)
    {
        




        return null;
    }
    public Vector3d GetParellelPlateDirection(Vector3d dir)
    {
        return default;
    }

    //--- 2d-3d ---

    public Vector2d ConvertPoint_3d_to_2d(Vector3d point)
    {



        return default;
    }

    public Vector2d[] ConvertPoint_3d_to_2d(Vector3d[] point)
    {


        return null;

    }
    public Vector3d ConvertPoint_2d_to_3d(Vector2d point)
    {



        return default;
    }
    public Vector3d[] ConvertPoint_2d_to_3d(Vector2d[] points)
    {

        return null;

    }
    public Vector2d ConvertPoint_3d_to_2d_normal(Vector3d point)
    {



        return default;
    }
    public Vector3d ConvertPoint_2d_to_3d_normal(Vector2d point)
    {


        return default;

    }
    //--- Edges ---
    public RegionEdgeBase[] GetEdges()
    {
        return null;
    }
    public void SetPlatePoints(SectionDesigner.SectionRegions.RegionEdgeBase[] edges, ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase.CornerInfoNew[] cornerinfos)
    {


    }

    public Vector2d[] PlatePoints
    {
        get
        {

            return null;

        }
    }


    public void SetPlatePoints(params CornerInfo[] infos)
    {

    }
    public void SetPlatePoints(params Vector2d[] points)
    {


    }

    public Vector2d[] GetNotChamferedPoints()
    {
        // Keeps the start point of every edge whose exact runtime type is not ChamferEdge. Because
        // GetType is compared exactly, edges of a type derived from ChamferEdge are kept. Order
        // follows the edge order. For edges A, chamfer, B the result is the start points of A and
        // B. If all edges are chamfers, the result is empty.
        Vector2d[] pl = GetEdges().Where(i => i.GetType() != typeof(SectionDesigner.SectionRegions.Chamfer.ChamferEdge)).Select(i => (Vector2d)i.StartPoint).ToArray();

        return pl;


    }




    public void CalculatePlateMainDirection(out Vector3d v1, out Vector3d v2, out Vector3d normal)
    {
        // The stored axes are returned as they are: v1 from direction1, v2 from direction2, and
        // the normal from direction3.
        v1 = direction1;
        v2 = direction2;
        normal = direction3;
    }

    public void CalculateSize(out float v1length, out float v2length)
    {
        throw new Exception("out size'a bak");
    }

    public float Thickness { get => 0; set { } }

    public double GetArea()
    {
        return 0;
    }

    public override double GetSurfaceArea(SurfaceAreaOption option)
    {
        return 0;
    }

    public override double GetWeight()
    {
        return 0;
    }


    public FrameSteelMaterial PlateMaterial { get => null; set { } }

    public Vector3d MidPlanePosition => default;


    /// <summary>
    /// Hidden from property grids. It is recalculated on every read, and subclasses may override
    /// it.
    /// </summary>
    [Browsable(false)]
    public virtual Vector3d MassCenter => CalculateMassCenter();

    public Vector3d CalculateMassCenter()
    {


        return default;
    }



    public Vector3d GetContourNormal()
    {
        return default;
    }


    //---

    public Vector3d GetEdgeNormal(int edgestartindex, Vector3d? contournormal = null)
    {
        return default;
    }
    public Vector3d GetNotChamferedEdgeNormal(int edgestartindex)
    {
        return default;


    }



    public void FindEdge(int index, out Vector3d p1, out Vector3d p2, out Vector3d normal, bool ileri)
    {

        p1 = default;
        p2 = default;
        normal = default;

    }

    public void FindEdge(int index, Vector3d dir, out Vector3d p1, out Vector3d p2, out Vector3d normal)
    {
        p1 = default;
        p2 = default;
        normal = default;


    }



    /// <summary>
    /// MidPlane and BottomPlane are hidden from property grids while TopPlane stays visible. All
    /// three are rebuilt on every access.
    /// </summary>
    [Browsable(false)]
    public PlaneD MidPlane => GetMidPlane();

    public PlaneD TopPlane => GetTopPlane();

    [Browsable(false)]
    public PlaneD BottomPlane => GetBottomPlane();

    public override void CreateEntity()
    {


    }
    public override SurfaceEntity[] CreateIndivudualEntity()
    {

        return null;
    }

    protected Solid[] GetSolidCut()
    {

        return null;
    }

    public void SplitLineforPlatePolygon(Vector3d points1, Vector3d points2, out Vector2d[] bas, out Vector2d[] son)
    {
        bas = null;
        son = null;

    }

    protected override Solid[] GetTechDrawingSolidInner(DrawingSolidOption option, out bool assingautoparentobject)
    {

        assingautoparentobject = true;
        return null;
    }

    protected Solid[] GetTechDrawingSolidplateInner(DrawingSolidOption option, out bool assingautoparentobject)
    {
        assingautoparentobject = true;
        return null;
    }

    protected override SolidBrep[] GetBrepSolidInner(DrawingSolidOption option, out bool assingautoparentobject)
    {
        assingautoparentobject = true;
        return null;
    }

    public override Model GetModel()
    {

        return null;
    }

    public override bool IsShapeCongruent(ConnectionElement other, ShapeCongruentOption mode)
    {

        return true;

    }

    public override bool IsSame(ConnectionElement other, CopyData copydata)
    {



        return true;
    }

    protected Vector3d GetMoveOfset()
    {
        // The offset is three thicknesses along cthicknessvector. It is reversed only when the
        // part is mirrored and the mirror normal is parallel to direction1. For cthicknessvector
        // (0, 0, 10) this gives (0, 0, 30), or (0, 0, -30) in the mirrored case.
        if (mirrored && mirrorplane.Normal.IsParallelTo(direction1))
        {
            return -3 * cthicknessvector;
        }
        else
        {
            return 3 * cthicknessvector;
        }
    }

    /// <summary>
    /// Explicit IMoveObject implementation, callable only through the interface.
    /// </summary>
    void IMoveObject.Move(CopyData data)
    {

    }

    MoveInfo IMoveObject.MoveInfo => null;

    object IMoveObject.GetParentUpdateObject()
    {

        return null;
    }

    MoveMode IMoveObject.Mode => default;

    public override Vector3f GetNamingPosition()
    {





        return default;
    }
}
