using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.StructureGroups.FormWorks
{
    /// <summary>
    /// The simple method of a column's formwork: the fresh concrete's pressure on it.
    /// </summary>
    public class SimpleColumnScaffold
    {
        public SimpleColumnScaffold(ConcreteColumn column)
        {
            Column = column;
        }

        public ConcreteColumn Column { get; }

        /// <summary>
        /// The largest pressure (kN/m²), at the column's foot.
        /// </summary>
        public float Pmax { get; private set; }

        /// <summary>
        /// The full liquid head of the fresh concrete: 25 kN/m³ times the column's height (m,
        /// from the model's mm).
        /// </summary>
        public void Calculate()
        {
            Pmax = (float)(25 * (Column.EndPoint - Column.StartPoint).Length / 1000);
        }
    }
}
