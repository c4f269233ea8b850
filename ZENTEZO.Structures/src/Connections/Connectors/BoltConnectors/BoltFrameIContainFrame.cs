/*
 * Lays the bolts that join a frame to another frame-containing element, building each bolt as a
 * copy of this instance at points taken from the main frame's section. Beams use a layout based on
 * the section height less the flange thickness, with symmetric slots. Other frame types use a
 * layout from the full height and width, with one-way slots. Every bolt is 90 long, with a
 * diameter 2 more than its point's A value.
 */
namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    using System;
    using System.Collections.Generic;
    using ZENTEZO.Structures.Connections.ConnectionParts;
    using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
    using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
    using ZENTEZO.Structures.StructureElements.Frames;

    public class BoltFrameIContainFrame : BoltLinear
    {
        public BoltFrameIContainFrame()
        {
            // Only this parameterless constructor, which CreateCopy uses, turns CanRotateWithPart
            // off.
            CanRotateWithPart = false;
        }

        public BoltFrameIContainFrame(
            Frame BoltMainFrame,
            IContainFrameElement otherframe)
        {
            // The parameter has the same name as the property, so "this." is needed to assign the
            // property.
            this.BoltMainFrame = BoltMainFrame;
            OtherFrame = otherframe;
        }

        public Frame BoltMainFrame { get; set; }

        public IContainFrameElement OtherFrame
        { get; set; }

        public override StructureElements.StructureElement[] ConnectedStructureElement => new StructureElements.StructureElement[]
            {
                BoltMainFrame,
            };

        /// <summary>
        /// No parts are reported, because this connector holds none.
        /// </summary>
        public override Part[] ConnectedPart => null;

        protected override void createwbolts()
        {
            var lst = new List<BoltLinear>();
            xbim.Geometry.Abstractions.IfcDirection boltdir = null;
            var vect = new System.Numerics.Vector3();

            // The beam branch turns the axis a quarter turn in plan for Direction2, so (x, y)
            // becomes (-y, x).
            if (BoltMainFrame.FrameType == StructureElements.DataStructure.FrameTypes.Beam)
            {
                boltdir = BoltMainFrame.AxisDirection;
                vect.X = -(float)boltdir.Y;
                vect.Y = (float)boltdir.X;
                vect = System.Numerics.Vector3.Normalize(vect);
                var h = BoltMainFrame.SectionProperties.Height;
                var tf = BoltMainFrame.SectionProperties.WebTopFlangeThickness;
                var yer = BoltMainFrame.SectionProperties.CreateTType(h - tf, BoltMainFrame.SectionProperties.Width, tf, tf);

                AllBolts.Clear();

                foreach (var bt in yer)
                {
                    Matrix = BoltMainFrame.Matrix;
                    // Length is fixed at 90 and the diameter is the point's A plus 2; for example,
                    // an A of 20 gives 22.
                    SetDimension(90, bt.A + 2);
                    Point = bt.Point;
                    Direction1 = boltdir;
                    Direction2 = new xbim.Geometry.Abstractions.IfcDirection(vect.X, vect.Y, 0);
                    NutWasherOption.BoltWasherEnable = false;
                    NutWasherOption.NutWasherEnable = false;
                    NutWasherOption.NutExtraWasherEnable = false;
                    // Both slot lengths are half the point's Distance, giving a slot that is
                    // symmetric about the bolt.
                    SlotOption.SlotDistance1 = bt.Distance / 2f;
                    SlotOption.SlotDistance2 = bt.Distance / 2f;
                    IsScaleBolt = false;
                    lst.Add((BoltLinear)CreateCopy());
                }
            }
            else
            {
                // Column and brace give the same directions; any other frame type leaves boltdir
                // null.
                if (BoltMainFrame.FrameType == StructureElements.DataStructure.FrameTypes.Column)
                {
                    boltdir = BoltMainFrame.AxisDirection;
                    vect.X = 0;
                    vect.Y = 1;
                }
                else if (BoltMainFrame.FrameType == StructureElements.DataStructure.FrameTypes.Brace)
                {
                    boltdir = BoltMainFrame.AxisDirection;
                    vect.X = 0;
                    vect.Y = 1;
                }

                AllBolts.Clear();

                var yer = BoltMainFrame.SectionProperties.CreateIType(BoltMainFrame.SectionProperties.Height, BoltMainFrame.SectionProperties.Width);

                foreach (var bt in yer)
                {
                    Matrix = BoltMainFrame.Matrix;
                    SetDimension(90, bt.A + 2);
                    Point = bt.Point;
                    Direction1 = boltdir;
                    Direction2 = new xbim.Geometry.Abstractions.IfcDirection(vect.X, vect.Y, 0);
                    // Only the nut washers are turned off here, so BoltWasherEnable keeps its
                    // current value, unlike in the beam branch.
                    NutWasherOption.NutExtraWasherEnable = false;
                    NutWasherOption.NutWasherEnable = false;
                    // The slot runs one way only: the whole Distance goes in direction 1.
                    SlotOption.SlotDistance1 = bt.Distance;
                    SlotOption.SlotDistance2 = 0;
                    IsScaleBolt = false;
                    lst.Add((BoltLinear)CreateCopy());
                }
            }

            AllBolts = lst;
        }

        public override ConnectionElement CreateCopy()
        {
            // The copy holds Matrix, OtherFrame and BoltMainFrame; its size, place and directions
            // are not set here.
            return new BoltFrameIContainFrame { Matrix = Matrix, OtherFrame = OtherFrame, BoltMainFrame = BoltMainFrame };
        }
    }
}
