/*
 * Editor for ConnectionColumnToBeamHaunchDoublePlate connections. SetSource filters the selection
 * to that type and passes the end-plate bolt groups to the bolt property and bolt pattern editors.
 * It passes the end plates to the plate editor and binds two check boxes to the gusset flags
 * across the whole selection. The filtered selection is kept in a field, and the check-box
 * bindings are built over that field.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Editor.Connections.Bolts;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ColumnBeam;

namespace ZENTEZO.Editor.Connections.ColumnToBeamConnections
{
    /// <summary>
    /// ColumnToBeamHaunchDoublePlateEditor.xaml etkileşim mantığı
    /// </summary>
    [EditorType(typeof(ConnectionColumnToBeamHaunchDoublePlate))]
    public partial class ColumnToBeamHaunchDoublePlateEditor : UserControl, IEditorControl
    {
        private ConnectionColumnToBeamHaunchDoublePlate[] connecions;

        public ColumnToBeamHaunchDoublePlateEditor()
        {
            InitializeComponent();
        }

        public void SetSource(params object[] objects)
        {
            List<ConnectionColumnToBeamHaunchDoublePlate> conns =
                objects.Where(l => l is ConnectionColumnToBeamHaunchDoublePlate).Cast<ConnectionColumnToBeamHaunchDoublePlate>().ToList();

            // This must be set before the check-box bindings below, because they are built over
            // this array.
            connecions = conns.ToArray();

            // Bolt properties, end plate and bolt pattern are all edited across every selected
            // connection at once.
            var bolts = conns.Select(l => l.BoltEndPlate).ToArray();
            bolt_property_editor.SetSource(bolts);

            endplateeditor.SetSource(conns.Select(c => c.EndPlate).ToArray());
            // The same bolts array goes to both bolt editors, so the property editor and the
            // pattern editor work on the same objects.
            boltedit.SetData(bolts);
            // The two gusset boxes show whether the top and bottom gussets are made.
            check_solguse.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<ConnectionColumnToBeamHaunchDoublePlate, bool>(connecions, l => l.IsVisibleTopGusset).ToBinding());
            check_sağguse.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<ConnectionColumnToBeamHaunchDoublePlate, bool>(connecions, l => l.IsVisibleBottomGusset).ToBinding());


        }

        public string Header => "HaunchDoublePlate";
    }
}
