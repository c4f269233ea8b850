/*
 * Contract for an editor window that takes any number of source objects through SetSource, with no
 * header.
 */
namespace ZENTEZO.Editor.General

{
    public interface IEditorWindow
    {
        void SetSource(params object[] objects);

    }

}
