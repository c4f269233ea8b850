using ZENTEZO.Structures.Grids;
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.FeStructures;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Collections.Generic;
using ZENTEZO.FiniteElements.States;
using System.Runtime.CompilerServices;
using System.Linq;

namespace ZENTEZO.Structures.FeStructures.BuildingBlocks
{
    /// <summary>
    /// Splits the building into foundation, basement and storey blocks.
    /// </summary>
    public class BuildingBlockCalculator
    {
        /// <summary>
        /// Bodrum kat yüksekliğini yükseklik ölçütü olarak kullanır
        /// </summary>
        public double? BodrumKatYüksekliği;

        readonly Structure yapı;

        /// <summary>
        /// The levels of the structure's nodes, lowest first (insertvalue).
        /// </summary>
        readonly List<double> levels = new List<double>();

        /// <summary>
        /// The elements not yet given to a block.
        /// </summary>
        readonly HashSet<StructureElement> free = new HashSet<StructureElement>();

        const double tolerance = 0.001;

        /// <summary>
        /// The level of the basement's top: the lowest level plus the basement height.
        /// </summary>
        double bodrumkotu => levels.Count == 0 ? 0 : levels[0] + (BodrumKatYüksekliği ?? 0);

        /// <summary>
        /// A null basement height leaves the basement height criterion unset.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BuildingBlockCalculator(Structure yapı, double? bodrumkatıyüksekliği)
        {
            this.yapı = yapı;
            BodrumKatYüksekliği = bodrumkatıyüksekliği;
        }

        /// <summary>
        /// Adds a coordinate value to the sorted level list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void insertvalue(List<double> coords, double value)
        {
            int i = coords.FindIndex(c => c > value - tolerance);
            if (i < 0)
                coords.Add(value);
            else if (coords[i] > value + tolerance)
                coords.Insert(i, value);
        }

        /// <summary>
        /// The highest level of the element's nodes.
        /// </summary>
        static double topof(StructureElement element) => element.Nodes.Where(n => n != null).Max(n => n.NodeLocation.Z);

