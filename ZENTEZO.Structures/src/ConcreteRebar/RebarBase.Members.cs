using System.Drawing;
using System.Linq;
using Drawing.Entities;
using ZENTEZO.Graphics.Drawing.Entities;

namespace ZENTEZO.Structures.ConcreteRebar;

public abstract partial class RebarBase
{
    /// <summary>
    /// The entity group CreateEntity builds (DrawingEntity); null until it has run.
    /// </summary>
    private EntityGroup enn;

    /// <summary>
    /// For a bar made before its parent is known (a stirrup laid by its info); Parent is set later.
    /// </summary>
    protected RebarBase()
    {
    }

    /// <summary>
    /// The box round the bar's points.
    /// </summary>
    public ZENTEZO.Graphics.BoundingBoxD GetBoundingBox()
    {
        var points = GetRebarPoints()?.SelectMany(p => p).ToArray();
        if (points == null || points.Length == 0)
            return default;
        return new ZENTEZO.Graphics.BoundingBoxD(new ZENTEZO.Graphics.Vector3d(points.Min(p => p.X), points.Min(p => p.Y), points.Min(p => p.Z)),
            new ZENTEZO.Graphics.Vector3d(points.Max(p => p.X), points.Max(p => p.Y), points.Max(p => p.Z)));
    }

    /// <summary>
    /// The bar's group is highlighted in the bar's colour with the rebar edge colour.
    /// </summary>
    private void SetHighLightedColors()
    {
        enn.lastselectedcolor = GetColor();
        enn.lastselectedgecolor = DefaultColors.RebarColor;
    }

    /// <summary>
    /// A copy of the bar in parent, with no drawing of its own yet.
    /// </summary>
    protected RebarBase CloneFor(IRebarParent parent)
    {
        var copy = (RebarBase)MemberwiseClone();
        copy.Parent = parent;
        copy.enn = null;
        return copy;
    }

    private static ZENTEZO.Graphics.Vector2d multiplyVector(ZENTEZO.Graphics.Vector2d vector, double scale) => vector * scale;
}
