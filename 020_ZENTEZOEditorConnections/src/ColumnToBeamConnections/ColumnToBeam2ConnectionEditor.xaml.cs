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
    /// ColumnToBeam2ConnectionEditor.xaml etkileşim mantığı
    /// </summary>
    public partial class ColumnToBeam2ConnectionEditor : UserControl, IEditorControl
    {
        public ColumnToBeam2ConnectionEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Non-ConnectionColumnToBeam2 objects are dropped, so an empty selection binds every
        /// sub-editor to an empty array.
        /// </summary>
        public void SetSource(params object[] objects)
        {
            List<ConnectionColumnToBeam2> conns =
                objects.Where(l => l is ConnectionColumnToBeam2).Cast<ConnectionColumnToBeam2>().ToList();

            bolt_property_editor.SetSource(l => l.boltsize, conns.ToArray());

            endplateeditor.SetSource(c => c.endplate, conns.ToArray());
            boltedit.SetData(conns.Select(l => l.bolts).ToArray());


            // Two stiffener editors bind the start and end stiffeners separately.
            editor_stiffener_size.SetSource(c => c.start_stiffener, conns.ToArray());
            editor_stiffener_size2.SetSource(c => c.end_stiffener, conns.ToArray());

        }

        public string Header => "Column To Beam Connection";
    }

    public partial class ColumnToBeam1ConnectionEditor : UserControl, IEditorControl
    {
        public ColumnToBeam1ConnectionEditor()
        {
            InitializeComponent();
        }
        

        /// <summary>
        /// Same binding as the two-sided editor, but for ConnectionColumnToBeam1 items.
        /// </summary>
        public void SetSource(params object[] objects)
        {
            List<ConnectionColumnToBeam1> conns =
                objects.Where(l => l is ConnectionColumnToBeam1).Cast<ConnectionColumnToBeam1>().ToList();

            bolt_property_editor.SetSource(l => l.boltsize, conns.ToArray());

            endplateeditor.SetSource(c => c.endplate, conns.ToArray());
            boltedit.SetData(conns.Select(l => l.bolts).ToArray());
            

            editor_stiffener_size.SetSource(c => c.start_stiffener, conns.ToArray());
            editor_stiffener_size2.SetSource(c => c.end_stiffener, conns.ToArray());
        }
    }
}
