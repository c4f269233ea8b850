/*
 * Lays a brace of one diagonal across the panel, with IsChangeDirection choosing which pair of
 * corners it joins. It also keeps settings for a mid frame that CreateCopyProperties carries over.
 * Aling ties constraints to each brace frame, tagged 4, 6 and 8 onward. It then aligns the mid
 * group's first frame to the plane chosen by BracePlaneAling and adds both sets of frames to the
 * section selector.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Alings;
using ZENTEZO.Structures.Alings.PositionConstarints;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Collections.Generic;
using System.Linq;

namespace ZENTEZO.Structures.StructureGroups.BraceGroups
{
    public partial class DiagonalGroup : BraceGroup
    {
        public DiagonalGroup()
        {

        }

        public DiagonalGroup(Vector3d p1, Vector3d p2, Vector3d p3, Vector3d p4) : base(p1, p2, p3, p4)
        {
            this.CreateBrace(p1, p2, p3, p4);
           
        }
        public DiagonalGroup(Frame frame1, Frame frame2) : base(frame1, frame2)
        {
            this.CreateBrace(frame1, frame2);
           
        }





        public PlaneAlingType MidBracePlaneAling
        { get; set; }

        /// <summary>
        /// Starts true from its initializer, so copies made through the parameterless constructor
        /// are visible too.
        /// </summary>
        public bool IsVisibleMidFrame
        {
           
            get;
            set;
              
        } = true;



        public SectionSelector MidFrameSectionSelector { get; set; }



        /// <summary>
        /// One diagonal across the panel, from the first bottom corner to the opposite top corner,
        /// or from the second bottom corner when IsChangeDirection is set.
        /// </summary>
        internal override SteelBeam[] CreateBraceFrames(out SteelBeam[] diagonalbeams)
        {
            var c = Corners;
            // Without the flag the diagonal runs from corner 0 to corner 2; with it, from corner 1
            // to corner 3.
            diagonalbeams = new[] { IsChangeDirection ? CreateBraceFrame(c[1], c[3]) : CreateBraceFrame(c[0], c[2]) };
            return diagonalbeams;
        }




        /// <summary>
        /// Returns a fresh aligner; Aling fills in its group, frame and tag.
        /// </summary>
        FrameAlinger createmidframeaxisconstraint()
        {
                var constraint2 = new FrameAlinger();
                return constraint2;
           
        }





        public override StructureGroup CreateCopyProperties()
        {
            var g = (DiagonalGroup)base.CreateCopyProperties();
            g.MidBracePlaneAling = MidBracePlaneAling;
            g.IsVisibleMidFrame = IsVisibleMidFrame;
            g.MidFrameSectionSelector = (SectionSelector)MidFrameSectionSelector?.Clone();
            return g;
        }

        /// <summary>
        /// MidStructureGroup, SplitInfo's owner settings and SectionSelector must all be set before
        /// this runs.
        /// </summary>
        protected override void Aling(Frame[] frames)
        {
            for (int i = 0; i < frames.Length; i++)
            {
                var frame = frames[i];

                var constraint = new FrameAlinger();
                constraint.StructureGroup = this;
                constraint.Frame = frame;
                constraint.Tag = 4 + i;

                var constraint1 = new PlaneAlingVisibleConstraint();
                constraint1.Frame = frame;
                constraint1.Tag = 6 + i;

                constraint1.IsVisible = true;

                var constraint2 = new PlaneAlingVisibleConstraint();
                constraint2.Frame = frame;
                constraint2.Tag = 8 + i;

                constraint2.ParentStructureGroup = this.MidStructureGroup;
                constraint2.IsVisible = this.IsVisibleMidFrame;
            }

            // This local shadows the property of the same name for the rest of the method.
            StructureGroup MidStructureGroup = this.MidStructureGroup;
            // Cast throws if any child is not a SteelBeam, and the First calls below throw if the
            // mid group has no children.
            SteelBeam[] midframes = MidStructureGroup.GetChildren().Cast<SteelBeam>().ToArray();

            FrameAlinger midframeaxisconstraint = this.createmidframeaxisconstraint();
            midframeaxisconstraint.StructureGroup = this;
            midframeaxisconstraint.Frame = midframes.First();
            midframeaxisconstraint.Tag = 10;

            PlaneAlingConstraint midframealingconstraint = new PlaneAlingConstraint();
            midframealingconstraint.Frame = midframes.First();
            midframealingconstraint.MainStructureGroup = this;
            // The mid frame's target plane comes from BracePlaneAling, not from
            // MidBracePlaneAling.
            midframealingconstraint.ConstraintDefinition.TargetPlane = this.BracePlaneAling.OutPlaneDefinition();

            this.SectionSelector.Frames1.AddRange(frames);
            // Brace frames go to Frames1 and mid frames to Frames2, so each set takes its section
            // from its own list.
            this.SectionSelector.Frames2.AddRange(midframes);
        }

    
    }




}
