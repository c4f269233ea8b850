using System.Drawing;
using Drawing.Entities;
using ZENTEZO.Graphics.Drawing.Entities;

namespace ZENTEZO.Structures.ConcreteRebar;

public abstract partial class RebarBase
{
    /// <summary>
    /// The entity group CreateEntity builds (DrawingEntity); null until it has run.
    /// </summary>
    private EntityGroup enn;

    // How a rebar is drawn and selected is left to the rebar kinds: the drawing RebarBase had for
    // them (RebarBase.Unbuilt.cs) is written against a drawing API no part holds.
    public abstract void CreateEntity();

    public abstract void SelectEntity(Color? color, Color? edgecolor, Mode mode);

    public abstract void DeSelectEntity();
}
