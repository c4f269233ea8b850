using CoreApi.AutoSaving;
using STA.Datas;
using ZENTEZO.FiniteElements.Enums;
using ZENTEZO.FiniteElements.Results;
using STA.Generic;
using STA.LimitState;
using STA.LimitState.Results.Safety;
using STA.Material;
using STA.Material.Codes.Eurocode.Steel;
using STA.Mathematical;
using STA.Sections;
using STA.Section.SectionsInShape;
using STA.Section.SectionsInShape.NShapes;
using STA.Section.SectionsInShape.OSections;
using STA.Section.SectionsInShape.OSections.Inner;
using STA.Section.SectionsInShape.TShapes;
using STA.Section.SectionsInShape.TShapes.Inner;
using ZENTEZO.Structures.DesingCodes.Architecture;
using ZENTEZO.Structures.DesingCodes.TBDY2018._15_1;
using ZENTEZO.Structures.StructureElements.Frames;
using STA;
using STA.Sections.SectionsInShape.NShapes.IShaped;
using STA.Security.Helpers;
using STA.Sections.SectionsInShape.CShapes;
using STA.Sections.SectionsInShape.HShapes;
using STA.Sections.SectionsInShape.SShapes;
using Shape = ZENTEZO.Graphics.DocumentModel.Reinforce.Shape;
using STA.Sections.SectionsInShape.LShapes;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Helpers;
using ZENTEZO.Structures.ASCE;
using ZENTEZO.Structures.ASCE.Steel;
using ZENTEZO.Structures.DesingCodes.ASCE.Steel;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.Structures.StructureElements.Helpers.FrameHelper;
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.StructureElements.Helpers.FrameHelper.FrameGeneralParameter;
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
