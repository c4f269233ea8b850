using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.StructureElements.Walls;
using System.Windows.Media;

namespace ZENTEZO.Structures.FeStructures.BuildingBlocks
{
    /// <summary>
    /// yapıyı parçalara bölerek her blok için diyafram oluşturmakta ve yatay rijit düğüm bağı kurmaktadır.
    /// </summary>
    public partial class BuildingBlock : BuildingBlockFea
    {

        /// <summary>
        /// Always 0.
        /// </summary>
        public double Height { get { return 0; } }
        /// <summary>
        /// Always 0, the same as Height.
        /// </summary>
        public double Towerheight { get { return 0; } }
        /// <summary>
        /// Always 0, regardless of AddNode or RemoveNode calls.
        /// </summary>
        public int NodeCount { get { return 0; } }

        public void AddNode(NodeSt node)
        {
        }

        public void RemoveNode(NodeSt node)
        {
        }

        public void CalculateZminZmaxFromNodes()
        {
        }

        internal BuildingBlock CalculateRelativeZmin()
        {
            // Always returns null.
            return null;
        }

        internal void ExtractNodedatas_and_deletehash()
        {
        }

        public bool IsConnected(BuildingBlock other)
        {
            // Always true, so every pair of blocks counts as connected, including a block with
            // itself.
            return true;
        }

        public bool IsNullBlock()
        {
            // Always true, so every block is reported as a null block.
            return true;
        }

        internal BuildingBlock[] getüstblock()
        {
            // Returns null, not an empty array; guard before iterating.
            return null;
        }

        internal BuildingBlock getaltblock()
        {
            return null;
        }

        internal BuildingBlock[] getconnectedblocks()
        {
            // Returns null, not an empty array.
            return null;
        }

        public bool CombineSameKat()
        {
            // Always reports success.
            return true;
        }

        /// <summary>
        /// Always true, whatever ismulticontrol and forcecombine are.
        /// </summary>
        public bool CombineBlock(bool ismulticontrol, bool forcecombine = false)
        {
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
            // Returns null, so string concatenation prints nothing and interpolation prints an
            // empty segment.
            return null;
        }
    }
}
