/*
 * Holds the castellated-beam check results at one position along a member and reduces them to a
 * governing ratio. The no-argument GetSafeFactor returns the largest of the seven Safe values, and
 * the overload returns one chosen Safe value by info kind.
 */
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
    public class CastelletedBeamPointResult : AutoSavable
    {
        /// <summary>
        /// Position of this result along the member, as set by the caller.
        /// </summary>
        public float Location;
        public SteelSectionResults.BendingAisc Bending;
        public SteelSectionResults.Tension Tension;
        public SteelSectionResults.Compression Compression;
        public SteelSectionResults.SingleDesignResult ShearVertical;
        public SteelSectionResults.SingleDesignResult ShearHorizontal;
        public SteelSectionResults.SingleDesignResult WebPostBukling;
        public SteelSectionResults.PMM Pmm;

        /// <summary>
        /// The ratio of the check that governs at the point.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public float GetSafeFactor()
        {
            // Maximum of the seven Safe values. With Bending 0.6, Pmm 0.9, WebPostBukling 0.4 and
            // the rest below these, the result is 0.9.
            return System.Math.Max(System.Math.Max(System.Math.Max(Bending.Safe, Tension.Safe), System.Math.Max(Compression.Safe, Pmm.Safe)),
                System.Math.Max(System.Math.Max(ShearVertical.Safe, ShearHorizontal.Safe), WebPostBukling.Safe));
        }
        
        /// <summary>
        /// The ratio of one castellated check (the Castellated_ kinds, or ALL); other kinds are 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public float GetSafeFactor(SteelFrameInfoType infotype)
        {
            // ALL gives the governing ratio; any non-castellated kind returns 0, so it never
            // governs a maximum of positive ratios.
            switch (infotype)
            {
                case SteelFrameInfoType.Castellated_ShearVertical: return ShearVertical.Safe;
                case SteelFrameInfoType.Castellated_ShearHorizontal: return ShearHorizontal.Safe;
                case SteelFrameInfoType.Castellated_Tension: return Tension.Safe;
                case SteelFrameInfoType.Castellated_Compression: return Compression.Safe;
                case SteelFrameInfoType.Castellated_Bending: return Bending.Safe;
                case SteelFrameInfoType.Castellated_PMM: return Pmm.Safe;
                case SteelFrameInfoType.Castellated_WebPostBuck: return WebPostBukling.Safe;
                case SteelFrameInfoType.ALL: return GetSafeFactor();
                default: return 0;
            }
        }
    }
}
