namespace ZENTEZO.FiniteElements
{
    using CoreApi.AutoSaving;
    using Numerics;
    using ZENTEZO.FiniteElements.Loads.LoadCases;
    using ZENTEZO.FiniteElements.Loads.LoadCombinations;
    using ZENTEZO.FiniteElements.States;
    using System;
    using System.Collections.Generic;

    public partial class LoadManager : AutoSavable
    {
        /// <summary>
        /// Both events share the AddedNewLoadCaseDelegate type, so one handler signature serves
        /// both adding and removing.
        /// </summary>
        private AddedNewLoadCaseDelegate addedNewLoadCase;

        /// <summary>
        /// The removal event reuses the add delegate type, so handlers cannot tell from the
        /// signature which event fired.
        /// </summary>
        private AddedNewLoadCaseDelegate removedLoadCase;

        /// <summary>
        /// Structure-level combinations are kept in a separate list from the element-wise
        /// combinations declared below.
        /// </summary>
        private List<LoadCombination> loadcombinations;

        /// <summary>
        /// Burdaki tüm yükler gelen saha temelli tüm yüklerdir
        /// </summary>
        private List<LoadCaseBase> loadcases;

        /// <summary>
        /// combinasyonlar burda tutulacaktır bu getype eleman tabanli
        /// </summary>
        private List<LoadCombination> loadcombinationelementwise;

        /// <summary>
        /// WireLoad Load Hier ekleniyorsa event burda oluşturulacak analiz begin de izlenecek
        /// </summary>
        public event AddedNewLoadCaseDelegate AddedNewLoadCase;

        /// <summary>
        /// WireLoad Load Hier ekleniyorsa event burda oluşturulacak analiz begin de izlenecek
        /// </summary>
        public event AddedNewLoadCaseDelegate RemovedLoadCase;

        /// <summary>
        /// Analiz fırsatlarını almanın tek yöntemidir
        /// </summary>
        public void GetAnalizHatları(out LoadCaseBase[] loads, out string[] errors) { loads = default; errors = default; }

        /// <summary>
        /// Gets all load cases
        /// </summary>
        public LoadCaseBase[] GetAllLoadCaseBase() { return null; }

        /// <summary>
        /// Adding through a HashSet keeps one copy of a load case that appears more than once in
        /// the input.
        /// </summary>
        private void AddToSet(HashSet<LoadCaseBase> set, params LoadCaseBase[] addloadscase)
        {
        }

        public void RemoveLoads(params LoadCaseBase[] loadcases)
        {
        }

        /// <summary>
        /// Private raiser, so outside code can fire the added event only through the public add
        /// methods.
        /// </summary>
        private void OnAddedNewLoadCase(params LoadCaseBase[] loadcases)
        {
        }

        /// <summary>
        /// Private raiser for the removal event. It takes the same params array shape as the add
        /// raiser.
        /// </summary>
        private void OnRemovedLoadCase(params LoadCaseBase[] loadcases)
        {
        }

        /// <summary>
        /// Returns a jagged array with one inner array per analysis state, so each state can be
        /// analysed on its own.
        /// </summary>
        private LoadCase[][] GroupByState(LoadCase[] loads) { return null; }

        /// <summary>
        /// The public overload adds the ifnoresult_return_default choice on top of this lookup.
        /// </summary>
        private LoadCase[] GetLoadCaseInternal(LoadCaseType tip, bool catlamışkesit) { return null; }

        /// <summary>
        /// Get crane ıfcrane like load
        /// </summary>
        public LoadCaseStatic[] GetCraneLoads() { return null; }
    }
}
