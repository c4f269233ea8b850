using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using System.Windows.Media.Media3D;
using System.Windows.Media.Animation;
using System.ComponentModel;
using Connections = ZENTEZO.Structures.Connections;
using Forces = ZENTEZO.Structures;
using System.Linq;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.Foundations;

namespace ZENTEZO.Editor.Connections.FoundationConnections
{
    /// <summary>
    /// Interaction logic for BasePlateGussetEditorShort.xaml
    /// </summary>
    public partial class BasePlateGussetEditorShort : UserControl
    {
        ConnectionCF2[] currentConnections;
        public BasePlateGussetEditorShort()
        {
            InitializeComponent();
            editor_gussetshort_bottom.EditorGussetActivation((o,x) =>
            {
                // Guards only against null, not against an empty array. Neither callback writes to
                // the model; each just requests a redraw.
                if(currentConnections == null) return;
                EditorServises.RequestRedraw(this, connections);

            },"<!@=LASHTR*ATSF!PL1BottomLeft");
            editor_gussetshort_left.EditorGussetActivation((o, x) =>
            {
                if (currentConnections == null) return;
                EditorServises.RequestRedraw(this, connections);

            }, "<!@=LASHTR*ATSF!PL1BottomLeftRight");
        }
        public ZENTEZO.Structures.Connections.Foundations.ConnectionCF2[] connections { get=>currentConnections; set=>SetData(value); }

        public void SetData(ZENTEZO.Structures.Connections.Foundations.ConnectionCF2[] connections)
        {
            // The bottom editor edits BasePlateGussetStiffener and the left editor
            // BasePlateGussetStiffener_Left, one entry per connection in order.
            currentConnections = connections;
            if (connections.Length > 0)
            {
                editor_gussetshort_bottom.SetData(connections.Select((sa) => sa.BasePlateGussetStiffener).ToArray());
                editor_gussetshort_left.SetData(connections.Select((sa) => sa.BasePlateGussetStiffener_Left).ToArray());
              
            }
            else
            {
                // With an empty array both child editors are cleared with null.
                editor_gussetshort_bottom.SetData(null);
                editor_gussetshort_left.SetData(null);
            }
        }
    }
}
