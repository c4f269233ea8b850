/*
 * Carries one story's torsion check result for a response-spectrum case in one direction, tied to
 * a story and a building block. It stores a delta displacement, a maximum delta displacement, a
 * ratio and a limit; nothing here computes them, so each value is whatever the caller assigns.
 */
using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Nodes;
using ZENTEZO.Structures.FeStructures.BuildingBlocks;
using ZENTEZO.Structures.Grids;

namespace ZENTEZO.Structures.DesingCodes.ResultBases.EarthQuake
{
    public class StoryTorsionRes:ResultBase      
    {
        CaseDirection mDirection;
        Story mKat;
        double mDeltaDisp;
        double mMaxDeltaDisp;
        double mRatio;
        double mLimit;
        BuildingBlock mBlock;
         public StoryTorsionRes(LoadCaseResponseSpectrum load, CaseDirection dir)
        {
        }
        public CaseDirection Direction { get => mDirection; set => mDirection = value; }
        public Story Kat { get => mKat; set => mKat = value; }
        public BuildingBlock Block { get => mBlock; set => mBlock = value; }
        public double DeltaDisp { get => mDeltaDisp; set => mDeltaDisp = value; }
        public double MaxDeltaDisp { get => mMaxDeltaDisp; set => mMaxDeltaDisp = value; }
        public double Ratio { get => mRatio; set => mRatio = value; }
        /// <summary>
        /// MaxLimit reads and writes the field mLimit, so the property name and the field name
        /// differ.
        /// </summary>
        public double MaxLimit { get => mLimit; set => mLimit = value; }


        

    }
}
