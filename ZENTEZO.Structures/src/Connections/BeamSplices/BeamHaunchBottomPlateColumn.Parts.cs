/*
 * Holds the column haunch joint's parts as settable properties: two haunch gussets with their
 * sloping bottom plates, two end plates, a bottom plate between the haunches and four bolt groups.
 * All of them stay null until SetDefaults creates them. SampleParts hands
 * DoubleBeamColumnHaunchBase the first end plate, the bottom plate and the first gusset, which its
 * sample routine resizes when egimli is set.
 */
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
        /// Bolted to the bottom plate by BoltBottomPlate2, not by BoltBottomPlate1.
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
        /// Joins Beam1 to EndPlate1; its id is 3.
        /// </summary>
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
        /// Its Gussets list holds both bottom gusset plates, and its YDim and ZDim size all four
        /// stiffener blocks.
        /// </summary>
        public TwoGussetBottomPlatePlate BottomPlate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// Pairs BottomPlate with GussetTriangleBottomPlate2; its id is 2.
        /// </summary>
        public BoltPlatePlate BoltBottomPlate1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public BoltPlatePlate BoltBottomPlate2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Reads the properties on each call, so the base sees null before SetDefaults and sees a
        /// part replaced later straight away.
        /// </summary>
        protected override (PartPlateFrameEndRectangle EndPlate1, TwoGussetBottomPlatePlate BottomPlate, PartGussetTriangle GussetTriangle1) SampleParts() => (EndPlate1, BottomPlate, GussetTriangle1);

    }
}
