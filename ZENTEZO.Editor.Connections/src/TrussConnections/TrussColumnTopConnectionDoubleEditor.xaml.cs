/*
 * Edits three-plate connections that join a top-chord truss to a column. SetSource keeps only
 * TrussColumnTwoTopConnection objects and gives their column top plate, both brace plates and
 * their front and back gussets to sub-editors. It binds the plate offset field to a value joined
 * over all of them.
 */
using ZENTEZO.Editor.Connections.Parts.Gussets;
using System.Linq;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.Connections.Truses;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.TrussConnections
{
    /// <summary>
    /// Interaction logic for TrussColumnTopConnectionDoubleEditor.xaml
    /// </summary>
    [EditorType(typeof(TrussColumnTwoTopConnection))]
    public partial class TrussColumnTopConnectionDoubleEditor : UserControl, IEditorControl
    {
        public TrussColumnTopConnectionDoubleEditor()
        {
            InitializeComponent();
        }

        public void SetSource(params object[] objects)
        {
            var cons = objects.OfType<TrussColumnTwoTopConnection>().ToArray();
            // With no object of that type, nothing is bound and the fields keep their earlier
            // sources.
            if (cons.Length == 0)
                return;
            editor_plate.SetSource(cons.Select(o => o.ColumnTopPlate).ToArray());
            textbox_twoplatedistance.SetBinding(TextBox.TextProperty, this.GetPropertyValue<TrussColumnTwoTopConnection, float>(cons, o => o.TwoPlateOfset).ToBinding());
            // The first brace plate fills the first editor, the second the other.
            editor_platebrace.SetData(cons.Select(o => o.BracePlate1).ToArray());
            editor_platebrace2.SetData(cons.Select(o => o.BracePlate2).ToArray());
            // The gusset editors also get the owning connections, in the same order as the gussets
            // taken from them.
            editor_columngussetfront.SetData(cons.Select(o => o.GussetFront).ToArray(), cons);
            editor_columngussetback.SetData(cons.Select(o => o.GussetBack).ToArray(), cons);
        }

        public string Header { get { return "Three plate connection construction for top chord truss to a column"; } }
    }
}
