/*
 * Edits purlin double-cleat connections through two child controls. SetSource casts the objects to
 * PurlinConnectionDoubleCleat, gives the connections to cleat_editor and gives each connection's
 * BoltPattern to subframe1_bolt_property_editor. The cast runs twice, once for each editor, and
 * both arrays follow the same order.
 */
using DevExpress.Xpf.Grid;
using ZENTEZO.Editor.Connections.GeneralEditors;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.PurlinConnections;
using ZENTEZO.Structures.Structures;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.PurlinChordsConnections
{
    /// <summary>
    /// Interaction logic for PurlinDoubleCleatConnectionEditor.xaml
    /// </summary>
    public partial class PurlinDoubleCleatConnectionEditor : UserControl, IEditorControl
    {
        public PurlinDoubleCleatConnectionEditor()
        {
            InitializeComponent();
        }

        public void SetSource(params object[] objects)
        {
            // With a null source neither editor is touched. An element of the wrong type makes the
            // first Cast throw before either editor is updated.
            if (objects == null)
                return;

            // 1. Cleat
            cleat_editor.SetData(objects.Cast<PurlinConnectionDoubleCleat>().ToArray());

            // 2. Bolt
            subframe1_bolt_property_editor.SetData(
                objects
                .Cast<PurlinConnectionDoubleCleat>()
                .Select(x => x.BoltPattern)
                .ToArray());
        }

        public string Header => "Pullin Cleat";
    }
}
