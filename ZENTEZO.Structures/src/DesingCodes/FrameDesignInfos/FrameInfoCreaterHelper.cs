/*
 * Provides static helpers that take a Frame, combination results or relative positions. Each of
 * them returns null without reading its arguments. Any caller that indexes into or loops over a
 * returned array must check for null first.
 */
using ZENTEZO.Structures.DesingCodes.ConcreteSectionDesigs;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.DesingCodes.FrameDesignInfos
{
    public class FrameInfoCreaterHelper
    {
        /// <summary>
        /// Sectioninformasyonu çıkar
        /// </summary>
        /// <param name="frame"></param>
        /// <param name="relativedistances"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static SectionInfo[] CreateSectionInfos(Frame frame, float[] relativedistances, bool isconcrete)
        {
            // Returns null whether isconcrete is true or false, so the concrete case gets no
            // different result.
            return null;
        }
        /// <summary>
        /// Analiz sonucu çıkarıları
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static AnalysisInfo[] CreateAnalysisinfo(ZENTEZO.FiniteElements.Results.DesignCombinationMultiResult combores, float[] relativedistances, ZENTEZO.FiniteElements.Loads.LoadCombinations.LoadCombination combination)
        { 
            // Neither combores nor combination is read; the result is null for any input,
            // including null arguments.
            return null;
        }
        /// <summary>
        /// Rebar Tasarımı
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static FrameRebarDesignInfo[] CreateRebarInfos(Frame frame,float[] relativedistances)
        {
            return null;
        }

        /// <summary>
        /// Returns null for any frame, just as GetControlPosConcrete does, so there is no position
        /// array to pass on as relativedistances.
        /// </summary>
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrameInfoCreaterHelper()
        {
        }
       
    }
}
