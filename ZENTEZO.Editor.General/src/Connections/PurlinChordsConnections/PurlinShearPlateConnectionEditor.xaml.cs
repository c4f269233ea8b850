/*
 * Edits purlin shear-plate connections. SetSource casts the objects to PurlinConnectionPlate and
 * skips the update if any of them is null. It then sends the shear plates to angel_editor and the
 * bolts to both bolt editors.
 */
using ZENTEZO.Structures.Connections.PurlinConnections;
using System.Linq;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.PurlinChordsConnections
{
    /// <summary>
    /// Interaction logic for PurlinShearPlateConnectionEditor.xaml
    /// </summary>
    [ZENTEZO.Editor.General.EditorType(typeof(PurlinConnectionPlate))]
    public partial class PurlinShearPlateConnectionEditor : UserControl, General.IEditorControl
    {
        /// <summary>
        /// Holds the selection from the last SetSource call, kept even if it is then rejected for
        /// containing a null.
        /// </summary>
        PurlinConnectionPlate[] connecions;
        public PurlinShearPlateConnectionEditor()
        {
            InitializeComponent();
        }
        public void SetSource(params object[] objects)
        {
            if (objects == null)
                return;

            connecions = objects.Cast<PurlinConnectionPlate>().ToArray();

            if (connecions.Any(x => x == null))
                return;

            // 1. Shear Editor
            angel_editor.SetData(connecions.Select(x => x.ShearPlate).ToArray());

            // 2. Bolt
            var bolts = connecions.Select(x => x.Bolt).ToArray();
            // One bolts array serves both editors. The property editor also receives the
            // connections, in the same order as the bolts.
            subframe1_bolt_property_editor.SetData(bolts, connecions);
            editor_boltpattern.SetData(bolts);
        }

        public string Header => "Pullin Shear Connection";
    }
}
