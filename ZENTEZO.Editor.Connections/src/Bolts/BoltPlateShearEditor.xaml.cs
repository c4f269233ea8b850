/*
 * Shows the same plate bolt array in two linear pattern editors, one horizontal and one vertical,
 * so edits in either reach the same bolts.
 */
using ZENTEZO.Editor;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Shapes;
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;

namespace ZENTEZO.Editor.Connections.Bolts
{
    /// <summary>
    /// Interaction logic for BoltPlateShearEditor.xaml
    /// </summary>
    public partial class PurlinShearPlateBoltEditor : UserControl
    {
        public PurlinShearPlateBoltEditor()
        {
            InitializeComponent();
        }

        public void SetData(BoltFramePlate[] bolt)
        {

            this.editor_patterH.SetData(bolt, Direction.HORIZONTAL);
            this.editor_patterV.SetData(bolt, Direction.VERTICAL);


        }

    }
}
