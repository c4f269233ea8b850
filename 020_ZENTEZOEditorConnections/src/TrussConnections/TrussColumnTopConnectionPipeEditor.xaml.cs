using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.Truses;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.TrussConnections
{
    /// <summary>
    /// Interaction logic for TrussColumnTopConnectionPipeEditor.xaml
    /// </summary>
    [EditorType(typeof(TrussColumnTopConnectionPipe))]
    public partial class TrussColumnTopConnectionPipeEditor : UserControl, IEditorControl
    {
        public TrussColumnTopConnectionPipeEditor()
        {
            InitializeComponent();
        }

        public void SetSource(params object[] objects)
        {
            foreach (object o in objects)
            {
                if (o is TrussColumnTopConnectionPipe[])
                {
                    // Only the first connection is shown. The array must not be empty.
                    TrussColumnTopConnectionPipe connection = ((TrussColumnTopConnectionPipe[])o)[0];

                   
                    editor_plate.SetData(connection.EndplateColumn.Endplate);
                    // CreateGusset sets only the checkbox. The side gusset editor is not filled
                    // here.
                    chackbox_sidegussetcreate.IsChecked = connection.CreateGusset;

                    editor_boltproperties.SetData(connection.Bolt);
                    // An explicit cast, so it throws InvalidCastException if the group's Bolts is
                    // not a BoltEndPlate.
                    editor_boltposition.SetData((BoltEndPlate)connection.EndplateColumn.Endplate.BoltsContainors.Group.Bolts);

                }
                if (o is TrussColumnTopConnectionPipe2[])
                {
                    // The second variant does not set the side gusset checkbox, so it keeps its
                    // earlier state.
                    TrussColumnTopConnectionPipe2 connection = ((TrussColumnTopConnectionPipe2[])o)[0];


                    editor_plate.SetData(connection.EndplateColumn.Endplate);

                    editor_boltproperties.SetData(connection.Bolt);
                    editor_boltposition.SetData((BoltEndPlate)connection.EndplateColumn.Endplate.BoltsContainors.Group.Bolts);

                }

            }
        }

        public string Header { get { return "Plate on side of column truss top only 1 in column"; } }
    }
}
