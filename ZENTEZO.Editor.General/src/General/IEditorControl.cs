/*
 * Contract for an editor control that takes any number of source objects through SetSource and
 * exposes a header string.
 */
using DevExpress.Xpf.Accordion;


namespace ZENTEZO.Editor.General
{
    public interface IEditorControl
    {
        void SetSource(params object[] objects);

        string Header { get; }


    }
}
