/*
 * Carries one frame, a load combination and an array of steel test locations as an auto-savable
 * object. Combination is an auto-property that keeps what is assigned to it, while the Frame and
 * AllInfos getters return null whatever was set.
 */
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using Designer.Infos;
using CoreApi.AutoSaving;

namespace Designer.Infos
{
    public class FrameInfo : AutoSavable
    {
        Frame bx;

        SteelFrameTestLocation[] allinfos;

        public virtual void create(float[] controlpos , AnalysisInfo[] analysisinfos, SectionInfo[] sectioninfos)
        {
        }

        internal FrameInfo() { }

        public FrameInfo(Frame frame, LoadCombination combination) { }

        public LoadCombination Combination { get;  set; }

        public Frame Frame
        {
            set { }
            get { return null; }
        }

        public SteelFrameTestLocation[] AllInfos
        {
            set { }
            get { return null; }
        }
    }
}
