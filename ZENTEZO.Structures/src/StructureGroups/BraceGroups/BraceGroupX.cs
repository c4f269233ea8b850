/*
 * Lays a brace of two crossing diagonals across the panel and adds settings for a mid frame. These
 * are its plane alignment, visibility and section selector, which SetDefaults fills and
 * CreateCopyProperties carries over. Aling ties constraints to the brace frames, tagging them from
 * 4 and 6.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Alings;
using ZENTEZO.Structures.Alings.PositionConstarints;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Collections.Generic;

namespace ZENTEZO.Structures.StructureGroups.BraceGroups
{
    public class BraceGroupX : BraceGroup
    {
        public BraceGroupX()
        {

        }

        public BraceGroupX(Vector3d p1, Vector3d p2, Vector3d p3, Vector3d p4):base(p1,p2,p3,p4)
        {
            this.CreateBrace(p1, p2, p3, p4);
            
        }
        public BraceGroupX(Frame frame1, Frame frame2) : base(frame1, frame2)
        {
            this.CreateBrace(frame1, frame2);
           
        }

        /// <summary>
        /// Runs inside the base constructors, before this class's constructor body. The
        /// parameterless constructor skips it, so copies take these values from
        /// CreateCopyProperties instead.
        /// </summary>
        protected override void SetDefaults()
        {
            base.SetDefaults();
            this.MidBracePlaneAling = PlaneAlingType.TopChord;
            this.BracePlaneAling = PlaneAlingType.TopChord;


            this.MidFrameSectionSelector = new SectionSelector();
            this.IsVisibleMidFrame = true;
        }
        

        public PlaneAlingType MidBracePlaneAling
        { get; set; }


        public bool IsVisibleMidFrame
        {
          
            get;
            set;
               
        }
        
        public SectionSelector MidFrameSectionSelector { get; set; }




        /// <summary>
        /// The two diagonals of the panel, crossing: first bottom corner to the opposite top
        /// corner, second bottom corner to the other.
        /// </summary>
        internal  override SteelBeam[] CreateBraceFrames(out SteelBeam[] diagonalbeams)
        {
            var c = Corners;
            // Corner 0 joins corner 2 and corner 1 joins corner 3, so the two members cross inside
            // the panel.
            diagonalbeams = new[] { CreateBraceFrame(c[0], c[2]), CreateBraceFrame(c[1], c[3]) };
            return diagonalbeams;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Aling(Frame[] frames)
        {
            for (int i = 0; i < frames.Length; i++)
            {
                var frame = frames[i];
                // Only indices below half the count are handled. With 4 frames these are 0 and 1,
                // both with Arasipliscount1. With 3 frames they are 0 and 1, and index 1 passes
                // the inner check and takes Arasipliscount2.
                if (i < frames.Length * 0.5f)
                {
                    int kesimsayi = this.SplitInfo.Arasipliscount1;
                    if (i > frames.Length * 0.5f - 1)
                    {
                        kesimsayi = this.SplitInfo.Arasipliscount2;

                    }
                    var constraint = new FrameAlinger();
                    constraint.Tag = 4 + i;
                    constraint.StructureGroup = this;
                    constraint.Frame = frame;

                    var constraint1 = new PlaneAlingVisibleConstraint();
                    constraint1.Frame = frame;
                    constraint1.Tag = 6 + i;
                    constraint1.IsVisible = true;
                    for (int k = 0; k < kesimsayi; k++)
                    {
                        var constraint2 = new PlaneAlingVisibleConstraint();
                        constraint2.Frame = frame;
                        constraint2.ParentStructureGroup = this.MidStructureGroup;
                        constraint2.IsVisible = this.IsVisibleMidFrame;
                    }
                }
            }


            AlingOther();
            // Every frame is added to Frames1, including those the loop did not handle.
            this.SectionSelector.Frames1.AddRange(frames);
        }


        protected override void AlingOther()
        {
        }


        FrameAlinger createmidframeaxisconstraint(Frame[] frames)
        {

            
            return null;
        }

        public override StructureGroup CreateCopyProperties()
        {
            // The base builds an instance of the actual type, so this cast holds for BraceGroupX
            // and its subclasses.
            var g = (BraceGroupX)base.CreateCopyProperties();
            g.MidBracePlaneAling = MidBracePlaneAling;
            g.IsVisibleMidFrame = IsVisibleMidFrame;
            g.MidFrameSectionSelector = (SectionSelector)MidFrameSectionSelector?.Clone();
            return g;
        }
    }
}
