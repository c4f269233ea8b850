using System.Linq;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.Foundations
{
    public abstract partial class ConnectionCFBase
    {
        /// <summary>
        /// The foundation's lengths the column base model takes.
        /// </summary>
        public ColumnBaseParameters Parameters { get; } = new ColumnBaseParameters();

        /// <summary>
        /// The connection's elements: its columns and the concrete element.
        /// </summary>
        protected void SetConnectionRelations()
        {
            var elements = (Columns ?? new Frame[0]).Cast<StructureElement>().ToList();
            if (AnchorConcreteElement?.StructureElement != null)
                elements.Add(AnchorConcreteElement.StructureElement);
            SetConnectionStructureElements(elements.ToArray());
        }

        /// <summary>
        /// Copies of the columns that the base parts are placed on.
        /// </summary>
        public Frame[] OffsetedColumns { get; private set; } = new Frame[0];

        protected void CreateOffsetedColumns()
        {
            OffsetedColumns = (Columns ?? new Frame[0]).Select(c => new Frame(c.DrawStart, c.DrawEnd, c.Section, c.Material)).ToArray();
        }

        /// <summary>
        /// The columns' fillet welds on the base plate (the plate is of their assembly); the
        /// gusset plates on it are made by the subclasses that have them.
        /// </summary>
        protected virtual void CreateWelds()
        {
            AddConnectionElementsInner((Columns ?? new Frame[0]).Select(c => new Connectors.Welds.Weld(c, BasePlate) { FilletSizeValue = WeldSizes.Leg }).ToArray());
        }

        protected virtual void CreateGussetPlate()
        {
        }

        /// <summary>
        /// The fillet weld of the column and its stiffeners.
        /// </summary>
        public ColumnBaseWeldSize WeldSizes { get; } = new ColumnBaseWeldSize { Leg = 6 };
    }

    public class ColumnBaseParameters
    {
        public FoundationLengths CFoundationParameters { get; } = new FoundationLengths();

        public FoundationLengths DFoundationParameters { get; } = new FoundationLengths();
    }

    /// <summary>
    /// Lengths over which the column is cut and meshed in the foundation model.
    /// </summary>
    public class FoundationLengths
    {
        public double Temel_KolonBoyuKesme { get; set; }

        public double Temel_KolonHasirilmisBoy { get; set; }
    }
}
