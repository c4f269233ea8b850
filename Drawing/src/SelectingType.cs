/*
 * Chooses between picking a single entity and selecting several with a box.
 */
namespace Drawing;

public enum SelectingType
{
    PickSelection,
    BoxSelectingMulti
}
