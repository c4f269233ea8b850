using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.Truses;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.TrussConnections
{
    /// <summary>
    /// Interaction logic for TrussColumnTopConnectionDouble2Editor.xaml
    /// </summary>
    [EditorType(typeof(TrussColumnTwoTopConnection2), typeof(TrussColumnTwoTopConnectionPipe2))]
    public partial class TrussColumnTopConnectionDouble2Editor : UserControl, IEditorControl
    {
        public TrussColumnTopConnectionDouble2Editor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both connection types fill the same editors. If both arrays are passed, the later one in
        /// objects decides what is shown.
        /// </summary>
        public void SetSource(params object[] objects)
        {
            foreach (object o in objects)
            {
                if(o is TrussColumnTwoTopConnection2[])
                {
                    // Only the first connection is shown. The array must not be empty.
                    TrussColumnTwoTopConnection2 connection = ((TrussColumnTwoTopConnection2[])o)[0];

                   
                    editor_plate.SetData(connection.EndplateColumn.Endplate);
                   
                    // Gusset goes to the Gusset 1 section and Gusset2 goes to the Gusset 2
                    // section.
                    editor_platebrace.SetData(connection.Gusset);
                    editor_platebrace2.SetData(connection.Gusset2);

                    checkbox_creategusset1.IsChecked = connection.CreateGusset;
                    checkbox_creategusset2.IsChecked = connection.CreateGusset2;

                    // The space value is shown as its ToString text.
                    textbox_space.Text = connection.SpaceBeamAndCOlumn.ToString();
                    

                }
                if (o is TrussColumnTwoTopConnectionPipe2[])
                {
                    // The pipe variant does not set the checkboxes, so they keep their earlier
                    // state.
                    TrussColumnTwoTopConnectionPipe2 connection = ((TrussColumnTwoTopConnectionPipe2[])o)[0];


                    editor_plate.SetData(connection.EndplateColumn.Endplate);

                    editor_platebrace.SetData(connection.Gusset);
                    editor_platebrace2.SetData(connection.Gusset2);

                    textbox_space.Text = connection.SpaceBeamAndCOlumn.ToString();
                }
            }
        }

        public string Header { get { return "Two Gussets tope plate, connecting a top chord truss to a column"; } }
    }
}
