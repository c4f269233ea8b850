/*
 * Binds the selected truss column-top connections to the panel's part editors: the top plate, the
 * distance between the two plates, the brace plate, the side gussets, the front and back column
 * gussets and the bottom-plate bolts. Each part array except the side gussets holds one entry per
 * connection in selection order, so the same index always belongs to the same connection.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Editor.General;
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Editor.Connections.Parts.Gussets;
using ZENTEZO.Geometries;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Truses;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.Connections.TrussConnections
{
    /// <summary>
    /// TrussColumnTopConnectionEditor.xaml の相互作用ロジック
    /// </summary>
    [EditorType(typeof(TrussColumnTopConnection))]
    public partial class TrussColumnTopConnectionEditor : UserControl, IEditorControl
    {
        public TrussColumnTopConnectionEditor()
        {
            InitializeComponent();
        }

        public void SetSource(params object[] objects)
        {
            var cons = objects.OfType<TrussColumnTopConnection>().ToArray();
            // An empty selection returns before any binding is made, so the controls keep what
            // they showed before.
            if (cons.Length == 0)
                return;
            editor_plate.SetSource(cons.Select(o => o.ColumnTopPlate).ToArray());
            textbox_twoplatedistance.SetBinding(TextBox.TextProperty, this.GetPropertyValue<TrussColumnTopConnection, float>(cons, o => o.TwoPlateOfset).ToBinding());
            editor_platebrace.SetData(cons.Select(o => o.BracePlate).ToArray());
            // The side gussets are made when the user keeps them.
            chackbox_sidegussetcreate.SetBinding(System.Windows.Controls.Primitives.ToggleButton.IsCheckedProperty,
                this.GetPropertyValue<ZENTEZO.Structures.Connections.ConnectionElement, bool>(cons.SelectMany(o => new ZENTEZO.Structures.Connections.ConnectionElement[] { o.GussetSide1, o.GussetSide2 }).ToArray(), o => o.IsEnableUserOptional).ToBinding());
            // Besides the gussets, the gusset editors also receive the connections themselves.
            editor_columngussetfront.SetData(cons.Select(o => o.GussetFront).ToArray(), cons);
            editor_columngussetback.SetData(cons.Select(o => o.GussetBack).ToArray(), cons);
            // The same array, one bolt per connection, goes to both the bolt property editor and
            // the bolt position editor.
            var bolts = cons.Select(o => o.BoltBottomPlate).ToArray();
            editor_boltproperties.SetSource(bolts);
            editor_boltposition.SetData(bolts);
        }

        public string Header => Properties.Resources.Header_Truss_ColumnTop;
    }
}
