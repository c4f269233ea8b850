/*
 * Empty abstract base for the objects the writer numbers and the finder maps.
 */
namespace BinarySaver
{
    public abstract class SaveObjeBase
    {
    }
}
