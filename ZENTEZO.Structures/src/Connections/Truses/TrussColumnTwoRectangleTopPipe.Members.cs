using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.Truses
{
    public partial class TrussColumnTwoRectangleTopPipe
    {
        /// <summary>
        /// The columns the truss tops sit on.
        /// </summary>
        public Column[] ParentColumns => Column;

        /// <summary>
        /// Bolt layout of the column top plate.
        /// </summary>
        public BoltAssemblyLayout TopPlateBoltLayout { get; } = new BoltAssemblyLayout();

        /// <summary>
        /// Lays the top plate bolts out in one row: count bolts, the first at the edge distance,
        /// the others at the spacing.
        /// </summary>
        public void CreateBolt(int count, int edgedistance, int spacing)
        {
            TopPlateBoltLayout.Position.Rows.Clear();
            TopPlateBoltLayout.Position.Rows.Add(new BoltRow { NumberOfBolts = count, EdgeDistance = edgedistance, Spacing = spacing });
        }
    }
}
