/*
 * Feeds the main-side angle bolt distances into two nested value editors: the vertical one edits
 * each bolt's AtoV and the horizontal one each bolt's ToH.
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
    /// Interaction logic for AngleSimpleBoltMainEditor.xaml
    /// </summary>
    public partial class AngleSimpleBoltMainEditor : UserControl
    {
        public AngleSimpleBoltMainEditor()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The array must not be null, because the query operators throw on a null source. The
        /// projections are deferred, so a nested editor reads current values each time it
        /// enumerates them.
        /// </summary>
        public void SetData(BoltFrameAngel[] bolt)
        {
            editor_v.SetData(from x in bolt select x.AtoV, new MultiValueProperty("بین فاصله محورهای قائم در صفحه متصل به بال تیر", ValueChangeAction.MultiPropertyEdit, "fVdistance", "mm"));
            editor_h.SetData(from x in bolt select x.ToH,   new MultiValueProperty("بین فاصله محورهای قائم در صفحه متصل به جان تیر", ValueChangeAction.MultiPropertyEdit, "fVdistance", "mm"));
        
        }
    }
}
