/*
 * Arc-shaped grid kept as a partial Grid subclass, with its radius and its first and last angles
 * stored in private doubles. Its editor-facing float properties read zero and ignore assignment,
 * and its copy and comparison overrides return fixed results without consulting those fields.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.CopyOperations;

namespace ZENTEZO.Structures.Grids;

public partial class GridArc : Grid
{
    private double _radius;

    #region constructors
    public GridArc()
    {
    }
    #endregion

    #region propeties

    public float RadiusEditor { get => 0; set { } }
    public float AngleFirstEditor { get => 0; set { } }
    public float AngleLastEditor { get => 0; set { } }
    public float CenterX { get => 0; set { } }
    public float CenterY { get => 0; set { } }
    private double _angleFirst;

    private double _angleLast;

    #endregion
    #region functions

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
