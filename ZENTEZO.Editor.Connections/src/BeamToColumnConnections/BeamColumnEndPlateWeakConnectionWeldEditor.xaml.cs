using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.BeamColumnMids;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.BeamToColumnConnections
{
    /// <summary>
    /// Interaction logic for BeamColumnEndPlateWeakConnectionWeldEditor.xaml
    /// </summary>
    [EditorType(typeof(ConnectionWeakDirAlınWelded))]

    public partial class BeamColumnEndPlateWeakConnectionWeldEditor : UserControl, ZENTEZO.Editor.General.IEditorControl
    {

        ConnectionWeakDirAlınWelded[] connecions;
        public BeamColumnEndPlateWeakConnectionWeldEditor()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Needs at least one ConnectionWeakDirAlınWelded; the first one becomes the DataContext
        /// for the width textbox binding.
        /// </summary>
        public void SetSource(params object[] objects)
        {
            connecions = objects.OfType<ConnectionWeakDirAlınWelded>().ToArray();
            explorer.DataContext = connecions[0];
            var endplatesource = connecions.Select(o => o.EndPlate).ToArray();
            editor_endplate.SetSource(endplatesource);
            // Only the bolt property editor is fed here, with the bolts attached to the end plates;
            // this panel has no bolt layout sub-editor.
            bolt_property_editor.SetSource(connecions.SelectMany(o => o.EndPlate.Bolts).ToArray());
        }
        public string Header => ConnectionEditorConstant.WeakWeldedEndplateConnection;

    }
}
