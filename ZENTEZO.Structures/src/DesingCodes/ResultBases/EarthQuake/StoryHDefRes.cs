/*
 * Holds one story's displacement check result for a response-spectrum load case, with shear and
 * weight totals, a limit, a theta value and the building block involved. Each property is a plain
 * get/set over a private field with no validation, so each holds whatever the calculating code
 * assigns. ToString gives a short localized line built from the story, the direction and the
 * SafeFactor inherited from ResultBase.
 */
using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.FeStructures.BuildingBlocks;
using ZENTEZO.Structures.Grids;

namespace ZENTEZO.Structures.DesingCodes.ResultBases.EarthQuake
{
    public class StoryHDefRes : ResultBase      
    {
        Story mKat;
        float mH;
        /// <summary>
        /// Unset fields keep the default zero, so a value that was never filled in reads as zero
        /// rather than failing.
        /// </summary>
        double mDeltaDisp, mTotalStoryShear, mStoryShear, mEşdeğerShear, mStoryWeight, mTotalStoryWeight, mMaxLimit, mTheta;
        BuildingBlock mBlock;
        CaseDirection mDirection;

        public StoryHDefRes() { }
        public StoryHDefRes(LoadCaseResponseSpectrum load,CaseDirection dir)
        {

        }
        public Story Kat 
        { 
            get { return mKat; } 
            set { mKat = value;} 
        }
        public float H 
        { 
            get { return mH; } 
            set { mH = value;} 

        }
        public double DeltaDisp
        {
            get { return mDeltaDisp;}
            set { mDeltaDisp = value; }
        }
        public double TotalStoryShear 
        { 
            get { return mTotalStoryShear; } 
            set { mTotalStoryShear = value; } 

        }
        public double StoryShear 
        { 
            get { return mStoryShear;} 
            set { mStoryShear = value; } 
        }
        public double EşdeğerShear 
        { 
            get { return mEşdeğerShear; } 
            set { mEşdeğerShear = value; } 
        }
        public double StoryWeight 
        {
            get { return mStoryWeight; }
            set { mStoryWeight = value; } 

        }
        public double TotalStoryWeight 
        { 
            get { return mTotalStoryWeight; } 
            set { mTotalStoryWeight = value; } 
        }
        /// <summary>
        /// Block is not checked against Kat, so keeping the block and the story consistent is up to
        /// the caller.
        /// </summary>
        public BuildingBlock Block 
        { 
            get { return mBlock; } 
            set { mBlock = value; } 
        }
        public CaseDirection Direction 
        { 
            get { return mDirection; } 
            set { mDirection = value; } 
        }
        public double MaxLimit 
        { 
            get { return mMaxLimit; } 
            set { mMaxLimit = value; } 
        }

        public double Theta 
        { 
            get { return mTheta; } 
            set { mTheta = value; }
        }

        public override string ToString()
        {
            // A null Kat prints an empty name instead of throwing. SafeFactor is rounded to three
            // decimals, so 0.8567 appears as 0.857.
            return $"{Text.Kat}:{mKat?.DisplayName} | {Direction.Translate()}| {Text.Result}: {SafeFactor:F3}" ;
        }

       
    }
}
