using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.Results;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures;
using System.Runtime.CompilerServices;

namespace Designer
{
    /// <summary>
    /// Design results at one location along a cellular beam, with one entry per check: bending,
    /// tension, compression, vertical and horizontal shear, web-post buckling and PMM. It derives
    /// from AutoSavable, so it is stored with the model.
    /// </summary>
    public class CastelletedBeamPointResult : AutoSavable
    {
        public float Location;
        public SteelSectionResults.BendingAisc Bending;
        public SteelSectionResults.Tension Tension;
        public SteelSectionResults.Compression Compression;
        public SteelSectionResults.SingleDesignResult ShearVertical;
        public SteelSectionResults.SingleDesignResult ShearHorizontal;
        public SteelSectionResults.SingleDesignResult WebPostBukling;
        public SteelSectionResults.PMM Pmm;

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public float GetSafeFactor()
        {
            return 0;
        }
        
        /// <summary>
        /// This overload takes a SteelFrameInfoType to choose which kind of factor is wanted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public float GetSafeFactor(SteelFrameInfoType infotype)
        {
            return 0;
        }
    }
}
