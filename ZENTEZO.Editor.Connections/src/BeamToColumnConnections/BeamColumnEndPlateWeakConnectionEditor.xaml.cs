/*
 * Fills the weak-direction end plate panel: the explorer shows the first ConnectionWeakDirAlın1 of
 * the selection, and the end plate editor and both bolt editors each get an array with one entry
 * per selected connection.
 */
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.BeamColumnMids;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.BeamToColumnConnections
{
    /// <summary>
    /// Interaction logic for BeamColumnEndPlateWeakConnectionEditor.xaml
    /// </summary>
    [EditorType(typeof(ConnectionWeakDirAlın1))]

    public partial class BeamColumnEndPlateWeakConnectionEditor : UserControl, ZENTEZO.Editor.General.IEditorControl
    {

        ConnectionWeakDirAlın1[] connecions;
        public BeamColumnEndPlateWeakConnectionEditor()
        {
            this.InitializeComponent();
        }
        public void SetSource(params object[] objects)
        {
            connecions = objects.OfType<ConnectionWeakDirAlın1>().ToArray();
            // At least one ConnectionWeakDirAlın1 must be in the selection, or indexing [0]
            // throws.
            explorer.DataContext = connecions[0];
            var endplatesource = connecions.Select(o => o.EndPlate).ToArray();
            editor_endplate.SetSource(endplatesource);
            bolt_property_editor.SetSource(connecions.Select(o => o.BoltEndPlate).ToArray());
            // The property editor and the layout editor get two separate arrays built from the
            // same BoltEndPlate values.
            boltedit.SetSource(connecions.Select(o => o.BoltEndPlate).ToArray());
        }
        public string Header => ConnectionEditorConstant.WeakBearIntegratedEndplateConnection;


    }
}
