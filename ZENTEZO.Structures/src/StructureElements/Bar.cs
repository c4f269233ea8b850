using System.Collections.ObjectModel;
using SectionDesigner;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.StructureElements
{
    /// <summary>
    /// A steel member given by its section and the nodes it runs between (a wind wall's truss
    /// bars): its first node is its start, its second its end.
    /// </summary>
    public class Bar : SteelBeam
    {
        public Bar()
        {
            Nodes = new BarNodes(this);
        }

        public GeometricSection CrossSection { get => Section; set => Section = value; }

        /// <summary>
        /// The nodes it is laid from (its ends are saved with it, not these).
        /// </summary>
        [field: System.NonSerialized]
        public new BarNodes Nodes { get; }
    }

    /// <summary>
    /// The nodes of a bar; adding the first sets the bar's start, the second its end.
    /// </summary>
    public class BarNodes : Collection<NodeSt>
    {
        readonly Bar bar;

        public BarNodes(Bar bar)
        {
            this.bar = bar;
        }

        protected override void InsertItem(int index, NodeSt item)
        {
            base.InsertItem(index, item);
            if (Count > 0)
            {
                bar.StartNode = this[0];
                bar.DrawStart = this[0].NodeLocation;
            }
            if (Count > 1)
            {
                bar.EndNode = this[Count - 1];
                bar.DrawEnd = this[Count - 1].NodeLocation;
            }
        }
    }
}
