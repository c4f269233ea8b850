/*
 * Shows a top and a bottom bolt group in two vertical pattern editors and one of the two in a
 * horizontal editor.
 */
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.Bolts
{
    /// <summary>
    /// Interaction logic for BoltHaunchEndPlateEditor.xaml
    /// </summary>
    public partial class EndPlateHaunchBoltEditor : UserControl
    {
        public EndPlateHaunchBoltEditor()
        {
            InitializeComponent();

        }

        public void SetData(BoltLinear[] boltstop, BoltLinear[] boltsbottom)
        {


            if (boltstop != null)
            {
                editor_patterVa.SetData(boltstop, Direction.VERTICAL);
            }

            if (boltsbottom != null)
            {
                editor_patterVb.SetData(boltsbottom, Direction.VERTICAL);
            }
            // The horizontal editor uses the bottom group when present, otherwise the top one. If
            // both are null, it stays unchanged.
            editor_patterH.SetData(boltsbottom != null ? boltsbottom : boltstop, Direction.HORIZONTAL);

        }

    }
}
