/*
 * Binds six check boxes of a bolt option panel to the nut and washer settings of several bolt
 * connectors at once. SetData first gives each connector a nut and washer option object, then
 * binds four boxes to those objects and two to the connectors themselves.
 */
using System.Linq;
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.Bolts
{
    public partial class NutWasherOption : UserControl
    {
        public NutWasherOption()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each box shows one nut or washer option of the connectors (their NutWasherOption), the
        /// bolt direction and the extended bolt length, and writes a change to every connector.
        /// </summary>
        public void SetData(BoltConnector[] boltconnector)
        {
            // An empty array returns before any SetBinding call, so the boxes keep whatever
            // bindings they had.
            if (boltconnector.Length == 0)
            {
                return;
            }

            // A connector with no option object gets a new one assigned here, so loading the
            // editor changes the connectors. ToArray runs the Select once, so each connector gets
            // at most one new object.
            var options = boltconnector.Select(b => b.NutWasherOption ?? (b.NutWasherOption = new BoltNutWasherOption())).ToArray();
            checkbox_rondelauc.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<BoltNutWasherOption, bool>(options, o => o.BoltWasherEnable).ToBinding());
            checkbox_rondelabas.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<BoltNutWasherOption, bool>(options, o => o.NutWasherEnable).ToBinding());
            checkbox_rondelaextreme.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<BoltNutWasherOption, bool>(options, o => o.NutExtraWasherEnable).ToBinding());
            checkbox_extranut.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<BoltNutWasherOption, bool>(options, o => o.ExtraNutEnable).ToBinding());
            // The direction and extended-length flags sit on the connector itself.
            checkbox_changedir.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<BoltConnector, bool>(boltconnector, b => b.IsChangeBoltDirection).ToBinding());
            checkbox_extentbolt.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<BoltConnector, bool>(boltconnector, b => b.IsExtentBoltLength).ToBinding());
        }

    }
}
