/*
 * A WPF user control registered through EditorType as the editor for PartGussetRectangle parts,
 * whose SetSource hands the selection on to a single child editor.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using ZENTEZO.Editor.General;

using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;

namespace ZENTEZO.Editor.Connections.PartsGeneralEditors
{
    #region INPUT
    /// <summary>
    /// Interaction logic for GussetRectangleEditor.xaml
    /// </summary>
    [EditorType(typeof(PartGussetRectangle))]
    public partial class GussetRectangleEditor : UserControl, IEditorControl
    {
        public string Header { get => "Dikdörtgen Levha Kayıt"; }


        public GussetRectangleEditor ()
        {
            InitializeComponent ();
        }
        public void SetSource (params object[] objects)
        {
            // The child gets the filtered rectangles and the full object list; there is no empty
            // check, so an empty array is also forwarded.
            editor_gussettop.SetData(objects.OfType<PartGussetRectangle>().ToArray(), objects);
        }

    }

    #endregion
}
