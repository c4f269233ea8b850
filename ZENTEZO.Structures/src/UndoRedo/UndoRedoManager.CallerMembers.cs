namespace ZENTEZO.Structures.UndoRedo
{
    // Values the callers of UndoRedoManager set and read under these names.
    public partial class UndoRedoManager
    {
        public bool SwitchState { get; set; }
    }
}
