using ZENTEZO.Graphics;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.Grids.Initilizers;

namespace ZENTEZO.Structures.Grids;

/// <summary>
/// Curved grid axis whose shape is held as a centre, a radius and first and last angles.
/// </summary>
public class GridArc : Grid
{
    private double _radius;

    #region constructors

    public GridArc(string Label, Vector2d v1, Vector2d v2, Vector2d v3)
    {
    }

    public GridArc(Vector3d center, double r)
    {
    }
    public GridArc()
    {
    }
    #endregion

    #region propeties

    /// <summary>
    /// The float members give an editing view of the geometry, while Radius, AngleFirst and
    /// AngleLast carry it as doubles.
    /// </summary>
    public float RadiusEditor { get => 0; set { } }
    public float AngleFirstEditor { get => 0; set { } }
    public float AngleLastEditor { get => 0; set { } }
    public float CenterX { get => 0; set { } }
    public float CenterY { get => 0; set { } }
    public Vector2d Center { get; set; }
    public double Radius { get => 0; set { } }
    private double _angleFirst;

    public double AngleFirst
    {
        get => 0;
        set { }
    }

    private double _angleLast;

    public double AngleLast
    {
        get => 0;
        set { }
    }

    #endregion

    #region functions

    public override Vector2d? Intersect(Grid grid)
    {
        return null;
    }

    public override Vector2d? IntersectInfinite(Grid grid)
    {
        return null;
    }

    public override MoveInfo MoveInfo { get; }

    public override void Move(CopyData data)
    {
    }

    #endregion

    #region copy operations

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
