using ZENTEZO.Structures.Connections.ConnectionParts.SplicePlates;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.Connections.BeamSplices
{
    /// <summary>
    /// Splice with four splice plates. SetDefaults and SetPartsInner do nothing, so the plates stay
    /// null until something else assigns them.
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
        }




        /// <summary>
        /// Creates no parts, unlike the haunch connections.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetDefaults()
        {
        }
    }
}
