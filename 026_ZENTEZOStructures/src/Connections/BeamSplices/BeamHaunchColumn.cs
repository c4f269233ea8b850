using System.IO;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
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
        /// The haunch's sizes come from its beams when the parts are laid (SetPartsInner).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetDefaults()
        {
            base.SetDefaults();
        }


        /// <summary>
        /// Registers the joint on each member that is present; null members are skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
            SetConnectionStructureElements(Part.Column, Part.Beam1, Part.Beam2);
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
        /// The haunches are laid before the end plates, which reach down over them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetPartsInner()
        {
            if (Part.Column == null || Part.Beam1 == null || Part.Beam2 == null)
                return;
            CreateStiffners();
            CreateHaunchs();
        }


        /// <summary>
        /// Each beam's haunch under its end at the column's face.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateStiffners()
        {
            (Part.GussetTriangle1, Part.GussetTriangleBottomPlate1) = LayHaunch(Part.Beam1);
            (Part.GussetTriangle2, Part.GussetTriangleBottomPlate2) = LayHaunch(Part.Beam2);
        }


        /// <summary>
        /// Each beam's end plate over its end and haunch; BoltTop bolts Beam1's plate, BoltBottom
        /// Beam2's to the column.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateHaunchs()
        {
            Part.EndPlate1 = LayEndPlate("HC.EndPlate1", Part.Beam1, Part.GussetTriangle1, Part.GussetTriangleBottomPlate1);
            Part.EndPlate2 = LayEndPlate("HC.EndPlate2", Part.Beam2, Part.GussetTriangle2, Part.GussetTriangleBottomPlate2);
            Part.BoltTop = new BoltFrameEndPlate("HC.BoltTop", Part.Beam1, Part.EndPlate1);
            Part.BoltBottom = new BoltFrameEndPlate("HC.BoltBottom", Part.Beam2, Part.EndPlate2);
            AddConnectionElementsInner(Part.BoltTop, Part.BoltBottom);
        }

    }
}
