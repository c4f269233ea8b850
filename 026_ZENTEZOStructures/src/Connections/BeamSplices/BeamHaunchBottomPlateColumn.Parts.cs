using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.Connections.BeamSplices
{
    public partial class BeamHaunchBottomPlateColumn
    {
        /// <summary>
        /// The connection's parts are its own members; SetPartsInner reaches them as Part.X.
        /// </summary>
        private BeamHaunchBottomPlateColumn Part => this;

        public PartGussetTriangle GussetTriangle1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// SetPartsInner bolts this plate to the bottom plate by BoltBottomPlate2, not
        /// BoltBottomPlate1.
        /// </summary>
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
        /// <summary>
        /// SetPartsInner bolts this plate to the bottom plate by BoltBottomPlate1.
        /// </summary>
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


        /// <summary>
        /// Bolts EndPlate1 on Beam1.
        /// </summary>
        public BoltFrameEndPlate BoltTop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// Bolts EndPlate2 on Beam2.
        /// </summary>
        public BoltFrameEndPlate BoltBottom
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// After SetPartsInner its Plate1 and Plate2 are the two haunches' plates.
        /// </summary>
        public TwoGussetBottomPlatePlate BottomPlate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// Bolts GussetTriangleBottomPlate2 to BottomPlate.
        /// </summary>
        public BoltPlatePlate BoltBottomPlate1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// Bolts GussetTriangleBottomPlate1 to BottomPlate.
        /// </summary>
        public BoltPlatePlate BoltBottomPlate2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        protected override (PartPlateFrameEndRectangle EndPlate1, TwoGussetBottomPlatePlate BottomPlate, PartGussetTriangle GussetTriangle1) SampleParts() => (EndPlate1, BottomPlate, GussetTriangle1);

    }
}
