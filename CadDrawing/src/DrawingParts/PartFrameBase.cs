/*
 * Adds frame-specific drawing to a part: snap points at the ends of the frame's axis, a centre
 * line along the axis, and cross lines at its two ends on the centre-line layer. The main
 * directions come from the frame. AxisLines produces those lines for both the screen entities and
 * the DXF output, so the two match. When FrameST is null, no axis lines or axis snaps are added
 * and the drawing's own axes are used.
 */
using CadDrawing.EdgeResults;
using Drawing.Entities;
using ZENTEZO.Graphics;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using WW.Cad.Model.Tables;
using ZENTEZO.Graphics.Drawing.Entities;

namespace CadDrawing.DrawingParts
{
    public abstract class PartFrameBase : Part
    {
        protected PartFrameBase(HiddenLines.EdgeResultsGroup result, DrawingBase parentdrawing) : base(result, parentdrawing)
        {
        }

        /// <summary>
        /// The model frame this part draws.
        /// </summary>
        public abstract ZENTEZO.Structures.StructureElements.Frames.Frame FrameST { get; }

        /// <summary>
        /// Extra length, in drawing millimetres, added on each side of the axis to half the part's
        /// height when the cross lines are sized.
        /// </summary>
        private float perpenducularaxisofset;
        public float PerpenducularAxisOfset
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return perpenducularaxisofset;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                perpenducularaxisofset = value;
            }
        }

        protected bool isshowcenterline;
        public bool IsShowCenterLine
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return isshowcenterline;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                isshowcenterline = value;
            }
        }

        private bool isshowperpenducularframeaxis;
        public bool IsShowPerpenducularFrameAxis
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return isshowperpenducularframeaxis;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                isshowperpenducularframeaxis = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override CadDrawing.Snaps.SnapsPoint[] GetSnapsPoint()
        {
            // The part's corners and the ends of its axis.
            var frame = FrameST;
            // A missing frame adds no axis ends, which leaves only the base snap points.
            var ends = frame == null ? new Vector3d[0] : new[] { frame.DrawStart, frame.DrawEnd };
            return base.GetSnapsPoint().Concat(ends.Select(p => new CadDrawing.Snaps.SnapsPoint(p, ParentDrawing.ProjectPoint(p), ParentDrawing.TransformPoint(p), ParentDrawing))).ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Ismarkable()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CreateEntityInner(List<Entity> ents, bool createhiddenlineifavaible = true)
        {
            // Edges are added first, then the axis lines, so all of them end up in the one entity
            // group.
            base.CreateEntityInner(ents, createhiddenlineifavaible);
            if (IsShowCenterLine)
                createcenterline(ents);
            if (IsShowPerpenducularFrameAxis)
                createpertframeaxisline(ents);
        }

        /// <summary>
        /// The frame's axis on the drawing, and the lines across it at its ends (drawing
        /// millimetres, shortened).
        /// </summary>
        IEnumerable<(Vector2d, Vector2d)> AxisLines(bool perpendicular)
        {
            var frame = FrameST;
            if (frame == null)
                yield break;
            var a = ParentDrawing.TransformPoint(frame.DrawStart);
            var b = ParentDrawing.TransformPoint(frame.DrawEnd);
            var s = new Vector2d(a.x, a.y);
            var e = new Vector2d(b.x, b.y);
            if (!perpendicular)
            {
                yield return (s, e);
                yield break;
            }
            // A zero-length axis falls back to the x direction, so Normalize is never given a zero
            // vector.
            var d = (e - s).Length == 0 ? new Vector2d(1, 0) : (e - s).Normalize();
            // The cross line is the axis direction turned 90° left, half its length being offset
            // plus half the bound's height. For example, an axis along x with offset 10 and height
            // 200 gives n = (0, 110), so each end gets a 220-long line.
            var n = new Vector2d(-d.y, d.x) * (PerpenducularAxisOfset + (PartBound?.Height ?? 0) / 2);
            yield return (s - n, s + n);
            yield return (e - n, e + n);
        }

        public override void SaveDxf(WW.Cad.Model.DxfModel document, double scale)
        {
            base.SaveDxf(document, scale);
            // The centre line comes first, then the cross lines; each flag adds only its own
            // lines.
            var lines = (IsShowCenterLine ? AxisLines(false) : Enumerable.Empty<(Vector2d, Vector2d)>()).Concat(IsShowPerpenducularFrameAxis ? AxisLines(true) : Enumerable.Empty<(Vector2d, Vector2d)>());
            foreach (var (a, b) in lines)
                document.Entities.Add(new WW.Cad.Model.Entities.DxfLine(ParentDrawing.ToPage(a, scale), ParentDrawing.ToPage(b, scale)) { Layer = LayerCenterLine });
        }

        /// <summary>
        /// Adds two light-grey lines at z 0, one across each end of the axis.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void createpertframeaxisline(List<Entity> ents)
        {
            foreach (var (a, b) in AxisLines(true))
                ents.Add(new ZENTEZO.Graphics.Drawing.Entities.LinedEntities.LinedEntityCad(new Vector3d(a.x, a.y, 0), new Vector3d(b.x, b.y, 0), System.Drawing.Color.LightGray) { Layer = LayerCenterLine });
        }

        /// <summary>
        /// Adds one light-grey line at z 0 along the whole axis.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void createcenterline(List<Entity> ents)
        {
            foreach (var (a, b) in AxisLines(false))
                ents.Add(new ZENTEZO.Graphics.Drawing.Entities.LinedEntities.LinedEntityCad(new Vector3d(a.x, a.y, 0), new Vector3d(b.x, b.y, 0), System.Drawing.Color.LightGray) { Layer = LayerCenterLine });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool CalculateMainDirection(out Vector3d v1, out Vector3d v2, out Vector3d v3)
        {
            // Along the frame, and its section's width and depth directions.
            var frame = FrameST;
            // Without a frame the drawing's own axes are used.
            if (frame == null)
                return base.CalculateMainDirection(out v1, out v2, out v3);
            v1 = frame.DirectionX;
            v2 = frame.DirectionY;
            v3 = frame.DirectionZ;
            return true;
        }
    }
}
