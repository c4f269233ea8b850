/*
 * Edits connections where two rectangular top plates join a truss to a column, for the plate and
 * pipe types in EditorType. SetSource treats each type on its own. The objects of one type feed
 * the top plate and brace plate sub-editors and bind the offset field and both gusset check boxes
 * through values joined over every object of that type. The plate type goes first and the pipe
 * type second, so with both selected the pipe bindings overwrite the plate ones.
 */
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.Connections.Truses;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.TrussConnections
{
    /// <summary>
    /// Interaction logic for TrussColumnTopRectangleConnectionDoubleEditor.xaml
    /// </summary>
    [EditorType(typeof(TrussColumnTwoRectangleTopConnection), typeof(TrussColumnTwoRectangleTopPipe))]
    public partial class TrussColumnTopRectangleConnectionDouble2Editor : UserControl, IEditorControl
    {
        public TrussColumnTopRectangleConnectionDouble2Editor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The column's top plate, the distance between the two plates, the two brace plates and
        /// whether each side's gusset is made, on every selected connection (the plate and the
        /// pipe families alike).
        /// </summary>
        public void SetSource(params object[] objects)
        {
            var rectangles = objects.OfType<TrussColumnTwoRectangleTopConnection>().ToArray();
            // When no plate-type connection is selected, this block is skipped and the pipe pass
            // below decides the fields.
            if (rectangles.Length > 0)
            {
                editor_plate.SetSource(rectangles.Select(o => o.ColumnTopPlate).ToArray());
                textbox_twoplatedistance.SetBinding(TextBox.TextProperty, this.GetPropertyValue<TrussColumnTwoRectangleTopConnection, float>(rectangles, o => o.TwoPlateOfset).ToBinding());
                editor_platebrace.SetData(rectangles.Select(o => o.BracePlate1).ToArray());
                editor_platebrace2.SetData(rectangles.Select(o => o.BracePlate2).ToArray());
                checkbox_creategusset1.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<TrussColumnTwoRectangleTopConnection, bool>(rectangles, o => o.IsVisibleFrontGusset).ToBinding());
                checkbox_creategusset2.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<TrussColumnTwoRectangleTopConnection, bool>(rectangles, o => o.IsVisibleBackGusset).ToBinding());
            }
            var cons = objects.OfType<TrussColumnTwoRectangleTopPipe>().ToArray();
            // The return only ends the pipe pass; bindings made by the plate block above stay in
            // place.
            if (cons.Length == 0)
                return;
            // Every line from here rebinds a field the plate block may have set, so it replaces
            // that binding.
            editor_plate.SetSource(cons.Select(o => o.ColumnTopPlate).ToArray());
            textbox_twoplatedistance.SetBinding(TextBox.TextProperty, this.GetPropertyValue<TrussColumnTwoRectangleTopPipe, float>(cons, o => o.TwoPlateOfset).ToBinding());
            editor_platebrace.SetData(cons.Select(o => o.BracePlate1).ToArray());
            editor_platebrace2.SetData(cons.Select(o => o.BracePlate2).ToArray());
            checkbox_creategusset1.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<TrussColumnTwoRectangleTopPipe, bool>(cons, o => o.IsVisibleFrontGusset).ToBinding());
            checkbox_creategusset2.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<TrussColumnTwoRectangleTopPipe, bool>(cons, o => o.IsVisibleBackGusset).ToBinding());
        }
        /// <summary>
        /// The header stays the same whichever of the two types is being edited.
        /// </summary>
        public string Header { get { return "Two rectangle top plates for truss connections to a column"; } }
    }
}
