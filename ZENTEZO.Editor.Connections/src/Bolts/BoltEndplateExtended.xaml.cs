/*
 * Hands four groups of bolts to four vertical pattern editors and one of those groups to a
 * horizontal editor.
 */
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.Bolts
{
    /// <summary>
    /// Interaction logic for BoltEndplateExtended.xaml
    /// </summary>
    public partial class EndplateExtendedBoltEditor : UserControl
    {
        public EndplateExtendedBoltEditor()
        {
            InitializeComponent();

        }

        public void SetData(BoltLinear[] bolttop, BoltLinear[] bolttopcenter, BoltLinear[] boltbottom, BoltLinear[] boltbottomcenter)
        {



            this.editor_patterVa.SetData(bolttop, Direction.VERTICAL);
            this.editor_patterVb.SetData(bolttopcenter, Direction.VERTICAL);
            // editor_patterVc gets the bottom-center group and editor_patterVd the bottom group. A
            // null group leaves its editor unchanged, because SetData returns on null.
            this.editor_patterVc.SetData(boltbottomcenter, Direction.VERTICAL);
            this.editor_patterVd.SetData(boltbottom, Direction.VERTICAL);
            // The horizontal editor takes the first non-null group in the order bottom, top,
            // top-center, bottom-center.
            this.editor_patterH.SetData(boltbottom != null ? boltbottom : (bolttop != null ? bolttop : bolttopcenter != null ? bolttopcenter : boltbottomcenter), Direction.HORIZONTAL);




        }


        void MultiValueProperty_PropertyChangedEvent(PropertyCahngedInfo info)
        {
        }


    }
}
