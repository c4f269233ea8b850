using ZENTEZO.Editor;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Shapes;
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;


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
        /// parentobjects is not used. Slot options and the checkbox are not filled here.
        /// </summary>
        public void SetData(BoltConnector[] boltconnector, object[] parentobjects=null)
        {

           
            this.boltproperty_editor.SetData(boltconnector);
            this.bolt_parteditor.SetData(boltconnector);


        }

        public void Init(BoltConnector boltconnector)
        {
            SetData(new[] { boltconnector });
        }




    }



}
