/*
 * Three choices for adding part details; All has value 0, so it is the default.
 */
namespace CadDrawing.AutomaticCreator
{
    public enum PartDetailAddingOption
    {
        All,
        OnlyPlate,
        None
    }
}
