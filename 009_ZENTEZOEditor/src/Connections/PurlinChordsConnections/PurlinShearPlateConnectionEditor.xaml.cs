using ZENTEZO.Editor.Connections.GeneralEditors;
using ZENTEZO.Structures.Connections.FramePrts;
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
        /// Holds the last selection given to SetSource.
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

            // Cast keeps null entries, so a null in the selection is rejected here, before any
            // sub-editor is updated.
            if (connecions.Any(x => x == null))
                return;

            // 1. Shear Editor
            angel_editor.SetData(connecions);

            // 2. Bolt
            subframe1_bolt_property_editor.SetData(connecions.Select(x => x.BoltPattern).ToArray());
            // The bolt-pattern editor gets the Plate of the first connection only. At least one
            // connection is required.
            editor_boltpattern.SetData(connecions[0].Plate);
        }

        public string Header => "Pullin Shear Connection";
    }
}
