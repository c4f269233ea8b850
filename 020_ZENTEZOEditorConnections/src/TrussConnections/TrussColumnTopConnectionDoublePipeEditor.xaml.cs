using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.Connections.Truses;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.TrussConnections
{
    /// <summary>
    /// Interaction logic for TrussColumnTopConnectionDoublePipeEditor.xaml
    /// </summary>
    [EditorType(typeof(TrussColumnTwoTopConnectionPipe))]
    public partial class TrussColumnTopConnectionDoublePipeEditor : UserControl, IEditorControl
    {
        public TrussColumnTopConnectionDoublePipeEditor()
        {
            InitializeComponent();
        }

        public void SetSource(params object[] objects)
        {
            foreach (object o in objects)
            {
                if (o is TrussColumnTwoTopConnectionPipe[])
                {
                    // Only the first connection is shown. The array must not be empty.
                    TrussColumnTwoTopConnectionPipe connection = ((TrussColumnTwoTopConnectionPipe[])o)[0];

                   

                    editor_plate.SetData(connection.EndplateColumn.Endplate);
                    // PlateBrace and RectangleGussets need at least two entries each. Index 0
                    // fills the first or front editor, and index 1 fills the second or back one.
                    editor_platebrace.SetData(connection.PlateBrace[0].EndPlateBrace);
                    editor_platebrace2.SetData(connection.PlateBrace[1].EndPlateBrace);
                    editor_columngussetfront.SetData(connection.RectangleGussets[0].Gusset);
                    editor_columngussetback.SetData(connection.RectangleGussets[1].Gusset);

                }


            }
        }

        public string Header { get { return "Two Gussets tope plate, connecting a top chord truss to a column"; } }
    }
}
