using CoreApi.AutoSaving;
using CoreApi.Database;
using STA;
using STA.Datas;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Enums;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Results;
using STA.Generic;
using STA.LimitState;
using STA.LimitState.Results.Safety;
using STA.Material;
using STA.Material.Codes.Eurocode.Steel;
using STA.Mathematical;
using ZENTEZO.Numerics;
using STA.Section.SectionsInShape;
using STA.Section.SectionsInShape.CShapes;
using STA.Section.SectionsInShape.HShapes;
using STA.Section.SectionsInShape.LShapes;
using STA.Section.SectionsInShape.NShapes;
using STA.Section.SectionsInShape.NShapes.IShaped;
using STA.Section.SectionsInShape.OSections;
using STA.Section.SectionsInShape.OSections.Inner;
using STA.Section.SectionsInShape.SShapes;
using STA.Section.SectionsInShape.TShapes;
using STA.Section.SectionsInShape.TShapes.Inner;
using STA.Securities.SecurityHelpers;
using STA.Security.Helpers;
using STA.Sections;
using ZENTEZO.Structures;
using ZENTEZO.Structures.DesingCodes.Architecture;
using ZENTEZO.Structures.DesingCodes.Eurocode.Steel;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Helpers;
using ZENTEZO.Structures.StructureElements.Helpers.FrameHelper;
using ZENTEZO.Structures.StructureElements.Helpers.FrameHelper.FrameGeneralParameter;

using Shape = ZENTEZO.Graphics.DocumentModel.Reinforce.Shape;
using System.Runtime.CompilerServices;

namespace Designer
{
    /// <summary>
    /// Only static helpers and no instance state, so the helpers need no setup before a call.
    /// </summary>
    public class FrameInfoCreaterHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static SectionInfo[] CreateSectionInfos(Frame frame, float[] relativedistances, bool isconcrete)
        {
		
			return null;
		}
		
		/// <summary>
		/// secinfos and relativedistances are passed together with the combination results and the
		/// frame length.
		/// </summary>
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

        /// <summary>
        /// CreateSectionInfos takes an isconcrete flag, but concrete control positions have their
        /// own method here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static float[] GetControlPosConcrete(Frame fr)
        {

            return null;
        }
    }
}
