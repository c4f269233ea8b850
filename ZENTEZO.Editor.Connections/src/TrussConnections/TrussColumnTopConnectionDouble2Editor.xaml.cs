/*
 * Edits the plain and pipe two-top-plate truss-to-column connections named in the EditorType
 * attribute, through one set of fields. SetSource takes the objects of each kind out of the
 * selection. For each kind it hands the column top plate and both brace plates to their
 * sub-editors. It binds the plate offset, the spacing and both gusset check boxes to values joined
 * over every object of that kind. The pipe block runs after the plain block and sets the same
 * fields, so when both kinds are selected the fields end up editing the pipes only.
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
    /// Interaction logic for TrussColumnTopConnectionDouble2Editor.xaml
    /// </summary>
    [EditorType(typeof(TrussColumnTwoTopConnection2), typeof(TrussColumnTwoTopConnectionPipe2))]
    public partial class TrussColumnTopConnectionDouble2Editor : UserControl, IEditorControl
    {
        public TrussColumnTopConnectionDouble2Editor()
        {
            InitializeComponent();
        }

        public void SetSource(params object[] objects)
        {
            // Two-top connections of both kinds share the editor; each kind fills it from its own members.
            var cons = objects.OfType<TrussColumnTwoTopConnection2>().ToArray();
            // With no object of this kind the block is skipped, and the fields keep whatever an
            // earlier call bound them to.
            if (cons.Length > 0)
            {
                editor_plate.SetSource(cons.Select(o => o.ColumnTopPlate).ToArray());
                textbox_twoplatedistance.SetBinding(TextBox.TextProperty, this.GetPropertyValue<TrussColumnTwoTopConnection2, float>(cons, o => o.TwoPlateOfset).ToBinding());
                textbox_space.SetBinding(TextBox.TextProperty, this.GetPropertyValue<TrussColumnTwoTopConnection2, float>(cons, o => o.AraMesafe).ToBinding());
                editor_platebrace.SetData(cons.Select(o => o.BracePlate1).ToArray());
                editor_platebrace2.SetData(cons.Select(o => o.BracePlate2).ToArray());
                // Each check box edits one side's gusset visibility flag, joined over every
                // selected connection, so one click sets it on all of them.
                checkbox_creategusset1.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<TrussColumnTwoTopConnection2, bool>(cons, o => o.IsVisibleFrontGusset).ToBinding());
                checkbox_creategusset2.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<TrussColumnTwoTopConnection2, bool>(cons, o => o.IsVisibleBackGusset).ToBinding());
            }
            var pipes = objects.OfType<TrussColumnTwoTopConnectionPipe2>().ToArray();
            // This runs even when the plain block has run, and its bindings replace the ones set
            // above.
            if (pipes.Length > 0)
            {
                editor_plate.SetSource(pipes.Select(o => o.ColumnTopPlate).ToArray());
                textbox_twoplatedistance.SetBinding(TextBox.TextProperty, this.GetPropertyValue<TrussColumnTwoTopConnectionPipe2, float>(pipes, o => o.TwoPlateOfset).ToBinding());
                textbox_space.SetBinding(TextBox.TextProperty, this.GetPropertyValue<TrussColumnTwoTopConnectionPipe2, float>(pipes, o => o.AraMesafe).ToBinding());
                editor_platebrace.SetData(pipes.Select(o => o.BracePlate1).ToArray());
                editor_platebrace2.SetData(pipes.Select(o => o.BracePlate2).ToArray());
                checkbox_creategusset1.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<TrussColumnTwoTopConnectionPipe2, bool>(pipes, o => o.IsVisibleFrontGusset).ToBinding());
                checkbox_creategusset2.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<TrussColumnTwoTopConnectionPipe2, bool>(pipes, o => o.IsVisibleBackGusset).ToBinding());
            }
        }

        /// <summary>
        /// The pipe two-gusset editor returns this same header text.
        /// </summary>
        public string Header { get { return "Two Gussets tope plate, connecting a top chord truss to a column"; } }
    }
}
