using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    // Members of SteelColumn and Column that the built-up column groups use.
    public partial class SteelColumn
    {
        /// <summary>
        /// A vertical column standing on the base point, of the given height.
        /// </summary>
        public SteelColumn(Vector3d basepoint, float height) : this()
        {
            CreateFrame(basepoint, basepoint + new Vector3d(0, 0, height));
        }
    }

    public partial class Column
    {
        static int autoindex;

        /// <summary>
        /// The next number of the automatic column names (1, 2, ...).
        /// </summary>
        public static int AutoIndex => System.Threading.Interlocked.Increment(ref autoindex);
    }
}
