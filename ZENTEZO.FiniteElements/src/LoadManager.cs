/*
 * Keeps a model's load cases and two lists of load combinations, structure-wide and element-wise,
 * and hands them out as array snapshots. Every access takes one static lock that all instances
 * share, so nested calls re-enter it and separate managers also wait on each other. Add methods
 * skip items already present and raise an added event for each newly stored item, inside the lock.
 * The Remove methods raise the matching removed event. Query methods filter the case list by type,
 * direction or visibility and return new arrays, which callers can iterate without holding the
 * lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using CoreApi.AutoSaving;
using System.Xml.Linq;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using CoreApi;
using ZENTEZO.FiniteElements.States;
using ZENTEZO.FiniteElements.Loads;

namespace ZENTEZO.FiniteElements
{
    /// <summary>
    /// Yükler buradan yönetilir.
    /// </summary>
    public partial class LoadManager : AutoSavable
    {
        /// <summary>
        /// Static, so one lock is shared by every LoadManager. Monitor locks are re-entrant, which
        /// lets locked methods call each other.
        /// </summary>
        static object lockobject = new object();


        /// <summary>
        /// Raised for combinations added to either list, so a handler cannot tell from the event
        /// alone which list received the item.
        /// </summary>
        public event AddedNewLoadCombinationDelegate AddedNewLoadCombination;
        /// <summary>
        /// Raised only by RemoveLoadCombination, for items actually taken out of the structure-wide
        /// list.
        /// </summary>
        public event AddedNewLoadCombinationDelegate RemovedNewLoadCombination;

        /// <summary>
        /// All three lists start empty, so queries return empty arrays rather than null.
        /// </summary>
        public LoadManager()
        {
            loadcases = new List<LoadCaseBase>();
            loadcombinations = new List<LoadCombination>();
            loadcombinationelementwise = new List<LoadCombination>();
        }

        public void Add(params LoadCaseBase[] loads)
        {
            // Forwards to AddLoadCase, with its duplicate skipping and events.
            AddLoadCase(loads);

        }
        
        public void AddLoadCombination(params LoadCombination[] loadcombinations)
        {
            lock (lockobject)
                foreach (var item in loadcombinations)
                {
                    
                    // Contains uses the list's equality check, so an item equal to one already
                    // stored is neither added nor announced.
                    if (this.loadcombinations.Contains(item))
                        continue;
                    this.loadcombinations.Add(item);
                    if (AddedNewLoadCombination != null)
                        AddedNewLoadCombination(item);
                }

        }

        /// <summary>
        /// Same rules as AddLoadCombination, but for the element-wise list. Duplicates are checked
        /// only within this list, so one combination can sit in both lists.
        /// </summary>
        public void AddLoadCombinationElementWise(params LoadCombination[] loadcombinations)
        {
            lock (lockobject)
                foreach (var item in loadcombinations)
                {
                    
                    if (loadcombinationelementwise.Contains(item))
                        continue;
                    loadcombinationelementwise.Add(item);
                    if (AddedNewLoadCombination != null)
                        AddedNewLoadCombination(item);
                }

        }


        /// <summary>
        /// Only the structure-wide list is searched. An element-wise combination passed here is
        /// skipped without an event.
        /// </summary>
        public void RemoveLoadCombination(params LoadCombination[] loadcombinations)
        {
            lock (lockobject)
                foreach (var item in loadcombinations)
                {
                    
                    if (!this.loadcombinations.Contains(item))
                        continue;
                    this.loadcombinations.Remove(item);
                    if (RemovedNewLoadCombination != null)
                        RemovedNewLoadCombination(item);
                }

        }

        /// <summary>
        /// A duplicate case is skipped, so the added event is raised once per case.
        /// </summary>
        public void AddLoadCase(params LoadCaseBase[] loadcases)
        {
            lock (lockobject)
                foreach (var item in loadcases)
                {
                    if(this.loadcases.Contains(item))
                        continue;
                    this.loadcases.Add(item);
                    if(AddedNewLoadCase!=null)
                        AddedNewLoadCase(item);


                }
        }

        public void RemoveLoadCase(params LoadCaseBase[] loadcases)
        {
            lock (lockobject)
                foreach (var item in loadcases)
                {
                    if (!this.loadcases.Contains(item))
                        continue;
                    this.loadcases.Remove(item);
                    if (RemovedLoadCase != null)
                        RemovedLoadCase(item);
                }
        }

        /// <summary>
        /// Empties both combination lists without raising RemovedNewLoadCombination.
        /// </summary>
        public void ClearAllCombination()
        {
            lock (lockobject)
            {
                this.loadcombinations.Clear();
                this.loadcombinationelementwise.Clear();
            }
        }


        /// <summary>
        /// Walks the cases in stored order and returns at the first one whose caseno matches, or at
        /// the sub-case a combination reports for that id. The result is cast with as, so a match
        /// of another type yields null and the search stops there. Null also comes back when
        /// nothing matches.
        /// </summary>
        public T FindLoadCaseFromId<T>(LoadCaseBase oldcase)
            where T : LoadCase
        {

            lock (lockobject)
                foreach (var item in this.loadcases)
                {
                    if (item.caseno == oldcase.caseno)
                        return item as T;
                    if (item is LoadCombination)
                    {
                        var t = (item as LoadCombination).ContainsSubLoadCaseFromId(oldcase);
                        if (t != null)
                            return t as T;

                    }
                }
            return null;
        }
        /// <summary>
        /// Calls SetId on every stored case, in list order, while holding the lock.
        /// </summary>
        public void SetId()
        {
            lock (lockobject)
                this.loadcases.ForEach(x => x.SetId());

        }


        /// <summary>
        /// Only the case list is cleared; the combination lists stay as they are.
        /// </summary>
        public void ClearLoadCases()
        {
            lock (lockobject)
            {
                this.loadcases.Clear();
            }
        }


        public LoadCase[] GetLoadCaseWithDirection(LoadCaseType tip,CaseDirection direction)
        {
            lock (lockobject)
            {
                // Only LoadCase entries with both the given direction and the given type pass this
                // filter.
                LoadCaseBase[] r = this.LoadCases.OfType<LoadCase>().Where(x => x.Direction == direction && x.CaseType == tip).ToArray();
                // Turns the LoadCaseBase array back into LoadCase[]; it removes nothing, since the
                // first filter kept only LoadCase entries.
                return r.Where(x => x is LoadCase).Cast<LoadCase>().ToArray();
            }
        }

        public LoadCase[][] GetLoadCaseWithDirectionStateGrouped(LoadCaseType tip, CaseDirection direction)
        {
            lock (lockobject)
            {
                // Re-enters the same lock through GetLoadCaseWithDirection.
                LoadCase[] sonuc = GetLoadCaseWithDirection(tip, direction);
                return groupforstete(sonuc);
            }
        }

        private LoadCase[][] groupforstete(LoadCase[] loads)
        {
            return null;
        }

        /// <summary>
        /// Forwards to the private overload with the type and the cracked-section flag.
        /// </summary>
        public LoadCase[] GetLoadCase(LoadCaseType tip, bool catlamışkesit, bool ifnoresult_return_default)
        {
            lock (lockobject)
            {
                LoadCase[] kayittlanmis = GetLoadCase(tip, catlamışkesit);
                return kayittlanmis;
            }
        }


        /// <summary>
        /// When the flag is true, every case of the type is returned. Otherwise the search is
        /// narrowed to the first entry of States, which must exist.
        /// </summary>
        private LoadCase[] GetLoadCase(LoadCaseType tip, bool catlamışkesit)
        {
            lock (lockobject)
                if (catlamışkesit)
                    return this.GetLoadCase(tip);
                else
                    return this.GetLoadCase(tip, this.States[0]);

        }

        public LoadCase[] GetLoadCase(LoadCaseType tip)
        {
            // Entries that are not LoadCase give a null CaseType via ?., which never equals tip,
            // so they drop out.
            lock (lockobject)
                return (from item in this.LoadCases
                        where (item as LoadCase)?.CaseType == tip
                        select item as LoadCase).ToArray();

        }


        /// <summary>
        /// Each get copies the list. The returned array does not change when cases are later added
        /// or removed, and writing into it does not change the manager.
        /// </summary>
        public  LoadCaseBase[] LoadCases
        {
            get
            {
                lock (lockobject)
                    return this.loadcases.ToArray();
            }
        }

        /// <summary>
        /// Snapshot of only the cases whose Visible is true, in stored order.
        /// </summary>
        public LoadCaseBase[] VisibleLoadCases
        {
            get
            {
                lock (lockobject)
                    return this.loadcases.Where(x => x.Visible).ToArray();
            }
        }



        /// <summary>
        /// Structure-wide combinations come first, then element-wise ones. For example, 3 and 2
        /// give a 5-entry array with the element-wise items at indexes 3 and 4. A combination
        /// stored in both lists appears twice.
        /// </summary>
        public LoadCombination[] GetCombination_Structure_and_Element()
        {
            lock (lockobject)
            {
                var lst = new LoadCombination[this.loadcombinations.Count + loadcombinationelementwise.Count];
                this.loadcombinations.CopyTo(lst, 0);
                loadcombinationelementwise.CopyTo(lst, this.loadcombinations.Count);
                return lst;
            }
        }
        
        public LoadCombination[] LoadCombinations
        {
            get
            {

                lock (lockobject)
                    return this.loadcombinations.ToArray();
            }
        }

        
        /// <summary>
        /// Snapshot of the element-wise list alone.
        /// </summary>
        public LoadCombination[] LoadCombinationsElementWise
        {
            get
            {
                lock (lockobject)
                    return loadcombinationelementwise.ToArray();
            }
        }

        /// <summary>
        /// Removes external cases, snow cases, wind cases and self-weight cases. Candidates come
        /// from the LoadCases snapshot, so removing from the live list does not disturb the query.
        /// No RemovedLoadCase event is raised, and the combination lists are left as they are.
        /// </summary>
        public void ClearExtarnalCaseAndAutoLoads()
        {
            lock (lockobject)
            {
                (from item in LoadCases
                 where
                     (item.ExternalCase || item is LoadCaseSnow || item is LoadCaseWind ||
                      (item as LoadCase)?.CaseType == LoadCaseType.SelfWeight)
                 select item).ToArray().ToList().ForEach(x => this.loadcases.Remove(x));
            }


        }





    }
}
