/*
 * Provides one static method that ignores its column, its column array and its model part, and
 * returns null, so callers never receive a column.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase.CornersChamfer;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionHelpers
{
    public class MultiFrameHelper
    {

        public static SteelColumn UpdateSingleColumn(SteelColumn singlcolumn, Column[] Columns, IContainModel testpart)
        {
            return null;
        }
    }
}
