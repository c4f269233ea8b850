using ZENTEZO.Editor;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Shapes;
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;
using System.Linq;


namespace ZENTEZO.Editor.Connections.Bolts
{
    /// <summary>
    /// Interaction logic for BoltSmartEditor.xaml
    /// </summary>
    public partial class BoltGeneralEditor : UserControl
    {
        public BoltGeneralEditor()
        {
            InitializeComponent();
        }


        /// <summary>
        /// parentobjects is not used. The checkbox is not filled here.
        /// </summary>
        public void SetData(BoltConnector[] boltconnector, object[] parentobjects=null)
        {

           
            this.boltproperty_editor.SetData(boltconnector);
            this.bolt_parteditor.SetData(boltconnector);
            // Linear and radial bolt groups each keep their slot.
            this.editor_slot.SetData(boltconnector, boltconnector.Select(b => (b as BoltLinear)?.BoltSlot ?? (b as BoltRadial)?.BoltSlot).ToArray());


        }

        public void Init(BoltConnector boltconnector)
        {
            SetData(new[] { boltconnector });
        }

        public void SetSource(params BoltConnector[] boltconnector)
        {
            SetData(boltconnector);
        }




    }



}
