/*
 * Carries one story's check result for a response-spectrum case: the story, its building block, a
 * delta displacement with separate Ust and Alt values, a ratio and a limit. All values are plain
 * stored fields behind properties with no derivation, so Ratio is not computed from the
 * displacements here and stays whatever the caller sets.
 */
using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.Structures.FeStructures.BuildingBlocks;
using ZENTEZO.Structures.Grids;

namespace ZENTEZO.Structures.DesingCodes.ResultBases.EarthQuake
{
    public class StoryYumusakRes : ResultBase      
    {
        /// <summary>
        /// Direction is a public field initialised to X, unlike the other members, which sit behind
        /// properties.
        /// </summary>
        public CaseDirection Direction = CaseDirection.X;
        Story mKat;
        double mDeltaDisp;
        double mDeltaDispUst;
        double mDeltaDispAlt;
        double mRatio;
        double mLimit;
        BuildingBlock mBlock;
        public StoryYumusakRes(LoadCaseResponseSpectrum load, CaseDirection dir) { }
        public Story Kat 
        { 
            get { return mKat; } 
            set { mKat = value;} 
        }

        public double DeltaDisp 
        { 
            get { return mDeltaDisp; } 
            set { mDeltaDisp = value; } 
        }

        /// <summary>
        /// DeltaDispUst and DeltaDispAlt are kept apart from DeltaDisp, and no code here links the
        /// three, so updating one leaves the others unchanged.
        /// </summary>
        public double DeltaDispUst 
        { 
            get { return mDeltaDispUst; } 
            set { mDeltaDispUst = value; } 

        }
        public double DeltaDispAlt 
        { 
            get { return mDeltaDispAlt; } 
            set { mDeltaDispAlt = value;} 
        }

        public BuildingBlock Block 
        { 
            get { return mBlock;} 
            set { mBlock = value; } 
        }

        public double Ratio 
        { 
            get { return mRatio;} 
            set { mRatio = value; } 
        }
        public double MaxLimit 
        { 
            get { return mLimit; } 
            set { mLimit = value; } 
        }


         

    }
}
