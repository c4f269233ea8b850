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

        /// <summary>
        /// A null basement height leaves the basement height criterion unset.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BuildingBlockCalculator(Structure yapı, double? bodrumkatıyüksekliği)
        {
            
        }

        /// <summary>
        /// Adds a coordinate value to the sorted level list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void insertvalue(List<double> coords, double value)
        {
            
        }

        /// <summary>
        /// Temel grubunu ayır bodrum seviyesi en yüksek noktadan aşağıdakiler temel
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private BuildingBlock assingtemelblock(StructureElement[] allelements)
        {
         
            // Null here means no foundation block is produced.
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private BuildingBlock[] assingbodrum(StructureElement[] allelements)
        {
           

            // Returns null rather than an empty array, so callers need a null check.
            return null;
        }

        /// <summary>
        /// katnew is always set to null before returning, as is the story array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Story[] getstory(NodeSt[] nodlar, out Story katnew)
        {
            katnew = null;
            return null;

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
          
            
        }

        /// <summary>
        /// Main entry; its result may be null and must be checked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BuildingBlock[] Calculate()
        {

            return null;
        }




        /// <summary>
        /// Fills block totals once all blocks are assigned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void calculatefinalinfos(BuildingBlock[] blocks)
        {
          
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


            // Returns null, so no groups are produced from this call.
            return null;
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
        private bool assing_block_to_element(StructureElement element, Story kat, int assingno)
        {
         

            // Returns true for every element, storey and number.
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
