/*
 * Keeps the list of parts that make up one drawing assembly, together with its main part and name.
 * The constructors fill the list, skip deleted parts and point each kept part's
 * Naming.ParentAssembly back at this assembly. The removal methods sweep the list from the end so
 * that RemoveAt does not skip entries, and they mark the assembly deleted once the list is empty.
 * MainPart, Parts and GetPartsWithWelds all read the same partslist.
 */
using CoreApi.AutoSaving;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZENTEZO.Structures.Namings
{
    public partial class DrawingAssembly : AutoSavable
    {
        /// <summary>
        /// Copied from another assembly by AssingInfos.
        /// </summary>
        internal double OldArea = 0;

        internal double assemlynamepriorty = 0;

        private string name = null;

        public string Name
        {
            get
            {
                // With no name set, the getter returns a fixed default, so IsNullName is the only
                // way to tell whether a name was ever assigned.
                if (name == null) return "TA0001";
                return name;
            }
            // The parts read the name through their Naming.ParentAssembly.
            set
            {
                name = value;
            }
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Returns the MainPart count, 
        /// Belongs to same frame also count so it is so different
        /// </summary>
        public int FindPartCount(IDrawingPart part)
        {
            if (part is null)
            {
                return 0;
            }

            int count = 0;
            for (int i = 0; i < partslist.Count; i++)
            {
                var currentpart = partslist[i];

                // && binds tighter than ||, so a part counts if it is the given part itself or
                // shares a non-null SamePart with it. If the given part has no Naming or no
                // SamePart, only the identical part counts and the result is 1 or 0.
                bool hasmainpart = currentpart == part || currentpart.Naming?.SamePart != null && currentpart.Naming.SamePart == part.Naming?.SamePart;
                if (hasmainpart) count++;
            }
            return count;
        }

        public void RemoveElement(IDrawingPart part)
        {
            // Besides the given part, any deleted part met in the sweep is also dropped and taken
            // out of its congruent group.
            for (int i = partslist.Count - 1; i > -1; i--)
            {
                var currentpart = partslist[i];
                if (currentpart == part || currentpart.IsDeleted())
                {
                    RemoveFromCongruentGroup(currentpart);
                    partslist.RemoveAt(i);
                }
            }
            // A removed main part is replaced by the first remaining part that is not deleted, or
            // by null if none is left.
            if (part == mainpart)
            {
                mainpart = (from item in partslist
                            where !item.IsDeleted()
                            select item).FirstOrDefault();
            }
            // An assembly left with no parts marks itself deleted.
            if (partslist.Count == 0)
            {
                Delete();
            }
        }

        public void RemoveDeletedObject()
        {
            // The same backward sweep as RemoveElement, without a target part, and the main part
            // is left as it is.
            for (int i = partslist.Count - 1; i > -1; i--)
            {
                var currentpart = partslist[i];
                if (currentpart.IsDeleted())
                {
                    RemoveFromCongruentGroup(currentpart);
                    partslist.RemoveAt(i);
                }
            }
            if (partslist.Count == 0)
            {
                Delete();
            }
        }

        public void Delete()
        {
            IsDeleted = true;
        }

        public CongruentFinders.CongruentInfo CongruentInfoTag { get; set; }
        [CoreApi.History.Attributies.HideInHistory]
        internal List<IDrawingPart> partslist;
        /// <summary>
        /// Parçaalrın birisine ana tur baktırıyor
        /// </summary>
        private IDrawingPart mainpart = null;

        /// <summary>
        /// Set to true by AssingInfos.
        /// </summary>
        internal bool IsUpdated = false;
        internal bool used = false;

        /// <summary>
        /// Starts with an empty list, and no part gets this assembly as its parent.
        /// </summary>
        internal DrawingAssembly()
        {
            partslist = new List<IDrawingPart>();
        }

        /// <summary>
        /// Deleted parts are skipped; every kept part gets this assembly as its
        /// Naming.ParentAssembly, and the main part is chosen.
        /// </summary>
        public DrawingAssembly(IDrawingPart[] parts)
        {
            partslist = new List<IDrawingPart>();
            foreach (var part in parts)
            {
                if (part.IsDeleted())
                {
                    continue;
                }
                partslist.Add(part);
                part.Naming.ParentAssembly = this;
            }
            setmainpart();
        }

        public DrawingAssembly(IDrawingPart mainpart, IDrawingPart[] parts)
        {
            partslist = new List<IDrawingPart>();
            foreach (var part in parts)
            {
                if (part.IsDeleted()) continue;
                partslist.Add(part);
                part.Naming.ParentAssembly = this;
            }
            // The main part is used as given and setmainpart is not called.
            this.mainpart = mainpart;
        }

        private void RemoveDeletedParts()
        {
            // Unlike RemoveDeletedObject, this sweep leaves congruent groups untouched and never
            // marks the assembly deleted.
            for (int i = partslist.Count - 1; i > -1; i--)
            {
                var currentpart = partslist[i];
                if (currentpart.IsDeleted())
                {
                    partslist.RemoveAt(i);
                }
            }
        }

        private void AssignPartsToAssembly()
        {
            for (int i = 0; i < partslist.Count; i++)
            {
                var item = partslist[i];
                item.Naming.ParentAssembly = this;
            }
        }
        /// <summary>
        /// Takes OldArea from the other assembly and the count from the caller, then flags this
        /// assembly as updated.
        /// </summary>
        public void AssingInfos(DrawingAssembly sameassbly, int count)
        {
            OldArea = sameassbly.OldArea;
            Count = count;
            IsUpdated = true;
        }

        public IDrawingPart[] Parts
        {
            get
            {
                // Returns a copy, so changes to the array do not reach partslist.
                return partslist.ToArray();
            }
        }

        /// <summary>
        /// Starts from the parts, then appends each one's welded partners that are not welds
        /// themselves. The loop stops at the starting count, so appended partners are
        /// not searched in turn. A partner welded to two parts is appended twice.
        /// </summary>
        public IDrawingPart[] GetPartsWithWelds()
        {
            var partsarray = partslist.ToArray();
            int count = partsarray.Length;
            // The bound is fixed before the loop. For example, two parts that each have one
            // non-weld partner give a result of length 4, and the two appended partners are not
            // searched.
            for (int i = 0; i < count; i++)
            {
                IDrawingPart [] parts = partsarray[i].GetConnectedIdrawingParts();
                for (int j = 0; j < parts.Length; j++)
                {
                    var item = parts[j];
                    if (!(item is Connections.Connectors.Welds.WeldBase))
                    {
                        // Each append grows the array by one element, so every added partner
                        // reallocates and copies it.
                        Array.Resize(ref partsarray, partsarray.Length + 1);
                        partsarray[partsarray.Length - 1] = item;
                    }
                }

            }

            return partsarray;
        }

        public IDrawingPart MainPart
        {
            get
            {
                return mainpart;
            }
            set
            {
                mainpart = value;
            }
        }

        public bool IsNullName()
        {
            // True when no name has been set, even though Name then returns the default.
            return name == null;
        }
    }
}
