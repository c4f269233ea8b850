using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections.ConnectionsExplorer;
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
        /// Creates fresh parts and bolt groups and points the Consistency entries at them. A part
        /// replaced later needs its Consistency entry reassigned, or the entry keeps the old
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetDefaults()
        {
            base.SetDefaults();
            {
                Part.EndPlate1 = new PartPlateFrameEndRectangle();
                Part.EndPlate2 = new PartPlateFrameEndRectangle();
                Part.PlateTop = new PartPlateHSectionPointInterSectionElement();
                Part.PlateBottom = new PartPlateHSectionPointInterSectionElement();
                Part.PlateRight = new PartPlateHSectionPointInterSectionElement();
                Part.PlateLeft = new PartPlateHSectionPointInterSectionElement();

                Part.GussetTriangle1 = new PartGussetTriangle();
                Part.GussetTriangle2 = new PartGussetTriangle();

                Part.GussetTriangleBottomPlate1 = new PartGussetTriangleBottom();
                Part.GussetTriangleBottomPlate2 = new PartGussetTriangleBottom();
                Part.BottomPlate = new TwoGussetBottomPlatePlate();

                // Must follow the constructors above, since each line reads the new part's Ref.
                Consistency.GussetTriangle1.Ref = Part.GussetTriangle1.Ref;
                Consistency.GussetTriangle2.Ref = Part.GussetTriangle2.Ref;
                Consistency.GussetTriangleBottomPlate1.Ref = Part.GussetTriangleBottomPlate1.Ref;
                Consistency.GussetTriangleBottomPlate2.Ref = Part.GussetTriangleBottomPlate2.Ref;
                Consistency.EndPlate1.Ref = Part.EndPlate1.Ref;
                Consistency.EndPlate2.Ref = Part.EndPlate2.Ref;


                Part.EndPlate1.Id = 1;
                Part.EndPlate2.Id = 2;

                Part.EndPlate1.Id = 3;
                Part.EndPlate2.Id = 4;

                Part.BoltBottomPlate1 = new BoltPlatePlate();


                Part.BoltBottomPlate2 = new BoltPlatePlate();

                // Bolt group Ids run 1 to 4 as BoltBottomPlate2, BoltBottomPlate1, BoltTop,
                // BoltBottom.
                Part.BoltBottomPlate2.Id = 1;
                Part.BoltBottomPlate1.Id = 2;
                Part.BoltTop = new BoltFrameEndPlate();
                Part.BoltBottom = new BoltFrameEndPlate();

                Part.BoltTop.Id = 3;
                Part.BoltBottom.Id = 4;
                // Bolt entries take the group itself, while the plate and gusset entries take its
                // Ref.
                Consistency.BoltBottomPlate1.Ref = Part.BoltBottomPlate1;
                Consistency.BoltBottomPlate2.Ref = Part.BoltBottomPlate2;
                Consistency.BoltBottom.Ref = Part.BoltBottom;
                Consistency.BoltTop.Ref = Part.BoltTop;
            }
        }


        /// <summary>
        /// Registers the joint on each beam that is present; null beams are skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
            SetConnectionStructureElements(Part.Beam1, Part.Beam2);
            if (Part.Beam1 != null)
                Part.Beam1.SetFeedBack.AddBeforeSecondaryOperationAct(feedback);
            if (Part.Beam2 != null)
                Part.Beam2.SetFeedBack.AddBeforeSecondaryOperationAct(feedback);

            if (Part.Column != null)
                Part.Column.SetFeedBack.AddBeforeSecondaryOperationAct(feedback);
        }


        /// <summary>
        /// Rebuilds part relations, then the end plates. Each list is cleared first, so repeated
        /// calls leave exactly two entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetPartsInner()
        {
            if (Part.EndPlate1 == null)
                SetDefaults();
            CreateStiffners();


            // The pairing is crossed: BoltBottomPlate1 goes with gusset 2 and BoltBottomPlate2
            // with gusset 1.
            Part.BoltBottomPlate1.IntersectionParts.Clear();
            Part.BoltBottomPlate1.IntersectionParts.Add(Part.BottomPlate);
            Part.BoltBottomPlate1.IntersectionParts.Add(Part.GussetTriangleBottomPlate2);

            Part.BoltBottomPlate2.IntersectionParts.Clear();
            Part.BoltBottomPlate2.IntersectionParts.Add(Part.BottomPlate);
            Part.BoltBottomPlate2.IntersectionParts.Add(Part.GussetTriangleBottomPlate1);


            Part.BottomPlate.Gussets.Clear();
            Part.BottomPlate.Gussets.Add(Part.GussetTriangleBottomPlate1);
            Part.BottomPlate.Gussets.Add(Part.GussetTriangleBottomPlate2);

            Part.BoltBottom.IntersectionParts.Clear();
            Part.BoltBottom.IntersectionParts.Add(Part.Beam2);
            Part.BoltBottom.IntersectionParts.Add(Part.EndPlate2);


            Part.BoltTop.IntersectionParts.Clear();
            Part.BoltTop.IntersectionParts.Add(Part.Beam1);
            Part.BoltTop.IntersectionParts.Add(Part.EndPlate1);


            // Runs after all relation lists are rebuilt.
            CreateHaunchs();
        }


        /// <summary>
        /// Each beam's haunch under its end at the apex, the other beam standing where a column
        /// would, welded to its beam; each beam stiffened where its haunch ends.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateStiffners()
        {
            DoubleBeamColumnHaunchBase.LayHaunch(this, Part.GussetTriangle1, Part.GussetTriangleBottomPlate1, Beam1, Beam2, false);
            DoubleBeamColumnHaunchBase.LayHaunch(this, Part.GussetTriangle2, Part.GussetTriangleBottomPlate2, Beam2, Beam1, false);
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
            DoubleBeamColumnHaunchBase.LayEndPlate(this, Part.EndPlate1, "HB.EndPlate1", Beam1, Part.GussetTriangle1, Part.GussetTriangleBottomPlate1);
            DoubleBeamColumnHaunchBase.LayEndPlate(this, Part.EndPlate2, "HB.EndPlate2", Beam2, Part.GussetTriangle2, Part.GussetTriangleBottomPlate2);

            // Re-pointed after geometry so Consistency tracks the current Ref objects.
            Consistency.GussetTriangle1.Ref = Part.GussetTriangle1.Ref;
            Consistency.GussetTriangle2.Ref = Part.GussetTriangle2.Ref;
            Consistency.GussetTriangleBottomPlate1.Ref = Part.GussetTriangleBottomPlate1.Ref;
            Consistency.GussetTriangleBottomPlate2.Ref = Part.GussetTriangleBottomPlate2.Ref;
            Consistency.EndPlate1.Ref = Part.EndPlate1.Ref;
            Consistency.EndPlate2.Ref = Part.EndPlate2.Ref;
        }

    }
}
