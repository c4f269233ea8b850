using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.Connections.Connectors.Welds;

namespace ZENTEZO.Structures.Connections.BeamSplices
{
    public partial class BeamHaunchBottomPlate : BeamSpliceBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BeamHaunchBottomPlate()
        {
        }

        public override string ConnectionType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ConnectionTypeList.HaunchBeamBottomPlate;
        }


        /// <summary>
        /// The haunch's sizes come from its beams when the parts are laid (SetPartsInner).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetDefaults()
        {
            base.SetDefaults();
        }


        /// <summary>
        /// Registers the joint on each beam that is present; null beams are skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
            SetConnectionStructureElements(Part.Beam1, Part.Beam2);
        }


        /// <summary>
        /// The haunches, the bottom plate between their plates bolted to each, then the end
        /// plates.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetPartsInner()
        {
            CreateStiffners();

            // The pairing is crossed: BoltBottomPlate1 goes with gusset 2 and BoltBottomPlate2
            // with gusset 1; the bolts are laid on the haunch's plate, the bottom plate having no
            // outline of its own.
            Part.BottomPlate = new TwoGussetBottomPlatePlate(Part.GussetTriangleBottomPlate1, Part.GussetTriangleBottomPlate2);
            Part.BoltBottomPlate1 = new BoltPlatePlate(Part.GussetTriangleBottomPlate2, Part.BottomPlate);
            Part.BoltBottomPlate2 = new BoltPlatePlate(Part.GussetTriangleBottomPlate1, Part.BottomPlate);

            CreateHaunchs();
        }


        /// <summary>
        /// Each beam's haunch under its end at the apex, the other beam standing where a column
        /// would, welded to its beam; each beam stiffened where its haunch ends.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateStiffners()
        {
            Part.GussetTriangle1 = new PartGussetTriangle(GetNextPartNumber(), this);
            Part.GussetTriangleBottomPlate1 = new PartGussetTriangleBottom(GetNextPartNumber(), this);
            Part.GussetTriangle1.LayHaunch(Part.GussetTriangleBottomPlate1, Beam1, Beam2, false, false);
            Part.GussetTriangle2 = new PartGussetTriangle(GetNextPartNumber(), this);
            Part.GussetTriangleBottomPlate2 = new PartGussetTriangleBottom(GetNextPartNumber(), this);
            Part.GussetTriangle2.LayHaunch(Part.GussetTriangleBottomPlate2, Beam2, Beam1, false, false);
            AddConnectionElementsInner(new Weld(Beam1, Part.GussetTriangle1), new Weld(Beam1, Part.GussetTriangleBottomPlate1), new Weld(Beam2, Part.GussetTriangle2), new Weld(Beam2, Part.GussetTriangleBottomPlate2));
            AddConnectionElementsInner(stiffener(Beam1, Part.GussetTriangle1, Part.GussetTriangleBottomPlate1), stiffener(Beam2, Part.GussetTriangle2, Part.GussetTriangleBottomPlate2));
        }


        /// <summary>
        /// Each beam's end plate over its end and its haunch (the beam's section 20 over it and 20
        /// under the haunch, 20 thick, as wide as the beam), welded to the beam and the haunch;
        /// BoltTop bolts Beam1's plate, BoltBottom Beam2's.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateHaunchs()
        {
            Part.EndPlate1 = endplate("HB.EndPlate1", Beam1, Part.GussetTriangle1, Part.GussetTriangleBottomPlate1);
            Part.EndPlate2 = endplate("HB.EndPlate2", Beam2, Part.GussetTriangle2, Part.GussetTriangleBottomPlate2);
            Part.BoltTop = new BoltFrameEndPlate("HB.BoltTop", Beam1, Part.EndPlate1);
            Part.BoltBottom = new BoltFrameEndPlate("HB.BoltBottom", Beam2, Part.EndPlate2);
        }

        private PartPlateFrameEndRectangle endplate(string name, Frame beam, PartGussetTriangle gusset, PartGussetTriangleBottom plate)
        {
            var endplate = new PartPlateFrameEndRectangle(name, beam, Utility.ReferanceSide.H2);
            AddConnectionElementsInner(endplate);
            endplate.SetDefault();
            endplate.BottomDifference += (float)gusset.Height;
            endplate.Lenght += (float)gusset.Height;
            AddConnectionElementsInner(new Weld(beam, endplate), new Weld(endplate, gusset), new Weld(endplate, plate));
            return endplate;
        }

    }
}
