/*
 * Splices two beams with four splice plates welded to both. SetPartsInner passes the current
 * plates to SplicePlates, keeps the four it returns, then welds all four to both beams.
 */
using ZENTEZO.Structures.Connections.ConnectionParts.SplicePlates;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.Connections.BeamSplices
{
    /// <summary>
    /// Splice with four splice plates welded to both beams: on each flange's face and on each
    /// face of the web, across the joint.
    /// </summary>
    public class BeamSplice2 : BeamSpliceBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BeamSplice2()
        {

        }

        public SplicePlate PlateTop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public SplicePlate PlateBottom
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public SplicePlate PlateRight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public SplicePlate PlateLeft
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetPartsInner()
        {
            (PlateTop, PlateBottom, PlateRight, PlateLeft) = SplicePlates(PlateTop, PlateBottom, PlateRight, PlateLeft);
            // A new welder is made on each lay, joining every plate to both beams with single
            // welds.
            new ColumnBeam.ConnectionWelder(this).Weld(ZENTEZO.Structures.Connections.Connectors.Welds.WeldType.Single, 0, 0, new Models.IContainModel[] { Beam1, Beam2 }, PlateTop, PlateBottom, PlateRight, PlateLeft);
        }




        /// <summary>
        /// Creates nothing: the plates start null and are whatever SplicePlates returns on the
        /// first lay.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetDefaults()
        {
        }
    }
}
