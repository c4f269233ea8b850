using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using ZENTEZO.Structures.Connections.ConnectionsExplorer;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.Connections.BeamSplices
{
    /// <summary>
    /// Haunched column connection: a beam on each side of the column, each with a haunch under
    /// its end and an end plate bolted to the column; SetPartsInner builds the haunches first,
    /// then the end plates.
    /// </summary>
    public class BeamHaunchColumn : DoubleBeamColumnHaunchBase
    {
        /// <summary>
        /// The connection's parts are its own members; SetPartsInner reaches them as Part.X.
        /// </summary>
        private BeamHaunchColumn Part => this;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BeamHaunchColumn()
        {
        }

        public override string ConnectionType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ConnectionTypeList.ColumnHaunch;
        }


        /// <summary>
        /// Same part set as the bottom plate variant, minus the two BoltPlatePlate groups; their
        /// sizes come from the beams when they are first laid (SetPartsInner), and the user's
        /// changes to them stay when the connection is laid again. A part replaced later needs
        /// its Consistency entry reassigned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetDefaults()
        {
            base.SetDefaults();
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


            // Must follow the part constructors above, since each line reads the new part's Ref.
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



            Part.BoltTop = new BoltFrameEndPlate();
            Part.BoltBottom = new BoltFrameEndPlate();
            // Ids 3 and 4 match the top and bottom bolt Ids used by the bottom plate variants.
            Part.BoltTop.Id = 3;
            Part.BoltBottom.Id = 4;

            Consistency.BoltBottom.Ref = Part.BoltBottom;
            Consistency.BoltTop.Ref = Part.BoltTop;
        }


        /// <summary>
        /// Adds the feedback to each member that is present; null members are skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
            SetConnectionStructureElements(Part.Column, Part.Beam1, Part.Beam2);
            if (Part.Beam1 != null)
                Part.Beam1.SetFeedBack.AddBeforeSecondaryOperationAct(feedback);
            if (Part.Beam2 != null)
                Part.Beam2.SetFeedBack.AddBeforeSecondaryOperationAct(feedback);

            if (Part.Column != null)
                Part.Column.SetFeedBack.AddBeforeSecondaryOperationAct(feedback);
        }


        /// <summary>
        /// Passes true, so the sample gets the fixed end plate sizes set in
        /// CreateSampleConnectionInner.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CreateSampleConnection()
        {
            CreateSampleConnectionInner(true);
        }


        public PartGussetTriangle GussetTriangle1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public PartGussetTriangleBottom GussetTriangleBottomPlate1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public PartGussetTriangle GussetTriangle2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public PartGussetTriangleBottom GussetTriangleBottomPlate2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public PartPlateFrameEndRectangle EndPlate1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public PartPlateFrameEndRectangle EndPlate2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }


        public BoltFrameEndPlate BoltTop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public BoltFrameEndPlate BoltBottom
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }


        /// <summary>
        /// Lists are cleared before filling, so repeated calls leave exactly two parts in each. The
        /// stiffeners are placed before the end plates; the parts are made once (SetDefaults).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetPartsInner()
        {
            if (Part.Column == null || Part.Beam1 == null || Part.Beam2 == null)
                return;
            if (Part.EndPlate1 == null)
                SetDefaults();

            Part.BoltBottom.IntersectionParts.Clear();
            Part.BoltBottom.IntersectionParts.Add(Part.Beam2);
            Part.BoltBottom.IntersectionParts.Add(Part.EndPlate2);


            Part.BoltTop.IntersectionParts.Clear();
            Part.BoltTop.IntersectionParts.Add(Part.Beam1);
            Part.BoltTop.IntersectionParts.Add(Part.EndPlate1);

            CreateStiffners();
            CreateHaunchs();
        }


        /// <summary>
        /// Each beam's haunch under its end at the column's face.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateStiffners()
        {
            LayHaunch(this, Part.GussetTriangle1, Part.GussetTriangleBottomPlate1, Part.Beam1, Part.Column, true);
            LayHaunch(this, Part.GussetTriangle2, Part.GussetTriangleBottomPlate2, Part.Beam2, Part.Column, true);
        }


        /// <summary>
        /// Each beam's end plate over its end and haunch; BoltTop bolts Beam1's plate, BoltBottom
        /// Beam2's to the column.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateHaunchs()
        {
            LayEndPlate(this, Part.EndPlate1, "HC.EndPlate1", Part.Beam1, Part.GussetTriangle1, Part.GussetTriangleBottomPlate1);
            LayEndPlate(this, Part.EndPlate2, "HC.EndPlate2", Part.Beam2, Part.GussetTriangle2, Part.GussetTriangleBottomPlate2);
            AddConnectionElementsInner(Part.BoltTop, Part.BoltBottom);
        }

    }
}
