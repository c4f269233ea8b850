/*
 * Edits single-column pipe connections at a truss top. SetSource keeps the
 * TrussColumnTopConnectionPipe objects. It routes their top plate, one brace plate, front and back
 * gussets and bottom-plate bolts to sub-editors, and binds the plate offset. One check box covers
 * both side gussets of every connection: the two are flattened into one list before their flag is
 * joined.
 */
using ZENTEZO.Editor.Connections.Parts.Gussets;
using System.Linq;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.Truses;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.TrussConnections
{
    /// <summary>
    /// Interaction logic for TrussColumnTopConnectionPipeEditor.xaml
    /// </summary>
    [EditorType(typeof(TrussColumnTopConnectionPipe))]
    public partial class TrussColumnTopConnectionPipeEditor : UserControl, IEditorControl
    {
        public TrussColumnTopConnectionPipeEditor()
        {
            InitializeComponent();
        }

        public void SetSource(params object[] objects)
        {
            var cons = objects.OfType<TrussColumnTopConnectionPipe>().ToArray();
            // Nothing is bound when the selection holds no connection of this type.
            if (cons.Length == 0)
                return;
            editor_plate.SetSource(cons.Select(o => o.ColumnTopPlate).ToArray());
            textbox_twoplatedistance.SetBinding(TextBox.TextProperty, this.GetPropertyValue<TrussColumnTopConnectionPipe, float>(cons, o => o.TwoPlateOfset).ToBinding());
            // This type has one brace plate, so only the first brace editor is filled.
            editor_platebrace.SetData(cons.Select(o => o.BracePlate).ToArray());
            // The side gussets are made when the user keeps them.
            chackbox_sidegussetcreate.SetBinding(System.Windows.Controls.Primitives.ToggleButton.IsCheckedProperty,
                this.GetPropertyValue<ZENTEZO.Structures.Connections.ConnectionElement, bool>(cons.SelectMany(o => new ZENTEZO.Structures.Connections.ConnectionElement[] { o.GussetSide1, o.GussetSide2 }).ToArray(), o => o.IsEnableUserOptional).ToBinding());
            editor_columngussetfront.SetData(cons.Select(o => o.GussetFront).ToArray(), cons);
            editor_columngussetback.SetData(cons.Select(o => o.GussetBack).ToArray(), cons);
            // Both bolt editors get this same array, one for the bolt properties and one for the
            // bolt position, so they edit the same bolt objects.
            var bolts = cons.Select(o => o.BoltBottomPlate).ToArray();
            editor_boltproperties.SetSource(bolts);
            editor_boltposition.SetData(bolts);
        }

        public string Header { get { return "Plate on side of column truss top only 1 in column"; } }
    }
}
