/*
 * Radial bolt connector editor, registered for BoltRadial through EditorType: SetSource casts its
 * objects and feeds the pattern and bolt property sub-editors.
 */
using System.Windows.Controls;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;

namespace ZENTEZO.Editor.Connections.BoltGeneralEditors
{
    [EditorType(typeof(BoltRadial))]
    public partial class RadialBoltGeneralEditor : UserControl, IEditorControl
    {
        public RadialBoltGeneralEditor()
        {
            InitializeComponent();
        }

        public void SetSource(params object[] objects)
        {
            // Each object must be a BoltRadial or the cast throws, and an empty array fails at
            // bolts[0] because only the first bolt reaches the property editor.
            BoltRadial[] bolts = new BoltRadial[objects.Length];
            for (int i = 0; i < objects.Length; i++)
                bolts[i] = (BoltRadial)objects[i];

            editor_pattern1.Init(bolts);

            editor_boltproperty.Init(bolts[0]);
        }

        public string Header { get { return "Radial Bolt Connector"; } }
    }
}
