/*
 * Gives the three nested editors of a haunched end plate the same pair of bolt groups, top rows
 * then bottom rows, so each editor changes both sides together.
 */
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Usermakros;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.Bolts
{
    /// <summary>
    /// Interaction logic for EndPlateHaunchBoltEditor.xaml
    /// </summary>
    public partial class EndPlateHaunchBoltEditor : UserControl
    {
        public EndPlateHaunchBoltEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each editor receives its own freshly built arrays with null rows removed, so no two
        /// editors share an array instance. Both inputs must be non-null, because the queries throw
        /// on a null source.
        /// </summary>
        public void SetData(BoltLinear[] boltstop, BoltLinear[] boltsbottom)
        {
            editor_patterVa.SetData(new BoltLinear[][]{
                 (from x in boltstop  where x!=null  select x).ToArray(),
                 (from x in boltsbottom where x != null select x).ToArray(),
            }, new MultiValueProperty("بین فاصله محورهای قائم در صفحه متصل به بال تیر", ValueChangeAction.MultiPropertyEdit, "fVdistance", "mm"));
            editor_patterVb.SetData(new BoltLinear[][]{
                 (from x in boltstop  where x!=null  select x).ToArray(),
                 (from x in boltsbottom where x != null select x).ToArray(),
            }, new MultiValueProperty("بین فاصله محورهای قائم در صفحه متصل به بال تیر", ValueChangeAction.MultiPropertyEdit, "fVdistance", "mm"));
            editor_patterH.SetData(new BoltLinear[][]{
                                 (from x in boltstop  where x!=null  select x).ToArray(),
                 (from x in boltsbottom where x != null select x).ToArray(),
            }, new MultiValueProperty("بین فاصله محورهای قائم در صفحه متصل به بال تیر", ValueChangeAction.MultiPropertyEdit, "fVdistance", "mm"));
        }
    }
}
