/*
 * Height of one table row in table units, summed by Table.GetHeight.
 */
namespace CadDrawing.Tables
{
    public class Row
    {
        int height;

        public int Height { get => height; set => height = value; }
    }
}
