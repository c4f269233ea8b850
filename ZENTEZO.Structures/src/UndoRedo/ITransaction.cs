namespace ZENTEZO.Structures
{
    /// <summary>
    /// One undoable step of the current undo/redo manager: what is changed between Begin and
    /// Commit is recorded under the name; a step left without Commit is dropped when disposed.
    /// </summary>
    public class ITransaction : System.IDisposable
    {
        readonly object key;
        bool committed;

        ITransaction(string name)
        {
            key = UndoRedo.UndoRedoManager.CurrentManager?.BeginRecord(name);
        }

        public static ITransaction Begin(string name)
        {
            return new ITransaction(name);
        }

        public void Commit()
        {
            committed = true;
            if (key != null)
                UndoRedo.UndoRedoManager.CurrentManager.EndRecord(key);
        }

        public void Dispose()
        {
            if (!committed && key != null)
                UndoRedo.UndoRedoManager.CurrentManager.DisposeCurrentRecord();
        }
    }
}
