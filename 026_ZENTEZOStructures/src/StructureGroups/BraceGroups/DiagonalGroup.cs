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

        public bool IsVisibleMidFrame
        {
           
            get;
            set;
              
        } = true;



        public SectionSelector MidFrameSectionSelector { get; set; }



        internal override SteelBeam[] CreateBraceFrames(out SteelBeam[] diagonalbeams)
        {
            diagonalbeams = null;
            return null;
        }




        FrameAlinger createmidframeaxisconstraint()
        {
                var constraint2 = new FrameAlinger();
                return constraint2;
           
        }





        public override StructureGroup CreateCopyProperties()
        {
            return null;
        }
    }




}
