/*
 * Bores a cylindrical hole of diameter Çap through two frames at their intersection midpoint. The
 * cylinder is bounded by one plane through that point, one through it facing against the
 * cylinder's axis, and the main frame's start and end planes. The hole is built from both frame
 * axes. It becomes a solid once for each frame that is visible, inside that frame's bounding
 * shape.
 */
using System.Collections.Generic;
using ZENTEZO.FiniteElements;
using Drawing.Entities;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using System.Xml.Serialization;

namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    public class RodHoleCut:CutSolid
    {
        public Frame MainFrame;
        public Frame OtherFrame;
        public float Çap;

        public RodHoleCut( Frame mainframe, Frame otherframe, float cap):base()
        {
            MainFrame = mainframe;
            OtherFrame = otherframe;
            Çap = cap;
            
            
            // Both frames are registered here in the constructor, which is why
            // AddCutToConnectedElements is left empty.
            AddConnectedElement(mainframe);
            AddConnectedElement(OtherFrame);

        }

        internal override void AddCutToConnectedElements()
        {
        }

        public override Solid[] GetCutSolid(ModelSolidOption option)
        {
            // The angle is compared for exact equality with Pi.pi / 2. Only a pair at exactly that
            // angle uses the other frame's OrigonalL; every other pair uses its axis.
            var axis1 = (MainFrame.ElementVector.SafeAngleFrom(OtherFrame.ElementVector, null) == (Pi.pi / 2)) ? OtherFrame.ElementCoordinateSystem.OrigonalL : OtherFrame.ElementVector;


            var cross = axis1.cross(MainFrame.ElementVector);

            // axis2 lies across the main axis, in the plane of axis1 and the main axis. Taking
            // cross as the right-handed cross product, main (1,0,0) and axis1 (1,0,1) give cross
            // (0,1,0) and axis2 (0,0,1), so the cylinder runs along Z.
            var axis2 = MainFrame.ElementVector.cross(cross);

            var cr1 = cross.SafeNormalize(default);

            var axis3 = cr1.SafeNormalize(default);

            var axis22 = axis2.SafeNormalize(default);
            var node = IntersectionMidPoint();
            // The radius is Çap/2. The cylinder is capped by planes at the midpoint, facing axis3
            // and -axis22, and by the main frame's axis planes at NodeStartVector and
            // NodeEndVector.
            SolidCutShape fds = new SolidCutShape(new SolidCutPart(new Cylinder(node, axis22, Çap/2)), new SolidCutPart(axis3, node), new SolidCutPart(axis22 * -1, node), new SolidCutPart(MainFrame.ElementVector, MainFrame.NodeStartVector), new SolidCutPart(MainFrame.ElementVector * -1, MainFrame.NodeEndVector));

            List<Solid> culist = new List<Solid>();

            if (ConIfVisibleToFrame(MainFrame))
            {
                var sl = fds.GetSolid(MainFrame.GetBoundingShape(), option);

                culist.Add(sl);
            }
            if (ConIfVisibleToFrame(OtherFrame))
            {
                var sl = fds.GetSolid(OtherFrame.GetBoundingShape(), option);

                culist.Add(sl);
            }

            return culist.ToArray();
        }

        public override SolidCutShape GetSolidCutShape()
        {
            // Returns a fixed cylinder at the origin along X, radius 2, that does not depend on
            // either frame; the frame-based hole is built only in GetCutSolid.
            return new SolidCutShape(new List<SolidCutItem>() { new SolidCutPart(new Cylinder(new Vector3d(), new Vector3d(1, 0, 0), 2)) });
        }

        public override bool IsEnableForFrameGraphicPoints(Frame frame)
        {
            return true;
        }

       
    }
}
