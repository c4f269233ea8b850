/*
 * Width of one table column in table units, summed by Table.GetWidth.
 */
namespace CadDrawing.Tables
{
    public class Column
    {
        int width;

        public int Width { get => width; set => width = value; }
    }
}
