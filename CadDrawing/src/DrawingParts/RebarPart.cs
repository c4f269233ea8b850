/*
 * Draws a reinforcing bar. Its mark label comes from the bar's own mark. Its visible lines are
 * grouped into one thick entity on the rebar layer, and hidden lines, when shown, go as one thin
 * entity to the hidden layer.
 */
using CadDrawing.EdgeResults;
using CadDrawing.HiddenLines;
using CadDrawing.Snaps;
using Drawing.Entities;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.ConcreteRebar;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using WW.Cad.Model.Tables;
using ZENTEZO.Graphics.Drawing.Entities;

namespace CadDrawing.DrawingParts
{
    public class RebarPart : Part
    {
        public RebarPart(HiddenLines.EdgeResultsGroup result, DrawingBase parentdrawing) : base(result, parentdrawing)
        {
        }

        public RebarBase Rebar
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ParentObject as RebarBase; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetMarkLabel()
        {
            // Null when the model object is not a RebarBase.
            return Rebar?.GetMark();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Ismarkable()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CreateEntityInner(List<Entity> ents, bool createhiddenlineifavaible = true)
        {
            // The bar's visible lines drawn thick on the rebar layer; its hidden lines as any part's.
            var visible = HiddenSurfResult.Edges.Where(e => e.linetype == LineType.Visible).ToArray();
            // Visible lines are drawn whatever the filter flags say; an empty set adds no entity.
            if (visible.Length > 0)
                ents.Add(createEntity(visible, true, LineType.Visible, LayerRebar));
            // Self-hidden lines are left out here, unlike in Part.IsEdgeShown.
            var hidden = HiddenSurfResult.Edges.Where(e => createhiddenlineifavaible && e.linetype == LineType.Hidden && IsShowHiddenLine).ToArray();
            if (hidden.Length > 0)
                ents.Add(createEntity(hidden, false, LineType.Hidden, LayerHiddenModel));
        }
    }

}
