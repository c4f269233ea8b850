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

        /// <summary>
        /// Filters by type, so only ConnectionColumnToBeamHaunch items in the selection are edited.
        /// </summary>
        public void SetSource(params object[] objects)
        {
            List<ConnectionColumnToBeamHaunch> conns =
                objects.Where(l => l is ConnectionColumnToBeamHaunch).Cast<ConnectionColumnToBeamHaunch>().ToList();
            connecions = conns.ToArray();

            // Bolt properties here come from webplatebolts, not a boltsize member.
            bolt_property_editor.SetSource(l => l.webplatebolts, conns.ToArray());

            endplateeditor.SetSource(c => c.endplate, conns.ToArray());
            boltedit.SetData(conns.Select(l => l.bolts).ToArray());


        }

        public string Header => "Haunch";
    }
}
