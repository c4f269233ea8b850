using System.Collections.Generic;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.StructureElements;

namespace ZENTEZO.Structures.Namings
{
    // The solids built under one option are kept per element, so each is built once.
    public partial class DrawingSolidOption
    {
        /// <summary>
        /// Walls drawn with their openings cut and the opening layers in place.
        /// </summary>
        public static DrawingSolidOption Normal { get; } = new DrawingSolidOption();

        /// <summary>
        /// Walls drawn with their openings cut and left empty.
        /// </summary>
        public static DrawingSolidOption FillOpenings { get; } = new DrawingSolidOption();


        /// <summary>
        /// The option used where none is given.
        /// </summary>
        public static DrawingSolidOption DefaultOption { get; set; } = new DrawingSolidOption();

        /// <summary>
        /// What the solids are built for.
        /// </summary>
        public SolidModTypes SolidMod { get; set; }

        /// <summary>
        /// Leaves out the elements of the construction sequence.
        /// </summary>
        public bool HideConstructionSequenceElement { get; set; }

        /// <summary>
        /// The addresses whose elements are drawn; none listed draws every address.
        /// </summary>
        public HashSet<string> Adresses { get; } = new HashSet<string>();

        public bool IsContainAdress(string adress)
        {
            return Adresses.Count == 0 || Adresses.Contains(adress);
        }

        readonly Dictionary<StructureElement, Solid[]> solids = new Dictionary<StructureElement, Solid[]>();

        readonly Dictionary<StructureElement, SolidBrep[]> breps = new Dictionary<StructureElement, SolidBrep[]>();

        /// <summary>
        /// The solids already built for the element under this option, else null.
        /// </summary>
        public Solid[] GetOptionSolidInner(StructureElement element)
        {
            lock (solids) return solids.TryGetValue(element, out var s) ? s : null;
        }

        public SolidBrep[] GetOptionBrepSolidInner(StructureElement element)
        {
            lock (breps) return breps.TryGetValue(element, out var s) ? s : null;
        }

        public void AddOption(StructureElement element, Solid[] elementsolids)
        {
            lock (solids) solids[element] = elementsolids;
        }

        public void AddOption(StructureElement element, SolidBrep[] elementbreps)
        {
            lock (breps) breps[element] = elementbreps;
        }

        /// <summary>
        /// Drops the solids the shared options keep for the element, whose body has changed.
        /// </summary>
        public static void RemoveOptions(StructureElement element)
        {
            foreach (var option in new[] { Normal, FillOpenings, DefaultOption })
            {
                lock (option.solids) option.solids.Remove(element);
                lock (option.breps) option.breps.Remove(element);
            }
        }
    }

    /// <summary>
    /// The address the program's elements are drawn under.
    /// </summary>
    public static class AdressStrings
    {
        public static string Adress { get; set; } = string.Empty;
    }
}
