/*
 * Lays the bolts of a full-depth shear plate connection through one or two plates and the frame's
 * web, and gathers them into AllBolts. The grip is worked out once from both plates and the web.
 * The bolts are laid on the first plate present, and the list then takes whatever each plate holds
 * in AttachedBolts.
 */
namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    using System.Collections.Generic;
    using ZENTEZO.Structures.Connections.ConnectionParts;
    using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
    using ZENTEZO.Structures.Connections.ConnectionParts.ShearPlates;
    using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
    using ZENTEZO.Structures.StructureElements.Frames;

    public partial class BoltFrameShearPlateFull : BoltLinear
    {
        public BoltFrameShearPlateFull()
        {
        }

        public BoltFrameShearPlateFull(
            Frame frame,
            PartShearPlateFullDepth shearplate1,
            PartShearPlateFullDepth shearplate2 = null)
        {
            Frame = frame;
            this.shearplate1 = shearplate1;
            this.shearplate2 = shearplate2;
        }

        public override Part[] ConnectedPart =>
            new Part[]
            {
                shearplate1,
                shearplate2
            };

        public override StructureElements.StructureElement[] ConnectedStructureElement => new StructureElements.StructureElement[]
            {
                Frame,
            };

        public Frame Frame { get; set; }

        public PartShearPlateFullDepth shearplate1 { get; set; }

        public PartShearPlateFullDepth shearplate2 { get; set; }

        protected override void createwbolts()
        {
            var lst = new List<BoltLinear>();
            // A missing plate or frame counts as 0; for example, two 10 plates and a web half
            // thickness of 4 give 10 + 10 + 8 = 28.
            var grip = (shearplate1?.Thickness ?? 0) + (shearplate2?.Thickness ?? 0) + (float)(2 * (Frame?.GetWebHalfThickness() ?? 0));

            if (shearplate1 != null)
            {
                shearplate1.SetBasePoint();
                var cr = shearplate1.CreateCopy();
                cr.BoltGroups.Clear();
                cr.SetBasePoint();
                // The bolts are laid on the first plate (LayBoltsOnPlate, as the fin plate's), through
                // both plates and the frame's web, and are left on the plate.
                shearplate1.AttachedBolts.Clear();
                LayBoltsOnPlate(shearplate1, grip, 0);
                lst.AddRange(shearplate1.AttachedBolts);
            }

            if (shearplate2 != null)
            {
                shearplate2.SetBasePoint();
                var cr = shearplate2.CreateCopy();
                cr.BoltGroups.Clear();
                cr.SetBasePoint();
                // This list is cleared in both cases. When a first plate is present nothing is
                // laid here, so this plate adds no bolts to lst.
                shearplate2.AttachedBolts.Clear();
                if (shearplate1 == null)
                    LayBoltsOnPlate(shearplate2, grip, 0);
                lst.AddRange(shearplate2.AttachedBolts);
            }

            AllBolts = lst;
        }

        public override ConnectionElement CreateCopy()
        {
            // The copy shares both plates and the frame, and takes this instance's place,
            // directions and size.
            var copy = new BoltFrameShearPlateFull { Matrix = Matrix, Frame = Frame, shearplate1 = shearplate1, shearplate2 = shearplate2, Point = Point, Direction1 = Direction1, Direction2 = Direction2 };
            copy.SetDimension(Length, BoltDiameter);
            return copy;
        }
    }
}
