/*
 * Four static helpers for frame section, analysis and control-position arrays. Each returns null
 * whatever its arguments, so a caller gets a null array rather than an empty one.
 */
using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Results;
using ZENTEZO.Numerics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.DesingCodes.Eurocode.Steel;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;

using System.Runtime.CompilerServices;

namespace Designer
{
    public class FrameInfoCreaterHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static SectionInfo[] CreateSectionInfos(Frame frame, float[] relativedistances, bool isconcrete)
        {
		
			// Returns null for any frame, distances or isconcrete value.
			return null;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static AnalysisInfo[] CreateAnalysisinfo(DesignCombinationMultiResult combores, float[] relativedistances, SectionInfo[] secinfos, LoadCombination combination, double FrameLength)
		{
			
			return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static float[] GetControlPos(Frame fr)
		{
			
			return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static float[] GetControlPosConcrete(Frame fr)
        {

            return null;
        }
    }
}
