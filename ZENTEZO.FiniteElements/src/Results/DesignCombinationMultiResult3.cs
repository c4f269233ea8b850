/*
 * Holds per-combination frame results for one frame group at a fixed set of relative locations
 * along it. The constructor adds a FrameResultGroup for each combination found among the group's
 * load cases. CalculateForceAtRelativeDistance then updates the entries for each case a
 * combination uses and lets the combination build its result from them. Last, it copies one result
 * vector per location into the caller's array.
 */
using System.Collections.Generic;

using ZENTEZO.FiniteElements;
using ZENTEZO.Numerics.LinearAlgebra;

using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Loads.LoadCases;

namespace ZENTEZO.FiniteElements.Results
{
    public class DesignCombinationMultiResult3
    {
        public FrameGroup FrameGroup;
        public float[] ResultLocation;
        public DesignCombinationMultiResult3(FrameGroup frgroup, float[] resultlocation)
        {
            FrameGroup = frgroup;
            this.ResultLocation = resultlocation;

            foreach (var item in frgroup.Results.LoadCasesCollection)
            {
                if (item is LoadCase)
                {
                    var lw = (LoadCase)item;


                }
                else if (item is LoadCombo)
                {
                    var lw = (LoadCombo)item;

                    resultsdict.Add(lw, new FrameResultGroup(frgroup, lw));

                }
            }
        }

        /// <summary>
        /// The field initializer runs before the constructor body, so the Add calls above find the
        /// dictionary. Add throws if the same combination appears twice.
        /// </summary>
        Dictionary<LoadCase, FrameResult> resultsdict = new Dictionary<LoadCase, FrameResult>();
        public void CalculateForceAtRelativeDistance(LoadCombination combo, Vector[] res)
        {



            foreach (var item in combo.UsedLoadCasesToDic.Values)
            {

                FrameGroup.GetLocalForceVector(item, ResultLocation, out var res2, false);

                // The indexer throws if a used case got no entry in the constructor.
                resultsdict[item].SetMinAndMax(res2);



            }

            combo.CalculateResult(ResultLocation, resultsdict);
            // res needs at least as many slots as ResultLocation has entries.
            for (int i = 0; i < ResultLocation.Length; i++)
            {
                res[i] = combo.Results[i].results;
            }

        }
    }



    

}
