namespace ZENTEZO.FiniteElements
{
    using CoreApi.AutoSaving;
    using FEMzer;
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
        /// This lock object is static, so every LoadManager instance shares it. Locking on it
        /// serialises work across all managers, not just this one.
        /// </summary>
        private static object lockobject = new object();

        /// <summary>
        /// WireLoad Load Hier ekleniyorsa event burda oluşturulacak analiz begin de izlenecek
        /// </summary>
        public event AddedNewLoadCaseDelegate AddedNewLoadCase
        {
            // With custom accessors, subscriptions are stored only where this accessor puts them.
            // No compiler-generated backing delegate exists.
            add
            {
            }

            remove
            {
            }
        }

        /// <summary>
        /// WireLoad Load Hier ekleniyorsa event burda oluşturulacak analiz begin de izlenecek
        /// </summary>
        public event AddedNewLoadCaseDelegate RemovedLoadCase
        {
            // The removal event also uses custom accessors, so its subscription storage is defined
            // here.
            add
            {
            }

            remove
            {
            }
        }

        /// <summary>
        /// Analiz fırsatlarını almanın tek yöntemidir
        /// </summary>
        public void GetAnalizHatları(out LoadCaseBase[] loads, out string[] errors) { loads = default; errors = default; }

        /// <summary>
        /// Load added to subscrıpted events? this ıs useful for nested events like combinations happenning after
        /// this added schedule will not be removed when clearing
        /// </summary>
        public void Add(params LoadCaseBase[] loads)
        {
        }

        /// <summary>
        /// Scripting purpose and advance users with driver file before Analyses kick.or not
        /// </summary>
        public void AddLoadCombinationElementWise(params LoadCombination[] loadcombinations)
        {
        }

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
        /// Clears all combinations
        /// </summary>
        public void ClearAllCombination()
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
        /// Orijinal gelen yükle yüklerin ID leri değiştiği için orijinal gelen yükün aynısı bulunmak istendiğinde kullanılır
        /// </summary>
        /// <param name="oldcase">Load case that you wanted to find </param>
        public T FindLoadCaseFromId<T>(LoadCaseBase oldcase) where T : LoadCase { return default; }

        /// <summary>
        /// Sets id to current load cases and Load Combinations
        /// </summary>
        public void SetId()
        {
        }

        /// <summary>
        /// All Load Cases which include Dead,Live etc.
        /// </summary>
        public void ClearLoadCases()
        {
        }

        /// <summary>
        /// Filters by both type and direction. Pass the exact direction you need, since a case with
        /// another direction is a separate case.
        /// </summary>
        public LoadCase[] GetLoadCaseWithDirection(LoadCaseType tip, CaseDirection direction) { return null; }

        /// <summary>
        /// Grup by state of analysis lıke all hard loads are in first group second another one this purpose to be able to analyze individually
        /// </summary>
        public LoadCase[][] GetLoadCaseWithDirectionStateGrouped(LoadCaseType tip, CaseDirection direction) { return null; }

        /// <summary>
        /// Returns a jagged array with one inner array per analysis state, so each state can be
        /// analysed on its own.
        /// </summary>
        private LoadCase[][] GroupByState(LoadCase[] loads) { return null; }

        /// <summary>
        /// Gets load case with catlamış kesit where applicable means if element has friction damper area hence analysis perform to get modal forces otherwise not
        /// </summary>
        public LoadCase[] GetLoadCase(LoadCaseType tip, bool catlamışkesit, bool ifnoresult_return_default) { return null; }

        /// <summary>
        /// The public overload adds the ifnoresult_return_default choice on top of this lookup.
        /// </summary>
        private LoadCase[] GetLoadCaseInternal(LoadCaseType tip, bool catlamışkesit) { return null; }

        /// <summary>
        /// Yükler
        /// </summary>
        public LoadCase[] GetLoadCase(LoadCaseType tip) { return null; }

        /// <summary>
        /// Get crane ıfcrane like load
        /// </summary>
        public LoadCaseStatic[] GetCraneLoads() { return null; }

        /// <summary>
        /// Load cases with load case type.User may analyze extra load cases
        /// </summary>
        public LoadCaseBase[] LoadCases { get => null; }

        /// <summary>
        /// Visible Load cases like LiveLoad, WireLoad,Crane
        /// </summary>
        public LoadCaseBase[] VisibleLoadCases { get => null; }

        /// <summary>
        /// API karmaşıklığı azaltmak için eklenmiş gizli fonksıyon
        /// </summary>
        public LoadCombination[] GetCombination_Structure_and_Element() { return null; }

        /// <summary>
        /// Load Combinations for structural analysis only not element wise load
        /// </summary>
        public LoadCombination[] LoadCombinations { get => null; }

        /// <summary>
        /// Eleman seviyesi yükler
        /// </summary>
        public LoadCombination[] LoadCombinationsElementWise { get => null; }

        /// <summary>
        /// Clears only time history and pushover load cases.Single restine analyez includes ifcdesingfileis imported
        /// </summary>
        public void ClearExtarnalCaseAndAutoLoads()
        {
        }
    }
}
