/*
 * Cuts one end of Frame1 against Frame2. Create and update both call cutframe_to_other with Frame2
 * as the main member and Frame1 as the sub member, so the argument order decides which frame gets
 * cut. A nonzero CutAngle builds the plane from CutEnd, CutPoint and the angle. Otherwise the sub
 * member's end nearest the main axis is cut at the main member's face, offset by Ofset.
 */
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Runtime.CompilerServices;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Graphics.Drawing.Entities;
using Point = ZENTEZO.Graphics.Vector3d;

namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    public partial class CutFrameFrameEnd : Cut
    {
        public Frame Frame1 { [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public Frame Frame2 { [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public FrameFrameCutType CutType {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }    
        public AlingCenterType CenterAlingType{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set; 
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal CutFrameFrameEnd() : base()
        {
            
        }
        /// <summary>
        /// Ofset defaults to 0, which puts the cut right at the main member's face.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CutFrameFrameEnd(Frame frame1, Frame frame2, FrameFrameCutType type, float ofset = 0) : base()
        {
            Frame1 = frame1;
            Frame2 = frame2;
            CutType = type;
            Ofset = ofset;
        }
        public float Ofset
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get ;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set ;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float getofset()
        {        
                return this.Ofset;       
        }
    
        public PartPlate[] OfsetPlates {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
    }
    public partial class CutFrameFrameEnd //methods
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CreateInner()
        {
            // The order matters: Frame2 is passed as the main member, and Frame1 is the member
            // that gets cut.
            cutframe_to_other(Frame2, Frame1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void UpdateInner()
        {
            cutframe_to_other(Frame2, Frame1);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cut_centerline()
        {
            if (CenterAlingType == AlingCenterType.None) return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        /// <summary>
        /// The sub member's end nearest the main one is cut at the main member's face, the offset
        /// further off; a joint's end cut (its angle given) at its end, through its point (in the
        /// member's axes there), at its angle to the member's axis, turned towards the main one.
        /// </summary>
        private void cutframe_to_other(Frame main, Frame sub)
        {
            // When either frame is null, nothing is cut and no end cut is set.
            if (main == null || sub == null) return;
            // CutAngle goes straight into Math.Sin and Math.Cos, so it is in radians. Exactly 0
            // selects the face cut below.
            if (CutAngle != 0)
            {
                var end = CutEnd == PurlinConnections.FrameEnds.Start ? sub.DrawStart : sub.DrawEnd;
                var x = sub.DirectionX.Normalize();
                // The part of the main member's axis at right angles to the sub axis. For example,
                // x = (1,0,0) and a main axis of (0.707,0.707,0) give (0,0.707,0).
                var towardmain = main.DirectionX.Normalize() - x * x.Dot(main.DirectionX.Normalize());
                // Parallel axes give a near-zero vector, so the plane falls back to square with
                // the sub axis. Otherwise the normal is x·sin(a) − t·cos(a); a = π/2 gives x,
                // which is a square cut.
                var normal = towardmain.Length < 1e-9 ? x : x * System.Math.Sin(CutAngle) - towardmain.Normalize() * System.Math.Cos(CutAngle);
                // CutPoint is measured from the chosen end along the sub member's own normalized
                // X, Y and Z axes.
                var point = end + x * CutPoint.X + sub.DirectionY.Normalize() * CutPoint.Y + sub.DirectionZ.Normalize() * CutPoint.Z;
                // The end cut here comes from CutEnd, not from which end is nearer the main
                // member.
                SetFrameEndCut(sub, new PlaneD(point, normal), CutEnd == PurlinConnections.FrameEnds.Start);
                return;
            }
            // Cuts the end nearer the main axis; equal distances pick the start.
            var isstart = main.DistanceToAxis(sub.DrawStart) <= main.DistanceToAxis(sub.DrawEnd);
            SetFrameEndCut(sub, FrameFacePlane(main, sub, isstart, getofset()), isstart);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cutframe_to_other_subplaneray(Frame main, Frame sub)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ConnectionElement CreateCopy()
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Entity[] CreateCutEntities()
        {
            return null;
        }
    }

}
