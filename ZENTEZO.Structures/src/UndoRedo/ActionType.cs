/*
 * Undo/redo action kinds: Added (0) or Removed (1).
 */
namespace ZENTEZO.Structures.UndoRedo
{
    public enum ActionType
    {
        Added,Removed
    }
}
