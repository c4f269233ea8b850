using CadDrawing.EdgeResults;
using CadDrawing.HiddenLines;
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

        WeldPart weldpart;
        /// <summary>
        /// The run of the weld drawn, when only one of its runs is; its throats then give the mark.
        /// </summary>
        public WeldPart WeldPart
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return weldpart; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { weldpart = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CalculateInfo()
        {
            // A weld has no hidden parts of its own: all its lines count as visible.
            base.CalculateInfo();
            VisibleLineCount += HiddenLineCount + SelfHiddenLineCount;
            HiddenLineCount = SelfHiddenLineCount = 0;
        }

        public Weld ParentWeld
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ParentObject as Weld; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object GetMarkParentElement()
        {
            // The as cast only widens to object, so a null ParentWeld comes back as null.
            return ParentWeld as object;
        }

       
        /// <summary>
        /// The part the weld is laid on.
        /// </summary>
        public override IDrawingPart Drawingpart
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ParentWeld?.MainPart as IDrawingPart; }
        }

        /// <summary>
        /// The throat (a, mm) of the weld, of both sides where they differ: "a5" or "a5/a4".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetMarkLabel()
        {
            float a1 = weldpart?.a1 ?? ParentWeld?.a1main ?? 0, a2 = weldpart?.a2 ?? ParentWeld?.a2main ?? 0;
            return a2 > 0 && a2 != a1 ? "a" + a1 + "/a" + a2 : "a" + a1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Ismarkable()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CreateEntityInner(List<Entity> ents, bool createhiddenlineifavaible = true)
        {
            // Drawn when the drawing shows welds.
            if (ParentDrawing?.Setting?.IsShowWeld == true)
                AddWeldLines(ents);
        }

        void AddWeldLines(List<Entity> ents)
        {
            if (HiddenSurfResult.Edges.Length > 0)
                ents.Add(createEntity(HiddenSurfResult.Edges, true, LineType.Visible, SelectVisibleLayer(this)));
        }

        /// <summary>
        /// Draws the weld whatever the drawing's setting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateEntityForce()
        {
            var ents = new List<Entity>();
            AddWeldLines(ents);
            group = new EntityGroup(ents.ToArray());
        }

        public override void SaveDxf(WW.Cad.Model.DxfModel document, double scale)
        {
            if (ParentDrawing?.Setting?.IsShowWeld == true)
                base.SaveDxf(document, scale);
        }
        /// <summary>
        /// Replaces only the virtual three-vector overload. The two-vector calculateBound in Part
        /// is not virtual and stays shared.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override PartBound calculateBound(Vector3d origin, Vector3d v1, Vector3d v2)
        {
            return HiddenSurfResult.Edges.Length == 0 ? null : new PartBound(HiddenSurfResult.Edges, origin, v1, v2);
        }
    }
}
