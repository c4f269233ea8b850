using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;

namespace ZENTEZO.Editor.Connections.Bolts
{
    /// <summary>
    /// Interaction logic for BoltBoltPropertiesEditor.xaml
    /// </summary>
    public partial class BoltPropertiesEditor : UserControl
    {
        BoltConnector[] connectorsall;
        Structures.Usermakros.MultiValueProperty boltsizeproperty;
        Structures.Usermakros.MultiValueProperty boltassemblyproperty;
        Structures.Usermakros.MultiValueProperty boltmaterialproperty;

       
        public BoltPropertiesEditor()
        {


            InitializeComponent();

            // The two location choices are fixed and set once when the control is built.
            ObservableCollection<string> loctioincol = new ObservableCollection<string>();
            loctioincol.Add("Settlement Bolt");
            loctioincol.Add("Service Bolt");

            this.combo_boltcreatelocation.ItemsSource = loctioincol;


           

        }

        /// <summary>
        /// Receives the connectors but does not fill the combos or the three properties; those are
        /// set only through the public properties.
        /// </summary>
        public void SetData(BoltConnector[] boltconnector)
        {
            
        }



        void Assemplyproperty_PropertyChangedsingle(Structures.Usermakros.PropertyCahngedInfo info)
        {


        }

       


        public Structures.Usermakros.MultiValueProperty BoltSizePropert
        {
            get { return this.boltsizeproperty; }
            set { this.boltsizeproperty = value; }
        }
        public Structures.Usermakros.MultiValueProperty BoltAsemblyProperty
        {
            get { return this.boltassemblyproperty; }
            set { this.boltassemblyproperty = value; }
        }
        public Structures.Usermakros.MultiValueProperty BoltMaterialProperty
        {
            get { return this.boltmaterialproperty; }
            set { this.boltmaterialproperty = value; }
        }



    }




}
