/*
 * Edits the bolt diameter, assembly type and material of a whole selection of bolt connectors at
 * once. SetData stores the selection in connectorsall and moves the bolt change subscriptions from
 * the old selection to the new one. It then binds three nested editors to the MultiValueProperty
 * properties of this class and fills the location list and the torque checkbox. Each getter
 * reports a value only when the connectors agree, and otherwise returns a multi-value without one.
 * Each setter pushes the edited value back to the connectors or to their bolts.
 */
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Usermakros;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.Bolts
{
    /// <summary>
    /// Interaction logic for BoltPropertiesEditor.xaml
    /// </summary>
    public partial class BoltPropertiesEditor : UserControl
    {
        /// <summary>
        /// Current selection. Every SetData call replaces it, and it is null until the first call,
        /// in which case every getter returns the property without a value.
        /// </summary>
        BoltConnector[] connectorsall;
        public BoltPropertiesEditor()
        {
            InitializeComponent();
        }
        public void SetData(BoltConnector[] boltconnector)
        {

            // Unsubscribe from the previous selection before the field is overwritten; otherwise
            // the old bolts keep a delegate to this control and handlers stack up across
            // selections. Null entries and connectors without a bolt are skipped.
            if (connectorsall != null)
                foreach (var old in connectorsall)
                    if (old?.Bolt != null)
                        old.Bolt.PropertyChanged -= OnBoltPropertyChanged;
            connectorsall=boltconnector;
 
            
            boltsize_editor.SetBind(nameof(BoltSizePropert), new MultiValueProperty("قطر پیچ", ValueChangeAction.MultiPropertyEdit, nameof(BoltConnector.DiameterOfBolt), "", nameof(BoltConnector.SetDiameterBolt)));
            bolt_assembly_editor.SetBind(nameof(BoltAsemblyProperty), new MultiValueProperty("سری پیچ", ValueChangeAction.MultiPropertyEdit, nameof(BoltConnector.AssemblyType),nameof(BoltConnector.SetAssemblyType)));
            bolrtmaterial_editor.SetBind(nameof(BoltMaterialProperty), new MultiValueProperty("جنس پیچ", ValueChangeAction.MultiPropertyEdit, nameof(BoltConnector.BoltMaterial),nameof(BoltConnector.SetBoltMaterial)));
            // A null or empty selection still replaces connectorsall and rebinds the editors. It
            // adds no subscriptions and leaves the combo box and checkbox as they were.
            if (boltconnector != null && boltconnector.Length > 0)
            {
                var bolt = from x in boltconnector select x.Bolt;
              
                // Each call adds one subscription per bolt; the previous selection's subscriptions
                // were removed above.
                foreach (var item in bolt)
                {
                    if (item!=null)
                       item.PropertyChanged += OnBoltPropertyChanged;
                }

                // Lists the display string of every BoltLocation value and drops values whose
                // string is null or empty. The query is deferred until the combo box enumerates
                // it.
                combo_boltcreatelocation.ItemsSource = from x in Enum.GetValues(typeof(BoltLocation)).Cast<BoltLocation>()
                                                       let y = Struct.GetStringCol(x)
                                                       where y != "" && y != null
                                                       select Struct.GetStringCol(x);
                // Only the first connector sets the checkbox and the combo text. If it has no
                // bolt, both controls keep their previous state, even when other connectors have
                // bolts.
                if (boltconnector[0].Bolt != null)
                {
                    checkbox_tolerance.IsChecked = boltconnector[0].Bolt.IsSetTorque;
                    combo_boltcreatelocation.Text = Struct.GetStringCol(boltconnector[0].Bolt.BoltLoc);
                }
            }
        }

        /// <summary>
        /// SetData attaches this handler to each bolt and later removes it; removal with -= works
        /// because the same method group is passed both times.
        /// </summary>
        private void OnBoltPropertyChanged(PropertyCahngedInfo info)
        {
        }

        public MultiValueProperty BoltSizePropert
        {
            get
            {
              
                // Uniformity is judged on the connectors' DiameterOfBolt. An empty selection gives
                // a distinct count of 0 and mixed diameters give more than 1; both cases return
                // the property without a value.
                if (connectorsall == null || !(connectorsall.Select(x=>x.DiameterOfBolt).Distinct().Count()==1))
                {
                    return new MultiValueProperty("قطر پیچ", ValueChangeAction.MultiPropertyEdit, nameof(BoltConnector.DiameterOfBolt),"", nameof(BoltConnector.SetDiameterBolt));
                }
                else
                {
                    // The shown value comes from the bolts themselves, skipping connectors without
                    // one, and is the rounded maximum. Math.Round rounds halves to even, so 20.5
                    // shows as 20 and 21.5 as 22.
                    var boltsdia = (from x in connectorsall where x.Bolt != null select x.Bolt.DiameterOfBolt) ;
                    if (boltsdia.Count() > 0)
                    {
                        double dia =Math.Round(boltsdia.Max());
                        return new MultiValueProperty("قطر پیچ", ValueChangeAction.MultiPropertyEdit, nameof(BoltConnector.DiameterOfBolt),nameof(BoltConnector.SetDiameterBolt),dia.ToString());
                    }
                    else
                    {
                        // Reached when the diameters agree but no connector has a bolt.
                        return new MultiValueProperty("", ValueChangeAction.MultiPropertyEdit, nameof(BoltConnector.DiameterOfBolt), "", nameof(BoltConnector.SetDiameterBolt));
                    }

                }
            }
            set
            {
                // A null value or an unset selection is ignored. For each non-null bolt, the edit
                // group is registered first and the change info is raised second. ToList makes the
                // pass run over the whole selection at once.
                if (value != null&&connectorsall!=null)
                    connectorsall.Select(x => x.Bolt).Where(x => x != null).ToList().ForEach(x => { x.AddGroupPropertyChangeHandler(option: value.EditGroup, x); x.OnPropertyChanged(value.PropertChangeInfo, x); });
            }
        }

        public MultiValueProperty BoltAsemblyProperty
        {
            get
            {
                
                // Same uniformity rule as the diameter, applied to the AssemblyType of every
                // connector.
                if (connectorsall == null || !(connectorsall.Select(x => x.AssemblyType).Distinct().Count() == 1))
                {
                    return new MultiValueProperty("سری پیچ", ValueChangeAction.MultiPropertyEdit, nameof(BoltConnector.AssemblyType),nameof(BoltConnector.SetAssemblyType));
                }
                else
                {
                    // Only connectors with a bolt count here. The common type is shown through its
                    // display string, or as an empty string when no connector has a bolt.
                    var bolts = (from x in connectorsall where x.Bolt != null select x.AssemblyType);
                    if (bolts.Count() > 0)
                    {
                        return new MultiValueProperty("سری پیچ", ValueChangeAction.MultiPropertyEdit, nameof(BoltConnector.AssemblyType), nameof(BoltConnector.SetAssemblyType),Struct.GetStringCol(bolts.Max()));
                    }
                    else
                    {
                        return new MultiValueProperty("سری پیچ", ValueChangeAction.MultiPropertyEdit, nameof(BoltConnector.AssemblyType),nameof(BoltConnector.SetAssemblyType),"");
                    }

                }
            }
            set
            {
                // Unlike the diameter setter, this one forwards the change to each connector
                // rather than to its bolt, and it registers no group handler.
                if (value != null && connectorsall != null)
                    connectorsall.ToList().ForEach(x => {  x.OnPropertyChanged(value.PropertChangeInfo, x); });
            }
        }
        public MultiValueProperty BoltMaterialProperty
        {
            get
            {
               
                // Connectors lacking a bolt or a material are left out of the check, so a single
                // material standard among the rest counts as uniform. If every connector is left
                // out, the count is 0 and no value is shown.
                if (connectorsall == null || !(connectorsall.Where(x => x.Bolt != null && x.Bolt.Material != null).Select(x => x.Bolt.Material.Standard).Distinct().Count() == 1))
                {
                    return new MultiValueProperty("جنس پیچ", ValueChangeAction.MultiPropertyEdit,nameof(BoltConnector.BoltMaterial), nameof(BoltConnector.SetBoltMaterial));
                }
                else
                {
                    var bolts = (from x in connectorsall where x.Bolt != null && x.Bolt.Material!=null select  x.BoltMaterial);
                    if (bolts.Count() > 0)
                    {
                        // Because the standards are uniform here, Max returns that single
                        // standard, which is shown as text.
                        return new MultiValueProperty("جنس", ValueChangeAction.MultiPropertyEdit, nameof(BoltConnector.BoltMaterial), nameof(BoltConnector.SetBoltMaterial), bolts.Max(x=>x.Standard).ToString());
                    }
                    else
                    {
                        return new MultiValueProperty("جنس پیچ", ValueChangeAction.MultiPropertyEdit, nameof(BoltConnector.BoltMaterial), nameof(BoltConnector.SetBoltMaterial), "");
                    }

                }
            }
            set
            {
                // Forwards the change info to every connector, as the assembly setter does.
                if (value != null && connectorsall != null)
                    connectorsall.ToList().ForEach(x => {  x.OnPropertyChanged(value.PropertChangeInfo, x); });
            }
        }

    }
}
