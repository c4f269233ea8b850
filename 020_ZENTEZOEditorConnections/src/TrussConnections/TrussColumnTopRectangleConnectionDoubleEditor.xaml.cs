using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.Connections.Truses;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.TrussConnections
{
    /// <summary>
    /// Interaction logic for TrussColumnTopRectangleConnectionDoubleEditor.xaml
    /// </summary>
    [EditorType(typeof(TrussColumnTwoRectangleTopConnection), typeof(TrussColumnTwoRectangleTopPipe))]
    public partial class TrussColumnTopRectangleConnectionDouble2Editor : UserControl, IEditorControl
    {
        public TrussColumnTopRectangleConnectionDouble2Editor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This editor serves two connection types. Both branches fill the same plate editors, so
        /// if both arrays are passed the later one wins.
        /// </summary>
        public void SetSource(params object[] objects)
        {
            foreach (object o in objects)
            {
                if (o is TrussColumnTwoRectangleTopConnection[])
                {
                    // Only the first connection is shown, and PlateBrace needs at least two
                    // entries.
                    TrussColumnTwoRectangleTopConnection connection = ((TrussColumnTwoRectangleTopConnection[])o)[0];

                   
                    editor_plate.SetData(connection.EndplateColumn.Endplate);
                    editor_platebrace.SetData(connection.PlateBrace[0].EndPlateBrace);
                    editor_platebrace2.SetData(connection.PlateBrace[1].EndPlateBrace);

                    // IncludeGussets uses the same indexes as PlateBrace: 0 for Gusset 1 and 1 for
                    // Gusset 2.
                    checkbox_creategusset1.IsChecked = connection.IncludeGussets[0];
                    checkbox_creategusset2.IsChecked = connection.IncludeGussets[1];

                }
                if(o is TrussColumnTwoRectangleTopPipe[])
                {
                    // The pipe variant does not set the checkboxes, so they keep their earlier
                    // state.
                    TrussColumnTwoRectangleTopPipe connection = ((TrussColumnTwoRectangleTopPipe[])o)[0];


                    editor_plate.SetData(connection.EndplateColumn.Endplate);
                    editor_platebrace.SetData(connection.PlateBrace[0].EndPlateBrace);
                    editor_platebrace2.SetData(connection.PlateBrace[1].EndPlateBrace);
                }
                
            }
        }

        public string Header { get { return "Two rectangle top plates for truss connections to a column"; } }
    }
}
