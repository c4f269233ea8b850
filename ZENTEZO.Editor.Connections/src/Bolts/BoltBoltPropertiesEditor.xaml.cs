/*
 * Lets the user edit the bolt assembly, size, material and length of one or more bolt connectors
 * through combo boxes and a text box. Each control is bound to a multi-value property built over
 * the whole connector array. SetSource and Init wrap one connector in an array and pass it to
 * SetData. When the assembly changes, the handler refreshes the size and material lists and asks
 * for a redraw, using the connector array kept by the last SetData call.
 */
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Linq;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.Bolts;
using ZENTEZO.Structures.DataBases;
using ZENTEZO.Structures.Materials;

namespace ZENTEZO.Editor.Connections.Bolts
{
    /// <summary>
    /// Interaction logic for BoltBoltPropertiesEditor.xaml
    /// </summary>
    public partial class BoltPropertiesEditor : UserControl
    {
        /// <summary>
        /// Kept from the last SetData call, even a null or empty one, and read by the assembly
        /// handler, so a change refers to the connectors shown most recently.
        /// </summary>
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
        /// Shows the connectors' assembly, size, length and material; a choice is written to every
        /// connector. The sizes and materials offered are those of the first connector's assembly.
        /// </summary>
        public void SetData(BoltConnector[] boltconnector)
        {
            connectorsall = boltconnector;
            // A null or empty array stops before any property or binding is made, so the controls
            // keep whatever bindings an earlier call left.
            if (boltconnector == null || boltconnector.Length == 0)
                return;
            // The three properties must exist before the bindings below read them. Only the
            // assembly property gets a change handler, and each call adds one to a newly built
            // property.
            BoltAsemblyProperty = this.GetPropertyValue<BoltConnector, BoltAssembly>(boltconnector, b => b.BoltAssembly);
            BoltSizePropert = this.GetPropertyValue<BoltConnector, string>(boltconnector, b => b.BoltAssembly.BoltSize);
            BoltMaterialProperty = this.GetPropertyValue<BoltConnector, BoltMaterial>(boltconnector, b => b.BoltMaterial);
            BoltAsemblyProperty.PropertyChangedsingle += Assemplyproperty_PropertyChangedsingle;

            bolt_assembly_editor.DisplayMemberPath = "Name";
            // Items are set before the SelectedItem binding so the bound value can be matched
            // against them; DisplayMemberPath shows each item's Name.
            bolt_assembly_editor.ItemsSource = BoltAssemblyDataBase.Assemlies;
            bolt_assembly_editor.SetBinding(ComboBox.SelectedItemProperty, BoltAsemblyProperty.ToBinding());
            // A first connector with no assembly gives a null list, leaving the combo empty.
            boltsize_editor.ItemsSource = boltconnector[0].BoltAssembly?.BoltSizeNames;
            boltsize_editor.SetBinding(ComboBox.SelectedItemProperty, BoltSizePropert.ToBinding());
            bolrtmaterial_editor.DisplayMemberPath = "Name";
            bolrtmaterial_editor.ItemsSource = boltconnector[0].BoltAssembly?.BoltMaterials;
            bolrtmaterial_editor.SetBinding(ComboBox.SelectedItemProperty, BoltMaterialProperty.ToBinding());
            // The length property is not kept in a field, so only this binding holds it.
            textBox1.SetBinding(TextBox.TextProperty, this.GetPropertyValue<BoltConnector, float>(boltconnector, b => b.Length).ToBinding());
        }

        public void SetSource(BoltConnector boltconnector)
        {
            SetData(new[] { boltconnector });
        }

        public void Init(BoltConnector boltconnector)
        {
            SetData(new[] { boltconnector });
        }



        /// <summary>
        /// Another assembly offers other sizes and materials.
        /// </summary>
        void Assemplyproperty_PropertyChangedsingle(Structures.Usermakros.PropertyCahngedInfo info)
        {
            // The lists are read again from the first connector; a null or empty connector array
            // leaves both lists null.
            var assembly = connectorsall?.FirstOrDefault()?.BoltAssembly;
            boltsize_editor.ItemsSource = assembly?.BoltSizeNames;
            bolrtmaterial_editor.ItemsSource = assembly?.BoltMaterials;
            EditorServises.RequestRedraw(this, connectorsall);
        }

       


        /// <summary>
        /// Replacing a property through these setters does not rebind the combos or move the
        /// assembly handler.
        /// </summary>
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
