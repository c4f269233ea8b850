/*
 * Sub-side counterpart of the main angle bolt editor: its vertical editor takes each bolt's MtoV
 * and its horizontal editor takes each bolt's LtoH.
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
    /// Interaction logic for AngleSimpleBoltSubEditor.xaml
    /// </summary>
    public partial class AngleSimpleBoltSubEditor : UserControl
    {
        public AngleSimpleBoltSubEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A null array throws as soon as the queries are built. The projected sequences stay lazy,
        /// so each enumeration by a nested editor reads the bolts' current values.
        /// </summary>
        public void SetData(BoltFrameAngel[] bolt)
        {
            editor_v.SetData(from x in bolt select x.MtoV,new MultiValueProperty("بین فاصله محورهای قائم در صفحه متصل به بال تیر",ValueChangeAction.MultiPropertyEdit,"fVdistance","mm"));
            editor_h.SetData(from x in bolt select x.LtoH, new MultiValueProperty("بین فاصله محورهای قائم در صفحه متصل به جان تیر", ValueChangeAction.MultiPropertyEdit, "fVdistance", "mm"));
        }
    }
}
