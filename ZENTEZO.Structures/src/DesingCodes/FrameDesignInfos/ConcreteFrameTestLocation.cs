/*
 * Groups what a concrete frame check needs at one relative position along a frame: section data,
 * the analysis info that carries the load combination, rebar info and two buckling lengths. The
 * constructor only copies its six arguments into properties, and each property can still be set
 * afterwards.
 */
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.DesingCodes.FrameDesignInfos
{
    #region Class Of ConcreteFrameTestLocation
    //----------------------------------------------------------------------------
    public class ConcreteFrameTestLocation : CoreApi.AutoSaving.AutoSavable
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConcreteFrameTestLocation(float location,SectionInfo secinf,AnalysisInfo analysisinf,FrameRebarDesignInfo rebarinfo, double bucklength2, double bucklength3)
        {
            this.Location = location;
            this.SectionInfo = secinf;
            this.AnalysisInfo = analysisinf;
            this.RebarInfo = rebarinfo;
            this.BuckLengthSide2 = bucklength2;
            this.BuckLengthSide3 = bucklength3;
        }
        #region Properties
        public double BuckLengthSide2 { get; set; }

        public double BuckLengthSide3 { get; set; }
                
        public SectionInfo SectionInfo { get;  set; }

        public FrameRebarDesignInfo RebarInfo { get;  set; }

        public AnalysisInfo AnalysisInfo { get;  set; }

        public float Location { get; set; }

        
        #endregion
    }
    #endregion
}
