/*
 * Empty public class TableHelper; it declares no members.
 */
namespace CadDrawing.Tables
{
    public class TableHelper
    {
    }
}
