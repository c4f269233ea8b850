/*
 * Lays a brace of two members that rise from the panel's bottom corners and meet at the middle of
 * its top side. The constructors let the base set defaults and then lay the brace on the given
 * points or frames.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Alings.PositionConstarints;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.StructureGroups.BraceGroups
{
    public class BraceGroupTopSlope : BraceGroup
    {
        public BraceGroupTopSlope()
        {
        }
        public BraceGroupTopSlope(Vector3d p1, Vector3d p2, Vector3d p3, Vector3d p4):base(p1,p2,p3,p4)
        {
            this.CreateBrace(p1, p2, p3, p4);
           

        }
        public BraceGroupTopSlope(Frame frame1, Frame frame2) : base(frame1, frame2)
        {
            this.CreateBrace(frame1, frame2);
          
        }

        /// <summary>
        /// Two members sloping up from the bottom corners to the middle of the top side.
        /// </summary>
        internal override SteelBeam[] CreateBraceFrames(out SteelBeam[] diagonalbeams)
        {
            var c = Corners;
            // The midpoint of the offset top corners; for example, c2=(6,0,3.7) and c3=(0,0,3.7)
            // give (3,0,3.7).
            var top = (c[2] + c[3]) / 2;
            diagonalbeams = new[] { CreateBraceFrame(c[0], top), CreateBraceFrame(c[1], top) };
            return diagonalbeams;
        }
    }
}
