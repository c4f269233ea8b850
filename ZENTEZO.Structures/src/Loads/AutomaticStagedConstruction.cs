using ZENTEZO.FiniteElements.Loads.LoadCases.StagedConstructions;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.StructureElements;
using System.Runtime.CompilerServices;
using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.StructureElements.Foundation;

namespace ZENTEZO.Structures.Loads
{
    public class AutomaticStagedConstruction
    {
        readonly Structure yapı;

        /// <summary>
        /// The finite elements of the structure's last finite-element model by the structure
        /// element they come from.
        /// </summary>
        ILookup<IPhysicalElement, FiniteElement> feelements;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AutomaticStagedConstruction(Structure yapı)
        {
            this.yapı = yapı;
        }

        /// <summary>
        /// The stages of the structure's last finite-element model (GetFiniteElementStructure):
        /// the foundation's elements first, then the elements of each storey from the lowest up
        /// (insidestory), each stage built under its own weight and then its frames taking their
        /// other loads (a shell takes all of its loads with its weight); an element of no structure element (a link) is built with the later of its nodes.
        /// findfoundationelemetns and insidestory are private, so the staging steps can change here
        /// without touching any caller of Calculate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConstructionsGroup[] Calculate()
        {
            var all = yapı.LastFEyapı.GetElementsAll();
            feelements = all.Where(e => e.PhysicalElement != null).ToLookup(e => e.PhysicalElement);
            var katlar = (yapı.AksSystem.Stories ?? new Story[0]).OrderBy(k => k.StoryHeight).ToArray();
            var foundation = new HashSet<StructureElement>(findfoundationelemetns(yapı.Elements.ToArray()));
            var stages = all.ToDictionary(e => e, e => e.PhysicalElement is StructureElement element ? (foundation.Contains(element) ? 0 : 1 + insidestory(element, katlar)) : -1);
            var nodestages = stages.Where(s => s.Value >= 0).SelectMany(s => s.Key.Nodes.Select(n => (n, s.Value))).GroupBy(s => s.n).ToDictionary(g => g.Key, g => g.Min(s => s.Value));
            foreach (var element in all.Where(e => stages[e] < 0))
                stages[element] = element.Nodes.Select(n => nodestages.TryGetValue(n, out int stage) ? stage : 0).DefaultIfEmpty().Max();
            return stages.GroupBy(s => s.Value).OrderBy(g => g.Key).SelectMany(g =>
            {
                var elements = g.Select(s => s.Key).ToArray();
                var name = g.Key == 0 ? "Foundation" : g.Key <= katlar.Length ? katlar[g.Key - 1].StoryHeight.ToString() : "Top";
                return new ConstructionsGroup[]
                {
                    new ConstructionsGroupSt { Name = name, FiniteElements = elements, LoadTip = loadtype.SelfWeight },
                    new ConstructionsGroupSt { Name = name + " loads", FiniteElements = new FiniteElement[0], UseElementForload = true, LoadElements = elements.OfType<FrameFE>().ToArray(), LoadTip = loadtype.Other },
                };
            }).ToArray();
        }

        /// <summary>
        /// Footings, strip footings, mat slabs and tie beams.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        StructureElement[] findfoundationelemetns(StructureElement[] all)
        {
            return all.Where(e => e is IFoundation || e is TieBeam).ToArray();
        }

        /// <summary>
        /// The index of the storey whose level is the lowest not under the element's top (its
        /// finite elements' highest node, 1 mm allowed); the number of storeys above the highest.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        int insidestory(StructureElement element, Story[] katlar)
        {
            double top = feelements[element].SelectMany(e => e.Nodes).Max(n => n.Position.Z);
            int index = Array.FindIndex(katlar, k => k.StoryHeight * yapı.LengthScale > top - 0.001);
            return index < 0 ? katlar.Length : index;
        }
    }
}
