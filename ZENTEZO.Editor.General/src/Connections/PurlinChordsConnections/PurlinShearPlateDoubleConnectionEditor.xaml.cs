/*
 * Edits purlin shear-plate connections in their double form. SetSource casts the objects to
 * PurlinConnectionPlate and stops on any null element. It passes the connections themselves to
 * angel_editor, their BoltPattern values to the bolt-property editor, and the first connection's
 * Plate to the bolt-pattern editor.
 */
using ZENTEZO.Editor.Connections.GeneralEditors;
using ZENTEZO.Structures.Connections.PurlinConnections;
using System.Linq;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.PurlinChordsConnections
{
    /// <summary>
    /// Interaction logic for PurlinShearPlateDoubleConnectionEditor.xaml
    /// </summary>
    public partial class PurlinShearPlateDoubleConnectionEditor : UserControl, General.IEditorControl
    {
        public PurlinShearPlateDoubleConnectionEditor()
        {
            InitializeComponent();
        }
        public void SetSource(params object[] objects)
        {
            if (objects == null)
                return;

            var connecions = objects.Cast<PurlinConnectionPlate>().ToArray();

            if (connecions.Any(x => x == null))
                return;

            // 1. Shear Editor
            angel_editor.SetData(connecions);

            // 2. Bolt
            subframe1_bolt_property_editor.SetData(connecions.Select(x => x.BoltPattern).ToArray());
            // Only connecions[0].Plate reaches the bolt pattern editor, whatever the size of the
            // selection.
            editor_boltpattern.SetData(connecions[0].Plate);
        }

        public string Header => "Pullin Shear Connection";
    }
}
