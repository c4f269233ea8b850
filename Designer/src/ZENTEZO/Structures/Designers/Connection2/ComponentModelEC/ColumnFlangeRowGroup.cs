/*
 * Groups column-flange bolt rows as an index array plus their location kinds.
 */
namespace ZENTEZO.Structures.Designers.Connection2.ComponentModelEC
{
    public class ColumnFlangeRowGroup
    {
        public int[] index;

        public StifColumnFlangeBoltRowLocation[] rowlocations;
    }
}
