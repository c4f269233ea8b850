/*
 * Keeps a structure's grids and stories and derives geometry from them: CalculateBound grows a box
 * over the grids and the story elevations, and GetStoryCount tallies stories per building block.
 * CalculateGridOffsets walks each Aks grid line that crosses a chosen line and places each
 * crossing along it with ProjectPoint. It keeps the nearest and farthest distances, together with
 * the widths met while those extremes moved.
 */
using System.Buffers;
using System.Runtime.CompilerServices;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.FeStructures.BuildingBlocks;
using UnitConversionLib;

namespace ZENTEZO.Structures.Grids;

public partial class GridSystem : CoreApi.AutoSaving.AutoSavable
{

    #region event
    public delegate void GridSystemChanged();
    private GridSystemChanged _grisistemChanged;
    public event GridSystemChanged GridSystemChangedEvent
    {
        add { }
        remove { }
    }
    #endregion



    internal ZENTEZO.Structures.GridNamingOptions namingoption;
    public ZENTEZO.Structures.GridNamingOptions NamingOption
    {
        get => default;
        set { }
    }

    private Structure _structure;
    public Structure Structure
    {
        get => null;
        set { }
    }

    public void updatestorydeltat() { }


    #region constructors

    internal GridSystem()
    {
    }

    public GridSystem(Structure structure)
    {
        Structure = structure;
    }
    #endregion

    #region functions
    public void ClearAllGrids()
    {

    }



    public ZENTEZO.Graphics.BoundingBoxD CalculateBound()
    {
        BoundingBoxD region = BoundingBoxD.CaughtAll;

        // A null or empty Grids returns CaughtAll as is; otherwise the box starts from the first
        // grid's box, even when that grid fails IsValidForTopology.
        if (Grids is Grid[] && Grids.Length > 0) region = Grids[0].BoundingBox;
        else return region;

        foreach (var fe in Grids)
            if (fe.IsValidForTopology)
                region += fe.BoundingBox;

        // Stories without an elevation are skipped; a story at 12.0 adds the point (0,0,12), so
        // the height range reaches 12 even if no grid does.
        foreach (var fe in StructureStories)
            if (fe.Elevation is double)
                region += (0, 0, fe.Elevation.Value);

        return region;
    }
    public void ClearAll()
    {

    }
    #endregion

    #region Grids

    private List<Grid> akslar;
    internal List<Story> StructureStories;

    public Grid[] Grids
    {
        get => null;
        internal set { }
    }

    #region boolean operation

    private void CreateTopology()
    {
    }
    public bool ContainSameGrids(Grid controlgrid)
    {
        return true;
    }

    public Grid[] FindSameGrids()
    {
        return null;
    }

    #region boolean fonksiyon
    private void CalculateGridOffsets(GridLine[] noktalar, out double lowerpostion, out double upperposition, out double lowerofset, out double upperoffset)
    {
        var frompoint = noktalar[0];
        // Only grid, the middle entry, is measured along; topoint supplies its midpoint as the
        // control point for ProjectPoint, so noktalar needs at least three entries.
        var grid = noktalar[1];
        var topoint = noktalar[2];

        Vector2d point1 = grid.FirstPoint;
        Vector2d point2 = grid.SecontPoint;
        Vector2d pointcontrol = (topoint.FirstPoint + topoint.SecontPoint) / 2;
        Vector2d pointyeni1;
        Vector2d pointyeni2;
        // MaxValue and NegativeInfinity mark that no crossing has been recorded yet; the checks
        // after the loop turn any untouched pair into zeros.
        lowerpostion = double.MaxValue;
        upperposition = double.NegativeInfinity;
        double higherOffset = double.NegativeInfinity;
        double lowerOffset = double.MaxValue;
        double offset;
        foreach (var item in Grids)
        {
            // Only GridLine items of type Aks take part; arcs and other line types are skipped.
            if (!(item is GridLine gridLine) || gridLine.Type is not LineAksType.Aks)
                continue;
            Vector2d? point = item.Intersect(grid);
            // A crossing counts only when Intersect finds one and the point also passes
            // gridLine.IsPointInline.
            if (point is null || !gridLine.IsPointInline(point.Value))
                continue;

            ProjectPoint(pointcontrol, point.Value, new[] { point1, point2 }, out pointyeni1, out pointyeni2);
            // A projection that lands on point1 itself moves neither position; it only sets both
            // offsets to this width when the width exceeds the current higher offset.
            if (pointyeni1.IsEqual(point1))
            {
                if (higherOffset < item.Width) { lowerOffset = item.Width; higherOffset = item.Width; }
                continue;

            }

            // Unsigned distance from point1, so crossings on either side of it compare alike; a
            // projection at (3,4) with point1 at the origin gives 5.
            offset = (pointyeni1 - point1).Length;

            // Widths only ratchet up: crossings at 2 with width 0.3, then at 5 with width 0.2,
            // leave upperposition at 5 but higherOffset at 0.3.
            if (offset > upperposition)
            {
                upperposition = offset;
                if (higherOffset < item.Width)
                    higherOffset = item.Width;
            }

            // The lower side mirrors this with widths that only shrink; the first crossing fills
            // both sides because both start at their sentinels.
            if (offset < lowerpostion)
            {
                lowerpostion = offset;
                if (lowerOffset > item.Width)
                    lowerOffset = item.Width;
            }
        }

        if (upperposition == double.NegativeInfinity)
        {
            upperposition = 0;
            higherOffset = 0;
        }

        if (lowerpostion == double.MaxValue)
        {
            lowerpostion = 0;
            lowerOffset = 0;
        }

        (lowerofset, upperoffset) = (lowerOffset, higherOffset);
    }

