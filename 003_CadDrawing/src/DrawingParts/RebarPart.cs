using CadDrawing.EdgeResults;
using CadDrawing.Snaps;
using Drawing.Entities;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.ConcreteRebar;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using WW.Cad.Model.Tables;
using ZENTEZO.Graphics.Drawing.Entities;

namespace CadDrawing.DrawingParts
{
    /// <summary>
    /// Drawing part for a reinforcing bar, exposed through Rebar. It supplies its own mark label
    /// and its own entity build.
    /// </summary>
    public class RebarPart : Part
    {
        public RebarPart(HiddenLines.EdgeResultsGroup result, DrawingBase parentdrawing) : base(result, parentdrawing)
        {
        }

        public RebarBase Rebar
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetMarkLabel()
        {
            return default(string);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Ismarkable()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CreateEntityInner(List<Entity> ents, bool createhiddenlineifavaible = true)
        {
          
        }
    }

}
