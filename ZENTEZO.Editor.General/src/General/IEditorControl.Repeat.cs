namespace ZENTEZO.Editor.General
{
    public interface IEditorControl
    {
        /// <summary>
        /// Takes any number of objects, so one call can pass one, several or none.
        /// </summary>
        void SetSource(params object[] objects);
        /// <summary>
        /// Title text the host shows above this control's view.
        /// </summary>
        string Header { get; }
    }

    public interface IEditorWindow
    {
        void SetSource(params object[] objects);
    }
}
