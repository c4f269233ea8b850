/*
 * Straight grid line given by two plan-view endpoints, from which its unit direction, normal and
 * upright plane are recomputed on every read. The intersection methods first intersect the two
 * lines' upright planes and return null when that result fails a tolerance check. Otherwise they
 * let GridGeometry.LineProjection compute the point, and the angle methods compare directions
 * only.
 */
using System.Runtime.CompilerServices;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.CopyOperations;

namespace ZENTEZO.Structures.Grids;
public class GridLine : Grid, CoreApi.IStringInfoObject
{
    #region properties

    private LineAksType _lineaksType;
    internal Grid bound1;
    internal Grid bound2;

    public LineAksType Type
    {
        get => default;
        set { }
    }

    public ZENTEZO.Graphics.Vector2d FirstPoint { get; set; }
    public ZENTEZO.Graphics.Vector2d SecontPoint { get; set; }

    #endregion

    #region CoreInterface

    public string GetObjectStringInfo(bool issimple)
    {
        return null;
    }


    /// <summary>
    /// Replaces both endpoints; Direction, Normal and VerticalPlane follow at once because they are
    /// computed on each read.
    /// </summary>
    public void SetPosition(Vector2d first, Vector2d end)
    {
        FirstPoint = first;
        SecontPoint = end;
    }
    #endregion

    /// <summary>
    /// For endpoints (0,0) and (3,4) this is (0.6,0.8); the endpoints must differ for the
    /// normalized difference to be a direction.
    /// </summary>
    public Vector2d Direction => (SecontPoint - FirstPoint).Normalize;
    public Vector2d Normal => Direction.Normal;
    #region functions
    public void SetBound(Grid bound1, Grid bound2,bool RaiseUpdate=true)
    {
    }

    public Grid BoundGrid1 { get => null; set { } }
    public Grid BoundGrid2 { get => null; set { } }

    public override bool Bounded => true;
    #endregion

    #region editor functions

    public float XOrtak
    {
        get => 0;
        set { }
    }
    public float YOrtak
    {
        get => 0;
        set { }
    }
    public float X1Editor { get => 0; set { } }
    public float X2Editor { get => 0; set { } }
    public float Y1Editor { get => 0; set { } }
    public float Y2Editor { get => 0; set { } }
    public double X1
    {
        get => 0;
        set { }
    }
    public double X2
    {
        get => 0;
        set { }
    }
    public double Y1
    {
        get => 0;
        set { }
    }
    public double Y2
    {
        get => 0;
        set { }
    }

    #endregion
    public GridLine()
    { }
    public GridLine(Vector2d first, Vector2d secont, string Label)
    {

        FirstPoint = first;
        SecontPoint = secont;
        // this. is required because the parameter of the same name shadows the Label property.
        this.Label = Label;
        topologyVerticies = new Vector2d[2] { FirstPoint, SecontPoint };

    }
    public GridLine(Vector2d first, Vector2d secont)
    {

        FirstPoint = first;
        SecontPoint = secont;
        topologyVerticies = new Vector2d[2] { FirstPoint, SecontPoint };

    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public double FindAngle(GridLine grid)
    {
        // Uses only the other line's direction, so its position and length do not affect the
        // angle.
        return FindAngle(grid.Direction);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public double FindAngle(Vector2d dir)
    {
        // Offers both dir and its reverse, together with 2.0, and takes .Value of the result
        // without checking it first.
        return Direction.GetAngleWithGivenDirection(dir, -dir, 2.0).Value;
    }

    #region functions
     
    [MethodImpl(MethodImplOptions.NoInlining)]
     internal Vector2d? IntersectLoose(Grid a)
     {
        if (a is GridLine line)
        {
            // Same plane test as Intersect but with tolerance .001 in place of 1e-4.
            return this.VerticalPlane.Intersec(line.VerticalPlane).IsValid(.001) ? GridGeometry.LineProjection.IntersectSegment(line.FirstPoint, line.SecontPoint, FirstPoint) : (Vector2d?)null;
        }
        return null;
     }
    public override Vector2d? Intersect(Grid grid)
    {
        if (grid is GridLine line)
        {
            PlaneD? plane = this.VerticalPlane.Intersec(line.VerticalPlane);


            // IntersectSegment only runs when the upright planes' intersection passes IsValid
            // within 1e-4; any grid that is not a GridLine also yields null.
            if (!plane.IsValid(1e-4)) return null;
            // Passes the other line's endpoints together with this line's FirstPoint.
            return GridGeometry.LineProjection.IntersectSegment(line.FirstPoint, line.SecontPoint, FirstPoint);
        }
        return null;
    }
    public override Vector2d? IntersectInfinite(Grid grid)
    {
        if (grid is GridLine line)
        {
            PlaneD? plane = this.VerticalPlane.Intersec(line.VerticalPlane);
            if (!plane.IsValid(1e-4)) return null;
            // Differs from Intersect only by calling IntersectLine instead of IntersectSegment.
            return GridGeometry.LineProjection.IntersectLine(line.FirstPoint, line.SecontPoint, FirstPoint);
        }
        return null;
    }
    #endregion
    #region move and copy operations
    public override void Move(CopyData data)
    {

    }

    public override object[] MoveWithElements(CopyData data, double gridofset, bool isaddundoredo)
    {
        return null;
    }

    /// <summary>
    /// Plane through both endpoints at zero height and a point one unit above the second endpoint,
    /// so it stands upright along the line in plan; a new plane is built on each access.
    /// </summary>
    public PlaneD VerticalPlane => new(FirstPoint.Z0Vector3D(), SecontPoint.Z0Vector3D(), SecontPoint.Z0Vector3D() + new Vector3d(0, 0, 1));

    public override MoveInfo MoveInfo { get; }

    internal override Grid CreateCopy(CopyData data)
    {
        return null;
    }

    public override Grid CreateCopyProperties()
    {
        return null;
    }

    public override bool IsSame(Grid grid)
    {
        return true;
    }

    #endregion
}
