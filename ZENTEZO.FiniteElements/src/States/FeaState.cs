/*
 * FeaState filters load cases and combinations by the name of their state. On request it replaces
 * the matching combinations with the cases and combinations they name. A static constructor makes
 * the default state the first time the type is used.
 */
using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements.States
{
    public partial class FeaState : AutoSavable
    {
        

       
        [MethodImpl(MethodImplOptions.NoInlining)]
        static FeaState()
        {
            
            // The default is created only while it is still null.
            if (defaultstate == null)
                defaultstate = new FeaState(true);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static LoadCaseBase[] GetCasesForState(FeaState state, LoadManager loadmanager, bool getcombination = false)
        {


            // The LoadManager's cases first pass through AnalyzeState.FreeOfAutoAnalysisCases, and
            // only then are they filtered.
            var cases = AnalyzeState.FreeOfAutoAnalysisCases(loadmanager.LoadCases.ToArray());





            return GetCasesForState(state, cases, getcombination);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static LoadCaseBase[] GetCasesForState(FeaState state, LoadCaseBase[] allcases, bool getcombination = false)
        {




          List<LoadCaseBase> filteredloadcase = new List<LoadCaseBase>();
            foreach (var item in allcases)
            {
                FeaState lstt = item.ContainingFeaState;
                // A case without a state never matches.
                if (lstt == null)
                {
                    continue;
                }
                // State names are compared with ==, so the match is exact and case-sensitive,
                // unlike the Caseless lookup of combination members.
                if (lstt.StateName == state.StateName)
                {
                    filteredloadcase.Add(item);
                }
            }
            if (getcombination == false)
            {
                return filteredloadcase.ToArray();
            }
            // The result then holds only what the matching combinations name. A case in the state
            // that no combination names is left out. Example: combination C naming D, with L also
            // in the state, gives [D].
            var loadcombination = filteredloadcase.OfType<LoadCombination>();
            var loadcases = filteredloadcase.OfType<LoadCase>();
            List<LoadCaseBase> combination = new List<LoadCaseBase>();
            foreach (var item in loadcombination)
            {
                var nn = item.Parse();
                string[] array = nn.Cases__;
                foreach (var item2 in array)
                {
                    // Names are looked up only among the filtered items, and cases before
                    // combinations. A name not found there is skipped. A named combination is
                    // added as it is, without being expanded.
                    var caseName = item2.Caseless();

                    var fwewf = loadcases.FirstOrDefault(t => t.Name.Caseless() == caseName);
                    if (fwewf != null)
                    {
                        // Contains keeps an item from being added twice when several combinations
                        // name it.
                        if (combination.Contains(fwewf) == false)
                        {
                            combination.Add(fwewf);
                        }
                        continue;
                    }

                    var satsatsa = loadcombination.FirstOrDefault(t => t.Name.Caseless() == caseName);
                    if (satsatsa != null)
                    {
                        if (combination.Contains(satsatsa) == false)
                        {
                            combination.Add(satsatsa);
                        }
                        continue;
                    }
                }
            }



            return combination.ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FeaState() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private FeaState(bool isdefault) { }
    }
}
