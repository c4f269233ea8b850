/*
 * Lays a brace of two members that run down from the panel's top corners and meet at the middle of
 * its bottom side. The constructors let the base set defaults and then lay the brace on the given
 * points or frames.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Alings.PositionConstarints;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups;

namespace ZENTEZO.Structures.StructureGroups.BraceGroups
{
    public class BraceGroupBottomSlope : BraceGroup
    {
        public BraceGroupBottomSlope()
        {

        }

        public BraceGroupBottomSlope(Vector3d p1, Vector3d p2, Vector3d p3, Vector3d p4):base(p1,p2,p3,p4)
        {
            this.CreateBrace(p1, p2, p3, p4);
        }
        public BraceGroupBottomSlope(Frame frame1,Frame frame2):base(frame1,frame2)
        {
            this.CreateBrace(frame1, frame2);
        }



        /// <summary>
        /// Two members sloping down from the top corners to the middle of the bottom side.
        /// </summary>
        internal override SteelBeam[] CreateBraceFrames(out SteelBeam[] diagonalbeams)
        {
            var c = Corners;
            // The midpoint of the offset bottom corners; for example, c0=(0,0,0.5) and
            // c1=(6,0,0.5) give (3,0,0.5).
            var bottom = (c[0] + c[1]) / 2;
            diagonalbeams = new[] { CreateBraceFrame(c[3], bottom), CreateBraceFrame(c[2], bottom) };
            return diagonalbeams;
        }

    }
}
