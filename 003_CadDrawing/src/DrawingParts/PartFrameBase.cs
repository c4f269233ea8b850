using CadDrawing.EdgeResults;
using Drawing.Entities;
using ZENTEZO.Graphics;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using WW.Cad.Model.Tables;
using ZENTEZO.Graphics.Drawing.Entities;

namespace CadDrawing.DrawingParts
{
    /// <summary>
    /// Shared base for frame members. It adds centre-line and perpendicular frame-axis drawing
    /// options on top of Part.
    /// </summary>
    public abstract class PartFrameBase : Part
    {
        protected PartFrameBase(HiddenLines.EdgeResultsGroup result, DrawingBase parentdrawing) : base(result, parentdrawing)
        {
        }

        /// <summary>
        /// The model frame this part draws.
        /// </summary>
        public abstract ZENTEZO.Structures.StructureElements.Frames.Frame FrameST { get; }

        private float perpenducularaxisofset;
        /// <summary>
        /// Stored as float, while PartBound coordinates are double, so convert when mixing the two.
        /// </summary>
        public float PerpenducularAxisOfset
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(float);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        protected bool isshowcenterline;
        public bool IsShowCenterLine
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        private bool isshowperpenducularframeaxis;
        public bool IsShowPerpenducularFrameAxis
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override CadDrawing.Snaps.SnapsPoint[] GetSnapsPoint()
        {
            return default(CadDrawing.Snaps.SnapsPoint[]);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Ismarkable()
        {
            return true;
        }

        /// <summary>
        /// Replaces Part's entity build. createcenterline and createpertframeaxisline below append
        /// their lines to the same ents list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CreateEntityInner(List<Entity> ents, bool createhiddenlineifavaible = true)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void createpertframeaxisline(List<Entity> ents)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void createcenterline(List<Entity> ents)
        {
        }

        /// <summary>
        /// Frame members supply their own axes in place of Part's default.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool CalculateMainDirection(out Vector3d v1, out Vector3d v2, out Vector3d v3)
        {
            v1 = default(Vector3d);
            v2 = default(Vector3d);
            v3 = default(Vector3d);
            return true;
        }
    }
}