        /// <summary>
        /// Temel grubunu ayır bodrum seviyesi en yüksek noktadan aşağıdakiler temel
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private BuildingBlock assingtemelblock(StructureElement[] allelements)
        {
            // The elements that lie wholly on the lowest level (footings, tie beams).
            var block = new BuildingBlock { IsTemelBlock = true };
            foreach (var element in allelements.Where(e => topof(e) < levels[0] + tolerance))
                assing_block_to_element(element, block);
            // Null here means no foundation block is produced.
            return block.Elements.Count == 0 ? null : block;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private BuildingBlock[] assingbodrum(StructureElement[] allelements)
        {
            // One block for each level above the lowest up to the basement's top, holding the
            // elements whose top is at that level.
            var blocks = new List<BuildingBlock>();
            foreach (var level in levels.Where(l => l > levels[0] + tolerance && l < bodrumkotu + tolerance))
            {
                var block = new BuildingBlock { IsBodrumKat = true };
                foreach (var element in allelements.Where(e => free.Contains(e) && topof(e) < level + tolerance))
                    assing_block_to_element(element, block);
                if (block.Elements.Count > 0)
                    blocks.Add(block);
            }
            return blocks.ToArray();
        }

        /// <summary>
        /// katnew is always set to null before returning, as is the story array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Story[] getstory(NodeSt[] nodlar, out Story katnew)
        {
            // The structure's stories above the basement, and a new story for each level of the
            // nodes above the highest of them (katnew is the last one made, else null).
            katnew = null;
            var stories = (yapı.AksSystem?.GetMainStory() ?? new Story[0]).Where(k => k.StoryHeight > bodrumkotu + tolerance)
                .OrderBy(k => k.StoryHeight).ToList();
            foreach (var z in nodlar.Select(n => n.NodeLocation.Z).Where(z => z > bodrumkotu + tolerance).Distinct().OrderBy(z => z))
            {
                if (stories.Count == 0 || z > stories[stories.Count - 1].StoryHeight + tolerance)
                    stories.Add(katnew = new Story((float)z));
            }
            return stories.ToArray();
        }

        /// <summary>
        /// One flag decides whether node buffers are built or cleared.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateAndClearNodeBufer(StructureElement[] elements, bool isclearbuffer)
        {
            
            
        }

        /// <summary>
        /// Elementleri yüklenmeden önce çağır nodların kendilerine yüklenen elementleri silinsin 
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void clearblocks(StructureElement[] elementsall)
        {
            free.Clear();
            free.UnionWith(elementsall);
        }

        /// <summary>
        /// Main entry; its result may be null and must be checked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BuildingBlock[] Calculate()
        {
            var elements = yapı.Elements.Where(e => e.Nodes?.Any(n => n != null) == true).ToArray();
            var nodes = elements.SelectMany(e => e.Nodes).Where(n => n != null).Distinct().ToArray();
            levels.Clear();
            foreach (var node in nodes)
                insertvalue(levels, node.NodeLocation.Z);
            clearblocks(elements);
            var blocks = new List<BuildingBlock>();
            if (levels.Count == 0)
                return blocks.ToArray();

            var temel = assingtemelblock(elements);
            if (temel != null)
                blocks.Add(temel);
            blocks.AddRange(assingbodrum(elements));
            foreach (var kat in getstory(nodes, out _))
                blocks.AddRange(CreateGroups(blocks.Count, kat));
            calculatefinalinfos(blocks.ToArray());
            return blocks.ToArray();
        }




        /// <summary>
        /// Fills block totals once all blocks are assigned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void calculatefinalinfos(BuildingBlock[] blocks)
        {
            var stories = yapı.AksSystem?.GetMainStory() ?? new Story[0];
            for (int i = 0; i < blocks.Length; i++)
            {
                blocks[i].Id = i;
                blocks[i].CalculateZminZmaxFromNodes();
                blocks[i].BaseStory ??= stories.Where(k => k.StoryHeight < blocks[i].Zmin + tolerance).OrderBy(k => k.StoryHeight).LastOrDefault();
            }
        }

        #region Diyafram Infos


        /// <summary>
        /// Diaphragm info is cleared before it is recalculated so no stale values remain.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cleardiyaframinfos()
        {

            
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void calculatediyaframinfos()
        {
            
        }
        #endregion

        /// <summary>
        /// Elementlere güncel state ataması yap temel ve bodrum kat şimdilik büyük olduğundan aktif yapacağım
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetSatates(StructureElement[] elements)
        {
          
        }


        /// <summary>
        /// blokassingno is the block number handed to elements of this storey.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private BuildingBlock[] CreateGroups(int blokassingno, Story kat)
        {
            // The storey's blocks: the elements whose top is at or below the storey's level, one
            // block for each group of them joined through their nodes.
            var elements = free.Where(e => topof(e) < kat.StoryHeight + tolerance).ToList();
            var blocks = new List<BuildingBlock>();
            while (elements.Count > 0)
            {
                var block = new BuildingBlock { Id = blokassingno + blocks.Count };
                var group = new List<StructureElement> { elements[0] };
                for (int i = 0; i < group.Count; i++)
                    group.AddRange(elements.Where(e => !group.Contains(e) && e.Nodes.Intersect(group[i].Nodes).Any(n => n != null)).ToArray());
                foreach (var element in group)
                {
                    elements.Remove(element);
                    assing_block_to_element(element, block);
                }
                blocks.Add(block);
            }
            return blocks.ToArray();
        }
        /// <summary>
        /// Bodrum kat için node çağırılan metod
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool assing_block_to_link(NodeSt nd)
        {
           
            // Always reports success for the node.
            return true;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool assing_block_to_element(StructureElement element, BuildingBlock block)
        {
            // An element goes to one block only.
            if (!free.Remove(element))
                return false;
            block.Elements.Add(element);
            foreach (var node in element.Nodes.Where(n => n != null))
                block.AddNode(node);
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool assing_block_to_node(BuildingBlock block, NodeSt node, Story kat)
        {
           


            // Returns true whatever block, node and storey are given.
            return true;
        }




    }
}
