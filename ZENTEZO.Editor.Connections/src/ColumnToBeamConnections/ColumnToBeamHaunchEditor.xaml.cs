/*
 * Editor for ConnectionColumnToBeamHaunch connections. SetSource filters the selection to that
 * type and passes the end-plate bolt groups to the bolt property and bolt pattern editors and the
 * end plates to the plate editor. It binds three check boxes across the whole selection: the top
 * gusset, the bottom gusset and the bolt-to-frame alignment. The filtered array is stored first,
 * and every binding is built over it.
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
    /// ColumnToBeamHaunchEditor.xaml etkileşim mantığı
    /// </summary>
    [EditorType(typeof(ConnectionColumnToBeamHaunch))]
    public partial class ColumnToBeamHaunchEditor : UserControl, IEditorControl
    {
        private ConnectionColumnToBeamHaunch[] connecions;

        public ColumnToBeamHaunchEditor()
        {
            InitializeComponent();
        }

        public void SetSource(params object[] objects)
        {
            List<ConnectionColumnToBeamHaunch> conns =
                objects.Where(l => l is ConnectionColumnToBeamHaunch).Cast<ConnectionColumnToBeamHaunch>().ToList();
            // This must be set before the check-box bindings below, because each of them reads
            // this array.
            connecions = conns.ToArray();

            // Bolt properties, end plate and bolt pattern are all edited across every selected
            // connection at once.
            var bolts = conns.Select(l => l.BoltEndPlate).ToArray();
            bolt_property_editor.SetSource(bolts);

            endplateeditor.SetSource(conns.Select(c => c.EndPlate).ToArray());
            boltedit.SetData(bolts);
            // The two gusset boxes show whether the top and bottom gussets are made.
            check_solguse.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<ConnectionColumnToBeamHaunch, bool>(connecions, l => l.IsVisibleTopGusset).ToBinding());
            check_sağguse.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<ConnectionColumnToBeamHaunch, bool>(connecions, l => l.IsVisibleBottomGusset).ToBinding());
            // The double-plate editor has only the two gusset boxes; this one adds a third box
            // bound to IsAlingBoltToFrame over the same selection.
            checkbox_boltframealing.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<ConnectionColumnToBeamHaunch, bool>(connecions, l => l.IsAlingBoltToFrame).ToBinding());


        }

        public string Header => "Haunch";
    }
}
