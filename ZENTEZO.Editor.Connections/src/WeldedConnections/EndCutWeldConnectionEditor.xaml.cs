/*
 * Edits an end-cut welded connection by handing its stiffeners, left and right web plates and weld
 * to sub-editors. SetSource also accepts a bare Weld array for the weld editor.
 */
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.Connections.GeneralConnection;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.WeldedConnections
{
    [EditorType(typeof(CutWeldConnection))]
    public partial class EndCutWeldConnectionEditor : UserControl, IEditorControl
    {
        public EndCutWeldConnectionEditor()
        {
            InitializeComponent();
        }

        public void SetSource(params object[] objects)
        {
            foreach (object o in objects)
            {
                if (o is CutWeldConnection connecion)
                {
                    // The connection's stiffeners fill the two stiffener editors in order, its
                    // web plates the web plate editor, its weld the weld editor.
                    var stiffeners = connecion.Stiffeners;
                    // With fewer than two stiffeners, the editor that has no stiffener keeps
                    // whatever it showed before.
                    if (stiffeners.Length > 0)
                        editor_stiffener_size.SetData(stiffeners[0]);
                    if (stiffeners.Length > 1)
                        editor_stiffener_size2.SetData(stiffeners[1]);
                    // Left and right web plates go in as two one-element arrays, one for each
                    // side.
                    editor_webplate_size.SetData(new[] { connecion.WebPlateLeft }, new[] { connecion.WebPlateRight });
                    editor_weld.Welds = new[] { connecion.Weld };
                }
                // A Weld array that follows a connection in objects replaces the single weld set
                // just above, so the order of the arguments decides which weld is edited.
                if (o is Weld[])
                {
                    editor_weld.Welds = (Weld[])o;
                }

            }
        }

        public string Header { get { return "End cut general weld editor"; } }
    }
}
