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

        /// <summary>
        /// Non-matching objects are filtered out, so a mixed selection edits only the haunch
        /// double-plate connections.
        /// </summary>
        public void SetSource(params object[] objects)
        {
            List<ConnectionColumnToBeamHaunchDoublePlate> conns =
                objects.Where(l => l is ConnectionColumnToBeamHaunchDoublePlate).Cast<ConnectionColumnToBeamHaunchDoublePlate>().ToList();

            connecions = conns.ToArray();

            // Bolt size, end plate and bolt pattern are all edited across every selected
            // connection at once.
            bolt_property_editor.SetSource(l => l.boltsize, conns.ToArray());

            endplateeditor.SetSource(c => c.endplate, conns.ToArray());
            boltedit.SetData(conns.Select(l => l.bolts).ToArray());


        }

        public string Header => "HaunchDoublePlate";
    }
}
