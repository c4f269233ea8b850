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
        /// The options are read from the first BoltNutandWasher of the first connector only. With
        /// no connectors, or none of that type, the checkboxes are left as they are.
        /// </summary>
        public void SetData(BoltConnector[] boltconnector)
        {
            if (boltconnector.Length == 0)
            {
                return;
            }

            BoltNutandWasher[] bolts = boltconnector[0].ListConnector.OfType<BoltNutandWasher>().ToArray();
            if (bolts.Length == 0)
            {
                return;
            }
            // Values 1 to 3 check one washer box each. Any other value checks nothing, and boxes
            // checked earlier are never cleared.
            switch (bolts[0].NutWasher)
            {
                case 1: checkbox_rondelauc.IsChecked = true; break;
                case 2: checkbox_rondelabas.IsChecked = true; break;
                case 3: checkbox_rondelaextreme.IsChecked = true; break;
            }
            checkbox_extranut.IsChecked = bolts[0].ExtraNut;
            checkbox_changedir.IsChecked = bolts[0].NutDIR;
            checkbox_extentbolt.IsChecked = bolts[0].ExtentBolt;
        }

    }
}
