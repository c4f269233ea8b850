using CadDrawing.EdgeResults;
using CadDrawing.Snaps;
using Drawing.Entities;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.ConcreteRebar;
using ZENTEZO.Structures.Namings;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ZENTEZO.Graphics.Drawing.Entities;

namespace CadDrawing.DrawingParts
{
    /// <summary>
    /// Drawing part for a weld. Its marks point at ParentWeld rather than at this part, and it
    /// overrides the three-vector calculateBound.
    /// </summary>
    public class WeldDrawingPart : Part
    {
        public WeldDrawingPart(HiddenLines.EdgeResultsGroup result, DrawingBase parentdrawing) : base(result, parentdrawing)
        {
        }

        public WeldPart WeldPart
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CalculateInfo()
        {
            
        }

        public Weld ParentWeld
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object GetMarkParentElement()
        {
            // The as cast only widens to object, so a null ParentWeld comes back as null.
            return ParentWeld as object;
        }

       
        public override IDrawingPart Drawingpart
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
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateEntityForce()
        {
        }
        /// <summary>
        /// Replaces only the virtual three-vector overload. The two-vector calculateBound in Part
        /// is not virtual and stays shared.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override PartBound calculateBound(Vector3d origin, Vector3d v1, Vector3d v2)
        {
            return default(PartBound);
        }
    }
}
