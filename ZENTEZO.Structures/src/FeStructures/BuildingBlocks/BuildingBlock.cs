using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.StructureElements.Walls;
using System.Windows.Media;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.StructureElements;

namespace ZENTEZO.Structures.FeStructures.BuildingBlocks
{
    /// <summary>
    /// yapıyı parçalara bölerek her blok için diyafram oluşturmakta ve yatay rijit düğüm bağı kurmaktadır.
    /// </summary>
    public partial class BuildingBlock : BuildingBlockFea
    {

        readonly List<NodeSt> nodes = new List<NodeSt>();

        /// <summary>
        /// The elements assigned to the block (BuildingBlockCalculator).
        /// </summary>
        public List<StructureElement> Elements { get; } = new List<StructureElement>();

        /// <summary>
        /// The lowest and highest levels of the block's nodes (CalculateZminZmaxFromNodes).
        /// </summary>
        public double Zmin { get; private set; }
        public double Zmax { get; private set; }

        /// <summary>
        /// The block's height, from its lowest to its highest node.
        /// </summary>
        public double Height { get { return Zmax - Zmin; } }
        /// <summary>
        /// The level of the block's top.
        /// </summary>
        public double Towerheight { get { return Zmax; } }
        public int NodeCount { get { return nodes.Count; } }

        public void AddNode(NodeSt node)
        {
            if (!nodes.Contains(node))
                nodes.Add(node);
        }

        public void RemoveNode(NodeSt node)
        {
            nodes.Remove(node);
        }

        public void CalculateZminZmaxFromNodes()
        {
            if (nodes.Count == 0) return;
            Zmin = nodes.Min(n => n.NodeLocation.Z);
            Zmax = nodes.Max(n => n.NodeLocation.Z);
        }

        internal BuildingBlock CalculateRelativeZmin()
        {
            // Always returns null.
            return null;
        }

        internal void ExtractNodedatas_and_deletehash()
        {
        }

        /// <summary>
        /// The block's nodes (AddNode).
        /// </summary>
        public NodeSt[] Nodes => nodes.ToArray();

        /// <summary>
        /// True when the blocks share a node.
        /// </summary>
        public bool IsConnected(BuildingBlock other)
        {
            return nodes.Intersect(other.nodes).Any();
        }

        public bool IsNullBlock()
        {
            // Always true, so every block is reported as a null block.
            return true;
        }

        /// <summary>
        /// The tower the block stands in (TowerBlock.CalssifyBlocksAndCombine).
        /// </summary>
        public TowerBlock Tower { get; set; }

        /// <summary>
        /// The blocks sharing a node with this one, among those it was classified with.
        /// </summary>
        internal BuildingBlock[] connectedblocks = new BuildingBlock[0];

        /// <summary>
        /// The connected blocks above: those starting higher.
        /// </summary>
        internal BuildingBlock[] getüstblock()
        {
            return getconnectedblocks().Where(b => b.Zmin > Zmin + 0.001).ToArray();
        }

        /// <summary>
        /// The connected block right under this one (the highest of those starting lower); null
        /// when it stands on none.
        /// </summary>
        internal BuildingBlock getaltblock()
        {
            return getconnectedblocks().Where(b => b.Zmin < Zmin - 0.001).OrderByDescending(b => b.Zmax).FirstOrDefault();
        }

        internal BuildingBlock[] getconnectedblocks()
        {
            return connectedblocks;
        }

        public bool CombineSameKat()
        {
            // Always reports success.
            return true;
        }

        /// <summary>
        /// Puts the block in the tower of the block under it (getaltblock); with ismulticontrol in
        /// the towers of all the blocks under it that it touches, and with forcecombine of all the
        /// blocks it touches, those towers merged into one. False when it stands on no tower.
        /// </summary>
        public bool CombineBlock(bool ismulticontrol, bool forcecombine = false)
        {
            var under = forcecombine ? getconnectedblocks() : ismulticontrol ? getconnectedblocks().Where(b => b.Zmin < Zmin - 0.001).ToArray() : new[] { getaltblock() };
            var towers = under.Where(b => b?.Tower != null && b != this).Select(b => b.Tower).Distinct().ToArray();
            if (towers.Length == 0)
                return false;
            Tower = towers[0];
            foreach (var block in towers.Skip(1).SelectMany(t => t.Blocks).ToArray())
            {
                block.Tower = Tower;
                Tower.Blocks.Add(block);
            }
            Tower.Blocks.Add(this);
            return true;
        }

        private int tip()
        {
            // Always 0.
            return 0;
        }

        public void addblock(BuildingBlock otherblock)
        {
        }

        /// <summary>
        /// Get-only with no initializer, so it keeps its default 0.
        /// </summary>
        public int ShowId { get; }
        public Color Color { get => color is Color c ? c : default; set => color = value; }

        /// <summary>
        /// Color's value, held as object so the class also loads where WPF is absent.
        /// </summary>
        object color;

        public string TypeName { get; }

        public override string ToString()
        {
            return "Block " + Id + " (" + Zmin + " - " + Zmax + ")";
        }
    }
}