    private void ProjectPoint(Vector2d kontrolpoint, Vector2d point, Vector2d[] noktalar, out Vector2d projectilepoint1, out Vector2d projectilepoint2)
    {
        Vector2d noktada = point;
        Vector2d allignedpoint = (noktalar[1] - noktalar[0]).Normalize;

        Line allignedLinePoint1;
        Line unAllignedLinePoint;


        // All points are lifted to zero height: this line runs one unit either way from point
        // along the unit direction of noktalar, and the second line stands vertical through
        // kontrolpoint.
        allignedLinePoint1 = new Line(noktada.ZeroVector3D() - allignedpoint.ZeroVector3D(), noktada.ZeroVector3D() + allignedpoint.ZeroVector3D());

        unAllignedLinePoint = new Line(kontrolpoint.ZeroVector3D(), (kontrolpoint.ZeroVector3D() + new Vector3d(0, 0, 1)));
        // P1 of LinelaKesisiyorMu's result for the two lines, flattened back to 2D, becomes both
        // outputs, so the two out parameters are always equal.
        projectilepoint1 = (FiniteElementEditor.FisikselOperations.KesisimHesaplamalari.LinelaKesisiyorMu(allignedLinePoint1, unAllignedLinePoint).P1
            - Vector3d.ZeroVector).Vector2dPart;
        projectilepoint2 = projectilepoint1;



    }
    #endregion

    #region UpdateVoidUnitsLikeStories
    public void UpdateGridSystem()
    {
    }
    #endregion

    #region Add/Remove aks

    public void AddGrids(params Grid[] aks)
    {
    }

    public void RemoveAks(params Grid[] aks)
    {
    }

    #endregion
    #endregion
    #endregion
    #region Stories

    public Story[] Stories
    {
        get => null;
        internal set { }
    }
    #region get main stories

    public Story[] GetMainStory()
    {
        return null;
    }
    #endregion

    #region aks tabanlı fonksiyonlar
    public int GetStoryCount(ZENTEZO.Structures.FeStructures.BuildingBlocks.BuildingBlock block)
    {
        int sayi = 0;
        // Counts stories whose BuildingBlock equals block by ==; with no match the result is 0.
        foreach (var item in Stories)
        {
            if (item.BuildingBlock == block)
                sayi++;
        }

        return sayi;

    }

    #endregion
    #region Add/Remove Story
    public void AddStories(params Story[] katlar)
    {
    }
    public void ReplaceStories(Story[] katlar)
    {
    }
    public bool IsContainSameStory(Story newstory) => true;
    public bool IsContainSameStory(Story parentstory, float storyheight) => true;
    private void CheckStories()
    {
    }
    public void RemoveStory(params Story[] katlar)
    {
    }
    #endregion
    #endregion

    #region events
    public void FireChangedEvent()
    {
    }
    #endregion



    #region aksGrouping
    public void AutoNamingGrids()
    {

    }
    #endregion

}
