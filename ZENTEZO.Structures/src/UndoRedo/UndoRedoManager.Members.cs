namespace ZENTEZO.Structures.UndoRedo
{
    public partial class UndoRedoManager
    {
        /// <summary>
        /// Guards the record and group lists against concurrent undo/redo actions.
        /// </summary>
        readonly object locker = new object();

        /// <summary>
        /// Whether redo is offered (a new record drops the redo steps).
        /// </summary>
        public bool RedoEnabled { get; private set; }

        void RedoEnabler(bool enabled)
        {
            RedoEnabled = enabled;
        }
    }
}
